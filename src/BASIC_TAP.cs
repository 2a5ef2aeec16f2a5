using System;

namespace ORAO_BASKET
{
    public class BASIC_TAP
    {
        /// <summary>
        /// Builds the tape image of a numbered BASIC program: the ten-character name, then every
        /// program line ended by a carriage return (13).
        /// </summary>
        public string TAP(string Basic_Text, string Name)
        {
            string Tape = Name;
            foreach (string Line in Basic_Text.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries))
            {
                Tape += Line + "\r";
            }
            return Tape;
        }
    }
}
