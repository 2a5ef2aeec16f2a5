/*
 * Generates a BASIC program from comma-separated byte values: a REM banner, the values packed into
 * DATA lines, and, for a font, a loader that POKEs 16 into a vector address chosen by
 * Character_Set, then READs every value and POKEs it into memory from 4096. Other document types
 * get only the banner, DATA lines and END.
 */
using System;

namespace ORAO_BASKET
{
    public class FONT_TO_BASIC
    {
        public string Convert_To_Basic(string Object_Code, string Document_Type, string Character_Set)
        {
            string Output = string.Empty;
            string input = Object_Code;
            string[] numbers = input.Split(new char[] { ',' });
            int X = 0;
            // Character_Set picks the vector address used by the loader; an unmatched name leaves
            // X at 0, so the program emits VA=0.
            switch (Character_Set)
            {
                case "Special char":
                    X = 513;
                    break;
                case "Upper case":
                    X = 514;
                    break;
                case "Lower case":
                    X = 515;
                    break;
            }
            int Count = 0;
            int Line = 0;
            int Length = 0;

            Output += @"     REM *********************" + "\n";
            if (Document_Type == "Font")
            {
                Output += @"     REM *     FONT CODE     *" + "\n";
            }
            else
            {
                Output += @"     REM *   LETTER CODE     *" + "\n";
            }
            Output += @"     REM *********************" + "\n";

            Count = numbers.Length;

            while (Length < Count)
            {
                // The prefix is ten characters; values are copied as text, not parsed, so any
                // spaces around them carry into the DATA line.
                string DATA = "     DATA ";
                Line = 0;

                // A value is appended only if the line stays under 70 characters before its comma;
                // with three-digit values each adds four characters, so one line holds 15 values
                // and is 69 characters after trimming.
                while (Length < Count && (DATA.Length + numbers[Length].Length) < 70)
                {
                    DATA += numbers[Length] + ",";
                    Length += 1;
                    Line += 1;
                }

                Output += DATA.TrimEnd(new char[] { ',' });
                Output += "\n";
            }

            if (Document_Type == "Font")
            {
                Output += @"     REM *********************" + "\n";
                Output += @"     REM *      SET FONT     *" + "\n";
                Output += @"     REM *********************" + "\n";
                Output += @"     CLEAR" + "\n";
                // RESTORE rewinds the DATA pointer so READ starts at the first value.
                Output += @"     RESTORE" + "\n";
                Output += @"     REM *********************" + "\n";
                Output += @"     REM Font vector address *" + "\n";
                Output += @"     REM special char - 513  *" + "\n";
                Output += @"     REM upper case   - 514  *" + "\n";
                Output += @"     REM lower case   - 515  *" + "\n";
                Output += @"     REM *********************" + "\n";
                Output += @"     VA=" + X + "\n";
                Output += @"     REM *********************" + "\n";
                Output += @"     REM Font zero page      *" + "\n";
                Output += @"     REM *********************" + "\n";
                Output += @"     ZP=16" + "\n";
                Output += @"     POKE VA,ZP" + "\n";
                Output += @"     REM *********************" + "\n";
                Output += @"     REM Font memory address *" + "\n";
                Output += @"     REM *********************" + "\n";
                Output += @"     MA=4096" + "\n";
                // Bound is Count minus one, so the loop reads exactly the values written as DATA.
                Output += @"     FOR I=0 TO " + (Count - 1).ToString() + "\n";
                Output += @"     READ J" + "\n";
                Output += @"     POKE MA+I,J" + "\n";
                Output += @"     NEXT I" + "\n";
                Output += @"     END" + "\n";
            }
            else
            {
                Output += @"     END" + "\n";
            }

            return Output;
        }
    }
}
