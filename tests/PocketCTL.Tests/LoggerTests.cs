/*
 * Tests the receive buffer and the logger's time and status logic without a port. Received bytes
 * are simulated by writing into a cBuffer. After Ui.FirstStart, the logger under test is
 * FormPocketCTL.m_Logger, and its private fields are set by name through Ui.Set.
 */
using System;
using System.IO;
using System.Text;
using Xunit;

namespace PocketCTL.Tests
{
    /// <summary>
    /// The rules the logger link rests on that run without a port.
    /// </summary>
    public class LoggerTests
    {
        /// <summary>
        /// Fills a new buffer with the ASCII bytes of text, as if they had come from the logger.
        /// </summary>
        private static cBuffer Received(string text)
        {
            cBuffer cb = new cBuffer();
            byte[] b = Encoding.ASCII.GetBytes(text);
            cb.write(b, b.Length);
            return cb;
        }

        [Fact]
        public void GetsReadsALineWithoutCRAndNul()
        {
            cBuffer cb = Received("V1.2\r\n\0AB\0C\n");
            string s = null;
            // gets returns the line length. The CR and the NULs are dropped, and the LF ends the
            // line.
            Assert.Equal(4, cb.gets(ref s));
            Assert.Equal("V1.2", s);
            // The NULs before and inside the second line are dropped too, so AB\0C reads as ABC, 3
            // characters.
            Assert.Equal(3, cb.gets(ref s));
            Assert.Equal("ABC", s);
            Assert.False(cb.EndofRec);
            // The two reads together used up all 12 bytes.
            Assert.Equal(0, cb.Count);
        }

        [Fact]
        public void EndOfRecordByteEndsTheReadingsAndGetInt32GivesZero()
        {
            cBuffer cb = Received("12\n-7\n34\x1A");
            Assert.Equal(12, cb.getInt32());
            Assert.Equal(-7, cb.getInt32());
            // The 34 is followed by 0x1A instead of a newline: the read gives 0, not 34, and sets
            // EndofRec.
            Assert.Equal(0, cb.getInt32());
            Assert.True(cb.EndofRec);
            // flush clears the end-of-record flag.
            cb.flush();
            Assert.False(cb.EndofRec);
        }

        [Fact]
        public void FullBufferRefusesAByteAndWrapsAroundOnceRead()
        {
            cBuffer cb = new cBuffer();
            byte[] Full = new byte[200000];
            Full[0] = 9;
            // Writing 200000 bytes succeeds, and the next byte is refused, so the buffer holds
            // exactly 200000 bytes.
            cb.write(Full, Full.Length);
            Assert.Equal("Buffer Overrun", Assert.Throws<IOException>(() => cb.writeByte(1)).Message);
            Assert.Equal(9, cb.readByte());
            // Reading one byte frees a slot. This write wraps to the start, and Count is back to
            // full.
            cb.writeByte(5);
            Assert.Equal(200000, cb.Count);
        }

        [Fact]
        public void TimeOfReadingFollowsThePhasesAndTheUploadOffset()
        {
            Ui.FirstStart();
            logger L = FormPocketCTL.m_Logger;
            DateTime Start = new DateTime(2024, 1, 1, 12, 0, 0);
            Ui.Set(L, "m_TimeStart", Start);
            // Three phases: 3 readings 10 s apart, then 5 at 60 s, then 5 at 3600 s.
            L.PhaseCount[0] = 3; L.PhaseInterval[0] = TimeSpan.FromSeconds(10);
            L.PhaseCount[1] = 5; L.PhaseInterval[1] = TimeSpan.FromSeconds(60);
            L.PhaseCount[2] = 5; L.PhaseInterval[2] = TimeSpan.FromSeconds(3600);
            Assert.Equal(Start, L.getTimeOfReading(0));
            // Readings count from 0: reading 2 is the last of phase one, 2 × 10 = 20 s.
            Assert.Equal(Start.AddSeconds(20), L.getTimeOfReading(2));
            // Reading 3 opens phase two and lies one 60 s step after reading 2: 20 + 60 = 80 s.
            Assert.Equal(Start.AddSeconds(80), L.getTimeOfReading(3));
            // Readings 3 to 7 end at 20 + 5 × 60 = 320 s. Reading 8 opens phase three and adds
            // 3600 s. Each reading lies one interval of its own phase after the one before.
            Assert.Equal(Start.AddSeconds(20 + 5 * 60 + 3600), L.getTimeOfReading(8));
            // The offset is added to every time, so reading 3 moves from 80 s to 50 s.
            FormPocketCTL.UploadOffset = -30;
            Assert.Equal(Start.AddSeconds(50), L.getTimeOfReading(3));
        }

        [Fact]
        public void StatusWordsGiveTheLoggerState()
        {
            Ui.FirstStart();
            logger L = FormPocketCTL.m_Logger;
            // Each status word is checked for its state text and for the flags it sets or leaves
            // clear.
            Ui.Set(L, "m_Status", 0x03);
            Assert.Equal("PRIMED", L.getStrStatus());
            Assert.True(L.Clear);
            Assert.False(L.Stopped);
            Ui.Set(L, "m_Status", 0x01);
            Assert.Equal("CLEAR", L.getStrStatus());
            Assert.True(L.Stopped);
            Ui.Set(L, "m_Status", 0x0C);
            Assert.Equal("LOGGING", L.getStrStatus());
            Assert.False(L.WarmUp);
            Ui.Set(L, "m_Status", 0x30);
            Assert.Equal("STOPPED", L.getStrStatus());
            Assert.True(L.WarmUp);
            Assert.True(L.LostPower);
        }
    }
}
