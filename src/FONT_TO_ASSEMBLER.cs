/*
 * Turns a comma-separated list of decimal byte values into an assembler listing: a hex
 * start-address header, one tab-indented $-prefixed hex value per line, then an end-data marker.
 */
using System;

namespace ORAO_BASKET
{
    public class FONT_TO_ASSEMBLER
    {
        public string Convert_TO_ASSEMBLER(string Object_Code, string Start_Address)
        {
            string Output = string.Empty;
            // Parsed as decimal, so "4096" prints as $1000.
            int Start = Convert.ToInt32(Start_Address);

            Output += @":START ADDRESS: $" + Start.ToString("X4") + "\n\n";
            Output += @":DATA:" + "\n";
            string input = Object_Code;
            string[] numbers = input.Split(new char[] { ',' });
            int i = 0;
            foreach (string element in numbers)
            {
                i = Convert.ToInt32(element);
                Output += @"	$" + i.ToString("X2") + "\n";
            }
            Output += @":END DATA:";

            return Output;
        }
    }
}
