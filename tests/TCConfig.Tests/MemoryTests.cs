/*
 * Exercises Memory.Segment and Memory.Image. A segment holds sorted blocks of contiguous words.
 * These tests load S-records and enforce checksums, set and add single words at the right width,
 * save and load images, and produce three dump formats. TempFile and Dump move data in and out
 * through files and streams.
 */
using System;
using System.IO;
using Xunit;

namespace TCConfig.Tests
{
    public class MemoryTests
    {
        static string TempFile(params string[] Lines)
        {
            string FileName = Path.GetTempFileName();
            File.WriteAllLines(FileName, Lines);
            return FileName;
        }

        /// <summary>
        /// Line endings are normalized, so the expected dump strings use \n on any platform.
        /// </summary>
        static string Dump(Action<StreamWriter> Dumper)
        {
            MemoryStream Stream = new MemoryStream();
            StreamWriter Writer = new StreamWriter(Stream);
            Dumper(Writer);
            Writer.Flush();
            return System.Text.Encoding.UTF8.GetString(Stream.ToArray()).Replace("\r\n", "\n");
        }

        [Fact]
        public void LoadReadsSRecordsIntoWordsAndChecksChecksums()
        {
            Memory.Segment Segment = new Memory.Segment("code", 0, 0xFF, 16);
            // Only the S1 record holds data, four bytes at byte address 0x0010. Its checksum is
            // the ones' complement of the low byte of 07+00+10+01+02+03+04 = 0x21, which is 0xDE.
            string FileName = TempFile("S00600004844521B", "S107001001020304DE", "S5030001FB", "S9030000FC");
            Segment.Load(FileName, Memory.ByteOrder.LITTLEENDIAN);

            // Byte address 0x10 holds word 8; each word is two bytes, low byte first.
            Assert.Equal(0x0201u, Segment.GetValue(8));
            Assert.Equal(0x0403u, Segment.GetValue(9));
            // The four bytes make two 16-bit words.
            Assert.Equal(2, Segment.CountWords());

            Memory.Segment Bad = new Memory.Segment("code", 0, 0xFF, 16);
            // The same data record with checksum 0xDF instead of 0xDE must be rejected.
            string BadFile = TempFile("S00600004844521B", "S107001001020304DF", "S9030000FC");
            Exception Error = Assert.Throws<ApplicationException>(() => Bad.Load(BadFile, Memory.ByteOrder.LITTLEENDIAN));
            Assert.Equal("invalid checksum", Error.Message);

            // Loading closes the file whether it succeeds or not, so it can be written again.
            File.WriteAllText(FileName, "");
            File.WriteAllText(BadFile, "");
        }

        [Fact]
        public void ImageSavesAndLoadsSegmentsAndRejectsAnIllegalHeader()
        {
            Memory.Image Image = new Memory.Image();
            // The two values at 0x100 and 0x180 are not adjacent, so they form two separate
            // blocks, as asserted after loading.
            Memory.Segment Code = new Memory.Segment("code", 0x100, 0x1FF, 12);
            Code.SetValue(0x100, 0xABC);
            Code.SetValue(0x180, 0x123);
            Image.Segments.Add(Code);
            Image.Segments.Add(new Memory.Segment("empty", 0, 0xF, 8));
            string FileName = Path.GetTempFileName();
            Image.Save(FileName);

            Memory.Image Loaded = new Memory.Image();
            Loaded.Load(FileName);
            Assert.Equal(2, Loaded.Segments.Count);
            Memory.Segment LoadedCode = Loaded.Segments["code"];
            Assert.Equal(0x1FFu, LoadedCode.EndAddress);
            Assert.Equal(12, LoadedCode.BitsPerWord);
            Assert.Equal(2, LoadedCode.Blocks.Count);
            Assert.Equal(0x123u, LoadedCode.GetValue(0x180));
            Assert.Empty(Loaded.Segments["empty"].Blocks);

            File.WriteAllBytes(FileName, new byte[] { 0xAF, 0xFE, 0x00, 0x03 });
            Assert.Equal("illegal file header", Assert.Throws<ApplicationException>(() => Loaded.Load(FileName)).Message);
            // The failed load leaves the previously loaded segments in place.
            Assert.Equal(2, Loaded.Segments.Count);
        }

        [Fact]
        public void SetValueAndAddValueKeepBlocksSortedAndMerged()
        {
            Memory.Segment Segment = new Memory.Segment("data", 0, 0xFF, 8);
            Segment.SetValue(0x20, 1);
            Segment.SetValue(0x10, 2);
            Segment.AddValue(0x12, 3);
            // Blocks stay sorted by start address whatever order the words are written in.
            Assert.Equal(new uint[] { 0x10, 0x12, 0x20 }, Segment.Blocks.ConvertAll(b => b.StartAddress));

            // 0x11 joins the blocks on both sides; 0x13 extends the merged block.
            Segment.SetValue(0x11, 0x1FF);
            Segment.AddValue(0x13, 4);
            Assert.Equal(2, Segment.Blocks.Count);
            // 0x1FF is stored as 0xFF because this segment keeps 8 bits per word, and the merged
            // block from 0x10 holds 2, 0xFF, 3, 4.
            Assert.Equal(new uint[] { 2, 0xFF, 3, 4 }, Segment.Blocks[0].Data);

            Segment.SetValue(0x12, 5);
            Assert.Equal(5u, Segment.GetValue(0x12));
            // SetValue overwrites an existing word, AddValue on an occupied address throws, and
            // any address past the segment end of 0xFF throws.
            Assert.Throws<Memory.MemoryException>(() => Segment.AddValue(0x12, 6));
            Assert.Throws<Memory.MemoryException>(() => Segment.SetValue(0x100, 6));

            // A word keeps its low BitsPerWord bits, all of them at 32.
            Memory.Segment Wide = new Memory.Segment("wide", 0, 0xF, 32);
            Wide.SetValue(0, 0xDEADBEEF);
            Wide.AddValue(1, 0x80000001);
            Assert.Equal(new uint[] { 0xDEADBEEF, 0x80000001 }, Wide.Blocks[0].Data);
        }

        [Fact]
        public void DumpsListTheStoredWords()
        {
            Memory.Segment Segment = new Memory.Segment("data", 0, 0x1F, 8);
            Segment.SetString(0x10, "AB");
            Segment.SetValue(0x12, 0x07);

            string Dashes = string.Concat(System.Linq.Enumerable.Repeat(" --", 13));
            // Dump1 starts with an empty line and lists each block. Its row pads the three stored
            // bytes to sixteen columns with "--" and shows them as text, with "." for the
            // non-printing 0x07 and spaces for the empty columns.
            Assert.Equal("\nsegment \"data\"; start=0x00; end=0x1F; 1 blocks\nblock 0; start=0x10; length=3\n10: 41 42 07" + Dashes + "  AB." + new string(' ', 13) + "\n", Dump(Segment.Dump1));
            // Dump2 prints every 16-word row from the segment start, including the all-empty row
            // 00, and has no block lines.
            Assert.Equal("segment \"data\"; start=0x00; end=0x1F; 1 blocks\n00:" + Dashes + " -- -- --\n10: 41 42 07" + Dashes + "\n", Dump(Segment.Dump2));
            // Dump3 prints only the stored words of each block, with no padding or text column.
            Assert.Equal("segment \"data\"; start=0x00; end=0x1F; 1 blocks\nblock 0; start=0x10; length=3\n10: 41 42 07\n", Dump(Segment.Dump3));
        }
    }
}
