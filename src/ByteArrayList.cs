/*
 * Extends List<byte> with accessors for little-endian values of one to three bytes, big-endian
 * writes, bit fields inside a three-byte window, range copying and sequence search. Every
 * multi-byte read goes through the private GetValue(pos, length), and every write through SetValue
 * or SetValueAsBigEndian, all of which use the list indexer. A read that would run past the end
 * yields 0 instead of throwing, while a write needs its bytes to exist already. The bit-field
 * methods build on Get3Byte and Set3Byte, which limits a field to 24 bits.
 */
using System;  
using System.Collections.Generic; 
using System.Text; 
        
namespace PluginBase   
{    
    /// <summary>   
    /// 様々な拡張機能を搭載したListクラス（笑）   
    /// </summary>   
    public class ByteArrayList : System.Collections.Generic.List<byte>   
    {
        public ByteArrayList()
        { 
        } 
        /// <summary>
        /// Starts with count zero bytes; a count of zero or less gives an empty list.
        /// </summary>
        public ByteArrayList(int count)
        { 
            for (int i = 0; i < count; i++) 
            {
                this.Add(0);
            } 
        } 

        public ByteArrayList(int count, byte val) 
        { 
            for (int i = 0; i < count; i++) 
            { 
                this.Add(val); 
            } 
        }

        /// <summary>
        /// 指定した位置のBinaryを指定した長さ分読み取ります
        /// </summary>
        /// <param name="pos">開始のバイト位置</param>
        /// <param name="length">読み取る長さ</param>
        /// <returns></returns>
        private int GetValue(int pos, int length)
        {
            // The whole span must lie inside the list, otherwise the result is 0, the same as a
            // stored zero. Example: with 10 bytes, pos 8 and length 3 returns 0.
            if (pos + length > this.Count) return 0;

            int value = this[pos];
            for (int step = 1; step < length; step++)
            {
                // Little-endian: each later byte is shifted up by 8 bits per step. Example: bytes
                // 34 12 give 0x34 + 0x1200 = 0x1234.
                value += (this[pos + step]) << (step * 8);
            }

            return value;
        }

        /// <summary>
        /// 指定した位置にBinaryを指定した長さ分書き込みします
        /// </summary>
        /// <param name="pos">開始のバイト位置</param>
        /// <param name="length">書き込む長さ</param>
        /// <param name="value">書き込む値</param>
        private void SetValue(int pos, int length, int value)
        {
            // Writes the low byte first, and bits above length times 8 are dropped. Example:
            // length 2 with value 0x12345 stores 45 23.
            byte b = (byte)(value & 0xff);
            this[pos] = b;
            for (int step = 1; step < length; step++)
            {
                b = (byte)((value >> (step * 8)) & 0xff);
                this[pos + step] = b;
            }
        }

        /// <summary>
        /// 指定した位置にビックエンディアンでBinaryを指定した長さ分書き込みします
        /// </summary>
        /// <param name="pos">開始のバイト位置</param>
        /// <param name="length">書き込む長さ</param>
        /// <param name="value">書き込む値</param>
        private void SetValueAsBigEndian(int pos, int length, int value)
        {
            int redpos = 0;
            // Writes the most significant byte first: step counts down while redpos counts the
            // output offset up. Example: length 2 with value 0x1234 stores 12 34.
            for (int step = length - 1; step >= 0; step--)
            {
                byte b = (byte)((value >> (step * 8)) & 0xff);
                this[pos + redpos] = b;
                redpos++;
            }
        }

        /// <summary>
        /// ビット読み出し
        /// </summary>
        /// <param name="bytepos"></param>
        /// <param name="bitpos"></param>
        /// <param name="bitsize"></param>
        /// <returns></returns>
        public int GetValue(int bytepos, int bitpos, int bitsize)
        {
            // Loads the 24-bit little-endian window at bytepos, shifts it right by bitpos and
            // keeps the low bitsize bits; bits past the window read as 0. Example: bytes B4 01 00
            // with bitpos 2 and bitsize 5 give 0x1B4 >> 2 = 0x6D, and 0x6D & 31 = 13.
            if (bitsize > 24)
            {
                throw new OverflowException();
            }
            int wk = this.Get3Byte(bytepos);
            wk = wk >> bitpos;
            // 2 to the power bitsize, minus 1, is the field mask: 31 for a 5-bit field.
            wk = wk & ((int)Math.Pow(2, bitsize) - 1);
            return wk;
        }

        /// <summary>
        /// ビット書き出し 
        /// </summary>
        /// <param name="bytepos"></param>
        /// <param name="bitpos"></param>
        /// <param name="bitsize"></param>
        /// <param name="val"></param>
        /// <returns></returns>
        public void SetValue(int bytepos, int bitpos, int bitsize, uint val)
        {
            if (bitsize > 24)
            {
                throw new OverflowException();
            }
            // Rejects a value that does not fit in bitsize bits, such as 32 for a 5-bit field.
            if (((int)Math.Pow(2.0, bitsize) - 1) < val)
            {
                throw new OverflowException();
            }
            // Read-modify-write on the three-byte window: clear the field, add the shifted value
            // and write the window back, so the other bits in those bytes are kept. Example:
            // window 0x1B4 with bitpos 2, bitsize 5 and val 3 clears 0x34 to get 0x180, adds 0xC
            // and stores 8C 01 00. Three bytes must exist at bytepos, because the write-back goes
            // through the indexer.
            int bef = this.Get3Byte(bytepos);
            int aft = (int)val;
            aft = aft << bitpos;
            bef = bef - (bef & (((int)Math.Pow(2, bitsize) - 1) << bitpos));
            bef = bef + aft;
            this.Set3Byte(bytepos, bef);
        }

        /// <summary>   
        /// Indexの位置の値（1Byte）を返します   
        /// </summary>   
        /// <param name="pos">開始のリストIndex</param>   
        /// <returns>値（1Byte）</returns>   
        public byte Get1Byte(int pos)   
        {
            // Returns 0 when pos is outside the list.
            return (byte)(this.GetValue(pos, 1));   
        }

        public sbyte Get1ByteSByte(int pos)
        {
            // Reads the byte as signed, so FF gives -1.
            return (sbyte)(this.GetValue(pos, 1));
        }
        /// <summary>   
        /// Indexの位置に値（1Byte）を書き込みます   
        /// </summary>   
        /// <param name="pos">開始のリストIndex</param>   
        /// <param name="value">値（1Byte）</param>   
        public void Set1Byte(int pos, byte value)   
        {
            this.SetValue(pos, 1, value);   
        }

        /// <summary>
        /// Only the low 8 bits of value are kept. BigFontData.ConvertToByte calls this overload
        /// with an int sum.
        /// </summary>
        public void Set1Byte(int pos, int value)
        {
            this.SetValue(pos, 1, value);
        }

        public void Set1ByteSByte(int pos, sbyte value)   
        {   
            this.SetValue(pos, 1, value);
        }

        /// <summary>
        /// A negative value is stored as its two's-complement low byte, so -1 stores FF.
        /// </summary>
        public void Set1ByteSByte(int pos, int value)   
        {
            this.SetValue(pos, 1, value);
        }

        /// <summary>
        /// Indexの位置に値（2Byte）を返します
        /// </summary>
        /// <param name="pos">開始のリストIndex</param>
        /// <returns>値（2Byte）</returns>
        public int Get2Byte(int pos)
        {
            // The result is unsigned, from 0 to 65535; Get2ByteShort below turns FF FF into -1.
            return this.GetValue(pos, 2);
        }
        public short Get2ByteShort(int pos)
        {
            return (short)(this.GetValue(pos, 2));
        }
        /// <summary>
        /// Indexの位置に値（2Byte）を書き込みます
        /// </summary>
        /// <param name="pos">開始のリストIndex</param>
        /// <param name="value">値（2Byte）</param>
        public void Set2Byte(int pos, int value)
        {
            this.SetValue(pos, 2, value);
        }

        /// <summary>
        /// Indexの位置にビックエンディアンで値（2Byte）を書き込みます
        /// </summary>
        /// <param name="pos">開始のリストIndex</param>
        /// <param name="value">値（2Byte）</param>
        public void Set2ByteAsBigEndian(int pos, int value)
        {
            this.SetValueAsBigEndian(pos, 2, value);
        }

        /// <summary>
        /// Indexの位置に値（3Byte）を返します
        /// </summary>
        /// <param name="pos">開始のリストIndex</param>
        /// <returns>値（3Byte）</returns>
        public int Get3Byte(int pos)
        {
            // The result lies from 0 to 0xFFFFFF. This is also the window the bit-field methods
            // work on.
            return this.GetValue(pos, 3);
        }

        /// <summary>
        /// Indexの位置に値（3Byte）を書き込みます
        /// </summary>
        /// <param name="pos">開始のリストIndex</param>
        /// <param name="value">値（3Byte）</param>
        public void Set3Byte(int pos, int value)
        {
            this.SetValue(pos, 3, value);
        }

        /// <summary>
        /// Indexの位置にビックエンディアンで値（3Byte）を書き込みます
        /// </summary>
        /// <param name="pos">開始のリストIndex</param>
        /// <param name="value">値（3Byte）</param>
        public void Set3ByteAsBigEndian(int pos, int value)
        {
            this.SetValueAsBigEndian(pos, 3, value);
        }

        /// <summary>
        /// 入ってるデータの中身から指定した部分を返します。
        /// </summary>
        /// <param name="pos">始点</param>
        /// <param name="count">長さ</param>
        /// <returns></returns>
        public ByteArrayList GetRangeAr2(int pos, int count)
        {
            // Returns a new list holding a copy of count bytes from pos; List.CopyTo throws if the
            // range passes the end.
            ByteArrayList ar = new ByteArrayList();
            byte[] outbytes = new byte[count];
            this.CopyTo(pos, outbytes, 0, count);
            ar.AddRange(outbytes);
            return ar;
        }

        /// <summary>
        /// 指定した場所からのバイト列を置き換える
        /// </summary>
        public void ReplaceBytes(int pos, byte[] newbytes)
        {
            // Overwrites in place without changing the length, so every position must already
            // exist.
            for (int i = 0; i < newbytes.Length; ++i)
            {
                this.Set1Byte(pos + i, newbytes[i]);
            }
        }
        public void ReplaceBytes(int pos, ByteArrayList ar)
        {
            // Removes as many bytes as ar holds and inserts ar in their place, so the length stays
            // the same. pos plus ar.Count must not pass the end.
            this.RemoveRange(pos, ar.Count);
            this.InsertRange(pos, ar);   
        }

        /// <summary>
        /// 指定した場所に入れる
        /// </summary>
        /// <param name="pos"></param>
        /// <param name="val"></param>
        public void Insert1Byte(int pos, byte val)
        {
            this.Insert(pos, val);
        }
        /// <summary>
        /// 指定した場所にリトルエンディアンで入れる
        /// </summary>
        /// <param name="pos"></param>
        /// <param name="val"></param>
        public void Insert2Byte(int pos, int val)
        {
            // Inserts the low byte at pos, then the high byte after it, giving little-endian order
            // and a list two bytes longer. Example: 0x1234 inserts 34 12.
            this.Insert1Byte(pos, (byte)((val) & 0xff));
            this.Insert1Byte(pos+1, (byte)((val) >> 8));
        }

        public void AddBytes(byte[] val)
        {
            this.AddRange(val);
        }

        /// <summary>
        /// 指定した範囲を取得する
        /// </summary>
        /// <param name="start"></param>
        /// <param name="len"></param>
        /// <returns></returns>
        public byte[] GetBytes(int start, int len)
        {
            // Copies len bytes from start into a new array; the indexer throws if the range passes
            // the end.
            byte[] ax = new byte[len];
            for (int i = 0; i < len; i++)
            {
                ax[i] = this[start + i];
            }
            return ax;
        }
        
        /// <summary>
        /// 今持ってるの返す
        /// </summary>
        /// <returns></returns>
        public byte[] GetBytes()
        {
            return this.GetBytes(0, this.Count);
        }

        /// <summary>
        /// データをdataに入ってる情報に変える
        /// </summary>
        public void SetBytes(List<byte> val)
        {
            this.Clear();
            // Replaces the whole content with a copy of val's bytes.
            this.AddRange(val.GetRange(0, val.Count));
        }
        /// <summary>
        /// データをdataに入ってる情報に変える
        /// </summary>
        public void SetBytes(byte[] val)
        {
            this.Clear();
            for (int i = 0; i < val.Length; i++)
            {
                this.Add(val[i]);
            }
        }

        /// <summary>
        /// Finds the first byte of ar from start with List.IndexOf and confirms the whole sequence
        /// with CheckMatch. On a mismatch it searches again from the next position, and returns -1
        /// when no match remains. Example: searching 01 03 from 0 in 01 02 01 03 fails at index 0
        /// and returns 2.
        /// </summary>
        public int IndexOf(int start, ByteArrayList ar)
        {
            int iCount = this.IndexOf(ar.Get1Byte(0), start);
            while (iCount != -1)
            {
                if (CheckMatch(iCount, ar))
                {
                    return iCount;
                }
                iCount = iCount + 1;
                iCount = this.IndexOf(ar.Get1Byte(0), iCount);
                if (iCount == -1)
                {
                    return -1;
                }
            }
            return -1;
        }

        /// <summary>
        /// 一致チェック
        /// </summary>
        /// <param name="start"></param>
        /// <param name="ar"></param>
        /// <returns></returns>
        private bool CheckMatch(int start, ByteArrayList ar)
        {
            // A pattern that would run past the end of this list does not match.
            for (int i = 0; i < ar.Count; i++)
            {
                if ((start + i) >= this.Count)
                {
                    return false;
                }
                if (this[start + i] != ar[i])
                {
                    return false;
                }
            }
            return true;
        }
    }
}
