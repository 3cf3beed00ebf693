/*
 * Wraps one encoder message as an id, a payload length and a payload copy. The Parse methods read
 * a byte or 32-bit floats at fixed payload offsets. The static builders make outgoing commands,
 * each with a 2-byte payload whose first byte carries the setting and whose second is zero.
 */
using System;

namespace Magnetic_Rotary_Encoder_GUI
{
    public class Frame
    {
        /// <summary>
        /// Each value is the id byte held in _e_Id; the builders pass these same values as
        /// literals, so editing a value here does not change what they send.
        /// </summary>
        public enum eFrameType
        {
            RawAngle = 0x01,
            CorrectedAngle = 0x03,
            RawMagneticData = 0x04,
            CalibratedMagneticData = 0x05,
            AngularSpeed = 0x06,
            AngleError = 0x07,
            CalibrationStatus2 = 0x80,
            CalibrationStatus1 = 0x81,
            CommunicationState = 0xFF,
            Zero = 0x82,
            SelfCalibration = 0x83,
            AccuracyRatio = 0x84,
            RotationalDirection = 0x85,
            FourierCoeff = 0x90,
            FWReboot = 0xFE,
            FactoryReset = 0xFC
        }

        public eFrameType _e_Id;
        public byte _u8_DataLength;
        public byte[] _au8_Data;

        public Frame(byte __u8_Id, byte __u8_DataLength, byte[] __au8_Data)
        {
            // An id byte that no member names casts to an unnamed enum value instead of failing,
            // so unknown frames still construct.
            _e_Id = (eFrameType)__u8_Id;
            _u8_DataLength = __u8_DataLength;
            // The payload is sized by the length argument and stays all zero when the array is
            // null; a non-null array shorter than the length makes Array.Copy throw.
            _au8_Data = new byte[_u8_DataLength];

            if(__au8_Data != null)
            {
                Array.Copy(__au8_Data, _au8_Data, __u8_DataLength);
            }
        }

        public int ParseAccuracyRatio()
        {
            // A byte cannot be negative, so only the upper bound needs clamping: a stored 150
            // reads as 100.
            int accRat = (int)_au8_Data[0];

            if(accRat > 100)
            {
                accRat = 100;
            }

            return accRat;
        }

        public FourierCoefficients ParseFourier()
        {
            FourierCoefficients x_fourierTable = new FourierCoefficients();

            // Needs 28 payload bytes. If the payload is shorter, the reads that succeed before the
            // exception are kept. With 20 bytes, C[0] and C[1] are read and C[2] throws, so no Phi
            // entry is read even though those bytes are present, because C is filled first.
            try
            {
                x_fourierTable.af32C[0] = BitConverter.ToSingle(this._au8_Data, 12);
                x_fourierTable.af32C[1] = BitConverter.ToSingle(this._au8_Data, 16);
                x_fourierTable.af32C[2] = BitConverter.ToSingle(this._au8_Data, 20);
                x_fourierTable.af32C[3] = BitConverter.ToSingle(this._au8_Data, 24);

                x_fourierTable.af32Phi[0] = BitConverter.ToSingle(this._au8_Data, 0);
                x_fourierTable.af32Phi[1] = BitConverter.ToSingle(this._au8_Data, 4);
                x_fourierTable.af32Phi[2] = BitConverter.ToSingle(this._au8_Data, 8);
            }
            catch
            {

            }

            return x_fourierTable;
        }

        public float ParseAngle()
        {
            float angle;

            try
            {
                angle = BitConverter.ToSingle(this._au8_Data, 0);

                // Only NaN compares unequal to itself, so a NaN reading becomes 0; infinities pass
                // through.
                if(angle != angle)
                {
                    angle = 0.0f;
                }
            }
            catch
            {
                // A payload shorter than 4 bytes also reads as 0, so a zero angle looks the same
                // as a missing one.
                return 0;
            }            
            
            return angle;
        }

        public Magnetics ParseMagnetics()
        {
            Magnetics _x_mag = new Magnetics();

            try
            {
                // Each value is divided by 10, so 123.0 in the payload becomes 12.3; a short
                // payload keeps the axes read before the exception.
                _x_mag._f32_HmX = BitConverter.ToSingle(this._au8_Data, 0) / 10;
                _x_mag._f32_HmY = BitConverter.ToSingle(this._au8_Data, 4) / 10;
                _x_mag._f32_HmZ = BitConverter.ToSingle(this._au8_Data, 8) / 10;
            }
            catch
            {

            }

            return _x_mag;
        }

        public static Frame Reboot()
        {
            byte[] au8_data = new byte[2];
            au8_data[0] = 0;
            au8_data[1] = 0;

            return new Frame(0xFE, 2, au8_data);
        }

        public static Frame AccuracyRatio(int __u8_percentage)
        {
            // Clamps the same way as ParseAccuracyRatio, so 250 is sent as 100.
            if (__u8_percentage > 100)
                __u8_percentage = 100;

            byte[] au8_data = new byte[2];
            au8_data[0] = (byte)__u8_percentage;
            au8_data[1] = 0x00;

            return new Frame(0x84, 2, au8_data);
        }

        public static Frame FactoryReset()
        {
            byte[] au8_data = new byte[2];
            au8_data[0] = 0;
            au8_data[1] = 0;

            return new Frame(0xFC, 2, au8_data);
        }

        public static Frame SelfCalibration(bool __b_IsAllowed)
        {
            byte[] au8_data = new byte[2];

            if(__b_IsAllowed)
            {
                au8_data[0] = 0x01;
            }
            else
            {
                au8_data[0] = 0x00;
            }

            au8_data[1] = 0x00;

            return new Frame(0x83, 2, au8_data);            
        }

        public static Frame RotationDirection(bool __b_IsInverted)
        {
            byte[] au8_data = new byte[2];

            if (__b_IsInverted)
            {
                au8_data[0] = 0x01;
            }
            else
            {
                au8_data[0] = 0x00;
            }

            au8_data[1] = 0x00;

            return new Frame(0x85, 2, au8_data);
        }

        public static Frame CalibrationStatus2(eCalibrationStatus2 __e_status)
        {
            byte[] au8_data = new byte[2];

            au8_data[0] = (byte)__e_status;
            au8_data[1] = 0x00;

            return new Frame(0x80, 2, au8_data);
        }

        public static Frame CommunicationState(eCommunicationState __e_state)
        {
            byte[] au8_data = new byte[2];

            au8_data[0] = (byte)__e_state;
            au8_data[1] = 0x00;

            return new Frame(0xFF, 2, au8_data);
        }

        public static Frame Zero()
        {
            byte[] au8_data = new byte[2];
            au8_data[0] = 0x00;
            au8_data[1] = 0x00;

            return new Frame(0x82, 2, au8_data);
        }

        public eCalibrationStatus2 ParseCalibrationStatus2()
        {
            // There is no length check here: an empty payload throws IndexOutOfRangeException, and
            // a byte with no matching member casts to an unnamed value.
            return (eCalibrationStatus2)_au8_Data[0];
        }

        public eCalibrationStatus1 ParseCalibrationStatus1()
        {
            return (eCalibrationStatus1)_au8_Data[0];
        }

        public eCommunicationState ParseCommunicationState()
        {
            return (eCommunicationState)_au8_Data[0];
        }

        public bool ParseSelfCalibrationState()
        {
            // Only exactly 0x01 reads as true, matching SelfCalibration, which writes 0x01 or
            // 0x00.
            return (_au8_Data[0] == 0x01);
        }

        public bool ParseRotationalDIrection()
        {
            return (_au8_Data[0] == 0x01);
        }
    }
}
