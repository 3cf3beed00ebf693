/*
 * Plots magnetic X/Y field samples as two point clouds on one chart: green for calibrated values,
 * red for raw values. vAddMagnetics is the only way data comes in. Each call stores the sample in
 * one of 3600 angle slots per buffer, rebinds the whole buffer to its series, moves a cross-shaped
 * tracer to the newest point, updates the shared min/max pair and, while auto-scale is on,
 * rescales the axes. The mouse wheel, left-drag and right-drag change the axis limits directly and
 * switch auto-scale off until the autoscale or Clear button turns it back on. Save writes every
 * slot through TextLog, and vRestore with the three getters lets a host carry the checkbox and
 * chart-type settings across.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Windows.Forms.DataVisualization.Charting;
namespace Magnetic_Rotary_Encoder_GUI
{
    /// <summary>
    /// Because the buffers are indexed by angle, each slot keeps only the latest sample for its
    /// tenth of a degree, so a full turn draws a ring of at most 3600 points. Slots that were never
    /// written stay 0 and are bound too, so they all plot at the origin.
    /// </summary>
    public class XYView : UserControl
    {
        /// <summary>
        /// Written only by vSetCalibrationState; read together with the calibrated checkbox to
        /// decide whether the red not-calibrated label shows.
        /// </summary>
        bool _b_IsCalibrated;
        /// <summary>
        /// While true, every vAddMagnetics call rescales the axes. A wheel turn or any mouse press
        /// on the chart clears it; the constructor, Clear and the autoscale button set it.
        /// </summary>
        bool _b_IsAutoScale;

        /// <summary>
        /// One pair serves both axes: X and Y components update the same bounds, so vAutoScaleView
        /// gives both axes the same range.
        /// </summary>
        Point _t_MinMax; // X = Min; Y = Max
        
        /// <summary>
        /// The index is the angle in tenths of a degree. Matching indexes of the four buffers are
        /// written as one row by button_save_Click.
        /// </summary>
        float[] _af32_XCalBuffer;
        float[] _af32_YCalBuffer;
        float[] _af32_XRawBuffer;
        float[] _af32_YRawBuffer;

        /// <summary>
        /// True between MouseDown and MouseUp; only a left-button move pans while it is set.
        /// </summary>
        bool _b_IsHoldPosition;
        /// <summary>
        /// Last pointer position seen. Pan and right-drag zoom measure their deltas from it and
        /// move it forward after each step.
        /// </summary>
        Point _t_Location;

        private System.ComponentModel.IContainer components;
        private Panel panel1;
        private Panel panel4;
        private Button button_save;
        private Button button_autoscale;
        private Button button_XYviewLine;
        private Button button_XYviewPlus;
        private Button button_XYviewMinus;
        private Label label_uncalibratedXYV;
        private Button button_xyviewclear;
        private CheckBox checkBox_xyviewcalibrateddata;
        private CheckBox checkBox_xyviexrawdata;
        private GroupBox groupBox4;
        private TextBox textBox_xyviewRawAngle;
        private TextBox textBox_xyviewCalibratedAngle;
        private Label label10;
        private Label label9;
        private Chart chart_XYview;
        private ToolTip toolTip;

        public XYView()
        {
            // Must run first: every line after it uses controls and the chart that it creates.
            InitializeComponent();

            _b_IsCalibrated = false;
            _af32_XCalBuffer = new float[3600];
            _af32_YCalBuffer = new float[3600];
            _af32_XRawBuffer = new float[3600];
            _af32_YRawBuffer = new float[3600];

            // Initialize chart
            chart_XYview.Series.Clear();
            // Clear removes the designer's Series1. All later code looks series up by these five
            // names, so renaming one means changing every lookup.
            chart_XYview.Series.Add("Calibrated");
            chart_XYview.Series.Add("Raw");
            chart_XYview.Titles.Add("X/Y magnetics fields (uT)"); 
            chart_XYview.Series.Add("Tracer 1");
            chart_XYview.Series.Add("Tracer 2");
            chart_XYview.Series.Add("Zero");

            chart_XYview.Series["Raw"].ChartType = SeriesChartType.FastPoint;
            chart_XYview.Series["Calibrated"].ChartType = SeriesChartType.FastPoint;
            chart_XYview.Series["Raw"].MarkerSize = 2;
            chart_XYview.Series["Calibrated"].MarkerSize = 2;
            chart_XYview.Series["Raw"].Color = Color.Red;
            chart_XYview.Series["Calibrated"].Color = Color.Green;

            chart_XYview.Series["Tracer 1"].ChartType = SeriesChartType.FastPoint;
            chart_XYview.Series["Tracer 2"].ChartType = SeriesChartType.FastPoint;
            chart_XYview.Series["Tracer 1"].MarkerStyle = MarkerStyle.Cross;
            chart_XYview.Series["Tracer 2"].MarkerStyle = MarkerStyle.Cross;
            chart_XYview.Series["Tracer 1"].MarkerSize = 8;
            chart_XYview.Series["Tracer 2"].MarkerSize = 8;
            chart_XYview.Series["Tracer 1"].Color = Color.Red;
            chart_XYview.Series["Tracer 2"].Color = Color.Green;

            chart_XYview.Series["Zero"].ChartType = SeriesChartType.FastPoint;
            chart_XYview.Series["Zero"].MarkerStyle = MarkerStyle.Cross;
            chart_XYview.Series["Zero"].MarkerSize = 6;
            chart_XYview.Series["Zero"].Color = Color.Black;
            // Zero holds a single black cross at the origin. Clear and the marker-size buttons
            // never touch it.
            chart_XYview.Series["Zero"].Points.AddXY(0, 0);
            
            chart_XYview.ChartAreas[0].AxisY.MajorGrid.LineDashStyle = ChartDashStyle.Dash;
            chart_XYview.ChartAreas[0].AxisX.MajorGrid.LineDashStyle = ChartDashStyle.Dash;
            chart_XYview.ChartAreas[0].AxisY.MajorGrid.LineColor = Color.Gray;
            chart_XYview.ChartAreas[0].AxisX.MajorGrid.LineColor = Color.Gray;

            // The angle text colours follow the series colours, so each number matches its cloud.
            textBox_xyviewCalibratedAngle.ForeColor = chart_XYview.Series["Calibrated"].Color;
            textBox_xyviewRawAngle.ForeColor = chart_XYview.Series["Raw"].Color;

            _b_IsAutoScale = true;
            // The wheel handler is attached to the control itself, not to the chart and not in
            // InitializeComponent.
            this.MouseWheel += new MouseEventHandler(vOnMouseWheel);

            // Default bounds of -100..100; Clear restores the same values.
            _t_MinMax = new Point(-100, 100);

            toolTip.SetToolTip(button_save, "Save current data");
            toolTip.SetToolTip(button_autoscale, "Automatic view scaling");
            toolTip.SetToolTip(button_xyviewclear, "Clean the view");
        }

        /// <summary>
        /// Shows the warning only when the sensor is uncalibrated and the calibrated plot is
        /// checked. checkBox_xyviewcalibrateddata_CheckedChanged applies the same rule, so a change
        /// to one must be matched in the other.
        /// </summary>
        public void vSetCalibrationState(bool __b_isCalibrated)
        {
            _b_IsCalibrated = __b_isCalibrated;

            if (_b_IsCalibrated == true)
            {
                label_uncalibratedXYV.Visible = false;
            }
            else
            {
                if (checkBox_xyviewcalibrateddata.Checked == true)
                {
                    label_uncalibratedXYV.Visible = true;
                }
                else
                {
                    label_uncalibratedXYV.Visible = false;
                }
                
            }
                
        }

        public CheckState tGetCalibratedPlotState()
        {
            return checkBox_xyviewcalibrateddata.CheckState;
        }

        public CheckState tGetRawPlotState()
        {
            return checkBox_xyviexrawdata.CheckState;
        }

        public SeriesChartType tGetChartType()
        {
            return chart_XYview.Series["Raw"].ChartType;
        }

        /// <summary>
        /// A host passes back values read earlier from tGetCalibratedPlotState, tGetRawPlotState
        /// and tGetChartType. The chart type is applied to the Raw and Calibrated series only.
        /// </summary>
        public void vRestore(System.Windows.Forms.CheckState __t_CalibratedDataPlotState, System.Windows.Forms.CheckState __t_RawDataPlotState, SeriesChartType __t_chartType)
        {
            checkBox_xyviewcalibrateddata.CheckState = __t_CalibratedDataPlotState;
            checkBox_xyviexrawdata.CheckState = __t_RawDataPlotState;
            chart_XYview.Series["Raw"].ChartType = __t_chartType;
            chart_XYview.Series["Calibrated"].ChartType = __t_chartType;

            // Only the non-point case sets the button text; for FastPoint the current text is
            // kept.
            if (__t_chartType != SeriesChartType.FastPoint)
            {
                button_XYviewLine.Text = "*";
            }
            
        }
        private void button_xyviewclear_Click(object sender, EventArgs e)
        {
            // Fresh zeroed arrays replace the old ones, so the next Save writes zeros in every
            // slot until new samples arrive.
            _af32_XCalBuffer = new float[3600];
            _af32_YCalBuffer = new float[3600];
            _af32_XRawBuffer = new float[3600];
            _af32_YRawBuffer = new float[3600];

            chart_XYview.Series["Raw"].Points.Clear();
            chart_XYview.Series["Calibrated"].Points.Clear();
            chart_XYview.Series["Tracer 2"].Points.Clear();
            chart_XYview.Series["Tracer 1"].Points.Clear();

            // Switching auto-scale back on with the default bounds brings the view straight back
            // to its start range.
            _b_IsAutoScale = true;
            _t_MinMax = new Point(-100, 100);
            vAutoScaleView();
        }

        private void button_XYviewPlus_Click(object sender, EventArgs e)
        {
            // The Zero marker is not resized.
            chart_XYview.Series["Raw"].MarkerSize += 1;
            chart_XYview.Series["Calibrated"].MarkerSize += 1;
            chart_XYview.Series["Tracer 1"].MarkerSize += 1;
            chart_XYview.Series["Tracer 2"].MarkerSize += 1;
        }

        private void button_XYviewMinus_Click(object sender, EventArgs e)
        {
            // Only Raw's size is checked, and all four shrink together. Starting from Raw 2 and
            // tracers 8, one press gives 1 and 7, and later presses do nothing.
            if (chart_XYview.Series["Raw"].MarkerSize > 1)
            {
                chart_XYview.Series["Raw"].MarkerSize -= 1;
                chart_XYview.Series["Calibrated"].MarkerSize -= 1;
                chart_XYview.Series["Tracer 1"].MarkerSize -= 1;
                chart_XYview.Series["Tracer 2"].MarkerSize -= 1;
            }
        }

        /// <summary>
        /// The designer hides this button, so this toggle is reachable only if the button is made
        /// visible. The text shows "/" while the series draw points and "*" while they draw
        /// SplineRange lines.
        /// </summary>
        private void button_XYviewLine_Click(object sender, EventArgs e)
        {
            if (chart_XYview.Series["Raw"].ChartType != SeriesChartType.FastPoint)
            {
                chart_XYview.Series["Raw"].ChartType = SeriesChartType.FastPoint;
                chart_XYview.Series["Calibrated"].ChartType = SeriesChartType.FastPoint;
                button_XYviewLine.Text = "/";
            }
            else
            {
                chart_XYview.Series["Raw"].ChartType = SeriesChartType.SplineRange;
                chart_XYview.Series["Calibrated"].ChartType = SeriesChartType.SplineRange;
                button_XYviewLine.Text = "*";
            }
        }

        /// <summary>
        /// Attached to CheckedChanged, so it runs on user clicks and when vRestore sets the state.
        /// </summary>
        private void checkBox_xyviewcalibrateddata_CheckedChanged(object sender, EventArgs e)
        {
            vPlotCalibratedData(checkBox_xyviewcalibrateddata.Checked);

            if (checkBox_xyviewcalibrateddata.Checked == true)
            {
                if (_b_IsCalibrated == false)
                {
                    label_uncalibratedXYV.Visible = true;
                }
                else
                {
                    label_uncalibratedXYV.Visible = false;
                }

            }
            else
            {
                label_uncalibratedXYV.Visible = false;
            }
        }

        private void checkBox_xyviexrawdata_CheckedChanged(object sender, EventArgs e)
        {
            vPlotRawData(checkBox_xyviexrawdata.Checked);
        }

        /// <summary>
        /// Each tracer is shown or hidden with its series, so a hidden cloud leaves no cross
        /// behind.
        /// </summary>
        private void vPlotRawData(bool __b_isVisible)
        {
            chart_XYview.Series["Raw"].Enabled = __b_isVisible;
            chart_XYview.Series["Tracer 1"].Enabled = __b_isVisible;
        }

        private void vPlotCalibratedData(bool __b_isVisible)
        {
            chart_XYview.Series["Calibrated"].Enabled = __b_isVisible;
            chart_XYview.Series["Tracer 2"].Enabled = __b_isVisible;
        }

        public void vAddMagnetics(Magnetics __t_rawMag, Magnetics __t_correctedMag, float __f32_rawAngle, float __f32_calibratedAngle)
        {
            // Angles arrive in radians and are shown in degrees with one decimal, e.g. π/2 shows
            // as "90.0".
            textBox_xyviewRawAngle.Text = (__f32_rawAngle * 180 / Math.PI).ToString("0.0");
            textBox_xyviewCalibratedAngle.Text = (__f32_calibratedAngle * 180 / Math.PI).ToString("0.0");

            // Stays -1, an invalid slot, when there is no calibrated sample to take the slot from.
            int i32_angleTmp = -1;
            // A zero vector has no direction, so it is skipped and the slot stays -1.
            if (__t_correctedMag._f32_HmX != 0 || __t_correctedMag._f32_HmY != 0)
            {
                float f32_tmpRad = (float)Math.Atan2(__t_correctedMag._f32_HmY, __t_correctedMag._f32_HmX);
                // Atan2 returns values in (-π, π]; adding 2π maps negative angles into [0, 2π),
                // e.g. -π/2 becomes 3π/2.
                if (f32_tmpRad < 0) f32_tmpRad = f32_tmpRad + (float)(2 * Math.PI);
                // Radians to tenths of a degree, truncated: 45° (0.7854 rad) gives slot 450, and
                // 3π/2 gives 2700.
                i32_angleTmp = (int)(f32_tmpRad * 10 * 180.0 / Math.PI);

                // Float rounding just below 2π can give 3600, which is past the end, so the range
                // is checked.
                if (i32_angleTmp < _af32_XCalBuffer.Length && i32_angleTmp >= 0)
                {
                    _af32_XCalBuffer[i32_angleTmp] = __t_correctedMag._f32_HmX;
                    _af32_YCalBuffer[i32_angleTmp] = __t_correctedMag._f32_HmY;

                    // The whole 3600-point buffer is rebound on every call, so the cost per sample
                    // stays the same however many slots are filled.
                    chart_XYview.Series["Calibrated"].Points.DataBindXY(_af32_XCalBuffer, _af32_YCalBuffer);

                    chart_XYview.Series["Tracer 2"].Points.Clear();
                    chart_XYview.Series["Tracer 2"].Points.AddXY(__t_correctedMag._f32_HmX, __t_correctedMag._f32_HmY);
                }
                else
                {
                    // Out-of-range sample: nothing is stored and the calibrated tracer jumps to
                    // the origin.
                    chart_XYview.Series["Tracer 2"].Points.Clear();
                    chart_XYview.Series["Tracer 2"].Points.AddXY(0, 0);
                }
            }
            // The raw sample is checked for a zero vector on its own, so it is still plotted when
            // the calibrated one is all zero.
            if (__t_rawMag._f32_HmX != 0 || __t_rawMag._f32_HmY != 0)
            {
                float f32_tmpRad = (float)Math.Atan2(__t_rawMag._f32_HmY, __t_rawMag._f32_HmX);
                if (f32_tmpRad < 0) f32_tmpRad = f32_tmpRad + (float)(2 * Math.PI);

                // The raw sample is stored at the calibrated sample's index whenever that index is
                // valid, so matching slots in the raw and calibrated buffers come from the same
                // call. The save loop writes them out side by side. Otherwise the raw angle gives
                // the slot, and the 360.0° that float rounding can give wraps to slot 0, 0.0°.
                if (i32_angleTmp >= _af32_XCalBuffer.Length || i32_angleTmp < 0)
                {
                    i32_angleTmp = (int)(f32_tmpRad * 10 * 180.0 / Math.PI) % _af32_XRawBuffer.Length;
                }

                _af32_XRawBuffer[i32_angleTmp] = __t_rawMag._f32_HmX;
                _af32_YRawBuffer[i32_angleTmp] = __t_rawMag._f32_HmY;

                chart_XYview.Series["Raw"].Points.DataBindXY(_af32_XRawBuffer, _af32_YRawBuffer);

                chart_XYview.Series["Tracer 1"].Points.Clear();
                chart_XYview.Series["Tracer 1"].Points.AddXY(__t_rawMag._f32_HmX, __t_rawMag._f32_HmY);

                
            }

            // The bounds checks compare raw and corrected components and update the shared pair.
            // For example, raw X 150.4 against corrected X 120 with a max of 100 sets the max to
            // 151.
            if (__t_rawMag._f32_HmX > __t_correctedMag._f32_HmX)
            {
                if (__t_rawMag._f32_HmX > _t_MinMax.Y)
                {
                    _t_MinMax.Y = (int)__t_rawMag._f32_HmX + 1;
                }
            }
            else
            {
                if (__t_correctedMag._f32_HmX > _t_MinMax.Y)
                {
                    _t_MinMax.Y = (int)__t_correctedMag._f32_HmX - 1;
                }
            }


            // The cast truncates toward zero, so a raw X of -130.8 sets the min to -130.
            if (__t_rawMag._f32_HmX < __t_correctedMag._f32_HmX)
            {
                if (__t_rawMag._f32_HmX < _t_MinMax.X)
                {
                    _t_MinMax.X = (int)__t_rawMag._f32_HmX;
                }
            }
            else
            {
                if (__t_correctedMag._f32_HmX < _t_MinMax.X)
                {
                    _t_MinMax.X = (int)__t_correctedMag._f32_HmX;
                }
            }

            if (__t_rawMag._f32_HmY > __t_correctedMag._f32_HmY)
            {
                if (__t_rawMag._f32_HmY > _t_MinMax.Y)
                {
                    _t_MinMax.Y = (int)__t_rawMag._f32_HmY + 1;
                }
            }
            else
            {
                if (__t_correctedMag._f32_HmY > _t_MinMax.Y)
                {
                    _t_MinMax.Y = (int)__t_correctedMag._f32_HmY - 1;
                }
            }

            if (__t_rawMag._f32_HmY < __t_correctedMag._f32_HmY)
            {
                if (__t_rawMag._f32_HmY < _t_MinMax.X)
                {
                    _t_MinMax.X = (int)__t_rawMag._f32_HmY;
                }
            }
            else
            {
                if (__t_correctedMag._f32_HmY < _t_MinMax.X)
                {
                    _t_MinMax.X = (int)__t_correctedMag._f32_HmY;
                }
            }

            // When auto-scale is off, the bounds keep updating, and the autoscale button applies
            // them later.
            if (_b_IsAutoScale == true)
            {
                vAutoScaleView();
            }

        }

        private void chart_XYview_MouseHover(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Wheel up (positive Delta) multiplies every limit by 0.75, which zooms in toward the
        /// origin; wheel down multiplies by 1.25. The zoom is about (0,0), not about the pointer.
        /// </summary>
        private void vOnMouseWheel(object sender, MouseEventArgs e)
        {
            _b_IsAutoScale = false;
            float f32_ratio = 0.75f;
            if (e.Delta < 0)
            {
                f32_ratio = 1.25f;
            }
            
                chart_XYview.ChartAreas[0].AxisY.Maximum = chart_XYview.ChartAreas[0].AxisY.Maximum * f32_ratio;
                chart_XYview.ChartAreas[0].AxisX.Maximum = chart_XYview.ChartAreas[0].AxisX.Maximum * f32_ratio;
                chart_XYview.ChartAreas[0].AxisY.Minimum = chart_XYview.ChartAreas[0].AxisY.Minimum * f32_ratio;
                chart_XYview.ChartAreas[0].AxisX.Minimum = chart_XYview.ChartAreas[0].AxisX.Minimum * f32_ratio;

            // Truncates to whole units before snapping to a multiple of 10.
            chart_XYview.ChartAreas[0].AxisY.Maximum = (int)chart_XYview.ChartAreas[0].AxisY.Maximum;
            chart_XYview.ChartAreas[0].AxisX.Maximum = (int)chart_XYview.ChartAreas[0].AxisX.Maximum;
            chart_XYview.ChartAreas[0].AxisY.Minimum = (int)chart_XYview.ChartAreas[0].AxisY.Minimum;
            chart_XYview.ChartAreas[0].AxisX.Minimum = (int)chart_XYview.ChartAreas[0].AxisX.Minimum;

            // From -100..100 wheel up: 75 becomes 75 + 5 = 80, and -75 becomes -75 - (10 - (-5)) =
            // -90, since C# % keeps the sign of the dividend. A max that is already a multiple of
            // 10 still gains 10.
            chart_XYview.ChartAreas[0].AxisY.Maximum = chart_XYview.ChartAreas[0].AxisY.Maximum + (10 - chart_XYview.ChartAreas[0].AxisY.Maximum % 10);
            chart_XYview.ChartAreas[0].AxisX.Maximum = chart_XYview.ChartAreas[0].AxisX.Maximum + (10 - chart_XYview.ChartAreas[0].AxisX.Maximum % 10);
            chart_XYview.ChartAreas[0].AxisY.Minimum = chart_XYview.ChartAreas[0].AxisY.Minimum - (10 - chart_XYview.ChartAreas[0].AxisY.Minimum % 10);
            chart_XYview.ChartAreas[0].AxisX.Minimum = chart_XYview.ChartAreas[0].AxisX.Minimum - (10 - chart_XYview.ChartAreas[0].AxisX.Minimum % 10);
        }

        /// <summary>
        /// Any button press stops auto-scale and records the start point; MouseMove decides whether
        /// to pan or zoom.
        /// </summary>
        private void chart_XYview_MouseDown(object sender, MouseEventArgs e)
        {
            _b_IsAutoScale = false;
            _b_IsHoldPosition = true;
            _t_Location = e.Location;
        }

        private void chart_XYview_MouseUp(object sender, MouseEventArgs e)
        {
            _b_IsHoldPosition = false;
        }

        private void chart_XYview_MouseMove(object sender, MouseEventArgs e)
        {
            // The pixel delta is applied directly as axis units, one pixel per unit at any zoom.
            // The signs make the content follow the pointer on both axes, since screen Y grows
            // downward and chart Y grows upward.
            if (_b_IsHoldPosition == true && MouseButtons.Left == e.Button)
            {
                chart_XYview.ChartAreas[0].AxisY.Minimum = chart_XYview.ChartAreas[0].AxisY.Minimum - (_t_Location.Y - e.Y);
                chart_XYview.ChartAreas[0].AxisY.Maximum = chart_XYview.ChartAreas[0].AxisY.Maximum - (_t_Location.Y - e.Y);

                chart_XYview.ChartAreas[0].AxisX.Minimum = chart_XYview.ChartAreas[0].AxisX.Minimum + (_t_Location.X - e.X);
                chart_XYview.ChartAreas[0].AxisX.Maximum = chart_XYview.ChartAreas[0].AxisX.Maximum + (_t_Location.X - e.X);

                chart_XYview.ChartAreas[0].AxisY.Maximum = (int)chart_XYview.ChartAreas[0].AxisY.Maximum;
                chart_XYview.ChartAreas[0].AxisX.Maximum = (int)chart_XYview.ChartAreas[0].AxisX.Maximum;
                chart_XYview.ChartAreas[0].AxisY.Minimum = (int)chart_XYview.ChartAreas[0].AxisY.Minimum;
                chart_XYview.ChartAreas[0].AxisX.Minimum = (int)chart_XYview.ChartAreas[0].AxisX.Minimum;

                _t_Location = e.Location;
            }
            else if (MouseButtons.Right == e.Button)
            {
                float f32_ratio = 0.95f;

                // Nothing happens until the pointer has moved more than 10 px vertically. Because
                // the start point moves only after a step, each further 10 px gives another 5%
                // step: moving up zooms in (0.95), moving down zooms out (1.05).
                if (Math.Abs(_t_Location.Y - e.Y) > 10)
                {
                    if (_t_Location.Y - e.Y < 0)
                    {
                        f32_ratio = 1.05f;
                    }

                    chart_XYview.ChartAreas[0].AxisY.Maximum = chart_XYview.ChartAreas[0].AxisY.Maximum * f32_ratio;
                    chart_XYview.ChartAreas[0].AxisX.Maximum = chart_XYview.ChartAreas[0].AxisX.Maximum * f32_ratio;
                    chart_XYview.ChartAreas[0].AxisY.Minimum = chart_XYview.ChartAreas[0].AxisY.Minimum * f32_ratio;
                    chart_XYview.ChartAreas[0].AxisX.Minimum = chart_XYview.ChartAreas[0].AxisX.Minimum * f32_ratio;

                    chart_XYview.ChartAreas[0].AxisY.Maximum = (int)chart_XYview.ChartAreas[0].AxisY.Maximum;
                    chart_XYview.ChartAreas[0].AxisX.Maximum = (int)chart_XYview.ChartAreas[0].AxisX.Maximum;
                    chart_XYview.ChartAreas[0].AxisY.Minimum = (int)chart_XYview.ChartAreas[0].AxisY.Minimum;
                    chart_XYview.ChartAreas[0].AxisX.Minimum = (int)chart_XYview.ChartAreas[0].AxisX.Minimum;

                    chart_XYview.ChartAreas[0].AxisY.Maximum = chart_XYview.ChartAreas[0].AxisY.Maximum + (10 - chart_XYview.ChartAreas[0].AxisY.Maximum % 10);
                    chart_XYview.ChartAreas[0].AxisX.Maximum = chart_XYview.ChartAreas[0].AxisX.Maximum + (10 - chart_XYview.ChartAreas[0].AxisX.Maximum % 10);
                    // This min snap differs from the wheel's: -75 becomes -75 + (-5) = -80.
                    chart_XYview.ChartAreas[0].AxisY.Minimum = chart_XYview.ChartAreas[0].AxisY.Minimum + (chart_XYview.ChartAreas[0].AxisY.Minimum % 10);
                    chart_XYview.ChartAreas[0].AxisX.Minimum = chart_XYview.ChartAreas[0].AxisX.Minimum + (chart_XYview.ChartAreas[0].AxisX.Minimum % 10);

                    _t_Location = e.Location;
                }
            }

        }

        private void button_autoscale_Click(object sender, EventArgs e)
        {
            _b_IsAutoScale = true;
            vAutoScaleView();
        }

        /// <summary>
        /// Bounds are padded by 10 and then snapped. The defaults -100/100 give 110 → 120 for the
        /// max and -110 → -110 for the min, because -110 % 10 is 0.
        /// </summary>
        private void vAutoScaleView()
        {
            chart_XYview.ChartAreas[0].AxisY.Maximum = (_t_MinMax.Y + 10);
            chart_XYview.ChartAreas[0].AxisX.Maximum = (_t_MinMax.Y + 10);
            chart_XYview.ChartAreas[0].AxisY.Minimum = (_t_MinMax.X - 10);
            chart_XYview.ChartAreas[0].AxisX.Minimum = (_t_MinMax.X - 10);

            chart_XYview.ChartAreas[0].AxisY.Maximum = chart_XYview.ChartAreas[0].AxisY.Maximum + (10 - chart_XYview.ChartAreas[0].AxisY.Maximum % 10);
            chart_XYview.ChartAreas[0].AxisX.Maximum = chart_XYview.ChartAreas[0].AxisX.Maximum + (10 - chart_XYview.ChartAreas[0].AxisX.Maximum % 10);
            chart_XYview.ChartAreas[0].AxisY.Minimum = chart_XYview.ChartAreas[0].AxisY.Minimum - (chart_XYview.ChartAreas[0].AxisY.Minimum % 10);
            chart_XYview.ChartAreas[0].AxisX.Minimum = chart_XYview.ChartAreas[0].AxisX.Minimum - (chart_XYview.ChartAreas[0].AxisX.Minimum % 10);
        }

        /// <summary>
        /// Builds all 3600 rows before asking for a folder, so the rows are built even when the
        /// dialog is cancelled.
        /// </summary>
        private void button_save_Click(object sender, EventArgs e)
        {

            TextLog FolderLog = new TextLog();
            Data DataLog = new Data();
            int i32_index = 0;

            for (i32_index = 0; i32_index < _af32_XCalBuffer.Length; i32_index++)
            {
                DataLog._t_CalibratedMagnetics._f32_HmX = _af32_XCalBuffer[i32_index];
                DataLog._t_CalibratedMagnetics._f32_HmY = _af32_YCalBuffer[i32_index];
                DataLog._t_CalibratedMagnetics._f32_HmZ = 0;
                // Atan2 gives radians in (-π, π], not the [0, 2π) used for indexing. Unfilled
                // slots hold (0,0) and log an angle of 0.
                DataLog._t_CalibratedAngle._f32_value = (float)Math.Atan2(DataLog._t_CalibratedMagnetics._f32_HmY, DataLog._t_CalibratedMagnetics._f32_HmX);

                DataLog._t_RawMagnetics._f32_HmX = _af32_XRawBuffer[i32_index];
                DataLog._t_RawMagnetics._f32_HmY = _af32_YRawBuffer[i32_index];
                DataLog._t_RawMagnetics._f32_HmZ = 0;
                DataLog._t_RawAngle._f32_value = (float)Math.Atan2(DataLog._t_RawMagnetics._f32_HmY, DataLog._t_RawMagnetics._f32_HmX);
                
                FolderLog.AddData(DataLog);
            }

           
            FolderBrowserDialog FolderBrowserDialog = new FolderBrowserDialog();
            FolderBrowserDialog.Description = "Select a folder where the datalog will be saved:";

            if (FolderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                // The name joins time parts without zero padding, so 9:05:03 gives "9h5m3s".
                string FilePath = System.IO.Path.Combine(FolderBrowserDialog.SelectedPath, "GalmevanMagneticRotaryEncoder_" + DateTime.Now.Year + DateTime.Now.Month + DateTime.Now.Day + "_" + DateTime.Now.Hour + "h" + DateTime.Now.Minute + "m" + DateTime.Now.Second + "s");

                FolderLog.Save(FilePath);
                this.Cursor = Cursors.Default;

                if (MessageBox.Show("The log had been saved. Do you want open this file?", "Log saved", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // Process.Start on a file path opens it with the program the shell associates
                    // with .csv.
                    System.Diagnostics.Process.Start(FilePath + ".csv");
                }
            }
            // Runs whether or not a folder was chosen.
            FolderLog.CloseLog();
        }

        /// <summary>
        /// Standard designer dispose: components owns the ToolTip.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The Series1 added here is removed by the constructor, the line-toggle
        /// button starts hidden, and the mouse wheel is wired in the constructor, not here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(XYView));
            ChartArea chartArea1 = new ChartArea();
            Legend legend1 = new Legend();
            Series series1 = new Series();
            this.panel1 = new Panel();
            this.panel4 = new Panel();
            this.button_save = new Button();
            this.button_autoscale = new Button();
            this.button_XYviewLine = new Button();
            this.button_XYviewPlus = new Button();
            this.button_XYviewMinus = new Button();
            this.label_uncalibratedXYV = new Label();
            this.button_xyviewclear = new Button();
            this.checkBox_xyviewcalibrateddata = new CheckBox();
            this.checkBox_xyviexrawdata = new CheckBox();
            this.groupBox4 = new GroupBox();
            this.textBox_xyviewRawAngle = new TextBox();
            this.textBox_xyviewCalibratedAngle = new TextBox();
            this.label10 = new Label();
            this.label9 = new Label();
            this.chart_XYview = new Chart();
            this.toolTip = new ToolTip(this.components);
            this.panel1.SuspendLayout();
            this.panel4.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chart_XYview)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel4);
            this.panel1.Controls.Add(this.groupBox4);
            this.panel1.Controls.Add(this.chart_XYview);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(645, 324);
            this.panel1.TabIndex = 18;
            // 
            // panel4
            // 
            this.panel4.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right));
            this.panel4.BackColor = Color.WhiteSmoke;
            this.panel4.Controls.Add(this.button_save);
            this.panel4.Controls.Add(this.button_autoscale);
            this.panel4.Controls.Add(this.button_XYviewLine);
            this.panel4.Controls.Add(this.button_XYviewPlus);
            this.panel4.Controls.Add(this.button_XYviewMinus);
            this.panel4.Controls.Add(this.label_uncalibratedXYV);
            this.panel4.Controls.Add(this.button_xyviewclear);
            this.panel4.Controls.Add(this.checkBox_xyviewcalibrateddata);
            this.panel4.Controls.Add(this.checkBox_xyviexrawdata);
            this.panel4.Location = new Point(0, 301);
            this.panel4.Name = "panel4";
            this.panel4.Size = new Size(645, 24);
            this.panel4.TabIndex = 19;
            // 
            // button_save
            // 
            this.button_save.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.button_save.BackColor = Color.Transparent;
            this.button_save.BackgroundImage = ((Image)(resources.GetObject("button_save.BackgroundImage")));
            this.button_save.BackgroundImageLayout = ImageLayout.Zoom;
            this.button_save.FlatAppearance.BorderSize = 0;
            this.button_save.FlatStyle = FlatStyle.Flat;
            this.button_save.ForeColor = Color.White;
            this.button_save.Location = new Point(462, 3);
            this.button_save.Name = "button_save";
            this.button_save.Size = new Size(25, 18);
            this.button_save.TabIndex = 10;
            this.button_save.UseVisualStyleBackColor = false;
            this.button_save.Click += new EventHandler(this.button_save_Click);
            // 
            // button_autoscale
            // 
            this.button_autoscale.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.button_autoscale.BackColor = Color.Transparent;
            this.button_autoscale.FlatAppearance.BorderSize = 0;
            this.button_autoscale.FlatStyle = FlatStyle.Flat;
            this.button_autoscale.Font = new Font("Microsoft Sans Serif", 7F);
            this.button_autoscale.ForeColor = Color.Black;
            this.button_autoscale.Location = new Point(483, 1);
            this.button_autoscale.Name = "button_autoscale";
            this.button_autoscale.Size = new Size(31, 20);
            this.button_autoscale.TabIndex = 9;
            this.button_autoscale.Text = "  [ ]";
            this.button_autoscale.UseVisualStyleBackColor = false;
            this.button_autoscale.Click += new EventHandler(this.button_autoscale_Click);
            // 
            // button_XYviewLine
            // 
            this.button_XYviewLine.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.button_XYviewLine.BackColor = Color.Transparent;
            this.button_XYviewLine.FlatAppearance.BorderSize = 0;
            this.button_XYviewLine.FlatStyle = FlatStyle.Flat;
            this.button_XYviewLine.ForeColor = Color.Black;
            this.button_XYviewLine.Location = new Point(384, 2);
            this.button_XYviewLine.Name = "button_XYviewLine";
            this.button_XYviewLine.Size = new Size(20, 20);
            this.button_XYviewLine.TabIndex = 8;
            this.button_XYviewLine.Text = "/";
            this.button_XYviewLine.UseVisualStyleBackColor = false;
            this.button_XYviewLine.Visible = false;
            this.button_XYviewLine.Click += new EventHandler(this.button_XYviewLine_Click);
            // 
            // button_XYviewPlus
            // 
            this.button_XYviewPlus.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.button_XYviewPlus.BackColor = Color.Transparent;
            this.button_XYviewPlus.FlatAppearance.BorderSize = 0;
            this.button_XYviewPlus.FlatStyle = FlatStyle.Flat;
            this.button_XYviewPlus.ForeColor = Color.Black;
            this.button_XYviewPlus.Location = new Point(542, 1);
            this.button_XYviewPlus.Name = "button_XYviewPlus";
            this.button_XYviewPlus.Size = new Size(20, 20);
            this.button_XYviewPlus.TabIndex = 6;
            this.button_XYviewPlus.Text = "+";
            this.button_XYviewPlus.UseVisualStyleBackColor = false;
            this.button_XYviewPlus.Click += new EventHandler(this.button_XYviewPlus_Click);
            // 
            // button_XYviewMinus
            // 
            this.button_XYviewMinus.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.button_XYviewMinus.BackColor = Color.Transparent;
            this.button_XYviewMinus.FlatAppearance.BorderSize = 0;
            this.button_XYviewMinus.FlatStyle = FlatStyle.Flat;
            this.button_XYviewMinus.ForeColor = Color.Black;
            this.button_XYviewMinus.Location = new Point(518, 1);
            this.button_XYviewMinus.Name = "button_XYviewMinus";
            this.button_XYviewMinus.Size = new Size(20, 20);
            this.button_XYviewMinus.TabIndex = 7;
            this.button_XYviewMinus.Text = "-";
            this.button_XYviewMinus.UseVisualStyleBackColor = false;
            this.button_XYviewMinus.Click += new EventHandler(this.button_XYviewMinus_Click);
            // 
            // label_uncalibratedXYV
            // 
            this.label_uncalibratedXYV.AutoSize = true;
            this.label_uncalibratedXYV.ForeColor = Color.Red;
            this.label_uncalibratedXYV.Location = new Point(213, 5);
            this.label_uncalibratedXYV.Name = "label_uncalibratedXYV";
            this.label_uncalibratedXYV.Size = new Size(146, 13);
            this.label_uncalibratedXYV.TabIndex = 6;
            this.label_uncalibratedXYV.Text = "(The sensor is not calibrated!)";
            this.label_uncalibratedXYV.Visible = false;
            // 
            // button_xyviewclear
            // 
            this.button_xyviewclear.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.button_xyviewclear.BackColor = Color.FromArgb(201, 210, 0);
            this.button_xyviewclear.FlatAppearance.BorderSize = 0;
            this.button_xyviewclear.FlatStyle = FlatStyle.Flat;
            this.button_xyviewclear.ForeColor = Color.White;
            this.button_xyviewclear.Location = new Point(562, 0);
            this.button_xyviewclear.Name = "button_xyviewclear";
            this.button_xyviewclear.Size = new Size(83, 23);
            this.button_xyviewclear.TabIndex = 2;
            this.button_xyviewclear.Text = "Clear";
            this.button_xyviewclear.UseVisualStyleBackColor = false;
            this.button_xyviewclear.Click += new EventHandler(this.button_xyviewclear_Click);
            // 
            // checkBox_xyviewcalibrateddata
            // 
            this.checkBox_xyviewcalibrateddata.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.checkBox_xyviewcalibrateddata.AutoSize = true;
            this.checkBox_xyviewcalibrateddata.Checked = true;
            this.checkBox_xyviewcalibrateddata.CheckState = CheckState.Checked;
            this.checkBox_xyviewcalibrateddata.Location = new Point(89, 5);
            this.checkBox_xyviewcalibrateddata.Name = "checkBox_xyviewcalibrateddata";
            this.checkBox_xyviewcalibrateddata.Size = new Size(97, 17);
            this.checkBox_xyviewcalibrateddata.TabIndex = 1;
            this.checkBox_xyviewcalibrateddata.Text = "Calibrated data";
            this.checkBox_xyviewcalibrateddata.UseVisualStyleBackColor = true;
            this.checkBox_xyviewcalibrateddata.CheckedChanged += new EventHandler(this.checkBox_xyviewcalibrateddata_CheckedChanged);
            // 
            // checkBox_xyviexrawdata
            // 
            this.checkBox_xyviexrawdata.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.checkBox_xyviexrawdata.AutoSize = true;
            this.checkBox_xyviexrawdata.Checked = true;
            this.checkBox_xyviexrawdata.CheckState = CheckState.Checked;
            this.checkBox_xyviexrawdata.Location = new Point(6, 5);
            this.checkBox_xyviexrawdata.Name = "checkBox_xyviexrawdata";
            this.checkBox_xyviexrawdata.Size = new Size(72, 17);
            this.checkBox_xyviexrawdata.TabIndex = 0;
            this.checkBox_xyviexrawdata.Text = "Raw data";
            this.checkBox_xyviexrawdata.UseVisualStyleBackColor = true;
            this.checkBox_xyviexrawdata.CheckedChanged += new EventHandler(this.checkBox_xyviexrawdata_CheckedChanged);
            // 
            // groupBox4
            // 
            this.groupBox4.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.groupBox4.Controls.Add(this.textBox_xyviewRawAngle);
            this.groupBox4.Controls.Add(this.textBox_xyviewCalibratedAngle);
            this.groupBox4.Controls.Add(this.label10);
            this.groupBox4.Controls.Add(this.label9);
            this.groupBox4.Location = new Point(497, 153);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new Size(136, 126);
            this.groupBox4.TabIndex = 20;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Computed phase (°)";
            // 
            // textBox_xyviewRawAngle
            // 
            this.textBox_xyviewRawAngle.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.textBox_xyviewRawAngle.Location = new Point(80, 31);
            this.textBox_xyviewRawAngle.Name = "textBox_xyviewRawAngle";
            this.textBox_xyviewRawAngle.Size = new Size(50, 20);
            this.textBox_xyviewRawAngle.TabIndex = 4;
            // 
            // textBox_xyviewCalibratedAngle
            // 
            this.textBox_xyviewCalibratedAngle.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.textBox_xyviewCalibratedAngle.Location = new Point(80, 58);
            this.textBox_xyviewCalibratedAngle.Name = "textBox_xyviewCalibratedAngle";
            this.textBox_xyviewCalibratedAngle.Size = new Size(50, 20);
            this.textBox_xyviewCalibratedAngle.TabIndex = 5;
            // 
            // label10
            // 
            this.label10.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.label10.AutoSize = true;
            this.label10.Location = new Point(9, 62);
            this.label10.Name = "label10";
            this.label10.Size = new Size(54, 13);
            this.label10.TabIndex = 8;
            this.label10.Text = "Calibrated";
            // 
            // label9
            // 
            this.label9.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.label9.AutoSize = true;
            this.label9.Location = new Point(9, 34);
            this.label9.Name = "label9";
            this.label9.Size = new Size(29, 13);
            this.label9.TabIndex = 7;
            this.label9.Text = "Raw";
            // 
            // chart_XYview
            // 
            this.chart_XYview.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.chart_XYview.BackColor = Color.Transparent;
            chartArea1.Name = "ChartArea1";
            this.chart_XYview.ChartAreas.Add(chartArea1);
            legend1.Name = "Legend1";
            this.chart_XYview.Legends.Add(legend1);
            this.chart_XYview.Location = new Point(-11, 2);
            this.chart_XYview.Name = "chart_XYview";
            series1.ChartArea = "ChartArea1";
            series1.Legend = "Legend1";
            series1.Name = "Series1";
            this.chart_XYview.Series.Add(series1);
            this.chart_XYview.Size = new Size(615, 290);
            this.chart_XYview.TabIndex = 18;
            this.chart_XYview.Text = "chart1";
            this.chart_XYview.MouseDown += new MouseEventHandler(this.chart_XYview_MouseDown);
            this.chart_XYview.MouseUp += new MouseEventHandler(this.chart_XYview_MouseUp);
            this.chart_XYview.MouseMove += new MouseEventHandler(this.chart_XYview_MouseMove);
            // 
            // XYView
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.panel1);
            this.Name = "XYView";
            this.Size = new Size(645, 324);
            this.panel1.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chart_XYview)).EndInit();
            this.ResumeLayout(false);
        }
    }

}
