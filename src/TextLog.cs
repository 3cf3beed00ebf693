using System;
using System.Text;
using System.Threading;
using System.IO;
using System.Collections.Concurrent;
using System.Globalization;

namespace Magnetic_Rotary_Encoder_GUI
{
    /// <summary>
    /// Buffers CSV rows in memory. Nothing reaches disk until Save, which writes the whole buffer
    /// at once.
    /// </summary>
    public class TextLog : DataLog
    {
        private StringBuilder _t_sb;

        public TextLog()
        {
            // to allow concurrency
            _x_DataToQueue = new ConcurrentQueue<Data>();

            // task dedicated to add data to buffer
            _x_AdderTaskHandler = new Thread(xAdderTaskManager);
            // Started by the constructor, so each instance owns one thread. It takes an item off
            // the queue every 1 ms and discards it. A background thread, so a log that is never
            // closed does not keep the program running.
            _x_AdderTaskHandler.IsBackground = true;
            _x_AdderTaskHandler.Start();

            // resets the text
            _t_sb = new StringBuilder();
            _t_sb.Append(string.Format("{0},{1},{2},{3},{4},{5}{6}",
                "X raw magnetic field (uT)", "Y raw magnetic field (uT)", "Raw angle (rad)",
                "X calibrated magnetic field (uT)", "Y calibrated magnetic field (uT)", "Calibrated angle (rad)",
                Environment.NewLine
                ));
        }

        public override void CloseLog()
        {
            // resets the contents
            _t_sb.Clear();
            // Puts the header row back, so rows added after a close still start a valid CSV.
            _t_sb.Append(string.Format("{0},{1},{2},{3},{4},{5}{6}",
                "X raw magnetic field (uT)", "Y raw magnetic field (uT)", "Raw angle (rad)",
                "X calibrated magnetic field (uT)", "Y calibrated magnetic field (uT)", "Calibrated angle (rad)",
                Environment.NewLine
                ));

            _x_AdderTaskHandler.Abort();
        }

        public override void AddData(Data __t_data)
        {
            // Rows where all four field components are exactly zero are skipped. Non-zero angles
            // alone do not keep a row.
            if (__t_data._t_RawMagnetics._f32_HmX != 0 || __t_data._t_RawMagnetics._f32_HmY != 0 ||
                    __t_data._t_CalibratedMagnetics._f32_HmX != 0 || __t_data._t_CalibratedMagnetics._f32_HmY != 0)
            {
                // adds to CSV, with a dot as decimal separator whatever the locale, so that the
                // commas only separate columns
                _t_sb.Append(string.Format(CultureInfo.InvariantCulture, "{0},{1},{2},{3},{4},{5}{6}",
                     __t_data._t_RawMagnetics._f32_HmX, __t_data._t_RawMagnetics._f32_HmY, __t_data._t_RawAngle._f32_value,
                     __t_data._t_CalibratedMagnetics._f32_HmX, __t_data._t_CalibratedMagnetics._f32_HmY, __t_data._t_CalibratedAngle._f32_value,
                     Environment.NewLine
                     ));
            }
        }

        public override void Save(string __str_path)
        {
       
            // ".csv" is always appended, so pass the path without an extension. An existing file
            // is overwritten.
            File.WriteAllText(__str_path + ".csv", _t_sb.ToString());            
        }

        private void xAdderTaskManager()
        {
            Data x_droppedElement;

            while(true)
            {
                _x_DataToQueue.TryDequeue(out x_droppedElement);

                Thread.Sleep(1);
            }
        }
    }
}
