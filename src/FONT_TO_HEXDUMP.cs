/*
 * Produces a hex dump from comma-separated decimal bytes, each paired with a four-digit hex
 * address starting at the decimal Start_Address and rising by one.
 */
using System;

namespace ORAO_BASKET
{
    public class FONT_TO_HEXDUMP
    {
        public string Convert_TO_HEXDUMP(string Object_Code, string Start_Address)
        {
            string Output = string.Empty;
            int Start = Convert.ToInt32(Start_Address);

            string input = Object_Code;
            string[] numbers = input.Split(new char[] { ',' });
            int i = 0;
            foreach (string element in numbers)
            {
                i = Convert.ToInt32(element);
                Output += Start.ToString("X4") + " " + i.ToString("X2") + "\n";
                Start += 1;
            }

            // Drops the final newline so the dump ends on its last entry.
            return Output.TrimEnd(new char[] { '\n' });
        }
    }
}
