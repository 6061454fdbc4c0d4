/*
 * Models one monochrome glyph as a list of rows of booleans, so it can be resized, edited pixel by
 * pixel, rotated and drawn. GetFontImage scales each cell into a square of a Bitmap for display.
 * ConvertToObj and ConvertToByte move the glyph between this grid and a packed bitstream in a
 * ByteArrayList. They take the byte and bit cursor by ref, so several glyphs can run back to back
 * through one stream. Each row is stored from its rightmost column down to column 0, with the
 * lowest bit of each byte first.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using PluginBase;

namespace DQ36BigFontEditor
{
    class BigFontData
    {
        /// <summary>
        /// Cap used by the parameterless constructors of both classes, which build a blank 15 by 15
        /// glyph.
        /// </summary>
        public static readonly int MaxWidth = 15;
        public static readonly int MaxHeight = 15;
        /// <summary>
        /// Current glyph size. Width bounds the column loops and checks, and Height matches the
        /// number of rows in All as long as changes go through ChangeSize.
        /// </summary>
        public Size sz;

        List<OneLineBigFontData> All = new List<OneLineBigFontData>();

        public BigFontData()
        {
            sz = new Size(MaxWidth, MaxHeight);
            for (int i = 0; i < MaxHeight; i++)
            {
                All.Add(new OneLineBigFontData());
            }
        }

        public BigFontData(Size sz)
        {
            this.sz = sz;
            for (int i = 0; i < sz.Height; i++)
            {
                All.Add(new OneLineBigFontData(sz.Width));
            }
        }

        /// <summary>
        /// Rows are resized first, using the old height because All still has that many entries.
        /// Rows are then added or dropped at the bottom, and cells in the overlapping top-left area
        /// keep their values. Example: going from 12x12 to 14x10 pads each of the 12 rows to 14
        /// cells, then removes rows 11 and 10.
        /// </summary>
        public void ChangeSize(Size newsz)
        {
            for (int i = 0; i < sz.Height; i++)
            {
                All[i].ChangeSize(newsz.Width);
            }

            if (newsz.Height > sz.Height)
            {
                for (int i = sz.Height; i < newsz.Height; i++)
                {
                    All.Add(new OneLineBigFontData(newsz.Width));
                }
            }
            else if (sz.Height > newsz.Height)
            {
                // Removal runs from the last index down, so the indices still to be removed stay
                // valid.
                for (int i = sz.Height - 1; i >= newsz.Height; i--)
                {
                    All.RemoveAt(i);
                }
            }
            sz = newsz;
        }

        /// <summary>
        /// Returns false and changes nothing when the point lies outside the grid. y is checked
        /// against the row count and x against sz.Width.
        /// </summary>
        public bool SetPixcel(int x, int y, bool b)
        {
            if ((y < 0) || (y > (All.Count - 1)))
            {
                return false;
            }
            if ((x < 0) || (x > (sz.Width - 1)))
            {
                return false;
            }

            All[y].SetPixcel(x, b);
            return true;
        }

        /// <summary>
        /// Each cell becomes a size-by-size square, white for set cells on a black background.
        /// Example: a 12x12 glyph at size 8 gives a 96x96 bitmap, and cell (2,3) fills the square
        /// at (16,24).
        /// </summary>
        public Bitmap GetFontImage(int size, bool ShowGrid)
        {
            Bitmap bmp = new Bitmap(sz.Width * size, sz.Height * size);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.FillRectangle(Brushes.Black, g.VisibleClipBounds);
                for (int y = 0; y < sz.Height; y++)
                {
                    for (int x = 0; x < sz.Width; x++)
                    {
                        if (All[y].GetPixcel(x) == true)
                        {
                            g.FillRectangle(Brushes.White, new Rectangle(x * size, y * size, size, size));
                        }
                    }
                }
                // Dotted lines run along the right edge of each column and the bottom edge of each
                // row, at multiples of size.
                if (ShowGrid == true)
                {
                    Size viewsz = new Size(size * sz.Width, size * sz.Height);
                    using (Pen p = new Pen(Color.White, 1))
                    {
                        p.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                        for (int i = 0; i < sz.Width; i++)
                        {
                            Point p1 = new Point((i + 1) * size, 0);
                            Point p2 = new Point((i + 1) * size, viewsz.Height);
                            g.DrawLine(p, p1, p2);
                        }
                        for (int i = 0; i < sz.Height; i++)
                        {
                            Point p1 = new Point(0, (i + 1) * size);
                            Point p2 = new Point(viewsz.Width, (i + 1) * size);
                            g.DrawLine(p, p1, p2);
                        }
                    }
                }
            }
            return bmp;
        }

        /// <summary>
        /// Reads Width times Height bits from the given cursor and leaves the cursor just past
        /// them. A 0 bit leaves its cell as it was, so only set bits are copied in. Example: 15x15
        /// is 225 bits, so a read starting at byte 0 bit 0 ends at byte 28 bit 1, and the next
        /// glyph begins mid-byte.
        /// </summary>
        public void ConvertToObj(ByteArrayList ar, ref int StartByte, ref int StartBit)
        {
            for (int i = 0; i < sz.Height; i++)
            {
                for (int j = sz.Width - 1; j >= 0; j--)
                {
                    int ibit1 = ar.Get1Byte(StartByte);

                    int pow = 1 << StartBit;
                    if ((ibit1 & pow) == pow)
                    {
                        All[i].SetPixcel(j, true);
                    }
                    StartBit++;
                    // After bit 7 the cursor moves to bit 0 of the next byte.
                    if (StartBit == 8)
                    {
                        StartBit = 0;
                        StartByte++;
                    }
                }
            }
        }

        /// <summary>
        /// Writes the same layout that ConvertToObj reads. A set cell adds its bit mask to the byte
        /// already there, so the destination bits are expected to start at zero.
        /// </summary>
        public void ConvertToByte(ref ByteArrayList ar, ref int StartByte, ref int StartBit)
        {
            for (int i = 0; i < sz.Height; i++)
            {
                for (int j = sz.Width - 1; j >= 0; j--)
                {
                    if (All[i].GetPixcel(j))
                    {
                        byte ibitmask = (byte)(1 << StartBit);
                        ar.Set1Byte(StartByte, ar.Get1Byte(StartByte) + ibitmask);
                    }

                    StartBit++;
                    if (StartBit == 8)
                    {
                        StartBit = 0;
                        StartByte++;
                    }
                }
            }
        }

        /// <summary>
        /// Rotates every row one cell to the left; column 0 wraps round to the right edge.
        /// </summary>
        public void ShiftLeft()
        {
            for (int i = 0; i < All.Count; i++)
            {
                All[i].ShiftLeft();
            }
        }

        /// <summary>
        /// Rotates rows upward; the top row moves to the bottom.
        /// </summary>
        public void ShiftTop()
        {
            OneLineBigFontData wk = All[0];
            All.RemoveAt(0);
            All.Add(wk);
        }

        public void ShiftRight()
        {
            for (int i = 0; i < All.Count; i++)
            {
                All[i].ShiftRight();
            }
        }

        /// <summary>
        /// Rotates rows downward; the bottom row moves to the top.
        /// </summary>
        public void ShiftBottom()
        {
            OneLineBigFontData wk = All[All.Count - 1];
            All.RemoveAt(All.Count - 1);
            All.Insert(0, wk);
        }
    }

    /// <summary>
    /// One row of glyph cells, false for clear and true for set.
    /// </summary>
    class OneLineBigFontData
    {
        List<bool> Line = new List<bool>();

        public OneLineBigFontData()
        {
            for (int i = 0; i < BigFontData.MaxWidth; i++)
            {
                Line.Add(false);
            }
        }

        public OneLineBigFontData(int width)
        {
            // A new bool array holds only false, so the row starts clear.
            Line.AddRange(new bool[width]);
        }

        /// <summary>
        /// Pads on the right with clear cells, or cuts cells off the right end.
        /// </summary>
        public void ChangeSize(int newwidth)
        {
            if (newwidth > Line.Count)
            {
                for (int i = Line.Count; i < newwidth; i++)
                {
                    Line.Add(false);
                }
            }
            else if (Line.Count > newwidth)
            {
                for (int i = Line.Count - 1; i >= newwidth; i--)
                {
                    Line.RemoveAt(i);
                }
            }
        }

        public void SetPixcel(int index, bool value)
        {
            // An out-of-range index is ignored without any error.
            if ((index < 0) || (index > (Line.Count - 1)))
            {
                return;
            }
            Line[index] = value;
        }

        public bool GetPixcel(int index)
        {
             // No bounds check here; an index outside the row throws from the List indexer.
             return Line[index];
        }

        public void ShiftLeft()
        {
            bool wk = Line[0];
            Line.RemoveAt(0);
            Line.Add(wk);
        }

        public void ShiftRight()
        {
            // Rotates one cell to the right; the last cell wraps round to index 0.
            bool wk = Line[Line.Count - 1];
            Line.RemoveAt(Line.Count - 1);
            Line.Insert(0, wk);
        }
    }
}
