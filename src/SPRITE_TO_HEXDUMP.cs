/*
 * Writes one "address byte" line per comma-separated decimal value, both in hexadecimal, starting
 * at the given decimal address and counting up by one.
 */
using System;

namespace ORAO_BASKET
{
    public class SPRITE_TO_HEXDUMP
    {
        public string Convert_TO_HEXDUMP(string Object_Code, string Start_Address)
        {
            string Result = string.Empty;

            int Temp_Start_Address = Convert.ToInt32(Start_Address);
            string Array_Temp_String = Object_Code;
            string[] String_Array = Array_Temp_String.Split(new char[] { ',' });
            foreach (string byte_value in String_Array)
            {
                int Byte_Value_Temp = Convert.ToInt32(byte_value);

                Result += Temp_Start_Address.ToString("X4") + " " + Byte_Value_Temp.ToString("X2") + "\n";
                Temp_Start_Address++;
            }
            // Drops the final newline, so start "4096" with "1,255" gives "1000 01" and "1001 FF".
            return Result.TrimEnd(new char[] {'\n' });
        }
    }
}
