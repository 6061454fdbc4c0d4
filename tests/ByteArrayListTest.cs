/*
 * NUnit checks of ByteArrayList: little-endian accessors with big-endian and signed variants,
 * bit-field access that throws on values or widths that do not fit, and range copy, overwrite,
 * insert and pattern search. Each test builds its own list and checks the exact bytes after a
 * chain of calls.
 */
using System;
using System.Collections.Generic;
using NUnit.Framework;
using PluginBase;

namespace DQ36BigFontEditor.Tests
{
    /// <summary>
    /// ByteArrayListの読み書きのテスト
    /// </summary>
    [TestFixture]
    public class ByteArrayListTest
    {
        [Test]
        public void ValuesReadAndWritten()
        {
            ByteArrayList ar = new ByteArrayList(8);
            ar.Set1Byte(0, (byte)0xfe);
            ar.Set2Byte(1, 0x1234);
            ar.Set3Byte(3, 0xabcdef);
            // Multi-byte values are stored low byte first: 0x1234 becomes 34 12.
            CollectionAssert.AreEqual(new byte[] { 0xfe, 0x34, 0x12, 0xef, 0xcd, 0xab, 0, 0 }, ar);
            Assert.AreEqual(0xfe, ar.Get1Byte(0));
            Assert.AreEqual(0x1234, ar.Get2Byte(1));
            Assert.AreEqual(0xabcdef, ar.Get3Byte(3));
            Assert.AreEqual(0, ar.Get3Byte(6));
            // 0xfe read as signed is -2.
            Assert.AreEqual(-2, ar.Get1ByteSByte(0));

            ar.Set1ByteSByte(6, (sbyte)-3);
            ar.Set1ByteSByte(7, -4);
            Assert.AreEqual(-3, ar.Get1ByteSByte(6));
            // -4 stored as a signed byte reads back as 0xfc.
            Assert.AreEqual(0xfc, ar.Get1Byte(7));
            ar.Set2Byte(0, 0xfffe);
            Assert.AreEqual(-2, ar.Get2ByteShort(0));

            ar.Set2ByteAsBigEndian(0, 0x1234);
            ar.Set3ByteAsBigEndian(2, 0xabcdef);
            CollectionAssert.AreEqual(new byte[] { 0x12, 0x34, 0xab, 0xcd, 0xef }, ar.GetRange(0, 5));

            ar.Set3Byte(0, 0xffffff);
            // Bits 4 to 11 of 0xffffff are cleared to 0xfff00f, then 0x12 shifted left by 4
            // (0x120) is set, giving 0xfff12f.
            ar.SetValue(0, 4, 8, 0x12);
            Assert.AreEqual(0xfff12f, ar.Get3Byte(0));
            Assert.AreEqual(0x12, ar.GetValue(0, 4, 8));
            // 16 needs five bits and does not fit in four; a width of 25 is rejected both when
            // setting and when getting.
            Assert.Throws<OverflowException>(() => ar.SetValue(0, 0, 4, 16));
            Assert.Throws<OverflowException>(() => ar.SetValue(0, 0, 25, 1));
            Assert.Throws<OverflowException>(() => ar.GetValue(0, 0, 25));
        }

        [Test]
        public void RangesCopiedReplacedAndFound()
        {
            ByteArrayList ar = new ByteArrayList();
            ar.SetBytes(new byte[] { 1, 2, 3, 4, 5, 6 });
            CollectionAssert.AreEqual(new byte[] { 3, 4 }, ar.GetRangeAr2(2, 2));
            CollectionAssert.AreEqual(new byte[] { 2, 3, 4 }, ar.GetBytes(1, 3));
            // 1,2,3,4,5,6 becomes 1,9,8,4,5,6, then 1,9,8,7,7,7 (overwritten, length kept), then 0
            // is inserted in front, then 02 03 at index 1.
            ar.ReplaceBytes(1, new byte[] { 9, 8 });
            ByteArrayList part = new ByteArrayList();
            part.SetBytes(new List<byte> { 7, 7, 7 });
            ar.ReplaceBytes(3, part);
            ar.Insert1Byte(0, 0);
            ar.Insert2Byte(1, 0x0302);
            CollectionAssert.AreEqual(new byte[] { 0, 2, 3, 1, 9, 8, 7, 7, 7 }, ar.GetBytes());

            ByteArrayList pattern = new ByteArrayList();
            pattern.SetBytes(new byte[] { 7, 7 });
            // Searches start at the given index and may overlap: from 7 the pair 7,7 at 7 is
            // found, and from 8 only one 7 is left, so the result is -1.
            Assert.AreEqual(6, ar.IndexOf(0, pattern));
            Assert.AreEqual(7, ar.IndexOf(7, pattern));
            Assert.AreEqual(-1, ar.IndexOf(8, pattern));
            pattern.SetBytes(new byte[] { 9, 9 });
            Assert.AreEqual(-1, ar.IndexOf(0, pattern));
        }
    }
}
