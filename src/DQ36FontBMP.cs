/*
 * Draws a run of glyphs, stored as one continuous bitstream in a ByteArrayList, into a single
 * Bitmap laid out 16 glyphs per row. CreateFont makes a 1-bit indexed image and CreateFont2 a
 * 24-bit RGB one; each sizes the image from the glyph count, then fills it through SetFont or
 * SetFont2. Both fill methods lock the bitmap, copy its bytes into an array, set pixels for 1
 * bits, copy the array back and unlock. Source bits are read lowest bit first, and each glyph row
 * is filled from its rightmost pixel leftward, the order BigFontData.ConvertToObj also uses.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using PluginBase;

namespace DQ36BigFontEditor
{
    /// <summary>
    /// DQ3/6フォントイメージ管理
    /// </summary>
    class DQ36FontBMP
    {
        /// <summary>
        /// Image built by the last CreateFont or CreateFont2 call. GetBitmap returns it, and it is
        /// null before either call.
        /// </summary>
        protected Bitmap bm;
        /// <summary>
        /// ピクセルフォーマット
        /// </summary>
        protected PixelFormat pixs = PixelFormat.Format1bppIndexed;
        public int GIndex = -1;
        public DQ36FontBMP() { }

        /// <summary>
        /// フォントの作成（DQ3標準FC 2色版）
        /// </summary>
        /// <param name="ar"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        public void CreateFont(ByteArrayList ar, int width, int height,int count)
        {
            pixs = PixelFormat.Format1bppIndexed;
            // Number of 16-glyph rows, rounded up. Example: 40 glyphs give 3 rows in a bitmap 16
            // glyphs wide, while 16 or fewer give one row exactly count glyphs wide.
            int yline = count / 16 + ((count % 16) == 0?0:1);
            if (count > 16)
            {
                bm = new Bitmap(width * 16, height * yline, pixs);
            }
            else
            {
                bm = new Bitmap(width * count, height, pixs);
            }
            SetFont(ar, width, height, count);
        }

        /// <summary>
        /// フォントの作成（DQ3 3DS 24bit版）
        /// </summary>
        /// <param name="ar"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        public void CreateFont2(ByteArrayList ar, int width, int height, int count)
        {
            pixs = PixelFormat.Format24bppRgb;

            int yline = count / 16 + ((count % 16) == 0 ? 0 : 1);
            if (count > 16)
            {
                bm = new Bitmap(width * 16, height * yline, pixs);
            }
            else
            {
                bm = new Bitmap(width * count, height, pixs);
            }
            SetFont2(ar, width, height, count);
        }

        /// <summary>
        /// フォントイメージをセットします（FC版）
        /// </summary>
        /// <param name="ar"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <param name="count"></param>
        private void SetFont(ByteArrayList ar, int width, int height, int count)
        {
            //ビットマップをロックする（指定したピクセル フォーマットを使ってください。） 
            Rectangle r = new Rectangle(0, 0, bm.Width, bm.Height);
            // In 1-bit data each scanline takes Stride bytes, and pixel x sits in byte x / 8 at
            // bit 7 - x % 8, so the leftmost pixel is the high bit.
            BitmapData bd = bm.LockBits(r, ImageLockMode.ReadWrite, pixs);

            IntPtr ps = bd.Scan0;
            int BYTES = bd.Stride * bm.Height;
            byte[] rgbour = new byte[BYTES];
            System.Runtime.InteropServices.Marshal.Copy(ps, rgbour, 0, BYTES);//配列にロック領域の画像をコピー 

            // drbyte and drbit form the source cursor. It is never reset between glyphs, so the
            // glyphs follow each other bit by bit.
            int drbyte         = 0;
            int drbit          = 0; 
            // dwstart is the byte holding the glyph's top-left pixel and dwsource that pixel's bit
            // offset within it. dwdestshift and dwdestbit track the pixel being written.
            int dwstart        = 0;
            int dwsource       = 0;
            int dwdestshift    = 0;
            int dwdestbit      = 0;

            int size = width * height;

            int seq = 0;

            for (int index = 0; index < count; index++)
            {
                // Every 16th glyph starts a new band of height scanlines at the left edge.
                if ((index > 0) && ((index % 16) == 0))
                {
                    seq++;
                    dwstart = seq * bd.Stride * height;
                    dwsource = 0;
                }
                else
                {
                    // Example: with width 12, index 3 puts the glyph at pixel 36, which is byte 4,
                    // offset 4.
                    dwstart = seq * bd.Stride * height + (((index % 16) * width) / 8);
                    dwsource = ((index % 16) * width) % 8;
                }
                dwdestshift = dwstart;

                // Starts at the glyph's rightmost pixel, carrying whole bytes into dwdestshift.
                // Example: offset 4 and width 12 give 15, which becomes bit 7 of the next byte.
                dwdestbit = dwsource + width - 1;
                for (; dwdestbit >= 8; dwdestbit -= 8)
                {
                    dwdestshift++;
                }
                int yline = 0;
                for (int i = 0; i < size; i++)
                {
                    if (((ar.Get1Byte(drbyte) >> drbit) & 1) == 1)
                    {
                        rgbour[dwdestshift] += (byte)(1 << (7 - dwdestbit));
                    }
                    drbit++;
                    if (drbit == 8)
                    {
                        drbit = 0;
                        drbyte++;
                    }

                    // Steps one pixel left, moving into the previous byte after bit 0.
                    dwdestbit--;
                    if (dwdestbit < 0)
                    {
                        dwdestbit = 7;
                        dwdestshift--;
                    }

                    // After width pixels the next scanline begins, and the rightmost pixel is
                    // found again from dwstart.
                    if ((i % width) == (width - 1))
                    {
                        yline++;
                        dwdestshift = bd.Stride * yline + dwstart;
                        dwdestbit = dwsource + width - 1;
                        for (;dwdestbit >= 8;dwdestbit-=8)
                        {
                            dwdestshift++;
                        }
                    }
                }

            }

            System.Runtime.InteropServices.Marshal.Copy(rgbour, 0, ps, BYTES);
            bm.UnlockBits(bd); 
        }

        /// <summary>
        /// フォントイメージをセットします（3DS版）
        /// </summary>
        /// <param name="ar"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <param name="count"></param>
        public void SetFont2(ByteArrayList ar, int width, int height, int count)
        {
            //ビットマップをロックする（指定したピクセル フォーマットを使ってください。） 
            Rectangle r = new Rectangle(0, 0, bm.Width, bm.Height);
            BitmapData bd = bm.LockBits(r, ImageLockMode.ReadWrite, pixs);

            IntPtr ps = bd.Scan0;
            int BYTES = bd.Stride * bm.Height;
            byte[] rgbour = new byte[BYTES];
            System.Runtime.InteropServices.Marshal.Copy(ps, rgbour, 0, BYTES);//配列にロック領域の画像をコピー 

            int drbyte = 0;
            int drbit = 0;
            int dwstart = 0;
            int dwdestshift = 0;

            int size = width * height;

            int seq = 0;

            for (int index = 0; index < count; index++)
            {
                if ((index > 0) && ((index % 16) == 0))
                {
                    seq++;
                    dwstart = seq * bd.Stride * height;
                }
                else
                {
                    // Three bytes per pixel. Example: with width 12, index 2 starts at byte 72 of
                    // the band.
                    dwstart = seq * bd.Stride * height + ((index % 16) * width * 3);
                }
                // Moves to the rightmost pixel of the glyph, 33 bytes further for width 12.
                dwstart += (width - 1) * 3;
                dwdestshift = dwstart;

                int yline = 0;
                for (int i = 0; i < size; i++)
                {
                    if (((ar.Get1Byte(drbyte) >> drbit) & 1) == 1)
                    {
                        // A set bit makes the pixel white in all three channels; a clear bit
                        // leaves the bytes as they were.
                        rgbour[dwdestshift] = 255;
                        rgbour[dwdestshift + 1] = 255;
                        rgbour[dwdestshift + 2] = 255;
                    }
                    drbit++;
                    if (drbit == 8)
                    {
                        drbit = 0;
                        drbyte++;
                    }

                    // Steps one pixel, three bytes, to the left.
                    dwdestshift -= 3;

                    if ((i % width) == (width - 1))
                    {
                        yline++;
                        dwdestshift = bd.Stride * yline + dwstart;
                    }
                }
            }

            // Edits reach the image only through this copy back, which must come before
            // UnlockBits.
            System.Runtime.InteropServices.Marshal.Copy(rgbour, 0, ps, BYTES);
            bm.UnlockBits(bd);
        }

        public Bitmap GetBitmap(){ return bm; }
    }

}
