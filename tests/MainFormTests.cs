/*
 * Exercises the main window through its private timer handlers and fields. One data tick must
 * reach the time, XY and error views. One control tick must copy Data and the link's flags onto
 * the user panel. A session's view settings and port must come back in a new window. Tick calls a
 * handler directly with a null sender, so nothing waits for the real timers. The session test uses
 * the application's saved settings, reloads them between windows and resets them at the end.
 */
using System;
using System.Configuration;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;

namespace Magnetic_Rotary_Encoder_GUI.Tests
{
    public class MainFormTests
    {
        /// <summary>
        /// Shows a new main window and closes it when the test ends, so that its port watchers
        /// stop and its link closes whether the test passed or not.
        /// </summary>
        private static void WithWindow(Action<MainForm> test)
        {
            MainForm t_form = new MainForm();
            try
            {
                t_form.Show();
                test(t_form);
            }
            finally
            {
                t_form.Close();
                t_form.Dispose();
            }
        }

        private static void Tick(MainForm f, string timer)
        {
            Priv.Call(f, timer + "_Tick", null, EventArgs.Empty);
        }

        [Fact]
        public void DataTickFeedsTheThreeViews()
        {
            WithWindow(t_form =>
            {
                Data t_data = Priv.Get<Data>(t_form, "_t_data");
                t_data._t_RawMagnetics._f32_HmX = 120;
                t_data._t_CalibratedMagnetics._f32_HmY = 80;
                // Angles are set in radians. Pi/2 should show as 90.0 degrees and pi/18 as 10
                // degrees on the error chart.
                t_data._t_RawAngle._f32_value = (float)(Math.PI / 2);
                t_data._t_ErrorAngle._f32_value = (float)(Math.PI / 18);
                Tick(t_form, "timer_dataUpdater");

                Chart t_time = Priv.Get<Chart>(Priv.Get<TimeView>(t_form, "timeView"), "chart_timeview");
                // Each series' first point holds the value the tick just read.
                Assert.Equal(120, t_time.Series["Raw X"].Points[0].YValues[0]);
                Assert.Equal(80, t_time.Series["Calibrated Y"].Points[0].YValues[0]);
                XYView t_xy = Priv.Get<XYView>(t_form, "xyView");
                Assert.Equal("90.0", Priv.Get<TextBox>(t_xy, "textBox_xyviewRawAngle").Text);
                // Tracer 2 on the XY chart takes the calibrated Y, 80.
                Assert.Equal(80, Priv.Get<Chart>(t_xy, "chart_XYview").Series["Tracer 2"].Points[0].YValues[0]);
                Chart t_error = Priv.Get<Chart>(Priv.Get<ErrorView>(t_form, "errorView"), "chart_timeview");
                Assert.Equal(10, t_error.Series["Error"].Points[0].YValues[0], 4);
            });
        }

        [Fact]
        public void ControlTickShowsTheBoardState()
        {
            WithWindow(t_form =>
            {
                Data t_data = Priv.Get<Data>(t_form, "_t_data");
                // The link is never opened, so its device-connected flag starts false and the
                // warning icon is expected to show.
                Communication t_com = Priv.Get<Communication>(t_form, "_t_com");
                UserPanel t_panel = Priv.Get<UserPanel>(t_form, "userPanel");
                Label t_range = Priv.Get<Label>(t_panel, "label_range");
                PictureBox t_warning = Priv.Get<PictureBox>(t_panel, "pictureBox_communicationWarning");

                t_data._e_CalibrationStatus = eCalibrationStatus1.Calibrated;
                t_data._u8_AccuracyRatio = 30;
                t_data._t_RawMagnetics._f32_HmX = 60;
                t_data._t_RawMagnetics._f32_HmY = 80;
                t_com._b_IsCalibrationInProgress = true;
                t_com._b_IsSelfCalibrationAllowed = true;
                t_com._b_IsInverted = true;
                // One tick copies the status, the in-progress flag, both check boxes and the
                // accuracy ratio of 30 onto the panel.
                Tick(t_form, "timer_controlUpdater");

                Assert.Equal("Calibrated", Priv.Get<Label>(t_panel, "label_calibrationstatus1").Text);
                Assert.Equal("In progress", Priv.Get<Label>(t_panel, "label_calibrationstatus2").Text);
                Assert.True(Priv.Get<CheckBox>(t_panel, "checkBox_deviceallowcalibration").Checked);
                Assert.True(Priv.Get<CheckBox>(t_panel, "checkBox_deviceRotationDirection").Checked);
                Assert.Equal(30, Priv.Get<HScrollBar>(t_panel, "hScrollBar_accuracyRatio").Value);
                Assert.True(t_warning.Visible);
                // With X at 60 and Y at 80 the field's magnitude is 100, and the range label stays
                // hidden.
                Assert.False(t_range.Visible);

                // A magnitude of 50 brings the range label up, and setting the connected flag
                // hides the warning.
                t_data._t_RawMagnetics._f32_HmX = 50;
                t_data._t_RawMagnetics._f32_HmY = 0;
                t_com._b_IsDeviceConnected = true;
                Tick(t_form, "timer_controlUpdater");
                Assert.True(t_range.Visible);
                Assert.False(t_warning.Visible);

                // A magnitude of 1001 shows the label too, so values on both sides of 100 are
                // flagged.
                t_data._t_RawMagnetics._f32_HmX = 1001;
                Tick(t_form, "timer_controlUpdater");
                Assert.True(t_range.Visible);

                TimeView t_time = Priv.Get<TimeView>(t_form, "timeView");
                Priv.Get<CheckBox>(t_time, "checkBox_timeviewcalibrated").Checked = true;
                // Plotting calibrated data while the status is Warning makes the time view show
                // its uncalibrated note.
                t_data._e_CalibrationStatus = eCalibrationStatus1.Warning;
                Tick(t_form, "timer_controlUpdater");
                Assert.True(Priv.Get<Label>(t_time, "label_uncalibratedTV").Visible);
            });
        }

        [Fact]
        public void SessionIsKeptAndRestoredWithItsPort()
        {
            // Reached by reflection. This is the shared settings instance whose stored values the
            // second window is expected to read back.
            ApplicationSettingsBase t_settings = (ApplicationSettingsBase)typeof(MainForm).Assembly
                .GetType("Magnetic_Rotary_Encoder_GUI.Properties.Settings").GetProperty("Default").GetValue(null);
            // Creating the port's link under /dev needs the rights to create files there.
            using (PtyPair t_pty = new PtyPair("/dev/ttyACM96"))
            {
                try
                {
                    WithWindow(t_form =>
                    {
                        UserPanel t_panel = Priv.Get<UserPanel>(t_form, "userPanel");
                        // The port is chosen before the window closes so that the next window can
                        // reconnect to it.
                        t_panel.vRestore("/dev/ttyACM96");
                        TimeView t_time = Priv.Get<TimeView>(t_form, "timeView");
                        // One zoom-out here and one zoom-in on the error view are expected to
                        // leave scales of 2 and 0.5 in the next window.
                        Priv.Call(t_time, "button_timeviewZoomOut_Click", null, EventArgs.Empty);
                        Priv.Get<CheckBox>(t_time, "checkBox_timeviewcalibrated").Checked = true;
                        Priv.Call(Priv.Get<ErrorView>(t_form, "errorView"), "button_timeviewZoomIn_Click", null, EventArgs.Empty);
                        Priv.Get<CheckBox>(Priv.Get<XYView>(t_form, "xyView"), "checkBox_xyviexrawdata").Checked = false;
                    });

                    // Reload drops the in-memory values, so the second window sees only what was
                    // stored when the first one closed.
                    t_settings.Reload();
                    Communication t_com = null;
                    WithWindow(t_form =>
                    {
                        // Kept outside the lambda so that the link's state can be checked after
                        // the window is gone.
                        t_com = Priv.Get<Communication>(t_form, "_t_com");
                        Assert.Equal(2f, Priv.Get<TimeView>(t_form, "timeView").f32GetScale());
                        Assert.Equal(CheckState.Checked, Priv.Get<TimeView>(t_form, "timeView").tGetPlotCalibratedDataState());
                        Assert.Equal(0.5f, Priv.Get<ErrorView>(t_form, "errorView").f32GetScale());
                        XYView t_xy = Priv.Get<XYView>(t_form, "xyView");
                        Assert.Equal(CheckState.Unchecked, t_xy.tGetRawPlotState());
                        Assert.False(Priv.Get<Chart>(t_xy, "chart_XYview").Series["Raw"].Enabled);
                        // The second window opens the saved port by itself; no connect call is
                        // made here.
                        Assert.True(t_com.bIsConnected());
                        Assert.Equal("Connected", Priv.Get<Label>(Priv.Get<UserPanel>(t_form, "userPanel"), "label_portComStatus").Text);
                    });
                    // Closing the window is expected to close its link.
                    Assert.False(t_com.bIsConnected());
                }
                finally
                {
                    // Reset puts the settings back to their defaults so that later windows start
                    // from default values.
                    t_settings.Reset();
                }
            }
        }
    }
}
