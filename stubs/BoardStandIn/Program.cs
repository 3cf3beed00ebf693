// Stand-in for the encoder board (an FRDM-KL46Z with its magnetometer), which is a device and not
// rebuilt here. It plays the board on a serial port: while the program is connected it sends the
// field of a magnet turning at a steady speed every 25 ms, and it answers the program's commands
// by changing its state and reporting it back. Frames use the program's own Frame and CRC16.
//
// Usage: BoardStandIn.exe <port> [turns per second, default 0.25] [field in uT, default 400]
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using Magnetic_Rotary_Encoder_GUI;

namespace BoardStandIn
{
    class Program
    {
        // The raw field is an offset, stretched ellipse; calibration turns it into a circle.
        const double OFFSET_X_UT = 60, OFFSET_Y_UT = -40, STRETCH_X = 1.25, FIELD_Z_UT = 35;

        static SerialPort _x_port;
        static double _f64_turnsPerSecond = 0.25, _f64_fieldUT = 400;
        static double _f64_angle, _f64_zero;
        static eCalibrationStatus1 _e_CalibrationStatus;
        static bool _b_IsCalibrationInProgress, _b_IsSelfCalibrationAllowed, _b_IsInverted, _b_IsConnected;
        static int _i32_accuracyRatio;

        static void Main(string[] args)
        {
            if (args.Length > 1) _f64_turnsPerSecond = double.Parse(args[1], CultureInfo.InvariantCulture);
            if (args.Length > 2) _f64_fieldUT = double.Parse(args[2], CultureInfo.InvariantCulture);
            vReset();

            _x_port = new SerialPort(args[0], 115200, Parity.None, 8, StopBits.One);
            _x_port.Handshake = Handshake.None;
            _x_port.Open();
            Console.WriteLine("Board stand-in on " + args[0]);

            try
            {
                vRun();
            }
            catch (IOException)
            {
                Console.WriteLine("The port has closed");
            }
        }

        static void vRun()
        {
            List<byte> lu8_received = new List<byte>();
            for (int i32_tick = 0; ; i32_tick++)
            {
                while (_x_port.BytesToRead > 0)
                    lu8_received.Add((byte)_x_port.ReadByte());
                vTakeCommands(lu8_received);

                if (_b_IsConnected)
                {
                    _f64_angle = f64Wrap(_f64_angle + (_b_IsInverted ? -1 : 1) * _f64_turnsPerSecond * 2 * Math.PI * 0.025);
                    vSendMeasures();
                    if (i32_tick % 20 == 0)
                        vSendState();
                }
                Thread.Sleep(25);
            }
        }

        static void vReset()
        {
            _e_CalibrationStatus = eCalibrationStatus1.Uncalibrated;
            _b_IsCalibrationInProgress = false;
            _b_IsSelfCalibrationAllowed = false;
            _b_IsInverted = false;
            _i32_accuracyRatio = 50;
            _f64_zero = 0;
        }

        static double f64Wrap(double __f64_angle)
        {
            return Math.Atan2(Math.Sin(__f64_angle), Math.Cos(__f64_angle));
        }

        static double[] af64RawField(double __f64_angle)
        {
            return new[] { OFFSET_X_UT + STRETCH_X * _f64_fieldUT * Math.Cos(__f64_angle),
                           OFFSET_Y_UT + _f64_fieldUT * Math.Sin(__f64_angle), FIELD_Z_UT };
        }

        static void vSendMeasures()
        {
            double[] af64_raw = af64RawField(_f64_angle);
            double[] af64_cal = _e_CalibrationStatus == eCalibrationStatus1.Calibrated
                ? new[] { _f64_fieldUT * Math.Cos(_f64_angle), _f64_fieldUT * Math.Sin(_f64_angle), FIELD_Z_UT }
                : af64_raw;

            double f64_rawAngle = f64Wrap(Math.Atan2(af64_raw[1], af64_raw[0]) - _f64_zero);
            double f64_correctedAngle = f64Wrap(Math.Atan2(af64_cal[1], af64_cal[0]) - _f64_zero);

            // Magnetics travel in tenths of uT
            vSend(Frame.eFrameType.RawMagneticData, af64_raw.Select(v => (float)(v * 10)).ToArray());
            vSend(Frame.eFrameType.CalibratedMagneticData, af64_cal.Select(v => (float)(v * 10)).ToArray());
            vSend(Frame.eFrameType.RawAngle, (float)f64_rawAngle);
            vSend(Frame.eFrameType.CorrectedAngle, (float)f64_correctedAngle);
            vSend(Frame.eFrameType.AngleError, (float)f64Wrap(f64_correctedAngle - (_f64_angle - _f64_zero)));
            vSend(Frame.eFrameType.AngularSpeed, (float)((_b_IsInverted ? -1 : 1) * _f64_turnsPerSecond * 2 * Math.PI));
        }

        static void vSendState()
        {
            vSendByte(Frame.eFrameType.CommunicationState, (byte)(_b_IsConnected ? eCommunicationState.Connected : eCommunicationState.Disconnected));
            vSendByte(Frame.eFrameType.CalibrationStatus1, (byte)_e_CalibrationStatus);
            vSendByte(Frame.eFrameType.CalibrationStatus2, (byte)(_b_IsCalibrationInProgress ? eCalibrationStatus2.Start : eCalibrationStatus2.Stop));
            vSendByte(Frame.eFrameType.SelfCalibration, (byte)(_b_IsSelfCalibrationAllowed ? 1 : 0));
            vSendByte(Frame.eFrameType.RotationalDirection, (byte)(_b_IsInverted ? 1 : 0));
            vSendByte(Frame.eFrameType.AccuracyRatio, (byte)_i32_accuracyRatio);
        }

        /// <summary>
        /// The raw field's magnitude over one turn, as offset and first three harmonics: the
        /// phases at bytes 0, 4 and 8 and the coefficients at 12 to 24, as ParseFourier reads them.
        /// </summary>
        static void vSendFourier()
        {
            const int N = 360;
            double[] af64_mag = Enumerable.Range(0, N).Select(i =>
            {
                double[] f = af64RawField(2 * Math.PI * i / N);
                return Math.Sqrt(f[0] * f[0] + f[1] * f[1]);
            }).ToArray();

            float[] af32_c = new float[4], af32_phi = new float[3];
            af32_c[0] = (float)af64_mag.Average();
            for (int k = 1; k <= 3; k++)
            {
                double a = 2.0 / N * Enumerable.Range(0, N).Sum(i => af64_mag[i] * Math.Cos(k * 2 * Math.PI * i / N));
                double b = 2.0 / N * Enumerable.Range(0, N).Sum(i => af64_mag[i] * Math.Sin(k * 2 * Math.PI * i / N));
                af32_c[k] = (float)Math.Sqrt(a * a + b * b);
                af32_phi[k - 1] = (float)Math.Atan2(-b, a);
            }
            vSend(Frame.eFrameType.FourierCoeff, af32_phi.Concat(af32_c).ToArray());
        }

        static void vTakeCommands(List<byte> __lu8_buffer)
        {
            while (__lu8_buffer.Count >= 4 && __lu8_buffer.Count >= __lu8_buffer[1] + 4)
            {
                int n = __lu8_buffer[1];
                byte[] au8_head = __lu8_buffer.Take(n + 2).ToArray();
                if (!CRC16.bCheck(au8_head, (byte)(n + 2), (UInt16)(__lu8_buffer[n + 2] | (__lu8_buffer[n + 3] << 8))))
                {
                    __lu8_buffer.RemoveAt(0);
                    continue;
                }
                __lu8_buffer.RemoveRange(0, n + 4);
                vCommand(new Frame(au8_head[0], (byte)n, au8_head.Skip(2).ToArray()));
            }
        }

        static void vCommand(Frame __t_frame)
        {
            Console.WriteLine("Command " + __t_frame._e_Id + " " + (__t_frame._u8_DataLength > 0 ? __t_frame._au8_Data[0] : 0));
            switch (__t_frame._e_Id)
            {
                case Frame.eFrameType.CommunicationState:
                    _b_IsConnected = __t_frame.ParseCommunicationState() == eCommunicationState.Connected;
                    break;
                case Frame.eFrameType.CalibrationStatus2:
                    bool b_start = __t_frame.ParseCalibrationStatus2() == eCalibrationStatus2.Start;
                    if (_b_IsCalibrationInProgress && !b_start)
                    {
                        _e_CalibrationStatus = eCalibrationStatus1.Calibrated;
                        vSendFourier();
                    }
                    _b_IsCalibrationInProgress = b_start;
                    break;
                case Frame.eFrameType.SelfCalibration:
                    _b_IsSelfCalibrationAllowed = __t_frame.ParseSelfCalibrationState();
                    break;
                case Frame.eFrameType.RotationalDirection:
                    _b_IsInverted = __t_frame.ParseRotationalDIrection();
                    break;
                case Frame.eFrameType.AccuracyRatio:
                    _i32_accuracyRatio = __t_frame.ParseAccuracyRatio();
                    break;
                case Frame.eFrameType.Zero:
                    _f64_zero = _f64_angle;
                    break;
                case Frame.eFrameType.FWReboot:
                case Frame.eFrameType.FactoryReset:
                    vReset();
                    break;
            }
            vSendState();
        }

        static void vSendByte(Frame.eFrameType __e_id, byte __u8_value)
        {
            vSendBytes(__e_id, new byte[] { __u8_value });
        }

        static void vSend(Frame.eFrameType __e_id, params float[] __af32_values)
        {
            vSendBytes(__e_id, __af32_values.SelectMany(BitConverter.GetBytes).ToArray());
        }

        static void vSendBytes(Frame.eFrameType __e_id, byte[] __au8_data)
        {
            byte[] au8_frame = new byte[] { (byte)__e_id, (byte)__au8_data.Length }.Concat(__au8_data).ToArray();
            UInt16 u16_crc = CRC16.u16Compute(au8_frame, (byte)au8_frame.Length);
            au8_frame = au8_frame.Concat(new[] { (byte)(u16_crc & 0xFF), (byte)(u16_crc >> 8) }).ToArray();
            _x_port.Write(au8_frame, 0, au8_frame.Length);
        }
    }
}
