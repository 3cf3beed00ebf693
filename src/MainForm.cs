/*
 * Main window that ties a shared Data object to the serial link and shows what the board reports.
 * Communication's reader thread writes received values into Data and into its own public flags.
 * Two designer timers read them on the UI thread. Every 25 ms the fast timer feeds the latest
 * field, angles and error to the three views. Every 250 ms the slow timer refreshes the user
 * panel's indicators and the views' calibration state. Settings restore the views, and the port
 * where possible, on load, and are saved on closing before the board is told the link is ending.
 */
using System;
using System.Windows.Forms;
using Magnetic_Rotary_Encoder_GUI.Properties;

namespace Magnetic_Rotary_Encoder_GUI
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Bounds of the raw X/Y field magnitude in uT. The upper one is the MAG3110 full scale.
        /// </summary>
        private const float RANGE_MIN_UT = 100;
        private const float RANGE_MAX_UT = 1000;

        /// <summary>
        /// The same object is handed to Communication and to the user panel, so the reader thread,
        /// the panel and both timers all work on one set of values.
        /// </summary>
        private Data _t_data;
        private Communication _t_com;

        public MainForm()
        {
            // Must run first, because the panel, the views and both timers passed to vInit below
            // are created there.
            InitializeComponent();

            _t_data = new Data();
            _t_com = new Communication(_t_data);

            // The panel starts and stops both timers when it connects and disconnects.
            userPanel.vInit(ref _t_com, ref timer_dataUpdater, ref timer_controlUpdater, ref _t_data);
        }

        #region Session

        private void MainForm_Load(object sender, EventArgs e)
        {
            timeView.vRestore(Settings.Default.TimeViewScale, Settings.Default.TimeViewCalibratedState);
            errorView.vRestore(Settings.Default.ErrorViewScale, Settings.Default.TimeViewCalibratedState);
            xyView.vRestore(Settings.Default.XYViewCalibratedState, Settings.Default.XYViewRawState, Settings.Default.XYViewChartType);
            flasherPanel.vSetPreferedPlateform(Settings.Default.Platform);

            // Connects again only when the kept port is there to be selected.
            userPanel.vRestore(Settings.Default.PortName);
            // "null" is the text default of Settings.PortName, so a first run never connects. A
            // saved port that the panel could not select after vRestore also leaves the link
            // closed.
            if (Settings.Default.PortName != "null" && userPanel.strGetPortName() == Settings.Default.PortName)
            {
                userPanel.vConnect();
            }
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Settings are taken from the controls and saved before the panel is closed and the
            // link is shut.
            Settings.Default.PortName = userPanel.strGetPortName();
            Settings.Default.TimeViewScale = timeView.f32GetScale();
            Settings.Default.ErrorViewScale = errorView.f32GetScale();
            Settings.Default.TimeViewCalibratedState = timeView.tGetPlotCalibratedDataState();
            Settings.Default.XYViewCalibratedState = xyView.tGetCalibratedPlotState();
            Settings.Default.XYViewRawState = xyView.tGetRawPlotState();
            Settings.Default.XYViewChartType = xyView.tGetChartType();
            Settings.Default.Platform = flasherPanel.strGetPreferedPlatform();
            Settings.Default.Save();

            userPanel.vClose();
            // The closing frame is sent before bDisconnect, because vSendFrame sends nothing once
            // the port is closed.
            if (_t_com.bIsConnected())
            {
                _t_com.vSendFrame(Frame.CommunicationState(eCommunicationState.Disconnected));
                _t_com.bDisconnect();
            }
        }

        #endregion

        #region Timers

        private void timer_dataUpdater_Tick(object sender, EventArgs e)
        {
            timeView.vAddMagnetics(_t_data._t_RawMagnetics, _t_data._t_CalibratedMagnetics);
            xyView.vAddMagnetics(_t_data._t_RawMagnetics, _t_data._t_CalibratedMagnetics,
                _t_data._t_RawAngle._f32_value, _t_data._t_CalibratedAngle._f32_value);
            errorView.vAddAngleError(_t_data._t_ErrorAngle._f32_value);
        }

        private void timer_controlUpdater_Tick(object sender, EventArgs e)
        {
            userPanel.vSetCalibrationState(_t_data._e_CalibrationStatus);
            userPanel.vSetCalibrationState2(_t_com._b_IsCalibrationInProgress);
            userPanel.vSetSelfCalibrationState(_t_com._b_IsSelfCalibrationAllowed);
            userPanel.vSetRotationDirection(_t_com._b_IsInverted);
            userPanel.vSetAccuracyRatio(_t_data._u8_AccuracyRatio);
            userPanel.vSetDeviceState(_t_com._b_IsDeviceConnected);

            // Only X and Y count toward the magnitude. For example, HmX 300 and HmY 400 give 500,
            // inside 100 to 1000; HmX and HmY of 50 each give about 70.7, which is out of range.
            double f64_field = Math.Sqrt(_t_data._t_RawMagnetics._f32_HmX * _t_data._t_RawMagnetics._f32_HmX +
                                         _t_data._t_RawMagnetics._f32_HmY * _t_data._t_RawMagnetics._f32_HmY);
            userPanel.vSetRangeState(f64_field >= RANGE_MIN_UT && f64_field <= RANGE_MAX_UT);

            // Uncalibrated, Warning and Obsolete all count as not calibrated for the views.
            bool b_IsCalibrated = (_t_data._e_CalibrationStatus == eCalibrationStatus1.Calibrated);
            timeView.vSetCalibrationState(b_IsCalibrated);
            xyView.vSetCalibrationState(b_IsCalibrated);
            errorView.vSetCalibrationState(b_IsCalibrated);
        }

        #endregion
    }
}
