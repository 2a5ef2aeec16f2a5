// SKELETON - replaced by the helper
namespace GOLD
{
    public enum ParseMessage { TokenRead, Reduction, Accept, NotLoadedError, LexicalError, SyntaxError, GroupError, InternalError }
    public class Position { public int Line; public int Column; }
    public class Parser
    {
        public bool LoadTables(string Path) { return true; }
        public bool Open(ref string Text) { return true; }
        public ParseMessage Parse() { return ParseMessage.Accept; }
        public Position CurrentPosition() { return new Position(); }
    }
}
