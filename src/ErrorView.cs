/*
 * Plots a stream of angle errors, supplied in radians, as degrees on a scrolling line chart with
 * zoom, clear, pause and a mouse-driven cursor. Callers push one sample at a time through
 * vAddAngleError, which converts it, wraps it near ±180, appends it and trims the oldest point
 * once the count passes the X axis maximum. The zoom buttons change _f32_TimeViewScale, and the
 * visible X window is 600 times that scale; f32GetScale and vRestore let a session read and
 * reapply it. Pausing drops incoming samples, turns on chart cursors that follow the mouse and
 * hides the zoom buttons.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace Magnetic_Rotary_Encoder_GUI
{
    public partial class ErrorView : UserControl
    {
        /// <summary>
        /// Samples visible at scale 1; the X window spans TIMEVIEW_CHART_WINDOW *
        /// _f32_TimeViewScale points, e.g. 600 at scale 1 and 1200 at scale 2.
        /// </summary>
        const int TIMEVIEW_CHART_WINDOW = 600;
        /// <summary>
        /// Window width multiplier; zoom out doubles it while it is below 64, so it tops out at 64
        /// (38400 points), and zoom in halves it.
        /// </summary>
        private float _f32_TimeViewScale = 1;

        // Calibration
        private bool _b_IsCalibrated;

        // View fields
        private int _u32_tick;
        /// <summary>
        /// While true, vAddAngleError ignores incoming samples and mouse moves position the chart
        /// cursors.
        /// </summary>
        private bool _b_IsViewPaused;

        // Main constructor
        public ErrorView()
        {
            InitializeComponent();

            // The designer's default series is replaced by one named "Error"; as the only series
            // it is also what Series[0] refers to in zoom in.
            chart_timeview.Series.Clear();
            chart_timeview.Titles.Add("Compensated Angle error (°)");
            chart_timeview.Series.Add("Error");

            // Cursor
            chart_timeview.ChartAreas[0].CursorX.LineDashStyle = ChartDashStyle.NotSet;
            chart_timeview.ChartAreas[0].CursorY.LineDashStyle = ChartDashStyle.Dash;
            chart_timeview.ChartAreas[0].CursorY.LineColor = Color.Green;

            // Timeview series
            chart_timeview.Series["Error"].ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            chart_timeview.Series["Error"].Color = Color.Red;

            // Timeview axis
            chart_timeview.ChartAreas[0].AxisY.MinorGrid.Enabled = true;
            chart_timeview.ChartAreas[0].AxisY.MinorGrid.LineDashStyle = ChartDashStyle.DashDotDot;
            chart_timeview.ChartAreas[0].AxisY.MinorGrid.LineColor = Color.WhiteSmoke;
            chart_timeview.ChartAreas[0].AxisY.MajorGrid.LineDashStyle = ChartDashStyle.DashDotDot;
            chart_timeview.ChartAreas[0].AxisX.MajorGrid.LineDashStyle = ChartDashStyle.DashDotDot;
            chart_timeview.ChartAreas[0].AxisY.MajorGrid.LineColor = Color.Gray;
            chart_timeview.ChartAreas[0].AxisX.MajorGrid.LineColor = Color.Gray;
            chart_timeview.ChartAreas[0].AxisX.Maximum = TIMEVIEW_CHART_WINDOW * _f32_TimeViewScale;
            chart_timeview.ChartAreas[0].AxisX.Minimum = 0;
            chart_timeview.ChartAreas[0].AxisX.Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.False;

            // Calibration
            _b_IsCalibrated = false;
            _b_IsViewPaused = false;

            // Tooltips
            toolTip.SetToolTip(this.button_timeviewZoomIn, "Zoom In");
            toolTip.SetToolTip(this.button_timeviewZoomOut, "Zoom Out");
            toolTip.SetToolTip(this.button_grabPause, "Pause");

            // View fields
            _u32_tick = 0;

            // Built-in axis zooming is off, so only the zoom buttons and clear change the X range.
            chart_timeview.ChartAreas[0].AxisX.ScaleView.Zoomable = false;
            chart_timeview.ChartAreas[0].AxisY.ScaleView.Zoomable = false;
            // Resets points and the X range; the handler does not use its arguments, so passing
            // null is fine.
            button_timeviewclear_Click(null, null);
        }

        // Called when a session is restored
        public void vRestore(float __f32_timeScale, CheckState __t_PlotCalibratedDataState)
        {
            // Restore time scale
            _f32_TimeViewScale = __f32_timeScale;
            // Adapt chart to the right position
            chart_timeview.ChartAreas[0].AxisX.Maximum = TIMEVIEW_CHART_WINDOW * _f32_TimeViewScale +
                                                         chart_timeview.ChartAreas[0].AxisX.Minimum;
        }

        // Returns the scale from UI
        public float f32GetScale()
        {
            return _f32_TimeViewScale;
        }

        // Updates the state of the calibration
        public void vSetCalibrationState(bool __b_isCalibrated)
        {
            // The red warning label is shown exactly while the sensor is marked uncalibrated.
            _b_IsCalibrated = __b_isCalibrated;

            // Hide label, or show it while uncalibrated
            if (_b_IsCalibrated)
            {
                label_uncalibratedTV.Visible = false;
            }
            else
            {
                label_uncalibratedTV.Visible = true;
            }
        }

        // ---------------- TIMEVIEW ----------------

        // Timeview zoom out
        private void button_timeviewZoomOut_Click(object sender, EventArgs e)
        {
            // Doubling keeps Minimum, so the left edge stays put: scale 1 to 2 with Minimum 0
            // gives Maximum 1200. At 64 the click only disables the button, and zoom in re-enables
            // it.
            if (_f32_TimeViewScale < 64)
            {
                _f32_TimeViewScale *= 2;
                chart_timeview.ChartAreas[0].AxisX.Maximum = (TIMEVIEW_CHART_WINDOW) * _f32_TimeViewScale +
                                                             chart_timeview.ChartAreas[0].AxisX.Minimum;
            }
            else
            {
                button_timeviewZoomOut.Enabled = false;
            }
        }

        // Timeview zoom in
        private void button_timeviewZoomIn_Click(object sender, EventArgs e)
        {
            // Halving the scale also shifts Minimum by the new width minus half the unused span.
            // With 200 points on 0..600, the unused half-span is 200, Minimum becomes 100 and
            // Maximum 400; with 600 points the view becomes 300..600.
            _f32_TimeViewScale /= 2;

            float remainigPoints = (float)(chart_timeview.ChartAreas[0].AxisX.Maximum - chart_timeview.Series[0].Points.Count) / 2f;
            chart_timeview.ChartAreas[0].AxisX.Minimum += ((TIMEVIEW_CHART_WINDOW) * _f32_TimeViewScale) - remainigPoints;
            chart_timeview.ChartAreas[0].AxisX.Maximum = (TIMEVIEW_CHART_WINDOW) * _f32_TimeViewScale +
                                                         chart_timeview.ChartAreas[0].AxisX.Minimum;
            button_timeviewZoomOut.Enabled = true;
        }

        // Clear timeview
        private void button_timeviewclear_Click(object sender, EventArgs e)
        {
            // Removes all samples and returns the window to 0..width at the current scale, without
            // changing the scale.
            chart_timeview.Series["Error"].Points.Clear();
            chart_timeview.ChartAreas[0].AxisX.Maximum = (TIMEVIEW_CHART_WINDOW) * _f32_TimeViewScale;
            chart_timeview.ChartAreas[0].AxisX.Minimum = 0;
        }

        // Add angle error to chart
        public void vAddAngleError(double __f32_error)
        {
            if (!_b_IsViewPaused)
            {
                // Radians to degrees, then a single ±360 shift: 3.5 rad is about 200.5° and is
                // plotted as about -159.5°. Values beyond ±540° stay outside ±180 after one shift.
                __f32_error = (__f32_error * ((180 / (Math.PI))));

                if (__f32_error > 180)
                {
                    __f32_error -= (360);
                }
                if (__f32_error < -180)
                {
                    __f32_error += (360);
                }
                chart_timeview.Series["Error"].Points.Add(__f32_error);

                if (_u32_tick % 3 == 0)
                {
                    textBox_timeviewX.Text = __f32_error.ToString("0.0");
                    textBox_timeviewX.ForeColor = chart_timeview.Series["Error"].Color;
                }

                // Removes one point per sample, so the count is held at Maximum + 1 at most; if
                // Maximum drops below the count, the count stays where it is rather than
                // shrinking.
                if (chart_timeview.Series["Error"].Points.Count > chart_timeview.ChartAreas[0].AxisX.Maximum)
                {
                    chart_timeview.Series["Error"].Points.RemoveAt(0);
                }
            }
        }

        // Grab acquisition button
        private void button_grabPause_Click(object sender, EventArgs e)
        {
            // Images[1] and Images[0] are the play and pause icons in the designer's image list,
            // so the button shows the action the next click performs.
            _b_IsViewPaused = !_b_IsViewPaused;
            if (_b_IsViewPaused)
            {
                toolTip.SetToolTip(this.button_grabPause, "Play");
                button_grabPause.BackgroundImage = imageList.Images[1];

                // View freeze -> user can see cursors
                label_cursor.Visible = true;
                // Both cursors can be placed only while paused; chart_timeview_MouseMove also does
                // nothing unless paused.
                chart_timeview.ChartAreas[0].CursorY.IsUserEnabled = true;
                chart_timeview.ChartAreas[0].CursorX.IsUserEnabled = true;

                // Hide and disable zoom buttons
                button_timeviewZoomOut.Visible = false;
                // Hiding and disabling the zoom buttons keeps the X range fixed while paused;
                // resuming enables both, even if zoom out had been disabled at scale 64.
                button_timeviewZoomIn.Visible = false;
                button_timeviewZoomOut.Enabled = false;
                button_timeviewZoomIn.Enabled = false;
            }
            else
            {
                toolTip.SetToolTip(this.button_grabPause, "Pause");
                button_grabPause.BackgroundImage = imageList.Images[0];

                // View unfrozen -> user can see no cursors
                label_cursor.Visible = false;
                chart_timeview.ChartAreas[0].CursorY.IsUserEnabled = false;
                chart_timeview.ChartAreas[0].CursorX.IsUserEnabled = false;

                // Expand buttons
                button_timeviewZoomOut.Enabled = true;
                button_timeviewZoomIn.Enabled = true;
                button_timeviewZoomOut.Visible = true;
                button_timeviewZoomIn.Visible = true;
            }
        }

        private void chart_timeview_MouseMove(object sender, MouseEventArgs e)
        {
            if (_b_IsViewPaused)
            {
                Point p = new Point(e.X, e.Y);
                // The value label follows the pointer, offset 10 pixels up and left.
                label_cursor.Location = new Point(e.X - 10, e.Y - 10);

                chart_timeview.ChartAreas[0].CursorX.SetCursorPixelPosition(p, true);
                chart_timeview.ChartAreas[0].CursorY.SetCursorPixelPosition(p, true);
                // CursorY.Position is the Y value under the pointer in degrees, shown unformatted
                // with a degree sign.
                label_cursor.Text = chart_timeview.ChartAreas[0].CursorY.Position.ToString() + "  " + '°';
            }
        }
    }
}
