using System;

namespace ORAO_BASKET
{
    public class ASSEMBLER_TAP
    {
        /// <summary>
        /// Builds the tape image of a machine code program from its "AAAA HH" hex dump lines in
        /// address order: the ten-character name, the start and the end address (low byte first),
        /// then one byte for every address from start to end, 0 where the dump has no byte.
        /// </summary>
        public string TAP(string[] Hex_Dump, string Name)
        {
            int Start_Address = Convert.ToInt32(Hex_Dump[0].Substring(0, 4), 16);
            int End_Address = Convert.ToInt32(Hex_Dump[Hex_Dump.Length - 1].Substring(0, 4), 16);

            byte[] Memory = new byte[End_Address - Start_Address + 1];
            foreach (string Line in Hex_Dump)
            {
                Memory[Convert.ToInt32(Line.Substring(0, 4), 16) - Start_Address] = Convert.ToByte(Line.Substring(5, 2), 16);
            }

            byte[] Tape = new byte[Name.Length + 4 + Memory.Length];
            for (int i = 0; i < Name.Length; i++)
            {
                Tape[i] = (byte)Name[i];
            }
            Tape[Name.Length] = (byte)(Start_Address % 256);
            Tape[Name.Length + 1] = (byte)(Start_Address / 256);
            Tape[Name.Length + 2] = (byte)(End_Address % 256);
            Tape[Name.Length + 3] = (byte)(End_Address / 256);
            Memory.CopyTo(Tape, Name.Length + 4);

            // The callers write the result with windows-1251, which gives every byte back as it is.
            return System.Text.Encoding.GetEncoding("windows-1251").GetString(Tape);
        }
    }
}
