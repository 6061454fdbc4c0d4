/*
 * Loads a run of bitmap glyphs from a file at a hex address, shows them as a clickable list, and
 * lets one selected glyph be edited in a magnified view before the glyphs are written back over
 * the same bytes. ReadFont checks the address with CheckAddress, decodes each glyph from one
 * continuous bit stream into fonts, and keeps the whole file in rom. Redraw re-encodes every glyph
 * on each call and renders both views from those bytes, so every change is shown at once.
 * fontbmp.GIndex is the selected index (-1 for none), and undo holds one encoded copy of that
 * glyph, dropped whenever the selection, size or loaded data changes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using PluginBase;

namespace DQ36BigFontEditor
{
    /// <summary>
    /// DQ3/6大フォントエディタ画面
    /// </summary>
    public partial class DQ36BigFontEditForm : Form
    {
        /// <summary>
        /// 拡大表示の倍率
        /// </summary>
        const int Zoom = 16;
        /// <summary>
        /// 開いているファイルの中身
        /// </summary>
        internal ByteArrayList rom;
        /// <summary>
        /// 読み込んだフォント
        /// </summary>
        internal List<BigFontData> fonts = new List<BigFontData>();
        /// <summary>
        /// Builds the list image from encoded bytes and also carries the selected glyph index in
        /// GIndex.
        /// </summary>
        internal DQ36FontBMP fontbmp = new DQ36FontBMP();
        /// <summary>
        /// 元に戻す用（選択中の文字の変更前）
        /// </summary>
        ByteArrayList undo;

        public DQ36BigFontEditForm()
        {
            InitializeComponent();
            this.Icon = Properties.Resources.f4;
            // The spinners' upper bounds come from BigFontData rather than from the designer.
            numericUpDownWidth.Maximum = BigFontData.MaxWidth;
            numericUpDownHeight.Maximum = BigFontData.MaxHeight;
        }

        /// <summary>
        /// 読み書きするフォントの大きさ
        /// </summary>
        Size FontSize
        {
            get { return new Size((int)numericUpDownWidth.Value, (int)numericUpDownHeight.Value); }
        }

        /// <summary>
        /// フォントcount文字分のバイト数
        /// </summary>
        int FontBytes(int count)
        {
            // Bits are counted across all glyphs and only the total is rounded up to whole bytes:
            // 12x12 with 256 glyphs is 36864 bits, 4608 bytes, while one 5x5 glyph is (25+7)/8 = 4
            // bytes.
            return (FontSize.Width * FontSize.Height * count + 7) / 8;
        }

        /// <summary>
        /// フォントのアドレスを調べます（誤りはメッセージを出して-1を返します）
        /// </summary>
        int CheckAddress(ByteArrayList ar, int count)
        {
            int addr;
            if (ar == null)
            {
                MessageBox.Show("ファイルが開かれていません。", this.Text);
                return -1;
            }
            // Hex digits are parsed without a prefix ("1A0" gives 416); eight digits such as
            // "FFFFFFFF" parse to a negative int, which is rejected.
            if (!int.TryParse(textBoxAddress.Text, NumberStyles.HexNumber, null, out addr) || addr < 0)
            {
                MessageBox.Show("アドレスは16進数で入力してください。", this.Text);
                return -1;
            }
            // Written as a subtraction so that addr plus the length must stay within the file:
            // with 5000 bytes and 4608 needed, addresses 0 to 392 pass.
            if (addr > ar.Count - FontBytes(count))
            {
                MessageBox.Show("フォントがファイルの終わりを超えています。", this.Text);
                return -1;
            }
            return addr;
        }

        /// <summary>
        /// ファイルを開いてフォントを読み込みます
        /// </summary>
        internal void OpenFile(string path)
        {
            ByteArrayList ar = new ByteArrayList();
            ar.AddBytes(File.ReadAllBytes(path));
            // If the address check fails, the newly read bytes are dropped and the previous rom
            // and fonts stay as they were.
            ReadFont(ar);
        }

        /// <summary>
        /// アドレスからフォントを読み込みます
        /// </summary>
        void ReadFont(ByteArrayList ar)
        {
            // Also called with the current rom by the read button, so the address, size or count
            // can be changed and the data read again.
            int count = (int)numericUpDownCount.Value;
            int StartByte = CheckAddress(ar, count);
            int StartBit = 0;
            if (StartByte < 0)
            {
                return;
            }
            // rom and fonts are replaced only after the address has passed.
            rom = ar;
            fonts.Clear();
            for (int i = 0; i < count; i++)
            {
                BigFontData f = new BigFontData(FontSize);
                // StartByte and StartBit carry over from glyph to glyph, so each one continues at
                // the bit where the last one ended.
                f.ConvertToObj(rom, ref StartByte, ref StartBit);
                fonts.Add(f);
            }
            // Indices and the undo copy may no longer match the new glyphs, so both are reset.
            fontbmp.GIndex = -1;
            undo = null;
            Redraw();
        }

        /// <summary>
        /// フォントをバイト列にします
        /// </summary>
        ByteArrayList FontToBytes()
        {
            ByteArrayList ar = new ByteArrayList(FontBytes(fonts.Count));
            int StartByte = 0, StartBit = 0;
            foreach (BigFontData f in fonts)
            {
                f.ConvertToByte(ref ar, ref StartByte, ref StartBit);
            }
            return ar;
        }

        /// <summary>
        /// フォントをファイルに保存します
        /// </summary>
        internal void SaveFile(string path)
        {
            // Checked against fonts.Count rather than the count spinner, because the spinner may
            // have changed since the glyphs were read.
            int addr = CheckAddress(rom, fonts.Count);
            if (addr < 0)
            {
                return;
            }
            // The glyphs are written into the loaded buffer itself, then the whole file is saved.
            rom.ReplaceBytes(addr, FontToBytes());
            File.WriteAllBytes(path, rom.GetBytes());
        }

        /// <summary>
        /// 一覧と拡大表示を描き直します
        /// </summary>
        void Redraw()
        {
            if (fonts.Count > 0)
            {
                ByteArrayList ar = FontToBytes();
                if (checkBox3DS.Checked)
                {
                    // The 3DS box only chooses which DQ36FontBMP method renders the same bytes.
                    fontbmp.CreateFont2(ar, FontSize.Width, FontSize.Height, fonts.Count);
                }
                else
                {
                    fontbmp.CreateFont(ar, FontSize.Width, FontSize.Height, fonts.Count);
                }
                // Monoは24bitの画像をそのまま表示できないため、複製して表示します
                pictureBoxFont.Image = new Bitmap(fontbmp.GetBitmap());
            }
            // The edit view is emptied when no glyph is selected.
            pictureBoxEdit.Image = (fontbmp.GIndex < 0) ? null : fonts[fontbmp.GIndex].GetFontImage(Zoom, checkBoxGrid.Checked);
        }

        /// <summary>
        /// 選択中の文字を変更前として取っておきます
        /// </summary>
        void KeepUndo()
        {
            int StartByte = 0, StartBit = 0;
            // One level only: each call overwrites the earlier copy. A glyph must be selected.
            undo = new ByteArrayList(FontBytes(1));
            fonts[fontbmp.GIndex].ConvertToByte(ref undo, ref StartByte, ref StartBit);
        }

        /// <summary>
        /// 選択中の文字を編集します
        /// </summary>
        void EditFont(Action<BigFontData> edit)
        {
            if (fontbmp.GIndex < 0)
            {
                return;
            }
            KeepUndo();
            edit(fonts[fontbmp.GIndex]);
            Redraw();
        }

        private void toolStripButtonOpen_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog(this) == DialogResult.OK)
            {
                OpenFile(openFileDialog1.FileName);
            }
        }

        private void toolStripButtonSave_Click(object sender, EventArgs e)
        {
            if (saveFileDialog1.ShowDialog(this) == DialogResult.OK)
            {
                SaveFile(saveFileDialog1.FileName);
            }
        }

        private void buttonRead_Click(object sender, EventArgs e)
        {
            ReadFont(rom);
        }

        private void checkBox_CheckedChanged(object sender, EventArgs e)
        {
            Redraw();
        }

        private void numericUpDownSize_ValueChanged(object sender, EventArgs e)
        {
            foreach (BigFontData f in fonts)
            {
                f.ChangeSize(FontSize);
            }
            // The copy was encoded at the old size and would be decoded at the new one, so it is
            // dropped.
            undo = null;
            Redraw();
        }

        private void pictureBoxFont_MouseDown(object sender, MouseEventArgs e)
        {
            // Clicks are mapped as 16 cells per row, each one glyph in size: with 12x12, a click
            // at (30,50) is row 4, column 2, index 66. Cells past the last glyph are ignored.
            int index = e.Y / FontSize.Height * 16 + e.X / FontSize.Width;
            if (index >= fonts.Count)
            {
                return;
            }
            fontbmp.GIndex = index;
            undo = null;
            Redraw();
        }

        private void pictureBoxEdit_MouseDown(object sender, MouseEventArgs e)
        {
            if (fontbmp.GIndex >= 0)
            {
                // The copy is taken once on the press, so a whole drag stroke is undone as one
                // step; the call then paints the pixel under the cursor.
                KeepUndo();
                pictureBoxEdit_MouseMove(sender, e);
            }
        }

        private void pictureBoxEdit_MouseMove(object sender, MouseEventArgs e)
        {
            if ((fontbmp.GIndex < 0) || ((e.Button != MouseButtons.Left) && (e.Button != MouseButtons.Right)))
            {
                return;
            }
            // Floor on a double keeps positions left of or above the box negative: -5 gives -1,
            // where integer division would give 0 and paint column 0.
            int x = (int)Math.Floor((double)e.X / Zoom);
            int y = (int)Math.Floor((double)e.Y / Zoom);
            // Left passes true and right passes false; the view is redrawn only when SetPixcel
            // returns true.
            if (fonts[fontbmp.GIndex].SetPixcel(x, y, e.Button == MouseButtons.Left))
            {
                Redraw();
            }
        }

        private void toolStripButtonUp_Click(object sender, EventArgs e)
        {
            EditFont(f => f.ShiftTop());
        }

        private void toolStripButtonDown_Click(object sender, EventArgs e)
        {
            EditFont(f => f.ShiftBottom());
        }

        private void toolStripButtonLeft_Click(object sender, EventArgs e)
        {
            EditFont(f => f.ShiftLeft());
        }

        private void toolStripButtonRight_Click(object sender, EventArgs e)
        {
            EditFont(f => f.ShiftRight());
        }

        private void toolStripButtonClear_Click(object sender, EventArgs e)
        {
            // The selected slot is replaced with a freshly constructed BigFontData of the same sz,
            // rather than the existing object being changed.
            EditFont(f => fonts[fontbmp.GIndex] = new BigFontData(f.sz));
        }

        private void toolStripButtonUndo_Click(object sender, EventArgs e)
        {
            int StartByte = 0, StartBit = 0;
            if ((fontbmp.GIndex < 0) || (undo == null))
            {
                return;
            }
            // The copy is decoded into a new glyph at the current size and then dropped, so undo
            // works once per edit.
            fonts[fontbmp.GIndex] = new BigFontData(FontSize);
            fonts[fontbmp.GIndex].ConvertToObj(undo, ref StartByte, ref StartBit);
            undo = null;
            Redraw();
        }
    }
}
