/*
 * Lets the user choose between two images, the board firmware or a bootloader image, and copies
 * the matching file from a Binaries folder under the current directory onto a drive picked in a
 * folder browser. The choice lives in _str_SelectedPlatform, which is assigned only by the two
 * picture-box handlers; the constructor and vSetPreferedPlateform call those handlers directly.
 * The flash handler reads that field to pick the file name and to check the target drive's volume
 * label. While the copy runs, timer_progress animates the button text. On each tick,
 * timer_devicerefresh adds drives whose label contains "FRDM" to a tree view.
 */
#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Microsoft.VisualBasic.FileIO;
using SearchOption = System.IO.SearchOption;

#endregion

namespace Magnetic_Rotary_Encoder_GUI
{
    public partial class FlasherPanel : UserControl
    {
        /// <summary>
        /// Holds "FRDM-KL46Z" or "BOOTLOADER". It is used both as the start of the firmware file
        /// name and as the substring expected in the target drive's volume label.
        /// </summary>
        private string _str_SelectedPlatform;

        public FlasherPanel()
        {
            // Must run before the selection handler below, because that handler touches controls
            // created here.
            InitializeComponent();

            //default selected platform at construction for other panels
            pictureBox_platformKL46Z_Click(null, null);
        }

        #region "user functions"

        /// <summary>
        /// Strings matching neither case leave the selection unchanged. "BOOTLOADER" goes through
        /// the same handler as a click, so it also shows that handler's bootloader-mode message
        /// box.
        /// </summary>
        public void vSetPreferedPlateform(string __str_PreferedPlateform)
        {
            switch (__str_PreferedPlateform)
            {
                case "FRDM-KL46Z":
                    pictureBox_platformKL46Z_Click(null, null);
                    break;
                case "BOOTLOADER":
                    pictureBox_platformKL25Z_Click(null, null);
                    break;
            }
        }

        /// <summary>
        /// Returns a constant without reading _str_SelectedPlatform, so the result stays
        /// "FRDM-KL46Z" even after the bootloader is selected.
        /// </summary>
        public string strGetPreferedPlatform()
        {
            return "FRDM-KL46Z";
        }

        #endregion

        #region "User interface"

        /// <summary>
        /// Gives the chosen picture a 3D border and clears the other one, so only one picture
        /// appears selected; the bottom label mirrors the field.
        /// </summary>
        private void pictureBox_platformKL46Z_Click(object sender, EventArgs e)
        {
            _str_SelectedPlatform = "FRDM-KL46Z";

            pictureBox_platformKL46Z.BorderStyle = BorderStyle.Fixed3D;
            pictureBox_bootloader.BorderStyle = BorderStyle.None;
            label_selectedplatform.Text = _str_SelectedPlatform;
        }

        /// <summary>
        /// Wired to pictureBox_bootloader's Click. The message box is modal, so the selection
        /// changes only after the user dismisses it.
        /// </summary>
        private void pictureBox_platformKL25Z_Click(object sender, EventArgs e)
        {
            MessageBox.Show(
                "Your FRDM-KL46Z board must be in bootloader mode to upload the OpenSDA firmware. Bootloader mode can be enabled by pushing the reset bottom at the board power on.",
                "Open SDA", MessageBoxButtons.OK, MessageBoxIcon.Information);
            _str_SelectedPlatform = "BOOTLOADER";

            pictureBox_platformKL46Z.BorderStyle = BorderStyle.None;
            pictureBox_bootloader.BorderStyle = BorderStyle.Fixed3D;
            label_selectedplatform.Text = _str_SelectedPlatform;
        }

        /// <summary>
        /// Flow: pick a folder, map the selection to a file name, find the drive holding that
        /// folder, compare its label with the selection, ask for confirmation on a mismatch, then
        /// copy and restore the button.
        /// </summary>
        private void button_settingsFlash_Click(object sender, EventArgs e)
        {
            bool b_confirm;

            //drive folder browser
            var folderBrowserDialog1 = new FolderBrowserDialog
                                           {
                                               RootFolder = Environment.SpecialFolder.MyComputer,
                                               ShowNewFolderButton = false,
                                               Description = "Select the device to flash"
                                           };

            var ans = folderBrowserDialog1.ShowDialog();

            if (ans == DialogResult.OK)
            {
                b_confirm = false;

                var str_SelectedPlatForm = "";

                switch (_str_SelectedPlatform)
                {
                        //if FRDM-KL46Z
                    case "FRDM-KL46Z":
                        // For example, "FRDM-KL46Z" gives "FRDM-KL46Z_MagneticRotaryEncoder.hex".
                        // The source is resolved against the process working directory, not the
                        // executable's folder.
                        str_SelectedPlatForm = _str_SelectedPlatform + "_MagneticRotaryEncoder.hex";
                        break;

                        //if bootloader
                    case "BOOTLOADER":
                        str_SelectedPlatForm = "MSD-DEBUG-FRDM-KL46Z48M_Pemicro_v114.SDA";
                        break;
                }

                //compute source
                var __str_src = Path.Combine(Directory.GetCurrentDirectory(), "Binaries", str_SelectedPlatForm);

                //flash selected plateform from selected drive
                var __str_dst = Path.Combine(folderBrowserDialog1.SelectedPath, str_SelectedPlatForm);
                // Picks the drive whose Name equals the destination's root, so a chosen folder
                // "E:\sub" matches drive "E:\".
                var windowsDriveInfo =
                    DriveInfo.GetDrives().Where(x => x.Name == Path.GetPathRoot(__str_dst)).ToArray()[0];

                // The Contains result is discarded. The call exists so that reading VolumeLabel on
                // a drive that is not ready throws here, which leads to the error message and an
                // early return before anything is copied.
                try
                {
                    windowsDriveInfo.VolumeLabel.Contains(_str_SelectedPlatform);
                }
                catch (Exception)
                {
                    MessageBox.Show("The drive (" + folderBrowserDialog1.SelectedPath +
                                    ") was not found. Please unplug-replug the board", "Drive problem",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Cursor = Cursors.Default;
                    return;
                }

                // The check is a substring match: a label such as "FRDM-KL46Z" passes for the
                // board image, while the bootloader choice needs "BOOTLOADER" in the label. On a
                // mismatch, any answer other than Yes leaves b_confirm false, so nothing is
                // copied.
                if (!windowsDriveInfo.VolumeLabel.Contains(_str_SelectedPlatform))
                {
                    var str_info = "You are going to flash " + folderBrowserDialog1.SelectedPath +
                                   ". The drive does not match with the selected platform (" + _str_SelectedPlatform +
                                   " vs " + windowsDriveInfo.VolumeLabel + "). Would you like to continue?";

                    var result = MessageBox.Show(str_info,
                                                 "Are you sure to flash " + windowsDriveInfo.VolumeLabel + " (" +
                                                 windowsDriveInfo.Name + ") ?", MessageBoxButtons.YesNo,
                                                 MessageBoxIcon.Warning);
                    if (result == DialogResult.Yes)
                    {
                        b_confirm = true;
                    }
                }
                else
                {
                    b_confirm = true;
                }


                //if operation confirmed
                if (b_confirm)
                {
                    Cursor = Cursors.WaitCursor;
                    try
                    {
                        //button into progress
                        button_settingsFlash.Text = "Flashing";
                        // Repaints the button immediately instead of waiting for the message loop,
                        // since the copy below holds this thread.
                        button_settingsFlash.Update();

                        //Run thread to trace the progress bar
                        Thread.CurrentThread.IsBackground = true;

                        timer_progress.Start();

                        // With UIOption.AllDialogs, the shell's progress and overwrite dialogs are
                        // shown. By default, a user cancel raises OperationCanceledException,
                        // which the catch below separates from other failures.
                        FileSystem.CopyFile(__str_src, __str_dst, UIOption.AllDialogs);
                        Thread.CurrentThread.IsBackground = false;
                        button_settingsFlash.TextAlign = ContentAlignment.MiddleCenter;
                        // The timer is stopped before the modal message box, because the box pumps
                        // messages and a tick would otherwise overwrite "Flashed".
                        timer_progress.Stop();
                        button_settingsFlash.Text = "Flashed";
                        MessageBox.Show("The platform has been flashed sucessfully. Please restart the board.",
                                        "Program upload!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        progressBar1.Value = 0;
                    }
                    catch (Exception ex)
                    {
                        // Stopped first for the same reason, so "Canceled" stays on the button
                        // while the message box is open.
                        timer_progress.Stop();
                        // The exception's type is what tells a user cancel apart from other copy
                        // failures, whatever the language of its message.
                        if (ex is OperationCanceledException)
                        {
                            button_settingsFlash.TextAlign = ContentAlignment.MiddleCenter;
                            button_settingsFlash.Text = "Canceled";

                            MessageBox.Show("The flash operation has been aborted by the user.\n", "Operation canceled",
                                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        else
                        {
                            MessageBox.Show("An error occurred. Please check the connection and retry",
                                            "Can not upload program!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }

                    // Runs after both success and a caught failure, returning the cursor and the
                    // button to their idle state.
                    Cursor = Cursors.Default;
                    button_settingsFlash.TextAlign = ContentAlignment.MiddleCenter;
                    button_settingsFlash.Text = "Flash";
                    progressBar1.Visible = false;
                }
            }
        }

        private void CustomFileCopier_OnProgressChanged(double Percentage)
        {
            progressBar1.Value = (int) Percentage;
        }

        /// <summary>
        /// The tick counter is shared across flashes and never reset, so each animation resumes
        /// from where the previous one stopped.
        /// </summary>
        private int i;

        private void timer_progress_Tick(object sender, EventArgs e)
        {
            i++;
            button_settingsFlash.TextAlign = ContentAlignment.MiddleLeft;
            // Cycles 0 to 3, adding one dot per tick. For example, after 6 ticks i is 6, 6 % 4 =
            // 2, and the text is "Flashing..". At the 500 ms interval, a full cycle takes 2
            // seconds.
            switch (i%4)
            {
                case 0:
                    button_settingsFlash.Text = "Flashing";
                    break;
                case 1:
                    button_settingsFlash.Text = "Flashing.";
                    break;
                case 2:
                    button_settingsFlash.Text = "Flashing..";
                    break;
                case 3:
                    button_settingsFlash.Text = "Flashing...";
                    break;
            }
            button_settingsFlash.Update();
        }

        /// <summary>
        /// Enumerates all drives on every tick and builds a two-level tree keyed by volume label.
        /// Nodes are only added here, never removed when a drive disappears.
        /// </summary>
        private void timer_devicerefresh_Tick(object sender, EventArgs e)
        {
            //try to acess portable drive info
            var driveInfo = DriveInfo.GetDrives();

            // A drive that is not ready is passed over, as its VolumeLabel throws. Any other
            // failure ends the scan for this tick, and the exception is discarded.
            try
            {
                // The IsReady test comes before VolumeLabel so that drives which are not ready are
                // skipped by short-circuit evaluation rather than throwing.
                for (var t = 0; t < driveInfo.Length; t++)
                {
                    //find drive with FRDM label
                    if (driveInfo[t].IsReady && driveInfo[t].VolumeLabel.Contains("FRDM"))
                    {
                        //if drive not yet added to tree view (Find looks nodes up by the key they
                        //were added with, the label)
                        var nindex = 0;
                        // A new top-level node is appended at the end, so its index is Count - 1.
                        // An existing node is located by its key instead.
                        if (treeView_devices.Nodes.Find(driveInfo[t].VolumeLabel, false).Length == 0)
                        {
                            treeView_devices.Nodes.Add(driveInfo[t].VolumeLabel, driveInfo[t].VolumeLabel);
                            nindex = treeView_devices.Nodes.Count - 1;
                        }
                        else
                        {
                            nindex = treeView_devices.Nodes.Find(driveInfo[t].VolumeLabel, false)[0].Index;
                        }
                        // Adds a child with the same label once. Repeated ticks therefore add
                        // nothing, and two drives with the same label share one node.
                        if (treeView_devices.Nodes[nindex].Nodes.Find(driveInfo[t].VolumeLabel, false).Length == 0)
                        {
                            treeView_devices.Nodes[nindex].Nodes.Add(driveInfo[t].VolumeLabel, driveInfo[t].VolumeLabel);
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        #endregion
    }
}
