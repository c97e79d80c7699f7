/*
 * Renders characters 0 to 254 of the font named on the command line into 16x16 bitmaps and stores
 * each as raw 32-bit ARGB pixels. The output is an int size header followed by 255 blocks of 1024
 * bytes.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Drawing.Imaging;
using System.IO;

namespace FontBake
{
    class Program
    {
        static void Main(string[] args)
        {
            Console.WriteLine("FontMaker for Z2D");
            Console.WriteLine("(C)2023 Alex Sample");
            // Without an argument only the banner is printed.
            if (args.Length != 0)
            {
                String FT = args[0];
                int ChSize = 16;
                Font F = new Font(FT, ChSize, FontStyle.Bold, GraphicsUnit.Pixel);
                SolidBrush White = new SolidBrush(Color.White);
                SolidBrush Black = new SolidBrush(Color.Black);
                Bitmap BMP = new Bitmap(ChSize, ChSize);
                Graphics Ctx = Graphics.FromImage(BMP);
                Ctx.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
                // The output path is the font name argument itself.
                BinaryWriter wr = new BinaryWriter(File.Create(FT));
                wr.Write(ChSize);
                // 16 * 16 pixels * 4 bytes = 1024 bytes per glyph.
                Byte[] ChData = new Byte[ChSize * ChSize * 4];
                for (int i = 0; i < 255; i++)
                {
                    // Clearing keeps the previous glyph from remaining in the bitmap.
                    Ctx.Clear(Color.Transparent);
                    Ctx.DrawString(((Char)i).ToString(), F, White, PointF.Empty);
                    BitmapData bmpdt = BMP.LockBits(new Rectangle(0, 0, ChSize, ChSize), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
                    // At 32bpp the stride is 16 * 4 = 64 bytes, so one 1024-byte copy takes all
                    // rows in order.
                    Marshal.Copy(bmpdt.Scan0, ChData, 0, ChData.Length);
                    BMP.UnlockBits(bmpdt);
                    wr.Write(ChData);
                }
                wr.Close();
            }
        }
    }
}
