/*
 * Logs sensor samples to an Excel worksheet through COM interop and saves it as an .xlsx workbook
 * with four charts. The constructor starts a hidden Excel instance, writes the two header rows and
 * starts a background adder thread. That thread takes Data items from _x_DataToQueue and writes
 * each one as the next row through AddDataUnsafe, counting rows in _u32_DataLength. Save sets
 * _b_IsStopping, joins the thread once it has drained the queue, then builds the charts from the
 * counted rows and writes the file. CloseLog, called after Save, shuts Excel down and releases the
 * workbook and application COM objects.
 */
using Microsoft.Office.Interop.Excel;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using System.Runtime.InteropServices;

namespace Magnetic_Rotary_Encoder_GUI
{
    /// <summary>
    /// Each instance owns its own Excel instance, and the sheet layout is fixed: group titles in
    /// row 1, column titles in row 2, one sample per row from row 3, raw values in columns A to D,
    /// calibrated values in E to H and the calibration state in I.
    /// </summary>
    public class ExcelLog : DataLog
    {

        /// <summary>
        /// Number of sample rows written by AddDataUnsafe. The next sample goes to row 3 plus this
        /// value, and every chart range ends at row 2 plus this value. FillTable does not change
        /// it.
        /// </summary>
        private int _u32_DataLength;
        /// <summary>
        /// Set by Save. The adder thread then writes what is still queued and ends.
        /// </summary>
        private volatile bool _b_IsStopping;
        /// <summary>
        /// Chart collection of the worksheet, fetched by DisplayCharts; the four Display*Plot
        /// methods add to it and need it set first.
        /// </summary>
        Microsoft.Office.Interop.Excel.ChartObjects xlCharts;
        /// <summary>
        /// Holds only the chart most recently added, since each Display*Plot method overwrites it.
        /// </summary>
        Microsoft.Office.Interop.Excel.ChartObject myChart;
        /// <summary>
        /// Workbook, application and worksheet are created in the constructor and used until
        /// CloseLog.
        /// </summary>
        private Microsoft.Office.Interop.Excel.Workbook _t_wb;
        private Microsoft.Office.Interop.Excel.Application _t_xlApp;
        private Microsoft.Office.Interop.Excel.Worksheet _t_ws;

        public ExcelLog()
        {
            // Starts an Excel instance through COM, which this object holds until CloseLog calls
            // Quit.
            this._t_xlApp = new Microsoft.Office.Interop.Excel.Application();
            this._t_xlApp.Visible = false;
            this._u32_DataLength = 0;
            // xlWBATWorksheet creates a workbook with a single worksheet, which becomes the log
            // sheet; the COM Worksheets collection is 1-based.
            this._t_wb = this._t_xlApp.Workbooks.Add(Microsoft.Office.Interop.Excel.XlWBATemplate.xlWBATWorksheet);
            this._t_ws = this._t_wb.Worksheets[1];
            // Created before the adder thread starts, since that thread reads the queue from its
            // first pass.
            this._x_DataToQueue = new ConcurrentQueue<Data>();
            this._x_SaverTaskHandler = new Thread(new ThreadStart(this.xSaverTaskManager));
            this._x_AdderTaskHandler = new Thread(new ThreadStart(this.xAdderTaskManager));
            // Initial count 0 and maximum 1: a wait blocks until a Release, and a second Release
            // with no wait in between throws SemaphoreFullException.
            this._x_SaveSemaphore = new Semaphore(0, 1);
            this._x_AdderTaskHandler.Priority = ThreadPriority.Normal;
            // A background thread, so a log that is never saved does not keep the program running.
            this._x_AdderTaskHandler.IsBackground = true;
            this._x_AdderTaskHandler.Start();
            this._x_AdderTaskHandler.Priority = ThreadPriority.Normal;
            // InitTable runs after the adder thread has started; the adder only writes rows from 3
            // down, so it never writes the header cells.
            this.InitTable();
        }

        private void InitTable()
        {
            // Row 1 holds the group titles and row 2 the column titles, which is why sample rows
            // start at row 3.
            this._t_ws.Cells[1, 1] = "Magnetic fields";
            this._t_ws.Cells[2, 1] = "Bx (uT)";
            this._t_ws.Cells[2, 2] = "By (uT)";
            this._t_ws.Cells[2, 3] = "Bz (uT)";
            this._t_ws.Cells[2, 4] = "Computed angle (°)";

            // Interior.Color takes an OLE color, so each System.Drawing color goes through
            // ColorTranslator.ToOle. Each axis keeps one hue across raw and calibrated columns: X
            // blue, Y coral, Z green, angle yellow.
            this._t_ws.Cells[2, 1].Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.CornflowerBlue);
            this._t_ws.Cells[2, 2].Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.LightCoral);
            this._t_ws.Cells[2, 3].Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.LightGreen);
            this._t_ws.Cells[2, 4].Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.LightGoldenrodYellow);

            this._t_ws.Cells[1, 5] = "Calibrated Magnetic fields";
            this._t_ws.Cells[2, 5] = "Bcx (uT)";
            this._t_ws.Cells[2, 6] = "Bcy (uT)";
            this._t_ws.Cells[2, 7] = "Bcz (uT)";
            this._t_ws.Cells[2, 8] = "Calibrated angle (°)";

            this._t_ws.Cells[2, 5].Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.CornflowerBlue);
            this._t_ws.Cells[2, 6].Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.LightCoral);
            this._t_ws.Cells[2, 7].Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.LightGreen);
            this._t_ws.Cells[2, 8].Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.LightGoldenrodYellow);

            this._t_ws.Cells[1, 9] = "Sensor state";
            this._t_ws.Cells[2, 9] = "Calibration";

            //Fusion des cellules entete sur la première ligne
            this._t_ws.Range[this._t_ws.Cells[1, 1], this._t_ws.Cells[1, 4]].Merge();
            this._t_ws.Range[this._t_ws.Cells[1, 5], this._t_ws.Cells[1, 8]].Merge();
            this._t_ws.Cells[1, 1].Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Bisque);
            this._t_ws.Cells[1, 5].Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Bisque);

        }
        
        /// <summary>
        /// Writes a whole list in one pass, the first item at row 3 and each next one a row lower,
        /// with the same columns, colors and status text as AddDataUnsafe. It always starts at row
        /// 3 and leaves _u32_DataLength unchanged, so it overwrites rows already added and the
        /// charts still cover only the counted rows.
        /// </summary>
        private void FillTable( List<Data> __lt_data) {

                int s32_i = 0;
                foreach (Data T in __lt_data)
                {
                    this._t_ws.Cells[3 + s32_i, 1] = T._t_RawMagnetics._f32_HmX;
                    this._t_ws.Cells[3 + s32_i, 2] = T._t_RawMagnetics._f32_HmY;
                    this._t_ws.Cells[3 + s32_i, 3] = T._t_RawMagnetics._f32_HmZ;
                    // The angle value is converted from radians to degrees: a value of π/2 gives
                    // 90.
                    this._t_ws.Cells[3 + s32_i, 4] = T._t_RawAngle._f32_value * 180 / Math.PI;

                    this._t_ws.Cells[3 + s32_i, 1].Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.LightBlue);
                    // Data cells use lighter shades than the headers, RGB 255,192,192 for Y and
                    // 192,255,192 for Z.
                    this._t_ws.Cells[3 + s32_i, 2].Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.FromArgb(255, 192, 192));
                    this._t_ws.Cells[3 + s32_i, 3].Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.FromArgb(192, 255, 192));
                    this._t_ws.Cells[3 + s32_i, 4].Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.FloralWhite);


                    this._t_ws.Cells[3 + s32_i, 5] = T._t_CalibratedMagnetics._f32_HmX;
                    this._t_ws.Cells[3 + s32_i, 6] = T._t_CalibratedMagnetics._f32_HmY;
                    this._t_ws.Cells[3 + s32_i, 7] = T._t_CalibratedMagnetics._f32_HmZ;
                    this._t_ws.Cells[3 + s32_i, 8] = T._t_CalibratedAngle._f32_value * 180 / Math.PI;

                    this._t_ws.Cells[3 + s32_i, 5].Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.LightBlue);
                    this._t_ws.Cells[3 + s32_i, 6].Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.FromArgb(255, 192, 192));
                    this._t_ws.Cells[3 + s32_i, 7].Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.FromArgb(192, 255, 192));
                    this._t_ws.Cells[ 3 + s32_i, 8].Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.FloralWhite);

                    // Any status other than Calibrated is written as Non-calibrated.
                    if (T._e_CalibrationStatus == eCalibrationStatus1.Calibrated)
                    {
                        this._t_ws.Cells[3 + s32_i, 9] = "Calibrated";
                    }
                    else
                    {
                        this._t_ws.Cells[3 + s32_i, 9] = "Non-calibrated";
                    }
                    s32_i++;

                }
        }


        /// <summary>
        /// Must run after all rows are written, since every chart range is built from the current
        /// _u32_DataLength. It fetches the chart collection before the four plot methods that add
        /// to it.
        /// </summary>
        private void DisplayCharts() {
            this.xlCharts = this._t_ws.ChartObjects();
            this.DisplayRawTimePlot();
            this.DisplayCalibratedTimePlot();
            this.DisplayRawXYPlot();
            this.DisplayCalibratedXYPlot();
        }

        private void DisplayRawTimePlot()
        {

            Object oMissing = System.Reflection.Missing.Value;
            // Add takes left, top, width and height in points. The four charts form a 2×2 grid:
            // time plots on the left at x 10, XY plots at x 850, raw charts on top at y 80 and
            // calibrated ones below at y 400.
            this.myChart = xlCharts.Add(10, 80, 800, 300);
            // Set chart range.
            Microsoft.Office.Interop.Excel.Chart chartPage = myChart.Chart;
            // The range starts at header row 2 so the header text names each series and ends at the
            // last sample's row. With a count of 99 it is A2:C101, which is Bx, By and Bz.
            Range chartRange = this._t_ws.get_Range("A2", "C" + (this._u32_DataLength + 2));
            chartPage.SetSourceData(chartRange, oMissing);
            // A line chart over the three columns draws one series per column against row order,
            // so the category axis is the sample index.
            chartPage.ChartType = Microsoft.Office.Interop.Excel.XlChartType.xlLine;

            chartPage.HasTitle = true;
            chartPage.ChartTitle.Text = "Raw data";

            //Value axis
            Microsoft.Office.Interop.Excel.Axis y = (Microsoft.Office.Interop.Excel.Axis)chartPage.Axes(Microsoft.Office.Interop.Excel.XlAxisType.xlValue, Microsoft.Office.Interop.Excel.XlAxisGroup.xlPrimary);
            y.MajorTickMark = Microsoft.Office.Interop.Excel.XlTickMark.xlTickMarkCross;
            y.HasTitle = true;
            y.AxisTitle.Text = "Magnetic field strength (uT)";

            //Category axis
            Microsoft.Office.Interop.Excel.Axis x = (Microsoft.Office.Interop.Excel.Axis)chartPage.Axes(Microsoft.Office.Interop.Excel.XlAxisType.xlCategory, Microsoft.Office.Interop.Excel.XlAxisGroup.xlPrimary);
            x.MajorTickMark = Microsoft.Office.Interop.Excel.XlTickMark.xlTickMarkCross;
            x.HasTitle = true;
            x.AxisTitle.Text = "Time (50ms/div)";
        }

        /// <summary>
        /// Same as the raw time plot but over E2:G, the calibrated Bcx, Bcy and Bcz columns; its
        /// value axis keeps the default tick marks.
        /// </summary>
        private void DisplayCalibratedTimePlot()
        {

            Object oMissing = System.Reflection.Missing.Value;
            this.myChart = xlCharts.Add(10, 400, 800, 300);
            Microsoft.Office.Interop.Excel.Chart chartPage = myChart.Chart;
            chartPage = myChart.Chart;
            // Set chart range.
            Range chartRange = this._t_ws.get_Range("E2", "G" + (this._u32_DataLength + 2));
            chartPage.SetSourceData(chartRange, oMissing);
            chartPage.ChartType = Microsoft.Office.Interop.Excel.XlChartType.xlLine;
            chartPage.HasTitle = true;
            chartPage.ChartTitle.Text = "Calibrated data";

            //Value axis
            Microsoft.Office.Interop.Excel.Axis y = (Microsoft.Office.Interop.Excel.Axis)chartPage.Axes(Microsoft.Office.Interop.Excel.XlAxisType.xlValue, Microsoft.Office.Interop.Excel.XlAxisGroup.xlPrimary);
            y.HasTitle = true;
            y.AxisTitle.Text = "Magnetic field strength (uT)";

            //Category axis
            Microsoft.Office.Interop.Excel.Axis x = (Microsoft.Office.Interop.Excel.Axis)chartPage.Axes(Microsoft.Office.Interop.Excel.XlAxisType.xlCategory, Microsoft.Office.Interop.Excel.XlAxisGroup.xlPrimary);
            x.MajorTickMark = Microsoft.Office.Interop.Excel.XlTickMark.xlTickMarkCross;
            x.HasTitle = true;
            x.AxisTitle.Text = "Time (50ms/div)";
        }



        /// <summary>
        /// Plots By against Bx as a scatter from A2:B down to the last sample row; with 99 samples
        /// the range is A2:B101. The chart type is set before the source data, and the chart has no
        /// title.
        /// </summary>
        private void DisplayRawXYPlot()
        {
            Object oMissing = System.Reflection.Missing.Value;
            this.myChart = xlCharts.Add(850, 80, 500, 300);
            Microsoft.Office.Interop.Excel.Chart chartPage = myChart.Chart;
            chartPage = myChart.Chart;
            chartPage = myChart.Chart;
            chartPage.ChartType = Microsoft.Office.Interop.Excel.XlChartType.xlXYScatter;
            chartPage.HasTitle = false;
            // get_Range gets a single A1-style address string, with the second argument left
            // missing.
            Range chartRange = this._t_ws.get_Range("A2:B" + (this._u32_DataLength + 2),System.Reflection.Missing.Value);
            chartPage.SetSourceData(chartRange, oMissing);

            //Value axis
            Microsoft.Office.Interop.Excel.Axis y = (Microsoft.Office.Interop.Excel.Axis)chartPage.Axes(Microsoft.Office.Interop.Excel.XlAxisType.xlValue, Microsoft.Office.Interop.Excel.XlAxisGroup.xlPrimary);
            y.HasTitle = true;
            y.AxisTitle.Text = "Y Magnetic field strength (uT)";

            //Category axis
            Microsoft.Office.Interop.Excel.Axis x = (Microsoft.Office.Interop.Excel.Axis)chartPage.Axes(Microsoft.Office.Interop.Excel.XlAxisType.xlCategory, Microsoft.Office.Interop.Excel.XlAxisGroup.xlPrimary);
            // In a scatter chart the category axis is the horizontal value axis, here titled for
            // Bx.
            x.MajorTickMark = Microsoft.Office.Interop.Excel.XlTickMark.xlTickMarkCross;
            x.HasTitle = true;
            x.AxisTitle.Text = "X Magnetic field strength (uT)";
        }

        /// <summary>
        /// Same scatter as DisplayRawXYPlot but over the calibrated Bcx and Bcy columns, E and F.
        /// </summary>
        private void DisplayCalibratedXYPlot()
        {

            Object oMissing = System.Reflection.Missing.Value;
            this.myChart = xlCharts.Add(850, 400, 500, 300);
            Microsoft.Office.Interop.Excel.Chart chartPage = myChart.Chart;
            chartPage = myChart.Chart;
            chartPage = myChart.Chart;
            chartPage.ChartType = Microsoft.Office.Interop.Excel.XlChartType.xlXYScatter;
            chartPage.HasTitle = false;
            Range chartRange = this._t_ws.get_Range("E2:F" + (this._u32_DataLength + 2),System.Reflection.Missing.Value);
            chartPage.SetSourceData(chartRange, oMissing);

            //Value axis
            Microsoft.Office.Interop.Excel.Axis y = (Microsoft.Office.Interop.Excel.Axis)chartPage.Axes(Microsoft.Office.Interop.Excel.XlAxisType.xlValue, Microsoft.Office.Interop.Excel.XlAxisGroup.xlPrimary);
            y.HasTitle = true;
            y.AxisTitle.Text = "Y Magnetic field strength (uT)";

            //Category axis
            Microsoft.Office.Interop.Excel.Axis x = (Microsoft.Office.Interop.Excel.Axis)chartPage.Axes(Microsoft.Office.Interop.Excel.XlAxisType.xlCategory, Microsoft.Office.Interop.Excel.XlAxisGroup.xlPrimary);
            x.MajorTickMark = Microsoft.Office.Interop.Excel.XlTickMark.xlTickMarkCross;
            x.HasTitle = true;
            x.AxisTitle.Text = "X Magnetic field strength (uT)";
        }


         /// <summary>
         /// Blocks the caller until the queue is empty, polling every 10 ms while the adder thread
         /// runs at highest priority, then restores normal priority. It only checks the queue: a
         /// sample already dequeued may still be in AddDataUnsafe when it returns. It keeps waiting
         /// as long as samples arrive faster than they are written.
         /// </summary>
         public void Wait()
        {
            this._x_AdderTaskHandler.Priority = ThreadPriority.Highest;
            while (!this._x_DataToQueue.IsEmpty)
            {
                Thread.Sleep(10);
            }
            this._x_AdderTaskHandler.Priority = ThreadPriority.Normal;
        }



        /// <summary>
        /// __str_path is given without an extension, and ".xlsx" is appended, so "run1" is saved as
        /// "run1.xlsx" in the Open XML workbook format.
        /// </summary>
        public override void Save(string __str_path) {
            // Lets the adder thread write the samples still queued and waits for it to end, so
            // nothing writes to the sheet while charts are built and the file is written.
            this._b_IsStopping = true;
            this._x_AdderTaskHandler.Join();
            // Charts are built only now, when _u32_DataLength is final.
            this.Display();
            // The adder thread has ended at this point, so nothing here reads the queue any more.
            this._x_DataToQueue = null;
            // The remaining SaveAs arguments are missing or false, keeping Excel's defaults, and
            // xlNoChange leaves the access mode as it is.
            this._t_wb.SaveAs(__str_path+".xlsx", Microsoft.Office.Interop.Excel.XlFileFormat.xlOpenXMLWorkbook, System.Type.Missing, System.Type.Missing, false, false, Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlNoChange, System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing);
        }

        /// <summary>
        /// Closes the workbook, quits the hidden Excel instance and releases the two COM references
        /// held here. Call it after Save, since the workbook cannot be used afterwards.
        /// </summary>
        public override void CloseLog()
        {
            this._t_wb.Close(System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value);
            this._t_xlApp.Workbooks.Close();
            this._t_xlApp.Quit();
            // Releasing the runtime callable wrappers drops this object's COM references to the
            // workbook and the application.
            Marshal.ReleaseComObject(this._t_wb);
            Marshal.ReleaseComObject(this._t_xlApp);
        }

        /// <summary>
        /// Loops forever: each pass waits up to 30 ms on _x_SaveSemaphore, then sleeps 1 ms. It
        /// does the same whether the wait was signaled or timed out.
        /// </summary>
        private void xSaverTaskManager()
        {
            while (true)
            {

                this._x_SaveSemaphore.WaitOne(30);
                Thread.Sleep(1);
            }
        }

        public void Display()
        {
            this.DisplayCharts();
        }
        /// <summary>
        /// Writes one sample as the next row, 3 plus _u32_DataLength, then increments the count;
        /// with 2 samples already written, the new one goes to row 5. When __b_IsFast is false it
        /// makes eleven 1 ms sleeps between groups of cell writes, and the adder thread always
        /// passes false. Nothing here locks, so the row index and count stay consistent only while
        /// a single thread calls it.
        /// </summary>
        public void AddDataUnsafe(Data __t_data, bool __b_IsFast)
        {
            this._t_ws.Cells[3 + this._u32_DataLength, 1] = __t_data._t_RawMagnetics._f32_HmX;
            if (!__b_IsFast)
            {
                Thread.Sleep(1);
            }
            this._t_ws.Cells[3 + this._u32_DataLength, 2] = __t_data._t_RawMagnetics._f32_HmY;
            if (!__b_IsFast)
            {
                Thread.Sleep(1);
            }
            this._t_ws.Cells[3 + this._u32_DataLength, 3] = __t_data._t_RawMagnetics._f32_HmZ;
            if (!__b_IsFast)
            {
                Thread.Sleep(1);
            }
            // The angle is converted to degrees, as in FillTable.
            this._t_ws.Cells[3 + this._u32_DataLength, 4] = __t_data._t_RawAngle._f32_value * 180 / Math.PI;
            if (!__b_IsFast)
            {
                Thread.Sleep(1);
            }
            this._t_ws.Cells[3 + this._u32_DataLength, 1].Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.LightBlue);
            if (!__b_IsFast)
            {
                Thread.Sleep(1);
            }
            this._t_ws.Cells[3 + this._u32_DataLength, 2].Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.FromArgb(255, 192, 192));
            if (!__b_IsFast)
            {
                Thread.Sleep(1);
            }
            this._t_ws.Cells[3 + this._u32_DataLength, 3].Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.FromArgb(192, 255, 192));
            this._t_ws.Cells[3 + this._u32_DataLength, 4].Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.FloralWhite);
            if (!__b_IsFast)
            {
                Thread.Sleep(1);
            }
            this._t_ws.Cells[3 + this._u32_DataLength, 5] = __t_data._t_CalibratedMagnetics._f32_HmX;
            this._t_ws.Cells[3 + this._u32_DataLength, 6] = __t_data._t_CalibratedMagnetics._f32_HmY;
            if (!__b_IsFast)
            {
                Thread.Sleep(1);
            }
            this._t_ws.Cells[3 + this._u32_DataLength, 7] = __t_data._t_CalibratedMagnetics._f32_HmZ;
            this._t_ws.Cells[3 + this._u32_DataLength, 8] = __t_data._t_CalibratedAngle._f32_value * 180 / Math.PI;
            if (!__b_IsFast)
            {
                Thread.Sleep(1);
            }
            this._t_ws.Cells[3 + this._u32_DataLength, 5].Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.LightBlue);
            this._t_ws.Cells[3 + this._u32_DataLength, 6].Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.FromArgb(255, 192, 192));
            if (!__b_IsFast)
            {
                Thread.Sleep(1);
            }
            this._t_ws.Cells[3 + this._u32_DataLength, 7].Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.FromArgb(192, 255, 192));
            this._t_ws.Cells[3 + this._u32_DataLength, 8].Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.FloralWhite);
            if (!__b_IsFast)
            {
                Thread.Sleep(1);
            }
            // Any status other than Calibrated is written as Non-calibrated.
            if (__t_data._e_CalibrationStatus == eCalibrationStatus1.Calibrated)
            {
                this._t_ws.Cells[3 + this._u32_DataLength, 9] = "Calibrated";
            }
            else
            {
                this._t_ws.Cells[3 + this._u32_DataLength, 9] = "Non-calibrated";
            }
            // Incremented last, so the count covers only fully written rows when Save reads it
            // after the join.
            this._u32_DataLength += 1;
        }
        /// <summary>
        /// Returns once Save has asked it to stop and the queue is empty. It sleeps 1 ms on every
        /// pass, whether or not a sample was dequeued.
        /// </summary>
        private void xAdderTaskManager()
        {
            // Keeps running until the stop flag is set and the queue is empty, so samples queued
            // before Save are still written.
            while (!this._b_IsStopping || !this._x_DataToQueue.IsEmpty)
            {
                Data __t_DataInLine;
                // TryDequeue returns false on an empty queue, and the loop then just sleeps and
                // polls again.
                if (this._x_DataToQueue.TryDequeue(out __t_DataInLine))
                {
                    this.AddDataUnsafe(__t_DataInLine, false);
                }
                Thread.Sleep(1);
            }
        }
    }
}
