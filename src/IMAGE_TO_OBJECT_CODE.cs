/*
 * Reads a bitmap and encodes it as a comma-separated list of decimal numbers.
 * Convert_To_Line_Array walks every row pixel by pixel and records alternating run lengths of
 * pure-white and other pixels. Convert_To_Byte_Array copies the raw locked pixel bytes row by row,
 * optionally reversing the bit order of each byte, and stores the bytes-per-row count in the
 * public field. Both can pass their list through one of two run-length encoders,
 * Basic_Code_Compression or Assembler_Code_Compression, which are also public.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Drawing.Imaging;

namespace ORAO_BASKET
{
    public class IMAGE_TO_OBJECT_CODE
    {
        //-----------------------------------------------------------------

        public string Number_of_bytes_in_line;

        //-----------------------------------------------------------------

        public string Convert_To_Line_Array(Bitmap ORG, string Background_Color, string Compression, string Method)
        {
            // Each row is encoded on its own as alternating counts that add up to Width, with no
            // separator between rows. With a WHITE background the first count is the pure-white
            // run; otherwise it is the run of other pixels. A row that starts with the other kind
            // gets a leading 0.
            int Width = ORG.Width;
            int Height = ORG.Height;

            string OC = string.Empty;

            float B = 0;
            int C = 0;

            int H = 0;
            int W = 0;

            //-----------------
            //  WHITE
            //-----------------

            if (Background_Color == "WHITE")
            {
                H = 0;
                while(H < Height)
                {
                    W = 0;
                    while(W < Width)
                    {
                        B = ORG.GetPixel(W, H).GetBrightness();
                        C = 0;
                        // Only brightness exactly 1 counts as white, and any lower brightness
                        // belongs to the other run. B=-1 marks the end of the row and stops both
                        // loops.
                        while(B == 1)
                        {
                            C++;
                            W++;

                            if (W < Width)
                            {
                                B = ORG.GetPixel(W, H).GetBrightness();
                            }
                            else
                            {
                                B = -1;
                            }
                        }

                        // This count is written even when it is 0.
                        OC += C.ToString() + ",";

                        if (W < Width)
                        {
                            C = 0;
                            while ((B >= 0) && (B < 1))
                            {
                                C++;
                                W++;

                                if (W < Width)
                                {
                                    B = ORG.GetPixel(W, H).GetBrightness();
                                }
                                else
                                {
                                    B = -1;
                                }
                            }

                            OC += C.ToString() + ",";

                            if (W < Width)
                            {
                                // The second loop stopped on the first pixel of the next white
                                // run, and stepping back cancels the W++ below so that pixel is
                                // read again. For width 5 with pixels white, white, dark, dark,
                                // white, the counts are 2 and 2, then 1, giving 2,2,1.
                                W--;
                            }
                        }

                        W++;
                    }

                    H++;
                }

                OC = OC.TrimEnd(',');
            }
            //-----------------
            //  YELLOW OR BLACK
            //-----------------
            else
            {
                H = 0;
                while (H < Height)
                {
                    W = 0;
                    while (W < Width)
                    {
                        B = ORG.GetPixel(W, H).GetBrightness();
                        C = 0;
                        // Same scan with the roles swapped: the run of other pixels comes first,
                        // then the white run.
                        while ((B >= 0) && (B < 1))
                        {
                            C++;
                            W++;

                            if (W < Width)
                            {
                                B = ORG.GetPixel(W, H).GetBrightness();
                            }
                            else
                            {
                                B = -1;
                            }
                        }

                        OC += C.ToString() + ",";

                        if (W < Width)
                        {
                            C = 0;
                            while (B == 1)
                            {
                                C++;
                                W++;

                                if (W < Width)
                                {
                                    B = ORG.GetPixel(W, H).GetBrightness();
                                }
                                else
                                {
                                    B = -1;
                                }
                            }

                            OC += C.ToString() + ",";

                            if (W < Width)
                            {
                                W--;
                            }
                        }

                        W++;
                    }

                    H++;
                }

                OC = OC.TrimEnd(',');
            }

            // Compression applies to the whole list, and any Method other than BASIC selects the
            // assembler encoder.
            if (Compression == "YES")
            {
                if (Method == "BASIC")
                {
                    OC = Basic_Code_Compression(OC);
                }
                else
                {
                    OC = Assembler_Code_Compression(OC);
                }
            }

            return OC;
        }

        //-----------------------------------------------------------------

        public string Convert_To_Byte_Array(Bitmap Original_image, string Image_Type, string Compression, string Method)
        {
            // Works on a clone, which is disposed once its bytes have been copied into the managed
            // array.
            Bitmap Image = (Bitmap)Original_image.Clone();

            int Image_Width = Image.Width;
            int Image_Height = Image.Height;

            Rectangle Section = new Rectangle(0, 0, Image_Width, Image_Height);
            BitmapData Image_Data = Image.LockBits(Section, ImageLockMode.ReadOnly, Image.PixelFormat);
            IntPtr Image_Pointer = Image_Data.Scan0;
            // Byte_Length covers every row including its padding up to Stride.
            int Byte_Length = Image_Data.Stride * Image_Data.Height;
            int Number_Of_Bytes_In_Line = 0;

            // The bytes per row count eight pixels per byte, as in a one-bit-per-pixel image:
            // width 20 gives 3.
            if ((Image_Data.Width % 8) == 0)
            {
                Number_Of_Bytes_In_Line = Image_Data.Width / 8;
            }
            else
            {
                Number_Of_Bytes_In_Line = Image_Data.Width / 8 + 1;
            }

            Number_of_bytes_in_line = Number_Of_Bytes_In_Line.ToString();

            // Stride_Difference is the number of padding bytes after each row's pixel data.
            int Stride_Difference = Image_Data.Stride - Number_Of_Bytes_In_Line;

            byte[] Image_Values = new byte[Byte_Length];
            Marshal.Copy(Image_Pointer, Image_Values, 0, Byte_Length);
            Image.UnlockBits(Image_Data);
            Image.Dispose();

            //--------------------------------------------------
            //  EXTRACT PIXEL VALUES
            //--------------------------------------------------

            string OC = string.Empty;
            int I = 0;

            for (int i = 0; i < Byte_Length; ++i)
            {
                // For RASTER IMAGE the binary text is padded to 8 digits and rebuilt in reverse,
                // which mirrors the bit order: 192 (11000000) becomes 3 (00000011). Other types
                // keep the byte value as it is.
                string T = Convert.ToString(Image_Values[i], 2);
                string X = T;

                if(Image_Type == "RASTER IMAGE")
                {
                    while (T.Length < 8)
                    {
                        T = T.Insert(0, "0");
                    }

                    X = string.Empty;
                    for (int j = 0; j < 8; j++)
                    {
                        X = X.Insert(0, T[j].ToString());
                    }
                }

                OC += Convert.ToInt32(X, 2) + ",";

                I++;
                // After a full row of pixel bytes, i jumps over the padding. Width 20 with stride
                // 4 gives 3 bytes and a difference of 1, so after i=2 the loop resumes at i=4.
                if (I == Number_Of_Bytes_In_Line)
                {
                    I = 0;
                    i += Stride_Difference;
                }
            }

            OC = OC.TrimEnd(',');

            if (Compression == "YES")
            {
                if (Method == "BASIC")
                {
                    OC = Basic_Code_Compression(OC);
                }
                else
                {
                    OC = Assembler_Code_Compression(OC);
                }
            }

            return OC;
        }

        //-----------------------------------------------------------------

        public string Basic_Code_Compression(string Code)
        {
            // Runs of three or more equal values become "-count,value", while shorter runs are
            // copied unchanged. k trails behind j and marks the first value not yet written. For
            // example, 5,5,5,5,3,3,7 becomes -4,5,3,3,7. Values are compared as text.
            string[] Codes = Code.Split(',');
            string Compression = string.Empty;

            string Number = string.Empty;

            int i = 0;
            int j = 0;
            int k = 0;

            while (j < Codes.Length)
            {
                Number = Codes[j];
                i = 0;
                while ((j < Codes.Length) && (Number == Codes[j]))
                {
                    i++;
                    j++;
                }

                if(i > 2)
                {
                    Compression += "-" + i.ToString() + "," + Number + ",";
                    // Moving k past the run keeps the copy branch from writing it again.
                    k = j;
                }
                else
                {
                    while (k != j)
                    {
                        Compression += Codes[k] + ",";
                        k++;
                    }
                }
            }

            Code = string.Empty;
            Code = Compression.TrimEnd(',');

            return Code;
        }

        //-----------------------------------------------------------------

        public string Assembler_Code_Compression(string Code)
        {
            // Every 0 and every 255 is written followed by the length of its run, and other values
            // pass through. For example, 7,0,0,0,9 becomes 7,0,3,9, and a lone 255 becomes 255,1.
            string[] Codes = Code.Split(',');
            string Compression = string.Empty;

            int i = 0;
            int j = 0;

            for(j = 0; j < Codes.Length; j++)
            {
                Compression += Codes[j] + ",";
                if (Codes[j] == "255")
                {
                    i = 0;
                    while ((j < Codes.Length) && (Codes[j] == "255"))
                    {
                        i++;
                        j++;

                        // Counts are capped at 255. When a run reaches 255, the count is written
                        // and the marker repeated to start a new pair, so 300 copies of 255 give
                        // 255,255,255,45.
                        if (i == 255)
                        {
                            Compression += i.ToString() + ",";
                            Compression += Codes[j - 1] + ",";
                            i = 0;
                        }
                    }

                    Compression += i.ToString() + ",";

                    // Stepping back one lets the for loop's own j++ land on the first value after
                    // the run instead of skipping it.
                    if(j < Codes.Length)
                    {
                        j--;
                    }
                }
                else if(Codes[j] == "0")
                {
                    // Zero runs are encoded the same way, including the 255 cap.
                    i = 0;
                    while ((j < Codes.Length) && (Codes[j] == "0"))
                    {
                        i++;
                        j++;

                        if (i == 255)
                        {
                            Compression += i.ToString() + ",";
                            Compression += Codes[j - 1] + ",";
                            i = 0;
                        }
                    }

                    Compression += i.ToString() + ",";

                    if (j < Codes.Length)
                    {
                        j--;
                    }
                }
            }

            Code = string.Empty;
            Code = Compression.TrimEnd(',');

            return Code;
        }
    }
}
