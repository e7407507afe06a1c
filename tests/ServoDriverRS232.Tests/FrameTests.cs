/*
 * Checks the frame checksum. The last byte is chosen so that all bytes of the frame sum to zero
 * modulo 256, and a reply whose sum is not zero is refused.
 */
using System;
using ServoDriverRS232;
using Xunit;

namespace ServoDriverRS232.Tests
{
    /// <summary>
    /// The frame checksum written by DataBlockBufferWrite and checked by DataBlockBufferRead.
    /// </summary>
    public class FrameTests
    {
        [Fact]
        public void WriteCheckSumMakesTheFrameSumToZero()
        {
            var send = new DataBlockBufferWrite(10);
            send.WriteByte(6);
            send.WriteByte(0);
            send.WriteByte(0x17);
            send.WriteByte(0);
            send.WriteByte(4);
            send.WriteInt32(250);
            send.WriteCheckSum();

            // 250 is written little-endian as FA 00 00 00. The bytes before the checksum sum to
            // 0x11B, and 0x1B + 0xE5 = 0x100.
            Assert.Equal(new byte[] { 0x06, 0x00, 0x17, 0x00, 0x04, 0xFA, 0x00, 0x00, 0x00, 0xE5 }, send.Buffer);
        }

        [Fact]
        public void CheckRefusesAReplyWithABadChecksum()
        {
            var reply = new DataBlockBufferRead(5);
            Array.Copy(new byte[] { 0x01, 0x00, 0x17, 0x00, 0xE8 }, reply.Buffer, 5);
            Assert.True(reply.Check());

            reply.Buffer[4] = 0xE9;
            Assert.False(reply.Check());
        }
    }
}
