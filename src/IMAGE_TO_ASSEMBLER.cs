/*
 * Builds an assembler listing from comma-separated decimal bytes: a hex start-address header, one
 * tab-indented $-prefixed hex value per line, and a closing end-data marker.
 */
using System;

namespace ORAO_BASKET
{
    public class IMAGE_TO_ASSEMBLER
    {
        public string Convert_TO_ASSEMBLER(string Object_Code, string Start_Address)
        {
            string Output = string.Empty;
            int Start = Convert.ToInt32(Start_Address);

            Output += @":START ADDRESS: $" + Start.ToString("X4") + "\n\n";
            Output += @":DATA:" + "\n";
            string input = Object_Code;
            string[] numbers = input.Split(new char[] { ',' });
            int i = 0;
            foreach (string element in numbers)
            {
                // Each element must be a decimal integer; empty or non-numeric text throws
                // FormatException.
                i = Convert.ToInt32(element);
                Output += @"	$" + i.ToString("X2") + "\n";
            }
            Output += @":END DATA:";

            return Output;
        }
    }
}
