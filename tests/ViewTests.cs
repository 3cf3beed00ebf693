/*
 * Tests for the time, error and XY chart views and the admin panel. Each test builds a control,
 * drives it through its public methods or through private members reached by name with the Priv
 * helpers, and then checks the chart's series, axes and labels. Tests that read the cursor or need
 * layout first put the control in a shown window with Shown; the others work on the control
 * without a window. Mag supplies the sample values that every view consumes.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;

namespace Magnetic_Rotary_Encoder_GUI.Tests
{
    public class ViewTests
    {
        /// <summary>
        /// Builds a sample from three field components, so each test can state its input in one
        /// call.
        /// </summary>
        private static Magnetics Mag(float x, float y, float z)
        {
            Magnetics t = new Magnetics();
            t._f32_HmX = x;
            t._f32_HmY = y;
            t._f32_HmZ = z;
            return t;
        }

        /// <summary>
        /// Shows the view in a window so that its chart lays out and paints.
        /// </summary>
        private static Form Shown(Control __t_view)
        {
            // The form is disposed by each caller's using block, which also closes the window.
            Form t_form = new Form { Width = 700, Height = 400 };
            __t_view.Dock = DockStyle.Fill;
            t_form.Controls.Add(__t_view);
            t_form.Show();
            // The condition is never true, so this call returns only after the full wait.
            Priv.Until(() => false, 300);
            return t_form;
        }

        [Fact]
        public void TimeViewPlotsSwitchesPausesAndReadsCursor()
        {
            TimeView t_view = new TimeView();
            using (Form t_form = Shown(t_view))
            {
                Chart t_chart = Priv.Get<Chart>(t_view, "chart_timeview");
                // Four samples with raw X of 10 to 13. The text box shows the newest value, 13,
                // with one decimal.
                for (int i = 0; i < 4; i++)
                    t_view.vAddMagnetics(Mag(10 + i, 20, 30), Mag(1, 2, 3));
                Assert.Equal(4, t_chart.Series["Raw X"].Points.Count);
                Assert.Equal(4, t_chart.Series["Calibrated Z"].Points.Count);
                Assert.Equal("13.0", Priv.Get<TextBox>(t_view, "textBox_timeviewX").Text);

                CheckBox t_check = Priv.Get<CheckBox>(t_view, "checkBox_timeviewcalibrated");
                // Checking the box swaps the chart from the raw series to the calibrated ones. The
                // uncalibrated warning stays visible until a calibration state of true is set.
                t_check.Checked = true;
                Assert.False(t_chart.Series["Raw X"].Enabled);
                Assert.True(t_chart.Series["Calibrated X"].Enabled);
                Assert.True(Priv.Get<Label>(t_view, "label_uncalibratedTV").Visible);
                t_view.vSetCalibrationState(true);
                Assert.False(Priv.Get<Label>(t_view, "label_uncalibratedTV").Visible);

                // While paused, new samples are dropped, so the count stays at 4, and saving
                // becomes possible.
                Priv.Get<Button>(t_view, "button_grabPause").PerformClick();
                t_view.vAddMagnetics(Mag(99, 99, 99), Mag(99, 99, 99));
                Assert.Equal(4, t_chart.Series["Raw X"].Points.Count);
                Assert.True(Priv.Get<Button>(t_view, "button_save").Enabled);

                Priv.Until(() => false, 200);
                // The value under the cursor depends on the chart's layout, so only its unit and
                // range are checked.
                Priv.Mouse(t_chart, "OnMouseMove", MouseButtons.None, 300, 10);
                string str_cursor = Priv.Get<Label>(t_view, "label_cursor").Text;
                Assert.EndsWith("  uT", str_cursor);
                Assert.InRange(double.Parse(str_cursor.Replace("  uT", "")), 0, 4);
            }
        }

        [Fact]
        public void TimeViewZoomKeepsNewestPointsAndCapsAt64()
        {
            TimeView t_view = new TimeView();
            Chart t_chart = Priv.Get<Chart>(t_view, "chart_timeview");
            Button t_out = Priv.Get<Button>(t_view, "button_timeviewZoomOut");
            // After these clicks the scale is 64 and stays there, with the zoom-out button
            // disabled. The X axis then spans 64 × 100 = 6400 points.
            for (int i = 0; i < 7; i++)
                Priv.Call(t_view, "button_timeviewZoomOut_Click", null, EventArgs.Empty);
            Assert.Equal(64f, t_view.f32GetScale());
            Assert.False(t_out.Enabled);
            Assert.Equal(6400, t_chart.ChartAreas[0].AxisX.Maximum);

            // Fills the whole 6400-point window before zooming in.
            for (int i = 0; i < 6400; i++)
                t_view.vAddMagnetics(Mag(i, 0, 0), Mag(0, 0, 0));
            // Halving the scale to 32 keeps the newest 3200 points, 3200 to 6400, rather than the
            // oldest.
            Priv.Call(t_view, "button_timeviewZoomIn_Click", null, EventArgs.Empty);
            Assert.Equal(3200, t_chart.ChartAreas[0].AxisX.Minimum);
            Assert.Equal(6400, t_chart.ChartAreas[0].AxisX.Maximum);
            Assert.True(t_out.Enabled);

            // Clearing empties the series and moves the window back to start at 0.
            Priv.Call(t_view, "button_timeviewclear_Click", null, EventArgs.Empty);
            Assert.Equal(0, t_chart.Series["Raw X"].Points.Count);
            Assert.Equal(0, t_chart.ChartAreas[0].AxisX.Minimum);
        }

        [Fact]
        public void ErrorViewShowsDegreesPausesAndReadsCursor()
        {
            ErrorView t_view = new ErrorView();
            using (Form t_form = Shown(t_view))
            {
                Chart t_chart = Priv.Get<Chart>(t_view, "chart_timeview");
                // π/4 rad is shown as 45°. 3.2 rad is about 183.35°, which is above 180 and so is
                // shown as 183.35 − 360 ≈ −176.66, giving "-176.7".
                t_view.vAddAngleError(Math.PI / 4);
                t_view.vAddAngleError(3.2);
                Assert.Equal(45, t_chart.Series["Error"].Points[0].YValues[0], 6);
                Assert.Equal(3.2 * 180 / Math.PI - 360, t_chart.Series["Error"].Points[1].YValues[0], 6);
                Assert.Equal("-176.7", Priv.Get<TextBox>(t_view, "textBox_timeviewX").Text);

                // As in the time view, a paused view ignores new samples.
                Priv.Get<Button>(t_view, "button_grabPause").PerformClick();
                t_view.vAddAngleError(0.1);
                Assert.Equal(2, t_chart.Series["Error"].Points.Count);

                Priv.Until(() => false, 200);
                Priv.Mouse(t_chart, "OnMouseMove", MouseButtons.None, 300, 10);
                Assert.EndsWith("  °", Priv.Get<Label>(t_view, "label_cursor").Text);
            }
        }

        [Fact]
        public void XYViewPlotsCloudsAndRestoresCheckStates()
        {
            XYView t_view = new XYView();
            using (Form t_form = Shown(t_view))
            {
                Chart t_chart = Priv.Get<Chart>(t_view, "chart_XYview");
                // The raw field points along +Y (90°) and the calibrated angle argument is π/2.
                // The chart keeps one slot per 0.1°, so 3600 slots in all.
                t_view.vAddMagnetics(Mag(0, 150, 0), Mag(0, 50, 0), (float)(Math.PI / 2), (float)Math.PI);

                Assert.Equal(3600, t_chart.Series["Raw"].Points.Count);
                // Both samples sit in the slot of the calibrated angle, 90.0°
                Assert.Equal(150, t_chart.Series["Raw"].Points[900].YValues[0]);
                Assert.Equal(50, t_chart.Series["Calibrated"].Points[900].YValues[0]);
                // The tracer's first point holds the newest raw sample.
                Assert.Equal(150, t_chart.Series["Tracer 1"].Points[0].YValues[0]);
                Assert.Equal("90.0", Priv.Get<TextBox>(t_view, "textBox_xyviewRawAngle").Text);
                Assert.Equal("180.0", Priv.Get<TextBox>(t_view, "textBox_xyviewCalibratedAngle").Text);
                // The Y axis maximum of 170 leaves room above the 150 peak.
                Assert.Equal(170, t_chart.ChartAreas[0].AxisY.Maximum);

                // A raw sample without a calibrated one takes its own angle's slot, 180.0°
                t_view.vAddMagnetics(Mag(-120, 0, 0), Mag(0, 0, 0), 0, 0);
                // At 180° the slot is 1800. Slot 0 still holds its untouched X of 0.
                Assert.Equal(-120, t_chart.Series["Raw"].Points[1800].XValue);
                Assert.Equal(0, t_chart.Series["Raw"].Points[0].XValue);
                // Just below 0°, where float rounding of both angles gives 360.0°: the raw sample
                // wraps to slot 0
                t_view.vAddMagnetics(Mag(50, -1e-7f, 0), Mag(50, -1e-7f, 0), 0, 0);
                Assert.Equal(50, t_chart.Series["Raw"].Points[0].XValue);

                // The second state turns off both Raw and its tracer, and tGetRawPlotState then
                // reports it. Calibrated stays enabled, and the chart type is stored as given.
                t_view.vRestore(CheckState.Checked, CheckState.Unchecked, SeriesChartType.SplineRange);
                Assert.False(t_chart.Series["Raw"].Enabled);
                Assert.False(t_chart.Series["Tracer 1"].Enabled);
                Assert.True(t_chart.Series["Calibrated"].Enabled);
                Assert.Equal(SeriesChartType.SplineRange, t_view.tGetChartType());
                Assert.Equal(CheckState.Unchecked, t_view.tGetRawPlotState());
                t_view.vSetCalibrationState(false);
                Assert.True(Priv.Get<Label>(t_view, "label_uncalibratedXYV").Visible);
            }
        }

        [Fact]
        public void XYViewMouseAndButtonsMoveTheView()
        {
            XYView t_view = new XYView();
            Chart t_chart = Priv.Get<Chart>(t_view, "chart_XYview");
            Axis t_x = t_chart.ChartAreas[0].AxisX;
            // Clearing resets the X axis to −110 to 120.
            Priv.Call(t_view, "button_xyviewclear_Click", null, EventArgs.Empty);
            Assert.Equal(-110, t_x.Minimum);
            Assert.Equal(120, t_x.Maximum);

            // Left drag pans one unit per pixel and turns auto scale off
            Priv.Mouse(t_chart, "OnMouseDown", MouseButtons.Left, 100, 100);
            Priv.Mouse(t_chart, "OnMouseMove", MouseButtons.Left, 90, 100);
            Priv.Mouse(t_chart, "OnMouseUp", MouseButtons.Left, 90, 100);
            // Dragging 10 pixels left moves both ends of the axis up by 10.
            Assert.Equal(-100, t_x.Minimum);
            Assert.Equal(130, t_x.Maximum);
            // Auto scale is off after the drag, so a sample at 400 leaves the axis alone.
            t_view.vAddMagnetics(Mag(400, 0, 0), Mag(300, 0, 0), 0, 0);
            Assert.Equal(130, t_x.Maximum);

            // Right drag upward past 10 pixels zooms in
            Priv.Mouse(t_chart, "OnMouseDown", MouseButtons.Right, 100, 100);
            Priv.Mouse(t_chart, "OnMouseMove", MouseButtons.Right, 100, 80);
            // Moving 20 pixels up is past the 10-pixel threshold, so the view zooms in.
            Assert.Equal(-108, t_chart.ChartAreas[0].AxisY.Minimum);

            // Wheel back zooms out about zero: -98 * 1.25 is -122, snapped outward to -134
            Priv.Mouse(t_view, "OnMouseWheel", MouseButtons.None, 0, 0, -120);
            Assert.Equal(-134, t_x.Minimum);
            Assert.Equal(170, t_x.Maximum);
            Priv.Call(t_view, "button_autoscale_Click", null, EventArgs.Empty);
            // Auto scale fits the axis to the earlier sample at 400 again.
            Assert.Equal(420, t_x.Maximum);

            Priv.Call(t_view, "button_XYviewPlus_Click", null, EventArgs.Empty);
            Assert.Equal(3, t_chart.Series["Raw"].MarkerSize);
            // Three clicks from size 3 reach 2, then 1, then stay at 1, so 1 is the floor. The
            // tracer marker keeps its own size of 7.
            for (int i = 0; i < 3; i++)
                Priv.Call(t_view, "button_XYviewMinus_Click", null, EventArgs.Empty);
            Assert.Equal(1, t_chart.Series["Raw"].MarkerSize);
            Assert.Equal(7, t_chart.Series["Tracer 1"].MarkerSize);
        }

        [Fact]
        public void AdminPanelListsCoefficientsAndPlotsPredictedErrorInDegrees()
        {
            FourierCoefficients t_fourier = new FourierCoefficients();
            // Four C values and three Phi values give seven rows. C comes first, so row 2 is C[2]
            // = 8 and row 6 is Phi[2] = 0.3, each with four decimals.
            t_fourier.af32C = new[] { 400f, 10f, 8f, 2f };
            t_fourier.af32Phi = new[] { 0.1f, 0.2f, 0.3f };
            using (AdminPanel t_panel = new AdminPanel(t_fourier))
            {
                ListView t_list = Priv.Get<ListView>(t_panel, "listView_coefficients");
                Assert.Equal(7, t_list.Items.Count);
                Assert.Equal("8.0000", t_list.Items[2].SubItems[1].Text);
                Assert.Equal("0.3000", t_list.Items[6].SubItems[1].Text);

                Series t_series = Priv.Get<Chart>(t_panel, "chart_predictedError").Series[0];
                // The predicted-error curve has one point per whole degree. Point 90 holds the
                // error at π/2 rad, converted from radians to degrees.
                Assert.Equal(360, t_series.Points.Count);
                Assert.Equal(90, t_series.Points[90].XValue);
                Assert.Equal(t_fourier.f64ComputePredictError((float)(Math.PI / 2)) * 180 / Math.PI, t_series.Points[90].YValues[0], 9);
            }
        }
    }
}
