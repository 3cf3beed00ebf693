using System;

namespace Magnetic_Rotary_Encoder_GUI
{
    public static class CRC16
    {
        /// <summary>
        /// Reflected polynomial 0xA001 from a 0xFFFF start. Only the first __u8_length bytes are
        /// hashed, so at most 255.
        /// </summary>
        public static UInt16 u16Compute(byte[] __au8_buffer, byte __u8_length)
        {
            UInt16 crc = 0xFFFF;
            int pos;
            byte i;

            for (pos = 0; pos < __u8_length; pos++)
            {
                crc ^= (UInt16)__au8_buffer[pos];          // XOR byte into least sig. byte of crc

                for (i = 8; i != 0; i--)
                {               // Loop over each bit
                    if ((crc & 0x0001) != 0)
                    {     // If the LSB is set
                        crc >>= 1;                    // Shift right and XOR 0xA001
                        crc ^= 0xA001;
                    }
                    else                            // Else LSB is not set
                        crc >>= 1;                    // Just shift right
                }
            }

            // Note, this number has low and high bytes swapped, so use it accordingly (or swap bytes)
            return (crc);
        }

        /// <summary>
        /// __u16_crc must be in the byte order u16Compute returns. Swap it first if the frame
        /// carries the other order.
        /// </summary>
        public static bool bCheck(byte[] __au8_buffer, byte __u8_length, UInt16 __u16_crc)
        {
            return (CRC16.u16Compute(__au8_buffer, __u8_length) == __u16_crc);
        }
    }
}
