using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Threading;

namespace Magnetic_Rotary_Encoder_GUI
{
    /// <summary>
    /// Serial link to the board. On the wire a frame is id, length, the data bytes, then the CRC16
    /// of id, length and data, low byte first. Received frames are written into the shared Data,
    /// field by field, on a background reader thread.
    /// </summary>
    public class Communication
    {
        private SerialPort _x_port;
        private Thread _x_ReceiverTaskHandler;
        private volatile bool _b_IsReceiving;

        private Data _t_data;

        // What the board reports and Data has no field for
        public bool _b_IsCalibrationInProgress;
        public bool _b_IsSelfCalibrationAllowed;
        public bool _b_IsInverted;
        public bool _b_IsDeviceConnected;

        public Communication(Data __t_data)
        {
            _t_data = __t_data;
        }

        public bool bIsConnected()
        {
            return (_x_port != null && _x_port.IsOpen);
        }

        public bool bConnect(string __str_portName)
        {
            try
            {
                _x_port = new SerialPort(__str_portName, 115200, Parity.None, 8, StopBits.One);
                _x_port.Handshake = Handshake.None;
                _x_port.ReadTimeout = 50;
                _x_port.WriteTimeout = 500;
                _x_port.Open();
            }
            catch (Exception)
            {
                _x_port = null;
                return false;
            }

            _b_IsDeviceConnected = false;
            _b_IsReceiving = true;
            // Mono raises no DataReceived, so the port is read on a thread. It is a background
            // thread so that it never keeps the program alive.
            _x_ReceiverTaskHandler = new Thread(xReceiverTaskManager);
            _x_ReceiverTaskHandler.IsBackground = true;
            _x_ReceiverTaskHandler.Start();

            return true;
        }

        public bool bDisconnect()
        {
            _b_IsReceiving = false;
            if (_x_ReceiverTaskHandler != null)
            {
                _x_ReceiverTaskHandler.Join(500);
            }

            if (_x_port != null)
            {
                try
                {
                    _x_port.Close();
                }
                catch (IOException)
                {
                    // The port has already gone with the unplugged board
                }
                _x_port = null;
            }

            _b_IsDeviceConnected = false;
            return true;
        }

        /// <summary>
        /// Nothing is sent while the port is closed, and a frame the port can no longer take (the
        /// board was unplugged) is lost.
        /// </summary>
        public void vSendFrame(Frame __t_frame)
        {
            if (bIsConnected() == false)
                return;

            byte[] au8_buffer = new byte[__t_frame._u8_DataLength + 4];
            au8_buffer[0] = (byte)__t_frame._e_Id;
            au8_buffer[1] = __t_frame._u8_DataLength;
            Array.Copy(__t_frame._au8_Data, 0, au8_buffer, 2, __t_frame._u8_DataLength);

            UInt16 u16_crc = CRC16.u16Compute(au8_buffer, (byte)(__t_frame._u8_DataLength + 2));
            au8_buffer[au8_buffer.Length - 2] = (byte)(u16_crc & 0xFF);
            au8_buffer[au8_buffer.Length - 1] = (byte)(u16_crc >> 8);

            try
            {
                _x_port.Write(au8_buffer, 0, au8_buffer.Length);
            }
            catch (Exception ex) when (ex is IOException || ex is TimeoutException)
            {
            }
        }

        private void xReceiverTaskManager()
        {
            List<byte> lu8_received = new List<byte>();
            byte[] au8_chunk = new byte[256];
            SerialPort x_port = _x_port;

            while (_b_IsReceiving)
            {
                try
                {
                    int i32_count = x_port.Read(au8_chunk, 0, au8_chunk.Length);
                    for (int i = 0; i < i32_count; i++)
                        lu8_received.Add(au8_chunk[i]);
                }
                catch (TimeoutException)
                {
                    continue;
                }
                catch (Exception)
                {
                    // The port was closed or has gone
                    return;
                }

                vExtractFrames(lu8_received);
            }
        }

        /// <summary>
        /// Takes every whole frame off the front of the buffer. A frame whose CRC fails is dropped
        /// one byte at a time, so the next frame is found one byte further on.
        /// </summary>
        private void vExtractFrames(List<byte> __lu8_buffer)
        {
            while (__lu8_buffer.Count >= 4)
            {
                int i32_length = __lu8_buffer[1];
                if (__lu8_buffer.Count < i32_length + 4)
                    return;

                byte[] au8_frame = __lu8_buffer.GetRange(0, i32_length + 2).ToArray();
                UInt16 u16_crc = BitConverter.ToUInt16(new byte[] { __lu8_buffer[i32_length + 2], __lu8_buffer[i32_length + 3] }, 0);

                if (CRC16.bCheck(au8_frame, (byte)(i32_length + 2), u16_crc))
                {
                    byte[] au8_data = new byte[i32_length];
                    Array.Copy(au8_frame, 2, au8_data, 0, i32_length);
                    vApplyFrame(new Frame(au8_frame[0], (byte)i32_length, au8_data));
                    __lu8_buffer.RemoveRange(0, i32_length + 4);
                }
                else
                {
                    __lu8_buffer.RemoveAt(0);
                }
            }
        }

        private void vApplyFrame(Frame __t_frame)
        {
            try
            {
                switch (__t_frame._e_Id)
                {
                    case Frame.eFrameType.RawAngle:
                        vSetAngle(_t_data._t_RawAngle, __t_frame.ParseAngle());
                        break;
                    case Frame.eFrameType.CorrectedAngle:
                        vSetAngle(_t_data._t_CalibratedAngle, __t_frame.ParseAngle());
                        break;
                    case Frame.eFrameType.AngularSpeed:
                        vSetAngle(_t_data._t_AnglularSpeed, __t_frame.ParseAngle());
                        break;
                    case Frame.eFrameType.AngleError:
                        vSetAngle(_t_data._t_ErrorAngle, __t_frame.ParseAngle());
                        break;
                    case Frame.eFrameType.RawMagneticData:
                        vSetMagnetics(_t_data._t_RawMagnetics, __t_frame.ParseMagnetics());
                        break;
                    case Frame.eFrameType.CalibratedMagneticData:
                        vSetMagnetics(_t_data._t_CalibratedMagnetics, __t_frame.ParseMagnetics());
                        break;
                    case Frame.eFrameType.CalibrationStatus1:
                        _t_data._e_CalibrationStatus = __t_frame.ParseCalibrationStatus1();
                        break;
                    case Frame.eFrameType.CalibrationStatus2:
                        _b_IsCalibrationInProgress = (__t_frame.ParseCalibrationStatus2() == eCalibrationStatus2.Start);
                        break;
                    case Frame.eFrameType.CommunicationState:
                        _b_IsDeviceConnected = (__t_frame.ParseCommunicationState() == eCommunicationState.Connected);
                        break;
                    case Frame.eFrameType.SelfCalibration:
                        _b_IsSelfCalibrationAllowed = __t_frame.ParseSelfCalibrationState();
                        break;
                    case Frame.eFrameType.RotationalDirection:
                        _b_IsInverted = __t_frame.ParseRotationalDIrection();
                        break;
                    case Frame.eFrameType.AccuracyRatio:
                        _t_data._u8_AccuracyRatio = __t_frame.ParseAccuracyRatio();
                        break;
                    case Frame.eFrameType.FourierCoeff:
                        FourierCoefficients t_fourier = __t_frame.ParseFourier();
                        Array.Copy(t_fourier.af32C, _t_data._t_FourierCoeff.af32C, t_fourier.af32C.Length);
                        Array.Copy(t_fourier.af32Phi, _t_data._t_FourierCoeff.af32Phi, t_fourier.af32Phi.Length);
                        break;
                }
            }
            catch (IndexOutOfRangeException)
            {
                // A state frame without data bytes carries nothing to apply
            }
        }

        private void vSetAngle(Angle __t_angle, float __f32_value)
        {
            __t_angle._f32_value = __f32_value;
            __t_angle._t_stat.Refresh();
        }

        private void vSetMagnetics(Magnetics __t_mag, Magnetics __t_received)
        {
            __t_mag._f32_HmX = __t_received._f32_HmX;
            __t_mag._f32_HmY = __t_received._f32_HmY;
            __t_mag._f32_HmZ = __t_received._f32_HmZ;
            __t_mag._t_stat.Refresh();
        }
    }
}
