/*
 * Turns a comma-separated list of decimal numbers into the text of a BASIC program that redraws an
 * image. The program is a fixed block of statements that reads the values back with READ, followed
 * by the values packed into DATA lines. Convert_To_Basic picks one of five private builders from
 * three option strings. Each builder writes its own decoding loop and then runs the same
 * DATA-packing step. Line-array builders treat the values as alternating run lengths drawn with
 * MOVE and DRAW, byte-array builders POKE them as bytes, and the compressed variants add a
 * subroutine that expands encoded repeats.
 */
namespace ORAO_BASKET
{
    public class IMAGE_TO_BASIC
    {
        public string Convert_To_Basic(string Object_Code, int Image_Width, int Image_Height, string Use_Image_Compression, string Compression_Method, string Conversion_Method, string Image_Back_Color)
        {
            // Any option set not matched below, such as LINE ARRAY with ASSEMBLER compression,
            // leaves str empty, so the caller gets an empty string.
            string str = string.Empty;

            // Without compression the method string only chooses between line and byte output, and
            // any value other than LINE ARRAY goes to the byte builder.
            if (Use_Image_Compression == "NO")
            {
                if (Conversion_Method == "LINE ARRAY")
                {
                    str = Line_Array_No_Compression(Object_Code, Image_Width, Image_Height, Image_Back_Color);
                }
                else
                {
                    str = Byte_Array_No_Compression(Object_Code, Image_Width, Image_Height);
                }
            }
            else if (Conversion_Method == "LINE ARRAY" && Compression_Method == "BASIC")
            {
                str = Line_Array_Basic_Compression(Object_Code, Image_Width, Image_Height, Image_Back_Color);
            }
            else if (Conversion_Method == "BYTE ARRAY" && Compression_Method == "BASIC")
            {
                str = Byte_Array_Basic_Compression(Object_Code, Image_Width, Image_Height);
            }
            else if (Conversion_Method == "BYTE ARRAY" && Compression_Method == "ASSEMBLER")
            {
                str = Byte_Array_Assembler_Compression(Object_Code, Image_Width, Image_Height);
            }

            return str;
        }

        /// <summary>
        /// Builds a program whose values are horizontal run lengths. Each READ value moves the pen
        /// X forward by that many pixels, and runs are drawn or skipped in turn by the sign of M. A
        /// row ends when X reaches XS+W; then Y steps down one line from 255 and M is reset, so the
        /// run lengths of each row must add up to exactly the width.
        /// </summary>
        private string Line_Array_No_Compression(string Object_Code, int Image_Width, int Image_Height, string Image_Back_Color)
        {
            string str = string.Empty;

            string[] OC;
            int Num_Elements = 0;
            int i, Ln, X = 0, Image_Color = 0;
            string Line;

            OC = Object_Code.Split(',');
            // BASIC FOR loops include their upper bound, so FOR I=0 TO Length-1 does one READ per
            // value.
            Num_Elements = OC.Length - 1;

            i = 0;
            Ln = 0;
            X = 0;
            Image_Color = 0;

            // M starts at 1 for a white background, so the first run of every row is drawn; for
            // any other background it starts at -1 and the first run is skipped.
            if (Image_Back_Color == "WHITE")
            {
                Image_Color = 1;
            }
            else
            {
                Image_Color = -1;
            }

            str += "     REM *********************\n";
            str += "     REM *     DRAW IMAGE    *\n";
            str += "     REM *********************\n";
            str += "     CLS\n";
            str += "     W=" + Image_Width.ToString() + "\n";
            str += "     H=" + Image_Height.ToString() + "\n";
            str += "     XS=0\n";
            str += "     YS=255\n";
            str += "     X=XS\n";
            str += "     Y=YS\n";
            str += "     M=" + Image_Color + "\n";
            str += "     FOR I=0 TO " + Num_Elements.ToString() + "\n";
            str += "     READ J\n";
            // A zero run draws nothing but flips M, so a row whose first pixels are the other
            // colour can begin with a 0.
            str += "     IF J=0 THEN M=-M:GOTO :L1:\n";
            str += "     MOVE X,Y\n";
            str += "     X=X+J\n";
            // DRAW X-1 ends the line on the run's last pixel. With W=5 and data 3,2, the first run
            // moves to 0,255, sets X=3 and draws to 2,255. The second run sets X=5 with M=-1 and
            // draws nothing, and then X=XS+W moves to row 254.
            str += "     IF M=1 THEN DRAW X-1,Y\n";
            str += "     M=-M\n";
            str += "     IF X=XS+W THEN Y=Y-1:X=XS:M=" + Image_Color + "\n";
            str += ":L1: NEXT I\n";
            str += "     END\n";
            str += "     REM *********************\n";
            str += "     REM *     IMAGE CODE    *\n";
            str += "     REM *********************\n";

            // The DATA pass uses the full count, unlike the inclusive FOR bound above.
            Num_Elements = OC.Length;
            i = 0;
            while (i < Num_Elements)
            {
                Line = "     DATA ";

                Ln = 0;
                // A DATA line takes values while its text, counting the 10-character prefix, stays
                // under 70 characters; the trailing comma is then trimmed.
                while (i < Num_Elements && (Line.Length + OC[i].Length) < 70)
                {
                    Line += OC[i] + ",";
                    i++;
                    Ln++;
                }

                str += Line.TrimEnd(',');
                str += "\n";
            }

            // Only the last newline is removed, so the text ends on the final DATA line.
            str = str.TrimEnd('\n');

            return str;
        }

        /// <summary>
        /// Builds a program that writes each value as one byte with POKE, starting at address 24576
        /// and filling W bytes of each 32-byte row.
        /// </summary>
        private string Byte_Array_No_Compression(string Object_Code, int Image_Width, int Image_Height)
        {
            string str = string.Empty;

            string[] OC;
            int Num_Elements = 0;
            int i, Ln, W = 0, H = 0;
            string Line;

            OC = Object_Code.Split(',');
            Num_Elements = OC.Length - 1;

            i = 0;
            Ln = 0;
            W = 0;
            H = 0;

            // W is the width rounded up to whole bytes of eight pixels: 20 pixels gives 20/8+1 =
            // 3.
            if ((Image_Width % 8) == 0)
            {
                W = Image_Width / 8;
            }
            else
            {
                W = Image_Width / 8 + 1;
            }

            if ((Image_Height % 8) == 0)
            {
                H = Image_Height / 8;
            }
            else
            {
                H = Image_Height / 8 + 1;
            }

            str += "     REM *********************\n";
            str += "     REM *     DRAW IMAGE    *\n";
            str += "     REM *********************\n";
            str += "     CLS\n";
            str += "     W=" + W.ToString() + "\n";
            str += "     H=" + H.ToString() + "\n";
            str += "     X=0\n";
            str += "     Y=0\n";
            // With X and Y both 0 this evaluates to 24576, the base address of every POKE.
            str += "     M=(24576+(Y*32*8))+X\n";
            str += "     N=0\n";
            str += "     FOR I=0 TO " + Num_Elements.ToString() + "\n";
            str += "     READ J\n";
            str += "     POKE M+I,J\n";
            str += "     N=N+1\n";
            str += "     IF N=W THEN M=M+(32-W):N=0\n";
            str += "     NEXT I\n";
            str += "     END\n";
            str += "     REM *********************\n";
            str += "     REM *     IMAGE CODE    *\n";
            str += "     REM *********************\n";

            Num_Elements = OC.Length;
            i = 0;
            while (i < Num_Elements)
            {
                Line = "     DATA ";

                Ln = 0;
                while (i < Num_Elements && (Line.Length + OC[i].Length) < 70)
                {
                    Line += OC[i] + ",";
                    i++;
                    Ln++;
                }

                str += Line.TrimEnd(',');
                str += "\n";
            }

            str = str.TrimEnd('\n');

            return str;
        }

        /// <summary>
        /// Uses the same drawing loop as the uncompressed line array, plus a subroutine for the
        /// pairs written by Basic_Code_Compression. A negative value -n followed by a run length r
        /// stands for n runs of length r in a row.
        /// </summary>
        private string Line_Array_Basic_Compression(string Object_Code, int Image_Width, int Image_Height, string Image_Back_Color)
        {
            string str = string.Empty;

            string[] OC;
            int Num_Elements = 0;
            int i, Ln, X = 0, Image_Color = 0;
            string Line;

            OC = Object_Code.Split(',');
            Num_Elements = OC.Length - 1;

            i = 0;
            Ln = 0;
            X = 0;
            Image_Color = 0;

            if (Image_Back_Color == "WHITE")
            {
                Image_Color = 1;
            }
            else
            {
                Image_Color = -1;
            }

            str += "     REM *********************\n";
            str += "     REM *     DRAW IMAGE    *\n";
            str += "     REM *********************\n";
            str += "     CLS\n";
            str += "     W=" + Image_Width.ToString() + "\n";
            str += "     H=" + Image_Height.ToString() + "\n";
            str += "     XS=0\n";
            str += "     YS=255\n";
            str += "     X=XS\n";
            str += "     Y=YS\n";
            str += "     M=" + Image_Color + "\n";
            str += "     FOR I=0 TO " + Num_Elements.ToString() + "\n";
            str += "     READ J\n";
            str += "     IF J=0 THEN M=-M:GOTO :L1:\n";
            // Run lengths are never negative, so a negative J can only be a repeat count.
            str += "     IF J<0 THEN GOSUB :L2::GOTO :L1:\n";
            str += "     MOVE X,Y\n";
            str += "     X=X+J\n";
            str += "     IF M=1 THEN DRAW X-1,Y\n";
            str += "     M=-M\n";
            str += "     IF X=XS+W THEN Y=Y-1:X=XS:M=" + Image_Color + "\n";
            str += ":L1: NEXT I\n";
            str += "     END\n";
            str += "     REM *********************\n";
            str += "     REM *  DECOMPRESS IMAGE *\n";
            str += "     REM *********************\n";
            str += ":L2: L=J\n";
            str += "     I=I+1\n";
            str += "     READ J\n";
            str += "     IF J=0 THEN M=-M:RETURN\n";
            // FOR D=L TO -1 runs -L times: L=-4 gives D=-4,-3,-2,-1, four runs, each toggling M as
            // in the main loop.
            str += "     FOR D=L TO -1\n";
            str += "     MOVE X,Y\n";
            str += "     X=X+J\n";
            str += "     IF M=1 THEN DRAW X-1,Y\n";
            str += "     M=-M\n";
            str += "     IF X=XS+W THEN Y=Y-1:X=XS:M=" + Image_Color + "\n";
            str += "     NEXT D\n";
            str += "     RETURN\n";
            str += "     REM *********************\n";
            str += "     REM *     IMAGE CODE    *\n";
            str += "     REM *********************\n";

            Num_Elements = OC.Length;
            i = 0;
            while (i < Num_Elements)
            {
                Line = "     DATA ";

                Ln = 0;
                while (i < Num_Elements && (Line.Length + OC[i].Length) < 70)
                {
                    Line += OC[i] + ",";
                    i++;
                    Ln++;
                }

                str += Line.TrimEnd(',');
                str += "\n";
            }

            str = str.TrimEnd('\n');

            return str;
        }

        /// <summary>
        /// Byte output for the repeat pairs of Basic_Code_Compression, where -n followed by a byte
        /// value writes that byte n times.
        /// </summary>
        private string Byte_Array_Basic_Compression(string Object_Code, int Image_Width, int Image_Height)
        {
            string str = string.Empty;

            string[] OC;
            int Num_Elements = 0;
            int i, Ln, W = 0, H = 0;
            string Line;

            OC = Object_Code.Split(',');
            Num_Elements = OC.Length - 1;

            i = 0;
            Ln = 0;
            W = 0;
            H = 0;

            if ((Image_Width % 8) == 0)
            {
                W = Image_Width / 8;
            }
            else
            {
                W = Image_Width / 8 + 1;
            }

            if ((Image_Height % 8) == 0)
            {
                H = Image_Height / 8;
            }
            else
            {
                H = Image_Height / 8 + 1;
            }

            str += "     REM *********************\n";
            str += "     REM *     DRAW IMAGE    *\n";
            str += "     REM *********************\n";
            str += "     CLS\n";
            str += "     W=" + W.ToString() + "\n";
            str += "     H=" + H.ToString() + "\n";
            str += "     X=0\n";
            str += "     Y=0\n";
            str += "     T=0\n";
            str += "     M=(24576+(Y*32*8))+X\n";
            str += "     N=0\n";
            str += "     FOR I=0 TO " + Num_Elements.ToString() + "\n";
            str += "     READ J\n";
            str += "     IF J<0 THEN GOSUB :L1::GOTO :L0:\n";
            str += "     POKE M+T,J\n";
            str += "     T=T+1\n";
            str += "     N=N+1\n";
            str += "     IF N=W THEN M=M+(32-W):N=0\n";
            str += ":L0: NEXT I\n";
            str += "     END\n";
            str += "     REM *********************\n";
            str += "     REM *  DECOMPRESS IMAGE *\n";
            str += "     REM *********************\n";
            // For data 7,-5,0 the program pokes 7 at offset 0, then sets L=-5, reads 0 and pokes
            // it at offsets 1 to 5, leaving T=6.
            str += ":L1: L=J\n";
            str += "     I=I+1\n";
            str += "     READ J\n";
            str += "     FOR K=L TO -1\n";
            str += "     POKE M+T,J\n";
            str += "     T=T+1\n";
            str += "     N=N+1\n";
            // The row wrap is repeated inside the subroutine, so a run that crosses a row boundary
            // carries on at the start of the next row.
            str += "     IF N=W THEN M=M+(32-W):N=0\n";
            str += "     NEXT K\n";
            str += "     RETURN\n";
            str += "     REM *********************\n";
            str += "     REM *     IMAGE CODE    *\n";
            str += "     REM *********************\n";

            Num_Elements = OC.Length;
            i = 0;
            while (i < Num_Elements)
            {
                Line = "     DATA ";

                Ln = 0;
                while (i < Num_Elements && (Line.Length + OC[i].Length) < 70)
                {
                    Line += OC[i] + ",";
                    i++;
                    Ln++;
                }

                str += Line.TrimEnd(',');
                str += "\n";
            }

            str = str.TrimEnd('\n');

            return str;
        }

        /// <summary>
        /// Byte output for the pairs written by Assembler_Code_Compression, where each 0 and each
        /// 255 is followed by a repeat count. Here the marker value itself is the byte to repeat,
        /// and the next value is how many times to write it.
        /// </summary>
        private string Byte_Array_Assembler_Compression(string Object_Code, int Image_Width, int Image_Height)
        {
            string str = string.Empty;

            string[] OC;
            int Num_Elements = 0;
            int i, Ln, W = 0, H = 0;
            string Line;

            OC = Object_Code.Split(',');
            Num_Elements = OC.Length - 1;

            i = 0;
            Ln = 0;
            W = 0;
            H = 0;

            if ((Image_Width % 8) == 0)
            {
                W = Image_Width / 8;
            }
            else
            {
                W = Image_Width / 8 + 1;
            }

            if ((Image_Height % 8) == 0)
            {
                H = Image_Height / 8;
            }
            else
            {
                H = Image_Height / 8 + 1;
            }

            str += "     REM *********************\n";
            str += "     REM *     DRAW IMAGE    *\n";
            str += "     REM *********************\n";
            str += "     CLS\n";
            str += "     W=" + W.ToString() + "\n";
            str += "     H=" + H.ToString() + "\n";
            str += "     X=0\n";
            str += "     Y=0\n";
            str += "     T=0\n";
            str += "     M=(24576+(Y*32*8))+X\n";
            str += "     N=0\n";
            str += "     FOR I=0 TO " + Num_Elements.ToString() + "\n";
            str += "     READ J\n";
            // Any 0 or 255 starts a pair, so a single such byte arrives as the value followed by
            // 1.
            str += "     IF J=255 OR J=0 THEN GOSUB :L1::GOTO :L0:\n";
            str += "     POKE M+T,J\n";
            str += "     T=T+1\n";
            str += "     N=N+1\n";
            str += "     IF N=W THEN M=M+(32-W):N=0\n";
            str += ":L0: NEXT I\n";
            str += "     END\n";
            str += "     REM *********************\n";
            str += "     REM *  DECOMPRESS IMAGE *\n";
            str += "     REM *********************\n";
            str += ":L1: L=J\n";
            str += "     I=I+1\n";
            str += "     READ J\n";
            // Unlike the basic form, the count is positive and the loop runs from 0 to J-1, poking
            // the saved value L rather than J. The data 0,3 pokes three zeros.
            str += "     FOR K=0 TO J-1\n";
            str += "     POKE M+T,L\n";
            str += "     T=T+1\n";
            str += "     N=N+1\n";
            str += "     IF N=W THEN M=M+(32-W):N=0\n";
            str += "     NEXT K\n";
            str += "     RETURN\n";
            str += "     REM *********************\n";
            str += "     REM *     IMAGE CODE    *\n";
            str += "     REM *********************\n";

            Num_Elements = OC.Length;
            i = 0;
            while (i < Num_Elements)
            {
                Line = "     DATA ";

                Ln = 0;
                while (i < Num_Elements && (Line.Length + OC[i].Length) < 70)
                {
                    Line += OC[i] + ",";
                    i++;
                    Ln++;
                }

                str += Line.TrimEnd(',');
                str += "\n";
            }

            str = str.TrimEnd('\n');

            return str;
        }
    }
}
