/*
 * Checks one 6502 source line and fills a Disassembly with its label, mnemonic, operand, comment,
 * addressing mode, opcode and byte count. Code_Syntax starts from a Blank record and hands it by
 * ref to Parse. Parse strips the label and the comment, then sends the body to Data or to
 * Instruction. Instruction picks the addressing mode from the operand's shape and reads the opcode
 * from the Opcodes row. Any step can return an error text; Code_Syntax then throws away every
 * partly filled field and keeps only the error.
 */
using System;
using System.Collections.Generic;

namespace ORAO_BASKET
{
    /// <summary>
    /// Checks one line of MOS 6502 assembler source and splits it into the fields that the
    /// ASSEMBLER tab pipeline (LABEL_CHECK, GET_NEW_DASM) works with.
    /// </summary>
    public class DISASSEMBLER
    {
        /// <summary>
        /// The success value of Syntax_Ok, leading space included. Error texts get three spaces on
        /// each side instead.
        /// </summary>
        public const string OK = " Syntax OK";

        // Addressing modes in the column order of the opcode table.
        const int IMP = 0, ACC = 1, IMM = 2, ZP = 3, ZPX = 4, ZPY = 5, ABS = 6, ABX = 7, ABY = 8, IND = 9, INX = 10, INY = 11, REL = 12;

        /// <summary>
        /// Indexed by the mode constants. Gives the name written to Mnemonic_ADDRESSing_Mode and
        /// used in the "has no ... addressing mode" error.
        /// </summary>
        static readonly string[] Mode_Names =
        {
            "Implied", "Accumulator", "Immediate", "Zero Page", "Zero Page,X", "Zero Page,Y", "Absolute",
            "Absolute,X", "Absolute,Y", "Indirect", "(Indirect,X)", "(Indirect),Y", "Relative"
        };

        /// <summary>
        /// Instruction length for each mode, opcode byte included. For example ABS = 3 (opcode, LL,
        /// HH) and REL = 2 (opcode, offset).
        /// </summary>
        static readonly int[] Mode_Bytes = { 1, 1, 2, 2, 2, 2, 3, 3, 3, 3, 2, 2, 2 };

        // The documented opcode of each mnemonic in each mode, "--" where the mode does not exist.
        static readonly Dictionary<string, string> Opcodes = new Dictionary<string, string>
        {
            //        IMP ACC IMM ZP  ZPX ZPY ABS ABX ABY IND INX INY REL
            { "ADC", "-- -- 69 65 75 -- 6D 7D 79 -- 61 71 --" },
            { "AND", "-- -- 29 25 35 -- 2D 3D 39 -- 21 31 --" },
            { "ASL", "-- 0A -- 06 16 -- 0E 1E -- -- -- -- --" },
            { "BCC", "-- -- -- -- -- -- -- -- -- -- -- -- 90" },
            { "BCS", "-- -- -- -- -- -- -- -- -- -- -- -- B0" },
            { "BEQ", "-- -- -- -- -- -- -- -- -- -- -- -- F0" },
            { "BIT", "-- -- -- 24 -- -- 2C -- -- -- -- -- --" },
            { "BMI", "-- -- -- -- -- -- -- -- -- -- -- -- 30" },
            { "BNE", "-- -- -- -- -- -- -- -- -- -- -- -- D0" },
            { "BPL", "-- -- -- -- -- -- -- -- -- -- -- -- 10" },
            { "BRK", "00 -- -- -- -- -- -- -- -- -- -- -- --" },
            { "BVC", "-- -- -- -- -- -- -- -- -- -- -- -- 50" },
            { "BVS", "-- -- -- -- -- -- -- -- -- -- -- -- 70" },
            { "CLC", "18 -- -- -- -- -- -- -- -- -- -- -- --" },
            { "CLD", "D8 -- -- -- -- -- -- -- -- -- -- -- --" },
            { "CLI", "58 -- -- -- -- -- -- -- -- -- -- -- --" },
            { "CLV", "B8 -- -- -- -- -- -- -- -- -- -- -- --" },
            { "CMP", "-- -- C9 C5 D5 -- CD DD D9 -- C1 D1 --" },
            { "CPX", "-- -- E0 E4 -- -- EC -- -- -- -- -- --" },
            { "CPY", "-- -- C0 C4 -- -- CC -- -- -- -- -- --" },
            { "DEC", "-- -- -- C6 D6 -- CE DE -- -- -- -- --" },
            { "DEX", "CA -- -- -- -- -- -- -- -- -- -- -- --" },
            { "DEY", "88 -- -- -- -- -- -- -- -- -- -- -- --" },
            { "EOR", "-- -- 49 45 55 -- 4D 5D 59 -- 41 51 --" },
            { "INC", "-- -- -- E6 F6 -- EE FE -- -- -- -- --" },
            { "INX", "E8 -- -- -- -- -- -- -- -- -- -- -- --" },
            { "INY", "C8 -- -- -- -- -- -- -- -- -- -- -- --" },
            { "JMP", "-- -- -- -- -- -- 4C -- -- 6C -- -- --" },
            { "JSR", "-- -- -- -- -- -- 20 -- -- -- -- -- --" },
            { "LDA", "-- -- A9 A5 B5 -- AD BD B9 -- A1 B1 --" },
            { "LDX", "-- -- A2 A6 -- B6 AE -- BE -- -- -- --" },
            { "LDY", "-- -- A0 A4 B4 -- AC BC -- -- -- -- --" },
            { "LSR", "-- 4A -- 46 56 -- 4E 5E -- -- -- -- --" },
            { "NOP", "EA -- -- -- -- -- -- -- -- -- -- -- --" },
            { "ORA", "-- -- 09 05 15 -- 0D 1D 19 -- 01 11 --" },
            { "PHA", "48 -- -- -- -- -- -- -- -- -- -- -- --" },
            { "PHP", "08 -- -- -- -- -- -- -- -- -- -- -- --" },
            { "PLA", "68 -- -- -- -- -- -- -- -- -- -- -- --" },
            { "PLP", "28 -- -- -- -- -- -- -- -- -- -- -- --" },
            { "ROL", "-- 2A -- 26 36 -- 2E 3E -- -- -- -- --" },
            { "ROR", "-- 6A -- 66 76 -- 6E 7E -- -- -- -- --" },
            { "RTI", "40 -- -- -- -- -- -- -- -- -- -- -- --" },
            { "RTS", "60 -- -- -- -- -- -- -- -- -- -- -- --" },
            { "SBC", "-- -- E9 E5 F5 -- ED FD F9 -- E1 F1 --" },
            { "SEC", "38 -- -- -- -- -- -- -- -- -- -- -- --" },
            { "SED", "F8 -- -- -- -- -- -- -- -- -- -- -- --" },
            { "SEI", "78 -- -- -- -- -- -- -- -- -- -- -- --" },
            { "STA", "-- -- -- 85 95 -- 8D 9D 99 -- 81 91 --" },
            { "STX", "-- -- -- 86 -- 96 8E -- -- -- -- -- --" },
            { "STY", "-- -- -- 84 94 -- 8C -- -- -- -- -- --" },
            { "TAX", "AA -- -- -- -- -- -- -- -- -- -- -- --" },
            { "TAY", "A8 -- -- -- -- -- -- -- -- -- -- -- --" },
            { "TSX", "BA -- -- -- -- -- -- -- -- -- -- -- --" },
            { "TXA", "8A -- -- -- -- -- -- -- -- -- -- -- --" },
            { "TXS", "9A -- -- -- -- -- -- -- -- -- -- -- --" },
            { "TYA", "98 -- -- -- -- -- -- -- -- -- -- -- --" }
        };

        /// <summary>
        /// Checks one source line: [label] [mnemonic [operand]] [; comment], or a data line
        /// ($HH or "TEXT"). Syntax_Ok is " Syntax OK" when the line is right, else the error.
        /// </summary>
        public Disassembly Code_Syntax(string Line)
        {
            // A null line is treated as empty. An empty line has no label and no body, so it comes
            // back as a blank record with Syntax_Ok = OK and Number_Of_Bytes "0".
            Disassembly D = Blank();
            string Error = Parse(Line ?? string.Empty, ref D);
            if (Error != null)
            {
                // Resets the record so no field filled before the error reaches the caller.
                D = Blank();
                D.Syntax_Ok = "   " + Error + "   ";
            }
            return D;
        }

        static Disassembly Blank()
        {
            Disassembly D = new Disassembly();
            // Every string starts empty, not null, so callers can compare fields without null
            // checks.
            D.Current_Instruction_Memory_ADDRESS = D.Label = D.Mnemonic = D.Operand = D.Comment = string.Empty;
            D.Operand_ADDRESS = D.Operand_ADDRESS_Value = D.Operand_ADDRESS_Value_Format = string.Empty;
            D.Operand_ADDRESS_LL_Byte = D.Operand_ADDRESS_HH_Byte = D.Mnemonic_ADDRESSing_Mode = string.Empty;
            D.Mnemonic_Opcode = D.Next_Instruction_Memory_ADDRESS = string.Empty;
            D.Number_Of_Bytes = "0";
            D.Syntax_Ok = OK;
            return D;
        }

        // Fills D from the line and returns null, or returns the error text.
        static string Parse(string Line, ref Disassembly D)
        {
            // Only spaces and tabs are trimmed.
            string Text = Line.Trim(' ', '\t');

            // Label: ":NAME:" at the start; the name may hold spaces but no ':', ';', '"' or tab.
            if (Text.StartsWith(":"))
            {
                // Searching from index 1 skips the opening colon. The stored label keeps both
                // colons, as in ":LOOP:".
                int Close = Text.IndexOf(':', 1);
                if (Close < 0)
                {
                    return "Label " + Text + " has no closing colon.";
                }
                D.Label = Text.Substring(0, Close + 1);
                if (!Good_Label(D.Label))
                {
                    return "Bad label name " + D.Label + ".";
                }
                Text = Text.Substring(Close + 1);
                // A ';' may follow the label directly, so ":X:;note" is a label plus a comment.
                if (Text != string.Empty && Text[0] != ' ' && Text[0] != '\t' && Text[0] != ';')
                {
                    return "Label " + D.Label + " must be followed by a space or a tab.";
                }
                Text = Text.TrimStart(' ', '\t');
            }

            // Body and comment; a ';' inside a string does not start a comment.
            int From = 0;
            // The string case applies only when the string opens the body. Its closing quote
            // becomes the start of the ';' search.
            if (Text.StartsWith("\""))
            {
                From = Text.IndexOf('"', 1);
                if (From < 0)
                {
                    return "String " + Text + " has no closing quote.";
                }
            }
            int Semicolon = Text.IndexOf(';', From);
            string Body = (Semicolon < 0 ? Text : Text.Substring(0, Semicolon)).Trim(' ', '\t');
            // The comment keeps its ';' and everything after it.
            D.Comment = Semicolon < 0 ? string.Empty : Text.Substring(Semicolon);

            // A prefix test, so any label whose text begins with ":DATA" or ":END DATA" counts.
            bool Data_Label = D.Label.StartsWith(":DATA") || D.Label.StartsWith(":END DATA");

            // Takes no opcode; Number_Of_Bytes stays "0". ":START ADDRESS: $1000" passes and
            // stores "1000" in Operand_ADDRESS_Value.
            if (D.Label == ":START ADDRESS:")
            {
                D.Operand = D.Operand_ADDRESS = Body;
                D.Operand_ADDRESS_Value_Format = "$HHLL";
                return Body.StartsWith("$") ? Hex(Body, 4, ref D.Operand_ADDRESS_Value) : "Label :START ADDRESS: must be followed by $HHLL.";
            }

            if (Body == string.Empty)
            {
                // Only unlabelled lines, :START:, :END: and the data labels may stand with no
                // body.
                if (D.Label == string.Empty || D.Label == ":START:" || D.Label == ":END:" || Data_Label)
                {
                    return null;
                }
                return "Label " + D.Label + " must stand on the line of the instruction it names.";
            }

            if (Body[0] == '$' || Body[0] == '"')
            {
                if (D.Label != string.Empty && !Data_Label)
                {
                    return "Data " + Body + " may only carry a :DATA: or :END DATA: label.";
                }
                return Data(Body, ref D);
            }

            if (Data_Label)
            {
                return "Label " + D.Label + " may only carry data, not an instruction.";
            }
            return Instruction(Body, ref D);
        }

        static bool Good_Label(string Label)
        {
            // Strips the two colons. A name of spaces only, or one holding ':', ';', '"' or a tab,
            // fails.
            string Name = Label.Substring(1, Label.Length - 2);
            return Name.Trim() != string.Empty && Name.IndexOfAny(new char[] { ':', ';', '"', '\t' }) < 0;
        }

        // A data line: one byte $HH, or a string "TEXT" of one byte per character.
        static string Data(string Body, ref Disassembly D)
        {
            if (Body[0] == '$')
            {
                D.Operand = D.Operand_ADDRESS = Body;
                D.Operand_ADDRESS_Value_Format = "$HH";
                D.Number_Of_Bytes = "1";
                // Only exactly two hex digits pass, so "$0A" is accepted and "$A" is rejected.
                string Error = Hex(Body, 2, ref D.Operand_ADDRESS_Value);
                D.Operand_ADDRESS_LL_Byte = D.Operand_ADDRESS_Value;
                return Error;
            }
            // The first quote after the opening one must be the last character. So "AB"X fails,
            // and a string cannot contain a quote.
            if (Body.IndexOf('"', 1) != Body.Length - 1)
            {
                return "Unexpected text after string " + Body + ".";
            }
            string String = Body.Substring(1, Body.Length - 2);
            if (String == string.Empty)
            {
                return "Empty string \"\" gives no data.";
            }
            foreach (char C in String)
            {
                // Only characters from space (0x20) to 0x7F pass.
                if (C < ' ' || C > '\x7f')
                {
                    return "Character " + C + " of string " + Body + " is not an ORAO character (YUSCII maps national letters).";
                }
                // Each character adds two hex digits, so "AB" gives "4142" and Number_Of_Bytes
                // "2".
                D.Operand_ADDRESS_Value += ((int)C).ToString("X2");
            }
            D.Operand = D.Operand_ADDRESS = String;
            D.Operand_ADDRESS_Value_Format = "String Value";
            D.Number_Of_Bytes = String.Length.ToString();
            return null;
        }

        // A mnemonic with its operand; picks the addressing mode from the operand's form.
        static string Instruction(string Body, ref Disassembly D)
        {
            // The mnemonic ends at the first space or tab. The rest, trimmed, is the operand.
            int Space = Body.IndexOfAny(new char[] { ' ', '\t' });
            string Mnemonic = Space < 0 ? Body : Body.Substring(0, Space);
            string Operand = Space < 0 ? string.Empty : Body.Substring(Space).Trim(' ', '\t');
            string Row;
            // Dictionary lookup is case-sensitive, so only upper-case mnemonics are found.
            if (!Opcodes.TryGetValue(Mnemonic, out Row))
            {
                return "Unknown mnemonic " + Mnemonic + ".";
            }
            D.Mnemonic = Mnemonic;
            D.Operand = Operand;

            // A mnemonic counts as a branch when its Relative column holds an opcode. Each column
            // is two characters plus a space, so column n starts at n*3 (REL at 36).
            bool Branch = Row.Substring(REL * 3, 2) != "--";
            int Mode;
            int Width = 0;
            string Address = Operand, Format = Operand, Error = null;

            if (Operand == string.Empty)
            {
                // Implied is tried before Accumulator. "ASL" alone becomes Accumulator 0A, and
                // "LDA" alone is an error.
                Mode = Row.Substring(IMP * 3, 2) != "--" ? IMP : Row.Substring(ACC * 3, 2) != "--" ? ACC : -1;
                if (Mode < 0)
                {
                    return "Mnemonic " + Mnemonic + " needs an operand.";
                }
            }
            else if (Operand == "A")
            {
                // If the mnemonic has no Accumulator opcode, the "--" check below rejects it.
                Mode = ACC;
                Address = string.Empty;
            }
            else if (Operand[0] == '#')
            {
                Mode = IMM;
                Width = 2;
                Address = Operand.Substring(1);
                Format = "#$HH";
            }
            else if (Operand[0] == '(')
            {
                // ",X)" is tested before ")" because it also ends in ")". "($20,X)" is therefore
                // (Indirect,X), not Indirect.
                Mode = Operand.EndsWith(",X)") ? INX : Operand.EndsWith("),Y") ? INY : Operand.EndsWith(")") ? IND : -1;
                if (Mode < 0)
                {
                    return "Bad operand " + Operand + ".";
                }
                Width = Mode == IND ? 4 : 2;
                // Drops "(" and ")" for Indirect, or "(" and ",X)" / "),Y" otherwise. "($20),Y", 7
                // characters, gives Substring(1, 3) = "$20".
                Address = Operand.Substring(1, Operand.Length - (Mode == IND ? 2 : 4));
                Format = Mode == IND ? "($HHLL)" : Mode == INX ? "($HH,X)" : "($HH),Y";
            }
            else
            {
                string Index = Operand.EndsWith(",X") ? ",X" : Operand.EndsWith(",Y") ? ",Y" : string.Empty;
                Address = Operand.Substring(0, Operand.Length - Index.Length);
                if (Address.StartsWith(":"))
                {
                    // A label reference: absolute, or the target of a branch.
                    if (Address.Length < 3 || Address.IndexOf(':', 1) != Address.Length - 1 || !Good_Label(Address) || Address == ":START ADDRESS:")
                    {
                        return "Bad label reference " + Address + ".";
                    }
                    // "BNE :LOOP:" becomes Relative and "JMP :LOOP:" Absolute 4C. Width stays 0,
                    // so no hex check runs, and the value holds the label text.
                    Mode = Branch && Index == string.Empty ? REL : Index == ",X" ? ABX : Index == ",Y" ? ABY : ABS;
                    D.Operand_ADDRESS_Value = Address;
                    Format = "Label" + Index;
                }
                else if (Address.StartsWith("$"))
                {
                    // Rejects a non-branch value whose digits are all hex but number neither 2 nor
                    // 4. Bad digits are left to the Hex check below.
                    if (!(Branch && Index == string.Empty) && Address.Length != 3 && Address.Length != 5 && Hex(Address, Address.Length - 1, ref Format) == null)
                    {
                        return "Value " + Address + " must have 2 or 4 hex digits.";
                    }
                    // A branch to a $ value always needs four digits, so "BNE $12" fails below
                    // with "must have 4 hex digits".
                    Width = Branch && Index == string.Empty ? 4 : Address.Length == 3 ? 2 : 4;
                    // Relies on the constant order ZP, ZPX, ZPY and ABS, ABX, ABY. "LDA $10,X"
                    // gives 3 + 1 = ZPX (B5), and "LDX $1234,Y" gives 6 + 2 = ABY (BE).
                    Mode = Branch && Index == string.Empty ? REL : (Width == 2 ? ZP : ABS) + (Index == ",X" ? 1 : Index == ",Y" ? 2 : 0);
                    Format = (Width == 2 ? "$HH" : "$HHLL") + Index;
                }
                else
                {
                    return "Bad operand " + Operand + ".";
                }
            }

            if (Width > 0)
            {
                // An immediate or indirect operand without '$', such as "#10", is rejected here.
                Error = Address.StartsWith("$") ? Hex(Address, Width, ref D.Operand_ADDRESS_Value) : "Bad operand " + Operand + ", a value starts with $.";
                if (Error != null)
                {
                    return Error;
                }
            }
            string Opcode = Row.Substring(Mode * 3, 2);
            // A mode the mnemonic lacks, such as "STA #$10", reads "--" and fails.
            if (Opcode == "--")
            {
                return "Mnemonic " + Mnemonic + " has no " + Mode_Names[Mode] + " addressing mode (operand " + Operand + ").";
            }

            D.Operand_ADDRESS = Address;
            // An operand-less instruction stores no format.
            D.Operand_ADDRESS_Value_Format = Operand == string.Empty ? string.Empty : Format;
            D.Mnemonic_ADDRESSing_Mode = Mode_Names[Mode];
            D.Mnemonic_Opcode = Opcode;
            D.Number_Of_Bytes = Mode_Bytes[Mode].ToString();
            // Branch targets and label references get their bytes in GET_NEW_DASM.
            if (Width == 2)
            {
                D.Operand_ADDRESS_LL_Byte = D.Operand_ADDRESS_Value;
            }
            else if (Width == 4 && Mode != REL)
            {
                // The value is big-endian text, so "1234" gives LL "34" and HH "12".
                D.Operand_ADDRESS_LL_Byte = D.Operand_ADDRESS_Value.Substring(2);
                D.Operand_ADDRESS_HH_Byte = D.Operand_ADDRESS_Value.Substring(0, 2);
            }
            return null;
        }

        // Checks "$" followed by exactly Width hex digits and puts the digits in upper case.
        static string Hex(string Written, int Width, ref string Value)
        {
            // Assumes the first character is '$'; every caller checks this before calling.
            string Digits = Written.Substring(1).ToUpperInvariant();
            foreach (char C in Digits)
            {
                // Digits are checked before the count, so "$1G" reports the bad digit and not the
                // length.
                if (!Uri.IsHexDigit(C))
                {
                    return "Bad hex digit " + C + " in " + Written + ".";
                }
            }
            if (Digits.Length != Width)
            {
                return "Value " + Written + " must have " + Width + " hex digits.";
            }
            // Value is written only on success.
            Value = Digits;
            return null;
        }
    }
}
