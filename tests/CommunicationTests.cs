/*
 * Drives Communication over a socat pty pair, with the test playing the board on the far end. One
 * test reads a sent frame back byte for byte. Two others write encoded frames and wait for Data
 * and the link's flags to change. Priv.Wire encodes each frame as id, length, data and a CRC16
 * over those bytes, low byte first. The pty tests disconnect before the pair is disposed.
 */
using System;
using System.Linq;
using Xunit;

namespace Magnetic_Rotary_Encoder_GUI.Tests
{
    public class CommunicationTests
    {
        [Fact]
        public void SentFrameIsIdLengthDataThenCrcLowHigh()
        {
            using (PtyPair t_pty = new PtyPair())
            {
                Communication t_com = new Communication(new Data());
                Assert.True(t_com.bConnect(t_pty.Port));
                Assert.True(t_com.bIsConnected());
                // AccuracyRatio(42) carries two data bytes, 42 then 0, so six bytes go out: 0x84,
                // 2, 42, 0 and the two CRC bytes.
                t_com.vSendFrame(Frame.AccuracyRatio(42));

                byte[] au8 = t_pty.Read(6);
                // The CRC covers only the four bytes before it, not the slots it is written into.
                ushort u16_crc = CRC16.u16Compute(new byte[] { 0x84, 2, 42, 0 }, 4);
                Assert.Equal(new byte[] { 0x84, 2, 42, 0, (byte)(u16_crc & 0xFF), (byte)(u16_crc >> 8) }, au8);

                t_com.bDisconnect();
                Assert.False(t_com.bIsConnected());
            }
        }

        [Fact]
        public void ReceivedFramesUpdateDataAndState()
        {
            using (PtyPair t_pty = new PtyPair())
            {
                Data t_data = new Data();
                Magnetics t_raw = t_data._t_RawMagnetics;
                Communication t_com = new Communication(t_data);
                t_com.bConnect(t_pty.Port);

                // Raw field values go out ten times larger than they read back: 2530 and -400
                // arrive as 253 and -40.
                byte[] au8_mag = new[] { 2530f, -400f, 70f }.SelectMany(BitConverter.GetBytes).ToArray();
                // Seven floats from 1 to 7. The first three become the phases and the last four
                // the coefficients, so C[3] ends as 7.
                byte[] au8_fourier = Enumerable.Range(1, 7).SelectMany(i => BitConverter.GetBytes((float)i)).ToArray();
                // The Fourier frame goes last in the stream, and its value is what the wait below
                // polls for.
                byte[] au8 = Priv.Wire(new Frame(0x04, 12, au8_mag))
                    .Concat(Priv.Wire(new Frame(0x07, 4, BitConverter.GetBytes(0.25f))))
                    .Concat(Priv.Wire(new Frame(0x81, 1, new byte[] { 1 })))
                    .Concat(Priv.Wire(new Frame(0x80, 1, new byte[] { 1 })))
                    .Concat(Priv.Wire(new Frame(0xFF, 1, new byte[] { 1 })))
                    .Concat(Priv.Wire(new Frame(0x83, 1, new byte[] { 1 })))
                    .Concat(Priv.Wire(new Frame(0x85, 1, new byte[] { 1 })))
                    .Concat(Priv.Wire(new Frame(0x84, 1, new byte[] { 70 })))
                    .Concat(Priv.Wire(new Frame(0x90, 28, au8_fourier))).ToArray();
                t_pty.Board.Write(au8, 0, au8.Length);

                Assert.True(Priv.Until(() => t_data._t_FourierCoeff.af32C[3] == 7f));
                // The same objects are updated, so views holding them see the change
                Assert.Same(t_raw, t_data._t_RawMagnetics);
                Assert.Equal(253f, t_raw._f32_HmX, 3);
                Assert.Equal(-40f, t_raw._f32_HmY, 3);
                // One magnetics frame was sent, so the raw field's frame counter reads 1.
                Assert.Equal(1, t_raw._t_stat._u32_FrameReceived);
                Assert.Equal(0.25f, t_data._t_ErrorAngle._f32_value);
                // Frame 0x81 with data 1 reads as Calibrated, and 0x84 with 70 sets the accuracy
                // ratio to 70.
                Assert.Equal(eCalibrationStatus1.Calibrated, t_data._e_CalibrationStatus);
                Assert.Equal(70, t_data._u8_AccuracyRatio);
                Assert.Equal(new[] { 1f, 2f, 3f }, t_data._t_FourierCoeff.af32Phi);
                // The four flags follow frames 0x80, 0xFF, 0x83 and 0x85, each sent with data 1.
                Assert.True(t_com._b_IsCalibrationInProgress);
                Assert.True(t_com._b_IsDeviceConnected);
                Assert.True(t_com._b_IsSelfCalibrationAllowed);
                Assert.True(t_com._b_IsInverted);
                t_com.bDisconnect();
            }
        }

        [Fact]
        public void CorruptedFrameIsDroppedAndTheNextLands()
        {
            using (PtyPair t_pty = new PtyPair())
            {
                Data t_data = new Data();
                Communication t_com = new Communication(t_data);
                t_com.bConnect(t_pty.Port);

                byte[] au8_bad = Priv.Wire(new Frame(0x01, 4, BitConverter.GetBytes(1.0f)));
                // Byte 3 is the second data byte, so the CRC no longer matches and the frame must
                // be dropped.
                au8_bad[3] ^= 0x55;
                // The bad frame's bytes read as a long length, so the reader waits for the stream
                // that follows before it moves on
                byte[] au8 = au8_bad.Concat(Priv.Wire(new Frame(0x03, 4, BitConverter.GetBytes(2.0f))))
                    .Concat(Enumerable.Repeat(Priv.Wire(new Frame(0x06, 4, BitConverter.GetBytes(3.0f))), 40).SelectMany(b => b)).ToArray();
                // Forty 8-byte frames add 320 bytes. That is more than any one-byte length (up to
                // 255) plus its header and CRC, so the reader has enough stream to get past the
                // bad frame.
                t_pty.Board.Write(au8, 0, au8.Length);

                // The 0x03 frame sets the calibrated angle to 2.0, while the dropped 0x01 frame
                // leaves the raw angle at its initial 0.
                Assert.True(Priv.Until(() => t_data._t_CalibratedAngle._f32_value == 2.0f));
                Assert.Equal(0f, t_data._t_RawAngle._f32_value);
                t_com.bDisconnect();
            }
        }

        [Fact]
        public void ConnectToMissingPortFails()
        {
            Communication t_com = new Communication(new Data());
            // For a path that does not exist, bConnect returns false instead of throwing.
            Assert.False(t_com.bConnect("/dev/ttyACM-missing"));
            Assert.False(t_com.bIsConnected());
            // Sending with no open link must not throw; the test passes only if this call returns.
            t_com.vSendFrame(Frame.Zero());
        }
    }
}
