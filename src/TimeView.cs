/*
 * Plots a rolling window of raw and calibrated three-axis magnetic readings as six line series in
 * a user control. vAddMagnetics appends one point to all six series on each call and, once the
 * count passes the X-axis maximum, drops the oldest point from each, so all series stay the same
 * length and can be read by a shared index. The calibrated checkbox picks which three series are
 * visible and which values fill the text boxes, while vSetCalibrationState drives a warning label.
 * The zoom buttons change _f32_TimeViewScale, which sets the window width. Pausing stops new
 * samples, turns on the chart cursors and enables saving the frozen points through TextLog2.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics;

namespace Magnetic_Rotary_Encoder_GUI
{
    public partial class TimeView : UserControl
    {
        /// <summary>
        /// Set false in the constructor and changed only by vSetCalibrationState; the checkbox
        /// handler reads it to decide whether the uncalibrated warning is shown.
        /// </summary>
        private bool _b_IsCalibrated;
        /// <summary>
        /// Number of samples the window holds at scale 1; every axis range below is this value
        /// times _f32_TimeViewScale, so scale 2 gives 200.
        /// </summary>
        private const int TIMEVIEW_CHART_WINDOW = 100;
        /// <summary>
        /// Tested modulo 3 in vAddMagnetics to decide whether the text boxes are refreshed on a
        /// call; the constructor sets it to zero.
        /// </summary>
        private int _u32_tick;
        /// <summary>
        /// While true, vAddMagnetics discards incoming samples and chart_timeview_MouseMove moves
        /// the cursor.
        /// </summary>
        private bool _b_IsViewPaused;
        /// <summary>
        /// Window-width multiplier: zoom out doubles it while it is below 64, so it can reach 64
        /// (6400 samples), and zoom in halves it.
        /// </summary>
        private float _f32_TimeViewScale = 1;

        #region time_View

        public TimeView()
        {
            InitializeComponent();

            //Initial chart

            chart_timeview.Series.Clear();

            // The designer's Series1 was cleared above, so Raw X, added first, becomes Series[0],
            // which zoom-in and save use as the point count.
            chart_timeview.Titles.Add("Magnetic fields (uT)");

            //Raw magnetic data
            chart_timeview.Series.Add("Raw X");
            chart_timeview.Series.Add("Raw Y");
            chart_timeview.Series.Add("Raw Z");

            //Calibrated magnetic data
            chart_timeview.Series.Add("Calibrated X");
            chart_timeview.Series.Add("Calibrated Y");
            chart_timeview.Series.Add("Calibrated Z");

            // The cursors styled here become user-enabled only while the view is paused.
            chart_timeview.ChartAreas[0].CursorX.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.NotSet;
            chart_timeview.ChartAreas[0].CursorY.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
            chart_timeview.ChartAreas[0].CursorY.LineColor = Color.Green;

            chart_timeview.Series["Raw X"].ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            chart_timeview.Series["Raw Y"].ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            chart_timeview.Series["Raw Z"].ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;

            // These colours are also copied into the text boxes by vAddMagnetics, so each number
            // matches its trace.
            chart_timeview.Series["Raw X"].Color = Color.CornflowerBlue;
            chart_timeview.Series["Raw Y"].Color = Color.Orange;
            chart_timeview.Series["Raw Z"].Color = Color.Red;

            chart_timeview.Series["Calibrated X"].ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            chart_timeview.Series["Calibrated Y"].ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            chart_timeview.Series["Calibrated Z"].ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;

            chart_timeview.Series["Calibrated X"].Color = Color.Green;
            chart_timeview.Series["Calibrated Y"].Color = Color.FromArgb(255,128,0);
            chart_timeview.Series["Calibrated Z"].Color = Color.Black;

            chart_timeview.ChartAreas[0].AxisY.MinorGrid.Enabled = true;
            chart_timeview.ChartAreas[0].AxisY.MinorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.DashDotDot;
            chart_timeview.ChartAreas[0].AxisY.MinorGrid.LineColor = Color.WhiteSmoke;

            chart_timeview.ChartAreas[0].AxisY.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.DashDotDot;
            chart_timeview.ChartAreas[0].AxisX.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.DashDotDot;

            chart_timeview.ChartAreas[0].AxisY.MajorGrid.LineColor = Color.Gray;
            chart_timeview.ChartAreas[0].AxisX.MajorGrid.LineColor = Color.Gray;

            // The X axis is hidden and its range is counted in samples, because vAddMagnetics
            // compares point counts directly against AxisX.Maximum.
            chart_timeview.ChartAreas[0].AxisX.Maximum = TIMEVIEW_CHART_WINDOW * _f32_TimeViewScale;
            chart_timeview.ChartAreas[0].AxisX.Minimum = 0;
            chart_timeview.ChartAreas[0].AxisX.Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.False;

            _b_IsCalibrated = false;

            // Raw series start visible and calibrated ones hidden, matching the checkbox's initial
            // unchecked state.
            vPlotRawData(true);
            vPlotCalibratedData(false);
            _b_IsViewPaused = false;

            toolTip.SetToolTip(button_timeviewZoomIn, "Zoom In");
            toolTip.SetToolTip(button_timeviewZoomOut, "Zoom Out");
            toolTip.SetToolTip(button_grabPause, "Pause");

            _u32_tick = 0;

            // The chart's own zooming is turned off, so only the zoom buttons change the visible
            // range.
            chart_timeview.ChartAreas[0].AxisX.ScaleView.Zoomable = false;
            chart_timeview.ChartAreas[0].AxisY.ScaleView.Zoomable = false;

            // Image index 3 is keyed "save_logo2.png" and index 2 "save_logo1.png"; the pause
            // handler swaps between them as saving is enabled or disabled.
            button_save.BackgroundImage = imageList.Images[3];
            button_save.Enabled = false;

            // The clear handler ignores its arguments, so calling it with nulls empties all series
            // and resets the axis to 0 through the current window width.
            button_timeviewclear_Click(null, null);
        }

        #endregion

        #region public_functions

        /// <summary>
        /// Applies a state previously read through tGetPlotCalibratedDataState and f32GetScale;
        /// changing CheckState raises CheckedChanged, which switches the visible series, and
        /// Maximum is rebuilt from the current Minimum, so at scale 4 with Minimum 30 the range
        /// becomes 30 to 430.
        /// </summary>
        public void vRestore(float __f32_timeScale, CheckState __t_PlotCalibratedDataState)
        {
            checkBox_timeviewcalibrated.CheckState = __t_PlotCalibratedDataState;
            _f32_TimeViewScale = __f32_timeScale;
            chart_timeview.ChartAreas[0].AxisX.Maximum = TIMEVIEW_CHART_WINDOW * _f32_TimeViewScale + chart_timeview.ChartAreas[0].AxisX.Minimum;
        }
        public CheckState tGetPlotCalibratedDataState()
        {
            return checkBox_timeviewcalibrated.CheckState;
        }
        public float f32GetScale()
        {
            return _f32_TimeViewScale;
        }
        /// <summary>
        /// The warning appears only when the sensor is uncalibrated and calibrated data is
        /// selected, the same rule the checkbox handler applies.
        /// </summary>
        public void vSetCalibrationState(bool __b_isCalibrated)
        {
            _b_IsCalibrated = __b_isCalibrated;

            if (_b_IsCalibrated)
            {
                label_uncalibratedTV.Visible = false;
            }
            else
            {
                if (checkBox_timeviewcalibrated.Checked == true)
                {
                    label_uncalibratedTV.Visible = true;
                }
                else
                {
                    label_uncalibratedTV.Visible = false;
                }
            }
        }

        #endregion

        #region private_functions

        /// <summary>
        /// Enabled only hides or shows a series; points keep being appended to hidden series, so
        /// switching views shows the full history at once.
        /// </summary>
        private void vPlotRawData(bool __b_isVisible)
        {
            chart_timeview.Series["Raw X"].Enabled = __b_isVisible;
            chart_timeview.Series["Raw Y"].Enabled = __b_isVisible;
            chart_timeview.Series["Raw Z"].Enabled = __b_isVisible;
        }
        private void vPlotCalibratedData(bool __b_isVisible)
        {
            chart_timeview.Series["Calibrated X"].Enabled = __b_isVisible;
            chart_timeview.Series["Calibrated Y"].Enabled = __b_isVisible;
            chart_timeview.Series["Calibrated Z"].Enabled = __b_isVisible;
        }

        #endregion

        #region event_functions

        /// <summary>
        /// Raw and calibrated sets are always shown exclusively of each other; unchecking hides the
        /// warning regardless of calibration state.
        /// </summary>
        private void checkBox_timeviewcalibrated_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_timeviewcalibrated.Checked)
            {
                if (_b_IsCalibrated == false)
                {
                    label_uncalibratedTV.Visible = true;
                }
                else
                {
                    label_uncalibratedTV.Visible = false;
                }

                vPlotRawData(false);
                vPlotCalibratedData(true);
            }
            else
            {
                label_uncalibratedTV.Visible = false;

                vPlotRawData(true);
                vPlotCalibratedData(false);
            }
        }
        /// <summary>
        /// Example: at scale 1 with Minimum 0, a click gives scale 2 and Maximum 200. At scale 64 a
        /// click leaves the range unchanged and disables this button until zoom in runs again.
        /// </summary>
        private void button_timeviewZoomOut_Click(object sender, EventArgs e)
        {
            if (_f32_TimeViewScale < 64)
            {
                _f32_TimeViewScale *= 2.0f;
                chart_timeview.ChartAreas[0].AxisX.Maximum = TIMEVIEW_CHART_WINDOW * _f32_TimeViewScale + chart_timeview.ChartAreas[0].AxisX.Minimum;
            }
            else
            {
                button_timeviewZoomOut.Enabled = false;
            }
        }
        /// <summary>
        /// i is taken from the old Maximum before it is replaced. Example: scale 2, Minimum 0,
        /// Maximum 200, 200 points: scale becomes 1, i = 0, Minimum becomes 100 and Maximum 200,
        /// showing the newest 100 samples; with 50 points instead, i = 75, Minimum 25, Maximum 125.
        /// </summary>
        private void button_timeviewZoomIn_Click(object sender, EventArgs e)
        {
            _f32_TimeViewScale *= 0.5f;

            //to center screen if possible
            float i = (((float)chart_timeview.ChartAreas[0].AxisX.Maximum) - ((float)chart_timeview.Series[0].Points.Count)) / 2;
            chart_timeview.ChartAreas[0].AxisX.Minimum += TIMEVIEW_CHART_WINDOW * _f32_TimeViewScale - i;
            // Maximum has to be recomputed after Minimum moves, since it is defined relative to
            // it.
            chart_timeview.ChartAreas[0].AxisX.Maximum = TIMEVIEW_CHART_WINDOW * _f32_TimeViewScale + chart_timeview.ChartAreas[0].AxisX.Minimum;

            button_timeviewZoomOut.Enabled = true;
        }
        /// <summary>
        /// Also resets the axis to start at 0, undoing any offset left by zoom in while keeping the
        /// current scale.
        /// </summary>
        private void button_timeviewclear_Click(object sender, EventArgs e)
        {
            chart_timeview.Series["Raw X"].Points.Clear();
            chart_timeview.Series["Raw Y"].Points.Clear();
            chart_timeview.Series["Raw Z"].Points.Clear();

            chart_timeview.Series["Calibrated X"].Points.Clear();
            chart_timeview.Series["Calibrated Y"].Points.Clear();
            chart_timeview.Series["Calibrated Z"].Points.Clear();

            chart_timeview.ChartAreas[0].AxisX.Maximum = TIMEVIEW_CHART_WINDOW * _f32_TimeViewScale;
            chart_timeview.ChartAreas[0].AxisX.Minimum = 0;
        }

        #endregion

        #region user_functions

        /// <summary>
        /// Called once per sample with the raw and corrected readings; nothing is stored while
        /// paused, so samples arriving then are lost rather than queued.
        /// </summary>
        public void vAddMagnetics(Magnetics __t_rawMag, Magnetics __t_correctedMag)
        {
            if (_b_IsViewPaused == false)
            {
                // The text boxes show one decimal place from whichever set the checkbox selects
                // and take that series' colour.
                if (checkBox_timeviewcalibrated.Checked == true)
                {
                    if (_u32_tick % 3 == 0)
                    {
                        textBox_timeviewX.Text = __t_correctedMag._f32_HmX.ToString("0.0");
                        textBox_timeviewY.Text = __t_correctedMag._f32_HmY.ToString("0.0");
                        textBox_timeviewZ.Text = __t_correctedMag._f32_HmZ.ToString("0.0");

                        textBox_timeviewX.ForeColor = chart_timeview.Series["Calibrated X"].Color;
                        textBox_timeviewY.ForeColor = chart_timeview.Series["Calibrated Y"].Color;
                        textBox_timeviewZ.ForeColor = chart_timeview.Series["Calibrated Z"].Color;
                    }
                }
                else
                {
                    if (_u32_tick % 3 == 0)
                    {
                        textBox_timeviewX.Text = __t_rawMag._f32_HmX.ToString("0.0");
                        textBox_timeviewY.Text = __t_rawMag._f32_HmY.ToString("0.0");
                        textBox_timeviewZ.Text = __t_rawMag._f32_HmZ.ToString("0.0");

                        textBox_timeviewX.ForeColor = chart_timeview.Series["Raw X"].Color;
                        textBox_timeviewY.ForeColor = chart_timeview.Series["Raw Y"].Color;
                        textBox_timeviewZ.ForeColor = chart_timeview.Series["Raw Z"].Color;
                    }
                }

                // All six series are appended on every call, whether visible or not, which keeps
                // their indexes aligned for button_save_Click.
                chart_timeview.Series["Raw X"].Points.Add(__t_rawMag._f32_HmX);
                chart_timeview.Series["Raw Y"].Points.Add(__t_rawMag._f32_HmY);
                chart_timeview.Series["Raw Z"].Points.Add(__t_rawMag._f32_HmZ);

                chart_timeview.Series["Calibrated X"].Points.Add(__t_correctedMag._f32_HmX);
                chart_timeview.Series["Calibrated Y"].Points.Add(__t_correctedMag._f32_HmY);
                chart_timeview.Series["Calibrated Z"].Points.Add(__t_correctedMag._f32_HmZ);

                //Remove first point once the view is full
                if (chart_timeview.Series["Calibrated X"].Points.Count > chart_timeview.ChartAreas[0].AxisX.Maximum)
                {
                    // One point is removed per call, so with Maximum 100 and Minimum 0 the 101st
                    // sample drops the first and each series then holds 100 points.
                    chart_timeview.Series["Raw X"].Points.RemoveAt(0);
                    chart_timeview.Series["Raw Y"].Points.RemoveAt(0);
                    chart_timeview.Series["Raw Z"].Points.RemoveAt(0);

                    chart_timeview.Series["Calibrated X"].Points.RemoveAt(0);
                    chart_timeview.Series["Calibrated Y"].Points.RemoveAt(0);
                    chart_timeview.Series["Calibrated Z"].Points.RemoveAt(0);
                }
            }
        }
        /// <summary>
        /// Pausing swaps the icons, enables saving and the chart cursors, and hides and disables
        /// the zoom buttons; resuming reverses each of these, so the axis range cannot change while
        /// paused.
        /// </summary>
        private void button_grabPause_Click(object sender, EventArgs e)
        {
            _b_IsViewPaused = !_b_IsViewPaused;

            if (_b_IsViewPaused == true)
            {
                toolTip.SetToolTip(button_grabPause, "Play");

                button_grabPause.BackgroundImage = imageList.Images[1];
                button_save.BackgroundImage = imageList.Images[2];
                button_save.Enabled = true;

                label_cursor.Visible = true;
                chart_timeview.ChartAreas[0].CursorY.IsUserEnabled = true;
                chart_timeview.ChartAreas[0].CursorX.IsUserEnabled = true;

                button_timeviewZoomOut.Visible = false;
                button_timeviewZoomIn.Visible = false;

                button_timeviewZoomOut.Enabled = false;
                button_timeviewZoomIn.Enabled = false;
            }
            else
            {
                button_save.BackgroundImage = imageList.Images[3];
                button_save.Enabled = false;

                toolTip.SetToolTip(button_grabPause, "Pause");

                button_grabPause.BackgroundImage = imageList.Images[0];
                label_cursor.Visible = false;
                chart_timeview.ChartAreas[0].CursorY.IsUserEnabled = false;
                chart_timeview.ChartAreas[0].CursorX.IsUserEnabled = false;

                button_timeviewZoomOut.Enabled = true;
                button_timeviewZoomIn.Enabled = true;
                button_timeviewZoomOut.Visible = true;
                button_timeviewZoomIn.Visible = true;
            }
        }
        private void button_grabPause_MouseMove(object sender, MouseEventArgs e)
        {
        }
        /// <summary>
        /// Does nothing unless paused, because the cursors are user-enabled only in that state.
        /// </summary>
        private void chart_timeview_MouseMove(object sender, MouseEventArgs e)
        {
            if (_b_IsViewPaused == true)
            {
                Point cursor_location = new Point(e.X, e.Y);

                // The readout label is placed 10 pixels up and left of the mouse pointer.
                label_cursor.Location = new Point(e.X - 10, e.Y - 10);

                // Passing true snaps each cursor to the nearest axis interval, so the value shown
                // is the snapped Y position rather than the raw pixel value.
                chart_timeview.ChartAreas[0].CursorX.SetCursorPixelPosition(cursor_location, true);
                chart_timeview.ChartAreas[0].CursorY.SetCursorPixelPosition(cursor_location, true);

                label_cursor.Text = chart_timeview.ChartAreas[0].CursorY.Position.ToString() + "  uT";
            }
        }
        private void button_save_Click(object sender, EventArgs e)
        {
            // Logs whatever points the chart currently holds, which the pause handler keeps from
            // changing while saving is enabled.
            TextLog2 t_logger = new TextLog2();

            FolderBrowserDialog dialog = new FolderBrowserDialog();
            dialog.Description = "Select a folder where the datalog will be saved:";
            
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                this.Cursor = Cursors.WaitCursor;

                // One Data object is reused for every row, with all its fields overwritten before
                // each AddData call.
                Data _t_data = new Data();

                // Series[0] is Raw X; the loop indexes all six series with the same i, relying on
                // them having equal lengths.
                for (int i = 0; i < chart_timeview.Series[0].Points.Count; i++)
                {
                    _t_data._t_CalibratedMagnetics._f32_HmX = (float)chart_timeview.Series["Calibrated X"].Points[i].YValues[0];
                    _t_data._t_CalibratedMagnetics._f32_HmY = (float)chart_timeview.Series["Calibrated Y"].Points[i].YValues[0];
                    _t_data._t_CalibratedMagnetics._f32_HmZ = (float)chart_timeview.Series["Calibrated Z"].Points[i].YValues[0];
                    // Math.Atan2(Y, X) gives the angle in radians in the range -pi to pi; X = 0
                    // and Y = 1 give about 1.571.
                    _t_data._t_CalibratedAngle._f32_value = (float)(Math.Atan2((_t_data._t_CalibratedMagnetics._f32_HmY), (_t_data._t_CalibratedMagnetics._f32_HmX)));

                    _t_data._t_RawMagnetics._f32_HmX = (float)chart_timeview.Series["Raw X"].Points[i].YValues[0];
                    _t_data._t_RawMagnetics._f32_HmY = (float)chart_timeview.Series["Raw Y"].Points[i].YValues[0];
                    _t_data._t_RawMagnetics._f32_HmZ = (float)chart_timeview.Series["Raw Z"].Points[i].YValues[0];
                    _t_data._t_RawAngle._f32_value = (float)(Math.Atan2((_t_data._t_RawMagnetics._f32_HmY), (_t_data._t_RawMagnetics._f32_HmX)));

                    // The first argument is i times 25, so row 4 is passed 100.
                    t_logger.AddData(i * 25, _t_data);
                }

                // The file name is built from the current date and time parts with no
                // zero-padding.
                string s_path = Path.Combine(dialog.SelectedPath, "GalmevanMagneticRotaryEncoder_" + DateTime.Now.Year.ToString() + DateTime.Now.Month.ToString() + DateTime.Now.Day.ToString() + "_" + DateTime.Now.Hour.ToString() + "h" + DateTime.Now.Minute.ToString() + "m" + DateTime.Now.Second.ToString() + "s");
                t_logger.Save(s_path);

                this.Cursor = Cursors.Default;

                
                if (MessageBox.Show("The log had been saved. Do you want open this file?", "Log saved", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    // The file opened is the chosen path with ".csv" appended, passed to
                    // Process.Start.
                    Process.Start(s_path + ".csv");
                }

            }
            // Runs whether or not the user confirmed a folder, so the dialog is released on cancel
            // too.
            dialog.Dispose();
        }

        #endregion
    }
    
}
