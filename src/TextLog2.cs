using System;
using System.Text;
using System.IO;
using System.Collections.Concurrent;
using System.Globalization;

namespace Magnetic_Rotary_Encoder_GUI
{
    /// <summary>
    /// Same CSV buffering as TextLog, plus a time column and Z components, and without a worker
    /// thread.
    /// </summary>
    public class TextLog2
    {
        private StringBuilder _t_sb;

        public TextLog2()
        {
            // resets the text
            _t_sb = new StringBuilder();
            _t_sb.Append(string.Format("{0},{1},{2},{3},{4},{5},{6},{7},{8}{9}",
                "Time (ms)", "X raw magnetic field (uT)", "Y raw magnetic field (uT)", "Z raw magnetic field (uT)", "Raw angle (rad)",
                "X calibrated magnetic field (uT)", "Y calibrated magnetic field (uT)", "Z calibrated magnetic field (uT)", "Calibrated angle (rad)",
                Environment.NewLine
                ));
        }

        /// <summary>
        /// Clears everything, including the header row.
        /// </summary>
        public void CloseLog()
        {
            // resets the contents
            _t_sb.Clear();
        }

        /// <summary>
        /// Every sample becomes a row, including all-zero readings. The time value is written as
        /// given. Decimals take a dot whatever the locale, so that the commas only separate columns.
        /// </summary>
        public void AddData(int __u32_timeMs, Data __t_data)
        {
            _t_sb.Append(string.Format(CultureInfo.InvariantCulture, "{0},{1},{2},{3},{4},{5},{6},{7},{8}{9}",
                     __u32_timeMs, __t_data._t_RawMagnetics._f32_HmX, __t_data._t_RawMagnetics._f32_HmY, __t_data._t_RawMagnetics._f32_HmZ, __t_data._t_RawAngle._f32_value,
                     __t_data._t_CalibratedMagnetics._f32_HmX, __t_data._t_CalibratedMagnetics._f32_HmY,
                      __t_data._t_CalibratedMagnetics._f32_HmZ, __t_data._t_CalibratedAngle._f32_value,
                      Environment.NewLine
                     ));
        }

        public void Save(string __str_path)
        {
            // ".csv" is always appended. An existing file is overwritten.
            File.WriteAllText(__str_path + ".csv", _t_sb.ToString());
        }
    }
}
