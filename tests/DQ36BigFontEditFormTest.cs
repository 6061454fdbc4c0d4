/*
 * NUnit tests that drive the real editor window: before each test SetUp writes a freshly seeded
 * random file, shows a new form and sets its address, width, height and count controls. The tests
 * then press buttons and toolbar items, or raise mouse events by reflection, and check the form's
 * glyph list and bitmaps. The expected pixels come from an independent bit decoder, Expected, so
 * the form is never checked against itself. Message detects and closes message boxes raised during
 * a call. TearDown disposes the form and removes both temporary files, so no state carries from
 * one test to the next.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using NUnit.Framework;

namespace DQ36BigFontEditor.Tests
{
    /// <summary>
    /// 画面からの読込・一覧・選択・編集・保存のテスト（幅5高さ3の18文字をアドレス4に置いたファイル）
    /// </summary>
    [TestFixture]
    public class DQ36BigFontEditFormTest
    {
        /// <summary>
        /// Bytes is the packed size of the font: 18 glyphs × 15 pixels = 270 bits, which rounds up
        /// to 34 bytes.
        /// </summary>
        const int W = 5, H = 3, Count = 18, Addr = 4, Bytes = 34;
        DQ36BigFontEditForm form;
        byte[] data;
        string path;

        [SetUp]
        public void SetUp()
        {
            // The four spare bytes after the font make address 5 fit (5+34=39 ≤ 42) and address 9
            // overflow (9+34=43 > 42).
            data = new byte[Addr + Bytes + 4];
            // A fixed seed gives the same file contents on every run, so failures reproduce.
            new Random(36).NextBytes(data);
            // Only the low 6 bits of the last byte hold pixels (270−264). Clearing the top two
            // keeps whole-file comparisons after a save independent of those padding bits.
            data[Addr + Bytes - 1] &= 0x3f;
            path = Path.GetTempFileName();
            File.WriteAllBytes(path, data);
            form = new DQ36BigFontEditForm();
            form.Show();
            // The address box is parsed as hexadecimal.
            Get<TextBox>("textBoxAddress").Text = Addr.ToString("X");
            Get<NumericUpDown>("numericUpDownWidth").Value = W;
            Get<NumericUpDown>("numericUpDownHeight").Value = H;
            Get<NumericUpDown>("numericUpDownCount").Value = Count;
        }

        [TearDown]
        public void TearDown()
        {
            form.Dispose();
            File.Delete(path);
            File.Delete(path + ".out");
        }

        T Get<T>(string name) where T : Control
        {
            // The search includes nested children, and indexing [0] throws if no control has that
            // name.
            return (T)form.Controls.Find(name, true)[0];
        }

        void Click(string name)
        {
            Get<ToolStrip>("toolStrip1").Items[name].PerformClick();
        }

        static void Mouse(Control c, string handler, MouseButtons button, int x, int y)
        {
            // The protected On* handler is invoked through reflection, so the form's event
            // handlers run without real mouse input.
            typeof(Control).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(c, new object[] { new MouseEventArgs(button, 1, x, y, 0) });
        }

        void Select(int g)
        {
            // The sheet is drawn at 1:1 with 16 glyphs a row, and +1 lands inside the cell; for
            // example, glyph 17 gives (6, 4).
            Mouse(Get<PictureBox>("pictureBoxFont"), "OnMouseDown", MouseButtons.Left, g % 16 * W + 1, g / 16 * H + 1);
        }

        /// <summary>
        /// 操作中にメッセージボックスが出たか（出たものは閉じます）
        /// </summary>
        static bool Message(Action action)
        {
            bool shown = false;
            // This Windows Forms timer ticks only while a message loop is pumping, such as the
            // modal loop of a message box opened by action.
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += (s, e) =>
            {
                List<Form> boxes = new List<Form>();
                // Forms are collected first because closing one changes Application.OpenForms
                // during the loop.
                foreach (Form f in Application.OpenForms)
                {
                    if (!(f is DQ36BigFontEditForm)) boxes.Add(f);
                }
                foreach (Form f in boxes)
                {
                    shown = true;
                    f.Close();
                }
            };
            timer.Start();
            action();
            timer.Dispose();
            return shown;
        }

        /// <summary>
        /// ファイルのビットから見たg文字目（右端の画素から順に詰めてある）
        /// </summary>
        static bool[,] Expected(byte[] d, int addr, int g)
        {
            bool[,] px = new bool[W, H];
            for (int y = 0; y < H; y++)
            {
                for (int x = 0; x < W; x++)
                {
                    // Bits run glyph after glyph and row after row, with the rightmost pixel
                    // first, least significant bit first in each byte. For example, g=1, y=0, x=0
                    // gives i=19, which is byte addr+2, bit 3.
                    int i = g * W * H + y * W + (W - 1 - x);
                    px[x, y] = ((d[addr + i / 8] >> (i % 8)) & 1) == 1;
                }
            }
            return px;
        }

        static bool[,] Pixels(Bitmap bmp, int left, int top, int w, int h, int step)
        {
            bool[,] px = new bool[w, h];
            for (int y = 0; y < h; y++)
            {
                for (int x = 0; x < w; x++)
                {
                    // One pixel is sampled per cell at the given step, and a pure red channel of
                    // 255 counts as a set pixel.
                    px[x, y] = bmp.GetPixel(left + x * step, top + y * step).R == 255;
                }
            }
            return px;
        }

        bool[,] Glyph(int g)
        {
            Size sz = form.fonts[g].sz;
            return Pixels(form.fonts[g].GetFontImage(1, false), 0, 0, sz.Width, sz.Height, 1);
        }

        void AssertSheet(byte[] d)
        {
            for (int g = 0; g < Count; g++)
            {
                // Glyph g occupies column g%16 and row g/16 of the sheet bitmap.
                CollectionAssert.AreEqual(Expected(d, Addr, g), Pixels(form.fontbmp.GetBitmap(), g % 16 * W, g / 16 * H, W, H, 1), "文字" + g);
            }
        }

        [Test]
        public void StartShowsWindowWithIconAndToolbarImages()
        {
            Assert.IsTrue(form.Visible);
            Assert.AreEqual(new Size(16, 16), form.Icon.Size);
            Assert.AreEqual(new Size(16, 16), Get<ToolStrip>("toolStrip1").Items["toolStripButtonUp"].Image.Size);
        }

        [Test]
        public void OpenAndReadDecodeGlyphsBitAfterBit()
        {
            form.OpenFile(path);
            Assert.AreEqual(Count, form.fonts.Count);
            for (int g = 0; g < Count; g++)
            {
                CollectionAssert.AreEqual(Expected(data, Addr, g), Glyph(g), "文字" + g);
            }
            Get<TextBox>("textBoxAddress").Text = "5";
            Get<Button>("buttonRead").PerformClick();
            // Reading one byte later shifts every bit, so glyph 1 must now decode from different
            // data.
            CollectionAssert.AreEqual(Expected(data, 5, 1), Glyph(1));
        }

        [Test]
        public void SheetShows16ARowInFcOr3dsColours()
        {
            form.OpenFile(path);
            Assert.AreEqual(PixelFormat.Format1bppIndexed, form.fontbmp.GetBitmap().PixelFormat);
            // 18 glyphs at 16 a row need two rows, giving an 80×6 sheet.
            Assert.AreEqual(new Size(16 * W, 2 * H), Get<PictureBox>("pictureBoxFont").Image.Size);
            AssertSheet(data);
            Get<CheckBox>("checkBox3DS").Checked = true;
            // Switching colours changes the pixel format, but the set pixels must stay the same in
            // both directions.
            Assert.AreEqual(PixelFormat.Format24bppRgb, form.fontbmp.GetBitmap().PixelFormat);
            AssertSheet(data);
            Get<CheckBox>("checkBox3DS").Checked = false;
            Assert.AreEqual(PixelFormat.Format1bppIndexed, form.fontbmp.GetBitmap().PixelFormat);
            AssertSheet(data);
        }

        [Test]
        public void ClickOnSheetSelectsGlyphAndShowsItEnlarged()
        {
            form.OpenFile(path);
            Select(17);
            Assert.AreEqual(17, form.fontbmp.GIndex);
            Bitmap grid = (Bitmap)Get<PictureBox>("pictureBoxEdit").Image;
            Get<CheckBox>("checkBoxGrid").Checked = false;
            Bitmap big = (Bitmap)Get<PictureBox>("pictureBoxEdit").Image;
            // The edit view is 16 times larger, so sampling every 16th pixel recovers the glyph
            // once the grid is off.
            Assert.AreEqual(new Size(W * 16, H * 16), big.Size);
            CollectionAssert.AreEqual(Expected(data, Addr, 17), Pixels(big, 0, 0, W, H, 16));
            CollectionAssert.AreNotEqual(Pixels(grid, 0, 0, W * 16, H * 16, 1), Pixels(big, 0, 0, W * 16, H * 16, 1));
            // Cell (2,1) would be glyph 18, past the 18 loaded, so the selection stays at 17.
            Mouse(Get<PictureBox>("pictureBoxFont"), "OnMouseDown", MouseButtons.Left, 2 * W + 1, H + 1);
            Assert.AreEqual(17, form.fontbmp.GIndex);
        }

        [Test]
        public void BadAddressOrFontPastEndChangesNothing()
        {
            // Reading before any file is open must show a message.
            Assert.IsTrue(Message(() => Get<Button>("buttonRead").PerformClick()));
            form.OpenFile(path);
            BigFontData first = form.fonts[0];
            // "4G" is not a hexadecimal number.
            Get<TextBox>("textBoxAddress").Text = "4G";
            Assert.IsTrue(Message(() => Get<Button>("buttonRead").PerformClick()));
            Get<TextBox>("textBoxAddress").Text = "9";
            Assert.IsTrue(Message(() => Get<Button>("buttonRead").PerformClick()));
            // OpenFile uses the current address 9, so it fails too. The list must still hold the
            // same objects.
            Assert.IsTrue(Message(() => form.OpenFile(path)));
            Assert.AreSame(first, form.fonts[0]);
            Assert.AreEqual(Count, form.fonts.Count);
        }

        [Test]
        public void DrawSetsAndClearsPixelsInsideGlyph()
        {
            form.OpenFile(path);
            Select(0);
            PictureBox big = Get<PictureBox>("pictureBoxEdit");
            // The left press at (19,35) sets cell (1,2), and the drag to (48,47) sets cell (3,2).
            Mouse(big, "OnMouseDown", MouseButtons.Left, 1 * 16 + 3, 2 * 16 + 3);
            Mouse(big, "OnMouseMove", MouseButtons.Left, 3 * 16, 2 * 16 + 15);
            // The right button clears: (0,0) clears cell (0,0), and (79,0) clears cell (4,0).
            Mouse(big, "OnMouseDown", MouseButtons.Right, 0, 0);
            Mouse(big, "OnMouseMove", MouseButtons.Right, 4 * 16 + 15, 0);
            // Points at x=-3 and x=80 (one past the last column) lie outside the glyph and must
            // change nothing.
            Mouse(big, "OnMouseMove", MouseButtons.Left, -3, 5);
            Mouse(big, "OnMouseMove", MouseButtons.Left, W * 16, 16);
            bool[,] want = Expected(data, Addr, 0);
            want[1, 2] = want[3, 2] = true;
            want[0, 0] = want[4, 0] = false;
            CollectionAssert.AreEqual(want, Glyph(0));
            CollectionAssert.AreEqual(want, Pixels(form.fontbmp.GetBitmap(), 0, 0, W, H, 1));
        }

        [Test]
        public void ToolbarShiftsGlyphRoundOnlyWhenSelected()
        {
            form.OpenFile(path);
            // With no glyph selected, the toolbar must leave glyph 0 as it was.
            Click("toolStripButtonUp");
            CollectionAssert.AreEqual(Expected(data, Addr, 0), Glyph(0));
            Select(0);
            string[] buttons = { "toolStripButtonUp", "toolStripButtonDown", "toolStripButtonLeft", "toolStripButtonRight" };
            // Shifts wrap around. Up makes row 0 take the old row 1, and Down (H−1) makes row 0
            // take the old last row. Each check compares against the result of the previous click.
            int[,] moves = { { 0, 1 }, { 0, H - 1 }, { 1, 0 }, { W - 1, 0 } };
            for (int b = 0; b < buttons.Length; b++)
            {
                bool[,] before = Glyph(0);
                Click(buttons[b]);
                bool[,] after = Glyph(0);
                for (int y = 0; y < H; y++)
                {
                    for (int x = 0; x < W; x++)
                    {
                        Assert.AreEqual(before[(x + moves[b, 0]) % W, (y + moves[b, 1]) % H], after[x, y], buttons[b]);
                    }
                }
            }
        }

        [Test]
        public void ClearThenUndoBringsGlyphBack()
        {
            form.OpenFile(path);
            Select(3);
            Click("toolStripButtonClear");
            CollectionAssert.AreEqual(new bool[W, H], Glyph(3));
            Click("toolStripButtonUndo");
            // Undo must restore the glyph and leave every glyph on the sheet matching the file.
            CollectionAssert.AreEqual(Expected(data, Addr, 3), Glyph(3));
            AssertSheet(data);
        }

        [Test]
        public void SizeChangeKeepsPixelsAndRedrawsAtNewSize()
        {
            form.OpenFile(path);
            Select(17);
            Get<NumericUpDown>("numericUpDownWidth").Value = W + 2;
            Get<NumericUpDown>("numericUpDownHeight").Value = H - 1;
            bool[,] old = Expected(data, Addr, 17);
            bool[,] now = Glyph(17);
            Assert.AreEqual(new Size(W + 2, H - 1), form.fonts[17].sz);
            for (int y = 0; y < H - 1; y++)
            {
                for (int x = 0; x < W + 2; x++)
                {
                    // Pixels keep their x,y positions: the two new columns start clear and the
                    // dropped third row is lost.
                    Assert.AreEqual(x < W && old[x, y], now[x, y]);
                }
            }
            Assert.AreEqual(new Size(16 * (W + 2), 2 * (H - 1)), Get<PictureBox>("pictureBoxFont").Image.Size);
            // At size 7×2, glyph 17 sits at column 1, row 1, that is left 7 and top 2.
            CollectionAssert.AreEqual(now, Pixels(form.fontbmp.GetBitmap(), W + 2, H - 1, W + 2, H - 1, 1));
            Assert.AreEqual(new Size(16 * (W + 2), 16 * (H - 1)), Get<PictureBox>("pictureBoxEdit").Image.Size);

            // 引数なしで作った文字は最大の大きさで描け、大きさを変えると行の数もそろう
            BigFontData blank = new BigFontData();
            Assert.AreEqual(new Size(BigFontData.MaxWidth, BigFontData.MaxHeight), blank.GetFontImage(1, false).Size);
            blank.ChangeSize(new Size(W, H));
            // After resizing to 5×3, row y=3 is outside the glyph, so SetPixcel reports failure.
            Assert.IsFalse(blank.SetPixcel(0, H, true));
        }

        [Test]
        public void SaveWritesEditedFontAtAddressOnly()
        {
            form.OpenFile(path);
            Select(1);
            Click("toolStripButtonClear");
            form.SaveFile(path + ".out");
            byte[] want = (byte[])data.Clone();
            // Clearing glyph 1 zeroes bits 15..29, from byte Addr+1 bit 7 to byte Addr+3 bit 5.
            // Every byte outside those bits must stay as it was.
            for (int i = W * H; i < 2 * W * H; i++)
            {
                want[Addr + i / 8] &= (byte)~(1 << (i % 8));
            }
            CollectionAssert.AreEqual(want, File.ReadAllBytes(path + ".out"));
            // Reopening the output must decode to the same edited glyphs.
            form.OpenFile(path + ".out");
            for (int g = 0; g < Count; g++)
            {
                CollectionAssert.AreEqual(Expected(want, Addr, g), Glyph(g), "文字" + g);
            }
        }

        [Test]
        public void SaveWithNoFileOrFontPastEndWritesNothing()
        {
            // Saving with no file loaded must show a message.
            Assert.IsTrue(Message(() => form.SaveFile(path + ".out")));
            form.OpenFile(path);
            // Height 4 needs 18 × 20 = 360 bits = 45 bytes, more than the 38 after address 4, so
            // the save must refuse and write no file.
            Get<NumericUpDown>("numericUpDownHeight").Value = H + 1;
            Assert.IsTrue(Message(() => form.SaveFile(path + ".out")));
            Assert.IsFalse(File.Exists(path + ".out"));
        }
    }
}
