/*
 * Lists comma-separated decimal values as a hex dump with one "address value" line each. The
 * decimal start address is printed as four hex digits and goes up by one per value, so 24576 and
 * 10 give "6000 0A".
 */
namespace ORAO_BASKET
{
    public class IMAGE_TO_HEXDUMP
    {
        public string Convert_TO_HEXDUMP(string Object_Code, string Start_Address, string Use_Compression)
        {
            string str = string.Empty;
            int Adr = System.Convert.ToInt32(Start_Address);

            string[] OC = Object_Code.Split(',');

            int Number;
            foreach(string Value in OC)
            {
                Number = System.Convert.ToInt32(Value);
                str += Adr.ToString("X4") + " " + Number.ToString("X2") + "\n";
                Adr++;
            }

            str = str.TrimEnd('\n');

            return str;
        }
    }
}
