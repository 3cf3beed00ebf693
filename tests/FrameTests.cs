/*
 * Tests Frame and CRC16 with no port involved. They cover the command builders' id and two data
 * bytes and the cap on the accuracy ratio. They also cover how each parser reads its payload,
 * including payloads shorter than it expects. Head reduces a frame to its id, its length and its
 * first two data bytes for comparison.
 */
using System;
using Xunit;

namespace Magnetic_Rotary_Encoder_GUI.Tests
{
    public class FrameTests
    {
        [Fact]
        public void Crc16IsModbusCrc()
        {
            byte[] au8 = System.Text.Encoding.ASCII.GetBytes("123456789");
            // 0x4B37 is the standard CRC-16/MODBUS check value for "123456789".
            Assert.Equal(0x4B37, CRC16.u16Compute(au8, 9));
            Assert.True(CRC16.bCheck(au8, 9, 0x4B37));
            // Covering only eight bytes gives a different CRC, so the check fails.
            Assert.False(CRC16.bCheck(au8, 8, 0x4B37));
        }

        [Fact]
        public void CommandBuildersCarryIdAndTwoBytes()
        {
            // Every builder sends a two-byte payload. Commands with no argument send zeros; flags,
            // enums and the ratio put their value in the first byte.
            Assert.Equal(new byte[] { 0xFE, 2, 0, 0 }, Head(Frame.Reboot()));
            Assert.Equal(new byte[] { 0xFC, 2, 0, 0 }, Head(Frame.FactoryReset()));
            Assert.Equal(new byte[] { 0x82, 2, 0, 0 }, Head(Frame.Zero()));
            Assert.Equal(new byte[] { 0x83, 2, 1, 0 }, Head(Frame.SelfCalibration(true)));
            Assert.Equal(new byte[] { 0x85, 2, 0, 0 }, Head(Frame.RotationDirection(false)));
            Assert.Equal(new byte[] { 0x85, 2, 1, 0 }, Head(Frame.RotationDirection(true)));
            Assert.Equal(new byte[] { 0x80, 2, 1, 0 }, Head(Frame.CalibrationStatus2(eCalibrationStatus2.Start)));
            Assert.Equal(new byte[] { 0xFF, 2, 0, 0 }, Head(Frame.CommunicationState(eCommunicationState.Disconnected)));
            Assert.Equal(new byte[] { 0x84, 2, 42, 0 }, Head(Frame.AccuracyRatio(42)));
        }

        [Fact]
        public void AccuracyRatioIsCappedAt100BothWays()
        {
            // 150 is cut to 100 when building, and a received 200 is cut to 100 when parsing.
            Assert.Equal(100, Frame.AccuracyRatio(150)._au8_Data[0]);
            Assert.Equal(100, new Frame(0x84, 1, new byte[] { 200 }).ParseAccuracyRatio());
        }

        [Fact]
        public void ParsersReadFloatsAndFlags()
        {
            byte[] au8_mag = new byte[12];
            BitConverter.GetBytes(253.0f).CopyTo(au8_mag, 0);
            BitConverter.GetBytes(-40.0f).CopyTo(au8_mag, 4);
            BitConverter.GetBytes(7.0f).CopyTo(au8_mag, 8);
            Magnetics t_mag = new Frame(0x04, 12, au8_mag).ParseMagnetics();
            // Each field is divided by ten: 253 reads 25.3, -40 reads -4.0 and 7 reads 0.7.
            Assert.Equal(25.3f, t_mag._f32_HmX, 4);
            Assert.Equal(-4.0f, t_mag._f32_HmY, 4);
            Assert.Equal(0.7f, t_mag._f32_HmZ, 4);

            Assert.Equal(1.5f, new Frame(0x01, 4, BitConverter.GetBytes(1.5f)).ParseAngle());
            // A NaN angle reads as 0.
            Assert.Equal(0f, new Frame(0x01, 4, BitConverter.GetBytes(float.NaN)).ParseAngle());

            // 3 reads as Obsolete, and 1 reads as Start, Connected or a set direction. A
            // self-calibration byte of 2 reads as false.
            Assert.Equal(eCalibrationStatus1.Obsolete, new Frame(0x81, 1, new byte[] { 3 }).ParseCalibrationStatus1());
            Assert.Equal(eCalibrationStatus2.Start, new Frame(0x80, 1, new byte[] { 1 }).ParseCalibrationStatus2());
            Assert.Equal(eCommunicationState.Connected, new Frame(0xFF, 1, new byte[] { 1 }).ParseCommunicationState());
            Assert.False(new Frame(0x83, 1, new byte[] { 2 }).ParseSelfCalibrationState());
            Assert.True(new Frame(0x85, 1, new byte[] { 1 }).ParseRotationalDIrection());
        }

        [Fact]
        public void FourierLayoutIsPhasesThenCoefficients()
        {
            byte[] au8 = new byte[28];
            for (int i = 0; i < 7; i++)
                BitConverter.GetBytes(i + 1.0f).CopyTo(au8, 4 * i);
            FourierCoefficients t = new Frame(0x90, 28, au8).ParseFourier();
            // Bytes 0 to 11 hold the three phases (1, 2, 3) and bytes 12 to 27 hold the four
            // coefficients (4 to 7).
            Assert.Equal(new[] { 4f, 5f, 6f, 7f }, t.af32C);
            Assert.Equal(new[] { 1f, 2f, 3f }, t.af32Phi);
        }

        [Fact]
        public void ShortDataKeepsWhatWasRead()
        {
            byte[] au8 = new byte[20];
            BitConverter.GetBytes(9.0f).CopyTo(au8, 12);
            BitConverter.GetBytes(8.0f).CopyTo(au8, 16);
            // Twenty bytes hold five floats. The three phase slots are zero, and the 9 and 8 at
            // offsets 12 and 16 fill C[0] and C[1]. C[2] and C[3] have no bytes behind them and
            // stay 0.
            FourierCoefficients t_fourier = new Frame(0x90, 20, au8).ParseFourier();
            Assert.Equal(new[] { 9f, 8f, 0f, 0f }, t_fourier.af32C);
            Assert.Equal(new[] { 0f, 0f, 0f }, t_fourier.af32Phi);

            // Four bytes fill only X, with 10 becoming 1.0; Y and Z keep 0.
            Magnetics t_mag = new Frame(0x04, 4, BitConverter.GetBytes(10.0f)).ParseMagnetics();
            Assert.Equal(1.0f, t_mag._f32_HmX);
            Assert.Equal(0f, t_mag._f32_HmY);

            // Two bytes are too few for a float, so the angle reads 0.
            Assert.Equal(0f, new Frame(0x01, 2, new byte[] { 1, 2 }).ParseAngle());
            // A status parser given no data throws rather than returning a default.
            Assert.Throws<IndexOutOfRangeException>(() => new Frame(0x81, 0, null).ParseCalibrationStatus1());
            // The constructor refuses a data array shorter than the stated length.
            Assert.Throws<ArgumentException>(() => new Frame(0x01, 4, new byte[2]));
        }

        private static byte[] Head(Frame f)
        {
            return new[] { (byte)f._e_Id, f._u8_DataLength, f._au8_Data[0], f._au8_Data[1] };
        }
    }
}
