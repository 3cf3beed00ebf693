/*
 * Implements the side panel that drives a rotary encoder board over a serial link. Buttons, check
 * boxes and the scroll bar turn user actions into frames sent through the shared Communication
 * object, and the vSet* methods let the owner push device replies back into the controls. vInit
 * must run before any control event fires, because every send goes through _t_com and connecting
 * starts and stops the owner's timers. Short guard timers and the _b_HoldAccuracyCtrl flag keep
 * incoming device state from overwriting a setting the user just changed. WMI volume-change
 * watchers refresh the port list when a device is plugged in and close the link when the open
 * port's device disappears.
 */
using System;
using System.Drawing;
using System.IO.Ports;
using System.Management;
using System.Threading;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;

namespace Magnetic_Rotary_Encoder_GUI
{
    public partial class UserPanel : UserControl
    {
        #region Private var

        /// <summary>
        /// Shared link supplied by vInit. It is null until then, so every handler that sends a
        /// frame depends on vInit having run.
        /// </summary>
        private Communication _t_com;

        /// <summary>
        /// Last rotation direction set by the user or accepted from the device.
        /// </summary>
        private bool _b_IsInverted;
        /// <summary>
        /// Chooses whether the calibration button sends Start or Stop. Only vSetCalibrationState2
        /// sets it, so it follows device reports, not clicks.
        /// </summary>
        private bool _b_IsCalibrationInProgress;
        private bool _b_IsSelfCalibrationAllowed;
        /// <summary>
        /// While true, vSetAccuracyRatio ignores device values, so the scroll bar stays where the
        /// user left it.
        /// </summary>
        private bool _b_HoldAccuracyCtrl;

        // Used to cross-check failed reply from device (eg: corrupted frame)
        private System.Timers.Timer timer_syncCheckCalibration;
        /// <summary>
        /// Guard for the rotation-direction check box. While it runs, vSetRotationDirection ignores
        /// device state, and user toggles send nothing.
        /// </summary>
        private System.Timers.Timer timer_syncCheckDirection;
        private System.Timers.Timer timer_syncAccuracy;

        /// <summary>
        /// Owned by the caller. vManageConnection starts them when the link opens and stops them
        /// when it closes.
        /// </summary>
        private Timer timer_controlUpdater;
        private Timer timer_dataUpdater;

        private ManagementEventWatcher _x_watcherNewDevice;
        private ManagementEventWatcher _x_watcherDevicedRemoved;

        /// <summary>
        /// Shared device data. Only its Fourier coefficients are read here, for the admin dialog.
        /// </summary>
        private Data _t_data;
        #endregion

        #region Init function

        public UserPanel()
        {
            InitializeComponent();
            _b_IsCalibrationInProgress = false;
            _b_IsSelfCalibrationAllowed = false;
            // Syncing timer initializing
            timer_syncCheckCalibration = new System.Timers.Timer();
            timer_syncCheckCalibration.Elapsed += timer_syncCheckCalibration_Tick;
            timer_syncCheckCalibration.Interval = 1000;

            timer_syncCheckDirection = new System.Timers.Timer();
            timer_syncCheckDirection.Elapsed += timer_syncCheckDirection_Tick;
            timer_syncCheckDirection.Interval = 1000;

            timer_syncAccuracy = new System.Timers.Timer();
            timer_syncAccuracy.Elapsed += timer_syncAccuracy_Tick;
            timer_syncAccuracy.Interval = 1000;

            pictureBox_communicationWarning.Visible = false;
            label_range.Visible = false;

            // Fills the port list and selects its last entry, which raises SelectedIndexChanged
            // and the caption lookup.
            vUpdateAvailablePortCom();

            toolTip.SetToolTip(pictureBox_communicationWarning,
                "Port com is connected, but there is no response from the rotary board");
            toolTip.SetToolTip(label_range, "The applied magnetic field  is too low or to high (100uT-1Gauss)");

            // New device detection and removing handling
            _x_watcherNewDevice = new ManagementEventWatcher(
                new WqlEventQuery("SELECT * FROM Win32_VolumeChangeEvent WHERE EventType = 2"));
            // EventType 2 in Win32_VolumeChangeEvent is an arrival. It only leads to a refresh of
            // the port list, and only while disconnected.
            _x_watcherNewDevice.EventArrived += watcher_EventDeviceArrived;
            _x_watcherNewDevice.Start();

            _x_watcherDevicedRemoved = new ManagementEventWatcher(
                new WqlEventQuery("SELECT * FROM Win32_VolumeChangeEvent WHERE EventType = 3"));
            // EventType 3 is a removal. It leads to the check that closes the link if the open
            // port's device is gone.
            _x_watcherDevicedRemoved.EventArrived += watcher_EventDeviceRemoved;
            _x_watcherDevicedRemoved.Start();
        }

        /// <summary>
        /// Copies references to the owner's objects into fields. The ref parameters are only read,
        /// so the owner's variables are never reassigned.
        /// </summary>
        public void vInit(ref Communication __t_com, ref Timer __timer_dataUpdater, ref Timer __timer_controlUpdater,
            ref Data __pt_data)
        {
            _t_com = __t_com;
            timer_dataUpdater = __timer_dataUpdater;
            timer_controlUpdater = __timer_controlUpdater;
            _t_data = __pt_data;
        }

        public void vRestore(string __str_comPort)
        {
            comboBox_portcomList.SelectedItem = __str_comPort;
        }

        /// <summary>
        /// Returns the literal string "null", not a null reference, when nothing is selected.
        /// </summary>
        public string strGetPortName()
        {
            if (comboBox_portcomList.SelectedItem == null)
                return "null";
            return comboBox_portcomList.SelectedItem.ToString();
        }

        #endregion

        #region Set Device state

        public void vSetRangeState(bool __b_isInRange)
        {
            if (__b_isInRange == true)
                label_range.Visible = false;
            else
                label_range.Visible = true;
        }

        /// <summary>
        /// Setting Checked raises CheckedChanged when the value differs. Unless the guard timer is
        /// running, that sends a SelfCalibration frame back to the device and starts the guard.
        /// </summary>
        public void vSetSelfCalibrationState(bool __b_IsSelfCalibrationAllowed)
        {
            checkBox_deviceallowcalibration.Checked = __b_IsSelfCalibrationAllowed;
            _b_IsSelfCalibrationAllowed = __b_IsSelfCalibrationAllowed;
        }

        /// <summary>
        /// Ignored while the direction guard runs, so a device report sent before the user's toggle
        /// took effect cannot flip the box back. Outside the guard, a changed value here also
        /// raises CheckedChanged, which sends the direction back to the device.
        /// </summary>
        public void vSetRotationDirection(bool __b_IsInverted)
        {
            if (timer_syncCheckDirection.Enabled == false)
            {
                checkBox_deviceRotationDirection.Checked = __b_IsInverted;
                _b_IsInverted = __b_IsInverted;
            }
        }

        /// <summary>
        /// Enum values not listed leave the label unchanged.
        /// </summary>
        public void vSetCalibrationState(eCalibrationStatus1 __e_CalibrationState)
        {
            switch (__e_CalibrationState)
            {
                case eCalibrationStatus1.Calibrated:
                    label_calibrationstatus1.Text = "Calibrated";
                    label_calibrationstatus1.ForeColor = Color.Green;
                    break;

                case eCalibrationStatus1.Uncalibrated:
                    label_calibrationstatus1.Text = "Uncalibrated";
                    label_calibrationstatus1.ForeColor = Color.Red;
                    break;

                case eCalibrationStatus1.Warning:
                    label_calibrationstatus1.Text = "Warning";
                    label_calibrationstatus1.ForeColor = Color.Orange;
                    break;

                case eCalibrationStatus1.Obsolete:
                    label_calibrationstatus1.Text = "Obsolete";
                    label_calibrationstatus1.ForeColor = Color.Red;
                    break;
            }
        }

        /// <summary>
        /// The designer sets no range, so Minimum and Maximum keep their defaults of 0 and 100. A
        /// value outside that range, such as 150, makes the setter throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        public void vSetAccuracyRatio(int __u8_ratio)
        {
            if (_b_HoldAccuracyCtrl == false)
            {
                hScrollBar_accuracyRatio.Value = __u8_ratio;
            }
        }

        /// <summary>
        /// Shows the warning icon when the port is open but the board gives no answer.
        /// </summary>
        public void vSetDeviceState(bool __b_IsConnected)
        {
            pictureBox_communicationWarning.Visible = !__b_IsConnected;
        }

        /// <summary>
        /// The flag set here decides what the next click of the calibration button sends.
        /// </summary>
        public void vSetCalibrationState2(bool __b_IsCalibrationInProgress)
        {
            if (__b_IsCalibrationInProgress)
            {
                label_calibrationstatus2.Text = "In progress";
                label_calibrationstatus2.ForeColor = Color.Blue;
                button_devicestartcalibration.Text = "Stop new calibration";
                _b_IsCalibrationInProgress = true;
            }
            else
            {
                label_calibrationstatus2.Text = "Stopped";
                label_calibrationstatus2.ForeColor = Color.Red;
                button_devicestartcalibration.Text = "Start new calibration";
                _b_IsCalibrationInProgress = false;
            }
        }

        #endregion

        #region Event Control

        /// <summary>
        /// Sends Stop while the device last reported a calibration in progress, otherwise Start.
        /// The label and button text change only when the device's status comes back through
        /// vSetCalibrationState2.
        /// </summary>
        private void button_devicestartcalibration_Click(object sender, EventArgs e)
        {
            if (_b_IsCalibrationInProgress)
            {
                _t_com.vSendFrame(Frame.CalibrationStatus2(eCalibrationStatus2.Stop));
            }
            else
            {
                _t_com.vSendFrame(Frame.CalibrationStatus2(eCalibrationStatus2.Start));
            }
        }

        /// <summary>
        /// While the guard timer runs, a user change is neither sent nor reverted. The box can then
        /// differ from the device until vSetSelfCalibrationState sets it again.
        /// </summary>
        private void checkBox_deviceallowcalibration_CheckedChanged(object sender, EventArgs e)
        {
            if (timer_syncCheckCalibration.Enabled == false)
            {
                if (checkBox_deviceallowcalibration.Checked)
                {
                    _b_IsSelfCalibrationAllowed = true;
                    _t_com.vSendFrame(Frame.SelfCalibration(true));
                }
                else
                {
                    _b_IsSelfCalibrationAllowed = false;
                    _t_com.vSendFrame(Frame.SelfCalibration(false));
                }

                // Start timing
                timer_syncCheckCalibration.Start();
            }
        }

        private void checkBox_deviceRotationDirection_CheckedChanged(object sender, EventArgs e)
        {
            if (timer_syncCheckDirection.Enabled == false)
            {
                if (checkBox_deviceRotationDirection.Checked)
                {
                    _b_IsInverted = true;
                    _t_com.vSendFrame(Frame.RotationDirection(true));
                }
                else
                {
                    _b_IsInverted = false;
                    _t_com.vSendFrame(Frame.RotationDirection(false));
                }

                // Start timing
                timer_syncCheckDirection.Start();
            }
        }

        /// <summary>
        /// Runs about a second after Start, off the UI thread. It ends the guard window, so the
        /// next toggle is sent again.
        /// </summary>
        private void timer_syncCheckCalibration_Tick(object sender, EventArgs e)
        {
            timer_syncCheckCalibration.Stop();
            timer_syncCheckCalibration.Enabled = false;
        }

        private void timer_syncCheckDirection_Tick(object sender, EventArgs e)
        {
            timer_syncCheckDirection.Stop();
            timer_syncCheckDirection.Enabled = false;
        }

        private void button_devicezero_Click(object sender, EventArgs e)
        {
            _t_com.vSendFrame(Frame.Zero());
        }

        /// <summary>
        /// Opens a modal dialog on the shared Fourier coefficients from _t_data and blocks until
        /// the dialog closes.
        /// </summary>
        private void button_Admincalibration_Click(object sender, EventArgs e)
        {
            AdminPanel t_adminCalibration = new AdminPanel(_t_data._t_FourierCoeff);
            t_adminCalibration.ShowDialog();
        }

        /// <summary>
        /// MouseCaptureChanged fires both when a drag starts and when the mouse is released;
        /// Control.MouseButtons tells the two apart. With no button down the drag has ended: the
        /// final value is sent in three identical frames, and device updates are held off until
        /// timer_accuracyRatio ticks one second later. A left-button press holds updates during the
        /// drag. Any other button clears the hold.
        /// </summary>
        private void hScrollBar_accuracyRatio_MouseCaptureChanged(object sender, EventArgs e)
        {
            if (MouseButtons == MouseButtons.None)
            {
                _t_com.vSendFrame(Frame.AccuracyRatio(hScrollBar_accuracyRatio.Value));
                _t_com.vSendFrame(Frame.AccuracyRatio(hScrollBar_accuracyRatio.Value));
                _t_com.vSendFrame(Frame.AccuracyRatio(hScrollBar_accuracyRatio.Value));
                _b_HoldAccuracyCtrl = true;
                timer_accuracyRatio.Start();
            }
            else if (MouseButtons.Left == MouseButtons)
            {
                _b_HoldAccuracyCtrl = true;
            }
            else
            {
                _b_HoldAccuracyCtrl = false;
            }
        }

        /// <summary>
        /// Empty, so values reach the device only through the mouse-capture handler above.
        /// </summary>
        private void hScrollBar_accuracyRatio_ValueChanged(object sender, EventArgs e)
        {
        }

        private void timer_syncAccuracy_Tick(object sender, EventArgs e)
        {
            _b_HoldAccuracyCtrl = false;
            timer_syncAccuracy.Stop();
        }

        /// <summary>
        /// A WinForms timer, so this runs on the UI thread. It ends the hold set on release, after
        /// which device values move the scroll bar again.
        /// </summary>
        private void timer_accuracyRatio_Tick(object sender, EventArgs e)
        {
            _b_HoldAccuracyCtrl = false;
            timer_accuracyRatio.Stop();
        }

        #endregion

        #region Device State Handling

        /// <summary>
        /// The designer leaves this button hidden and disabled.
        /// </summary>
        private void button_deviceReboot_Click(object sender, EventArgs e)
        {
            _t_com.vSendFrame(Frame.Reboot());
        }

        /// <summary>
        /// Stops and disposes both WMI watchers. They raise events on their own threads until
        /// stopped, so call this when the panel closes.
        /// </summary>
        public void vClose()
        {
            _x_watcherDevicedRemoved.Stop();
            _x_watcherNewDevice.Stop();
            _x_watcherNewDevice.Dispose();
            _x_watcherDevicedRemoved.Dispose();
        }

        /// <summary>
        /// Called from watcher threads as well as the UI. A blocking Invoke moves the work to the
        /// thread that created the combo box, the only thread that may change it.
        /// </summary>
        private void vUpdateAvailablePortCom()
        {
            if (comboBox_portcomList.InvokeRequired)
            {
                UpdatePortCallback d = vUpdate_ComPortSafe;
                Invoke(d);
            }
            else
            {
                vUpdate_ComPortSafe();
            }
        }

        private delegate void UpdatePortCallback();

        /// <summary>
        /// Rebuilds the list from scratch, so the previous selection is lost. It then selects the
        /// last name in the order GetPortNames returns them; for example, COM1 and COM3 lead to
        /// COM3 being selected.
        /// </summary>
        private void vUpdate_ComPortSafe()
        {
            comboBox_portcomList.Items.Clear();

            // Add available port to the selectable port
            if (SerialPort.GetPortNames() != null)
                comboBox_portcomList.Items.AddRange(SerialPort.GetPortNames());

            // Select last available port
            if (comboBox_portcomList.Items.Count != 0)
                comboBox_portcomList.SelectedIndex = comboBox_portcomList.Items.Count - 1;
        }

        /// <summary>
        /// Refreshes on each click so a newly plugged port shows up. This also resets the selection
        /// to the last port.
        /// </summary>
        private void comboBox_portcomList_MouseClick(object sender, MouseEventArgs e)
        {
            vUpdateAvailablePortCom();
        }

        public void vConnect()
        {
            vManageConnection();
        }

        private void button_portComConnection_Click(object sender, EventArgs e)
        {
            vManageConnection();
        }

        /// <summary>
        /// Toggles the link. On disconnect, the Disconnected frame is sent before the port closes,
        /// while it can still go out. On connect, the timers start and the combo box is locked so
        /// the port cannot change while open. A null selection or a failed bConnect shows Failed
        /// and leaves the timers as they were.
        /// </summary>
        private void vManageConnection()
        {
            Cursor = Cursors.AppStarting;
            if (_t_com.bIsConnected())
            {
                comboBox_portcomList.Enabled = true;
                _t_com.vSendFrame(Frame.CommunicationState(eCommunicationState.Disconnected));
                _t_com.bDisconnect();
                label_portComStatus.Text = "Disconnected";
                label_portComStatus.ForeColor = Color.Red;
                button_portComConnection.Text = "Connect";
                timer_controlUpdater.Enabled = false;
                timer_controlUpdater.Stop();
                timer_dataUpdater.Enabled = false;
                timer_dataUpdater.Stop();
                pictureBox_communicationWarning.Visible = false;
            }
            else
            {
                // The null check comes first, so bConnect is never called without a selected port.
                if (comboBox_portcomList.SelectedItem != null &&
                    _t_com.bConnect(comboBox_portcomList.SelectedItem.ToString()))
                {
                    label_portComStatus.Text = "Connected";
                    label_portComStatus.ForeColor = Color.Green;
                    button_portComConnection.Text = "Disconnect";
                    timer_controlUpdater.Enabled = true;
                    timer_controlUpdater.Start();
                    timer_dataUpdater.Enabled = true;
                    timer_dataUpdater.Start();
                    comboBox_portcomList.Enabled = false;
                    _t_com.vSendFrame(Frame.CommunicationState(eCommunicationState.Connected));
                }
                else
                {
                    label_portComStatus.Text = "Failed";
                    label_portComStatus.ForeColor = Color.Orange;
                    button_portComConnection.Text = "Connect";
                    comboBox_portcomList.Enabled = true;
                }
            }

            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Runs on a WMI thread. A new thread does the check so the watcher callback returns at
        /// once, and any exception from starting that thread is discarded.
        /// </summary>
        private void watcher_EventDeviceRemoved(object sender, EventArrivedEventArgs e)
        {
            try
            {
                new Thread(vPreventBadDisconnection).Start();
            }
            catch
            {
            }
        }

        /// <summary>
        /// From the worker thread this always takes the Invoke path, so the WMI query and any
        /// message box run on the UI thread.
        /// </summary>
        private void vPreventBadDisconnection()
        {
            if (comboBox_portcomList.InvokeRequired)
            {
                PreventBadDisconnectionCallback d = vPreventBadDisconnectionSafe;
                Invoke(d);
            }
            else
            {
                vPreventBadDisconnectionSafe();
            }
        }

        private delegate void PreventBadDisconnectionCallback();

        private void vPreventBadDisconnectionSafe()
        {
            // Runs only while a port is open. The board is still plugged in if any working Plug
            // and Play device's caption contains the selected port name in brackets, e.g. "USB
            // Serial Device (COM3)" for COM3 but not "(COM30)". Otherwise the connection is closed.
            if (_t_com.bIsConnected())
            {
                using (ManagementObjectSearcher t_searcher =
                    new ManagementObjectSearcher("\\root\\CIMV2", "SELECT * FROM Win32_PnPEntity WHERE ConfigManagerErrorCode = 0"))
                foreach (ManagementObject t_queryObj in t_searcher.Get())
                {
                    string str_port = t_queryObj["Caption"].ToString();
                    if (str_port.Contains("(" + comboBox_portcomList.SelectedItem.ToString() + ")"))
                        return;
                }

                // Reuses the toggle to close the port, reset the labels and stop the timers before
                // the message box blocks.
                vManageConnection();
                MessageBox.Show(
                    "You have un-plugged the Magnetic Rotary Encoder. Communication lost.", "Disconnected!",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                vUpdateAvailablePortCom();
                vUpdateAvailablePortCom();
            }
            else
            {
                // While disconnected, a removal only refreshes the list.
                vUpdateAvailablePortCom();
            }
        }

        /// <summary>
        /// Refreshes only while disconnected, because a refresh clears the list and would reset the
        /// selection of an open port.
        /// </summary>
        private void watcher_EventDeviceArrived(object sender, EventArrivedEventArgs e)
        {
            try
            {
                if (!_t_com.bIsConnected())
                    new Thread(vUpdateAvailablePortCom).Start();
            }
            catch
            {
            }
        }

        // When a new com is selected, find the usb port number and display where is device is plugged
        private void comboBox_portcomList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBox_portcomList.SelectedItem != null && (comboBox_portcomList.SelectedItem.ToString() != null))
            {
                // Scans working PnP devices for a caption that contains the port in brackets, such
                // as "(COM3)". Each non-matching device before the match clears the label. The
                // first match sets the label and ends the loop, so a port with no match leaves the
                // label empty.
                ManagementObjectSearcher t_searcher =
                    new ManagementObjectSearcher("\\root\\CIMV2", "SELECT * FROM Win32_PnPEntity WHERE ConfigManagerErrorCode = 0");
                foreach (ManagementObject t_queryObj in t_searcher.Get())
                {
                    string str_port = t_queryObj["Caption"].ToString();
                    if (str_port.Contains("(" + comboBox_portcomList.SelectedItem.ToString() + ")"))
                    {
                        label_infoSerial.Text = str_port;
                        // Captions naming OpenSDA or mbed are shown in the AppWorkspace colour,
                        // all others in light grey.
                        if (str_port.Contains("OpenSDA") || str_port.Contains("mbed"))
                        {
                            label_infoSerial.ForeColor = SystemColors.AppWorkspace;
                            break;
                        }
                        else
                        {
                            label_infoSerial.ForeColor = Color.LightGray;
                            break;
                        }
                    }
                    else
                    {
                        label_infoSerial.Text = "";
                    }
                }
                t_searcher.Dispose();
            }
        }

        #endregion
    }
}
