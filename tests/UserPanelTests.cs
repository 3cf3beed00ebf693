/*
 * Drives UserPanel through its private handlers and controls, with a pty pair at a /dev/ttyACM
 * path playing the board. The tests cover connecting and disconnecting and each command's frame on
 * the wire. They also cover how board reports wait for the user's own recent changes, and how the
 * panel notices a port that disappears or appears. Panel wires a fresh panel to a new Data,
 * Communication and two timers. It keeps the panel and link in fields so that Dispose can stop
 * them, since xUnit builds a new instance for each test and disposes it afterwards.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using Timer = System.Windows.Forms.Timer;

namespace Magnetic_Rotary_Encoder_GUI.Tests
{
    public class UserPanelTests : IDisposable
    {
        private UserPanel _t_panel;
        private Communication _t_com;

        /// <summary>
        /// Stops the panel's port watchers and closes its link, whether the test passed or not.
        /// </summary>
        public void Dispose()
        {
            _t_panel?.vClose();
            _t_com?.bDisconnect();
        }

        private UserPanel Panel(out Communication t_com, out Timer t_data, out Timer t_control)
        {
            // Stored in the field first, so Dispose reaches the panel even if vInit throws.
            UserPanel t_panel = _t_panel = new UserPanel();
            Data t_d = new Data();
            t_com = new Communication(t_d);
            t_data = new Timer();
            t_control = new Timer();
            // vInit takes the link, both timers and Data by ref. The test keeps the same objects
            // to check their state afterwards.
            t_panel.vInit(ref t_com, ref t_data, ref t_control, ref t_d);
            _t_com = t_com;
            return t_panel;
        }

        private static string Status(UserPanel p)
        {
            return Priv.Get<Label>(p, "label_portComStatus").Text;
        }

        private static void Click(UserPanel p, string handler)
        {
            Priv.Call(p, handler, null, EventArgs.Empty);
        }

        private static void AssertFrame(PtyPair t_pty, Frame t_expected)
        {
            // Reads exactly the frame's wire length (data plus id, length and two CRC bytes) and
            // compares it with the frame's encoding.
            Assert.Equal(Priv.Wire(t_expected), t_pty.Read(t_expected._u8_DataLength + 4));
        }

        [Fact]
        public void ConnectAndDisconnectDriveLinkTimersAndStatus()
        {
            using (PtyPair t_pty = new PtyPair("/dev/ttyACM97"))
            {
                UserPanel t_panel = Panel(out Communication t_com, out Timer t_data, out Timer t_control);
                // vRestore selects the port and shows it in the serial info box without
                // connecting.
                t_panel.vRestore("/dev/ttyACM97");
                Assert.Equal("/dev/ttyACM97", t_panel.strGetPortName());
                Assert.Equal("Serial port (/dev/ttyACM97)", Priv.Get<RichTextBox>(t_panel, "label_infoSerial").Text);

                // Connecting starts both timers and sends a Connected frame, which is the first
                // thing the board reads.
                t_panel.vConnect();
                Assert.Equal("Connected", Status(t_panel));
                Assert.True(t_com.bIsConnected());
                Assert.True(t_data.Enabled && t_control.Enabled);
                AssertFrame(t_pty, Frame.CommunicationState(eCommunicationState.Connected));

                // Clicking while connected disconnects and stops both timers. The Disconnected
                // frame still reaches the board, so it goes out before the port closes.
                Click(t_panel, "button_portComConnection_Click");
                Assert.Equal("Disconnected", Status(t_panel));
                Assert.False(t_com.bIsConnected());
                Assert.False(t_data.Enabled || t_control.Enabled);
                AssertFrame(t_pty, Frame.CommunicationState(eCommunicationState.Disconnected));

                // With no port in the list, a click reports Failed and the port name reads as the
                // text null.
                Priv.Get<ComboBox>(t_panel, "comboBox_portcomList").Items.Clear();
                Click(t_panel, "button_portComConnection_Click");
                Assert.Equal("Failed", Status(t_panel));
                Assert.Equal("null", t_panel.strGetPortName());
            }
        }

        [Fact]
        public void CommandsReachTheBoard()
        {
            using (PtyPair t_pty = new PtyPair("/dev/ttyACM98"))
            {
                UserPanel t_panel = Panel(out Communication t_com, out Timer t_data, out Timer t_control);
                t_panel.vRestore("/dev/ttyACM98");
                t_panel.vConnect();
                AssertFrame(t_pty, Frame.CommunicationState(eCommunicationState.Connected));

                // The same button starts or stops calibration depending on the shown state. It
                // sends Start first, then Stop once vSetCalibrationState2(true) has marked
                // calibration in progress.
                Click(t_panel, "button_devicestartcalibration_Click");
                AssertFrame(t_pty, Frame.CalibrationStatus2(eCalibrationStatus2.Start));
                t_panel.vSetCalibrationState2(true);
                Assert.Equal("In progress", Priv.Get<Label>(t_panel, "label_calibrationstatus2").Text);
                Click(t_panel, "button_devicestartcalibration_Click");
                AssertFrame(t_pty, Frame.CalibrationStatus2(eCalibrationStatus2.Stop));

                Click(t_panel, "button_devicezero_Click");
                AssertFrame(t_pty, Frame.Zero());
                Click(t_panel, "button_deviceReboot_Click");
                AssertFrame(t_pty, Frame.Reboot());

                // Changing Checked in code is enough to send the matching frame.
                Priv.Get<CheckBox>(t_panel, "checkBox_deviceallowcalibration").Checked = true;
                AssertFrame(t_pty, Frame.SelfCalibration(true));
                Priv.Get<CheckBox>(t_panel, "checkBox_deviceRotationDirection").Checked = true;
                AssertFrame(t_pty, Frame.RotationDirection(true));

                Priv.Get<HScrollBar>(t_panel, "hScrollBar_accuracyRatio").Value = 70;
                // Releasing the scroll bar sends the new ratio three times, so three identical
                // frames are read.
                Click(t_panel, "hScrollBar_accuracyRatio_MouseCaptureChanged");
                for (int i = 0; i < 3; i++)
                    AssertFrame(t_pty, Frame.AccuracyRatio(70));

                // Disconnects before the pty pair is disposed.
                Click(t_panel, "button_portComConnection_Click");
            }
        }

        [Fact]
        public void BoardReportsWaitForTheUsersOwnChanges()
        {
            // No port is opened here; the reports come straight from the test's calls.
            UserPanel t_panel = Panel(out Communication t_com, out Timer t_data, out Timer t_control);
            CheckBox t_direction = Priv.Get<CheckBox>(t_panel, "checkBox_deviceRotationDirection");
            HScrollBar t_accuracy = Priv.Get<HScrollBar>(t_panel, "hScrollBar_accuracyRatio");

            // A report within a second of the user's click does not flip the box back
            t_direction.Checked = true;
            // The user set the box just before, so this report is held back.
            t_panel.vSetRotationDirection(false);
            Assert.True(t_direction.Checked);

            // The accuracy hold lasts until its own timer, whatever the self-calibration sync does
            t_accuracy.Value = 40;
            Click(t_panel, "hScrollBar_accuracyRatio_MouseCaptureChanged");
            Priv.Get<CheckBox>(t_panel, "checkBox_deviceallowcalibration").Checked = true;
            // 1300 ms passes the one-second hold on the direction box, so the next direction
            // report applies.
            Thread.Sleep(1300);
            t_panel.vSetAccuracyRatio(10);
            Assert.Equal(40, t_accuracy.Value);

            t_panel.vSetRotationDirection(false);
            // Past the hold, the report is applied and clears the box.
            Assert.False(t_direction.Checked);
            t_panel.vSetCalibrationState(eCalibrationStatus1.Obsolete);
            Assert.Equal("Obsolete", Priv.Get<Label>(t_panel, "label_calibrationstatus1").Text);
        }

        [Fact]
        public void UnpluggedPortDisconnectsAndSaysSo()
        {
            // Not in a using block: the test disposes it itself to pull the port away mid-session.
            PtyPair t_pty = new PtyPair("/dev/ttyACM95");
            UserPanel t_panel = Panel(out Communication t_com, out Timer t_data, out Timer t_control);
            using (Form t_form = new Form())
            {
                // The panel goes on a shown form so that its port watcher and the message box can
                // run.
                t_form.Controls.Add(t_panel);
                t_form.Show();
                t_panel.vRestore("/dev/ttyACM95");
                t_panel.vConnect();
                Assert.Equal("Connected", Status(t_panel));

                // The message box is answered as a user would
                bool b_told = false;
                // A window timer looks for the Disconnected! message box and closes it. Its ticks
                // still run while the modal box holds the message loop.
                Timer t_answer = new Timer { Interval = 100 };
                t_answer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Text == "Disconnected!").ToList())
                    {
                        b_told = true;
                        f.Close();
                    }
                };
                t_answer.Start();
                // Disposing the pair kills socat and deletes the port's link, and the panel is
                // expected to treat this as an unplugged device.
                t_pty.Dispose();

                // Until pumps messages, so the watcher, the message box and the answering timer
                // all get to run within the three seconds.
                Assert.True(Priv.Until(() => b_told && Status(t_panel) == "Disconnected"));
                Assert.False(t_com.bIsConnected());
                // The data timer stops along with the link.
                Assert.False(t_data.Enabled);
                t_answer.Stop();
            }
        }

        [Fact]
        public void PluggedPortJoinsTheList()
        {
            UserPanel t_panel = Panel(out Communication t_com, out Timer t_data, out Timer t_control);
            using (Form t_form = new Form())
            {
                t_form.Controls.Add(t_panel);
                t_form.Show();
                ComboBox t_list = Priv.Get<ComboBox>(t_panel, "comboBox_portcomList");
                // The path must not be listed before the pair exists, so the later match comes
                // from the watcher.
                Assert.DoesNotContain("/dev/ttyACM99", t_list.Items.Cast<string>());
                using (new PtyPair("/dev/ttyACM99"))
                {
                    // The list must pick up the new link while Until pumps messages, within three
                    // seconds. Disposing the pair at the end removes the link again.
                    Assert.True(Priv.Until(() => t_list.Items.Contains("/dev/ttyACM99")));
                }
            }
        }
    }
}
