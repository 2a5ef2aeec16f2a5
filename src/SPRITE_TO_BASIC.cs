/*
 * Builds a BASIC program listing from comma-separated sprite values. It writes a banner, then DATA
 * lines holding the tokens as given. It ends with a fixed loader that reads 32 values, POKEs them
 * from address 4096 and draws the sprite at 100,100. Tokens are copied as text and never parsed.
 */
using System;

namespace ORAO_BASKET
{
    public class SPRITE_TO_BASIC
    {
        public string Convert_To_Basic(string Object_Code)
        {
            string Result = string.Empty;

            string Array_Temp_String = Object_Code;
            string[] String_Array = Array_Temp_String.Split(new char[] { ',' });
            int Total_Numbers = 0;
            int Total_Array = 0;
            int Numbers_Per_Line = 0;

            Result += "     REM *********************\n";
            Result += "     REM *     SPRITE CODE   *\n";
            Result += "     REM *********************\n";

            Total_Numbers = String_Array.Length;

            Total_Array = 0;
            while (Total_Array < Total_Numbers)
            {
                string Tmp_String = "     DATA ";
                Numbers_Per_Line = 0;

                // Adds tokens while the current length plus the token, without its comma, stays
                // under 70. Starting from the 10-character prefix, three-digit values fit 15 to a
                // line.
                while (Total_Array < Total_Numbers && Tmp_String.Length + String_Array[Total_Array].Length < 70)
                {
                    Tmp_String += String_Array[Total_Array] + ",";
                    Total_Array++;
                    Numbers_Per_Line++;
                }
                // TrimEnd drops the comma left after the last token on each line.
                Result += Tmp_String.TrimEnd(new char[] { ',' });
                Result += "\n"; 
            }
            Result += "     REM *********************\n";
            Result += "     REM *     DRAW SPRITE   *\n";
            Result += "     REM *********************\n";
            Result += "     REM\n";
            Result += "     REM Set sprite code to\n";
            Result += "     REM memory, starting at\n";
            Result += "     REM address 4096 decimal\n";
            Result += "     REM $1000 hexadecimal\n";
            Result += "     REM\n";
            Result += "     CLEAR\n";
            Result += "     RESTORE\n";
            Result += "     S=4096\n";
            // The loader always reads exactly 32 DATA values, whatever the number of tokens
            // written above.
            Result += "     FOR I=0 TO 31\n";
            Result += "     READ J\n";
            Result += "     POKE S+I,J\n";
            Result += "     NEXT I\n";
            Result += "     REM\n";
            Result += "     REM Draw sprite at\n";
            Result += "     REM coordinates 100,100\n";
            Result += "     REM\n";
            Result += "     CLS\n";
            Result += "     X=100\n";
            Result += "     Y=100\n";
            Result += "     MOVE X,Y\n";
            Result += "     SMOVE 0,S\n";
            Result += "     END\n";
            return Result;
        }
    }
}
