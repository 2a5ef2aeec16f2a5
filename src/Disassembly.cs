/*
 * Carries the fields of one checked source line, every one as text, from DISASSEMBLER.Code_Syntax
 * to its callers.
 */
namespace ORAO_BASKET
{
    public struct Disassembly
    {
        public string Current_Instruction_Memory_ADDRESS;
        public string Label;
        public string Mnemonic;
        public string Operand;
        public string Comment;
        public string Operand_ADDRESS;
        public string Operand_ADDRESS_Value;
        public string Operand_ADDRESS_Value_Format;
        public string Operand_ADDRESS_LL_Byte;
        public string Operand_ADDRESS_HH_Byte;
        public string Mnemonic_ADDRESSing_Mode;
        public string Mnemonic_Opcode;
        public string Number_Of_Bytes;
        public string Next_Instruction_Memory_ADDRESS;
        /// <summary>
        /// OK on success, otherwise the error text padded with spaces.
        /// </summary>
        public string Syntax_Ok;
    }
}
