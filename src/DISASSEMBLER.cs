// SKELETON - replaced by the helper
namespace ORAO_BASKET
{
    public class DISASSEMBLER
    {
        public Disassembly Code_Syntax(string Line) { return new Disassembly(); }
    }
}
