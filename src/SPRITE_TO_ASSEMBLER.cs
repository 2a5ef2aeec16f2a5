/*
 * Turns comma-separated decimal byte values and a decimal start address into a hexadecimal
 * assembler-style data listing, one byte per line.
 */
using System;

namespace ORAO_BASKET
{
    public class SPRITE_TO_ASSEMBLER
    {
        public string Convert_TO_ASSEMBLER(string Object_Code, string Start_Address)
        {
            string Result = string.Empty;

            int Temp_Start_Address = Convert.ToInt32(Start_Address);
            // Example: 4096 prints as $1000.
            Result += ":START ADDRESS: $" + Temp_Start_Address.ToString("X4") + "\n\n";
            Result += ":DATA:\n";
            string Array_Temp_String = Object_Code;
            string[] String_Array = Array_Temp_String.Split(new char[] { ',' });
            foreach (string byte_value in String_Array)
            {
                // An empty token, such as one left by a trailing comma, throws FormatException;
                // 255 prints as $FF.
                int Byte_Value_Temp = Convert.ToInt32(byte_value);
                Result += "\t$" + Byte_Value_Temp.ToString("X2") + "\n";
            }
            Result += ":END DATA:";
            return Result;
        }
    }
}
