/*
 * Checks that the flasher panel's device refresh finds a mounted board drive and lists it only
 * once, however often its timer fires. A temp folder bind-mounted onto a path containing "FRDM"
 * plays the drive. The mount and unmount run as outside commands and need the rights to do so.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Magnetic_Rotary_Encoder_GUI.Tests
{
    public class FlasherPanelTests
    {
        private static void Run(string __str_command, string __str_args)
        {
            // Runs the command directly, without a shell, and fails the test on a non-zero exit,
            // so a failed mount stops the test before the panel is built.
            using (Process p = Process.Start(new ProcessStartInfo(__str_command, __str_args) { UseShellExecute = false }))
            {
                p.WaitForExit();
                Assert.Equal(0, p.ExitCode);
            }
        }

        [Fact]
        public void DeviceRefreshListsTheBoardDriveOnce()
        {
            // A board's drive: under Mono a drive's label is where it is mounted
            string str_src = Path.Combine(Path.GetTempPath(), "mre-src-" + Guid.NewGuid().ToString("N"));
            string str_drive = Path.Combine(Path.GetTempPath(), "mre-FRDM-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(str_src);
            Directory.CreateDirectory(str_drive);
            Run("mount", "--bind " + str_src + " " + str_drive);
            try
            {
                using (FlasherPanel t_panel = new FlasherPanel())
                {
                    TreeView t_tree = Priv.Get<TreeView>(t_panel, "treeView_devices");
                    int i32_before = t_tree.Nodes.Count;
                    Priv.Call(t_panel, "timer_devicerefresh_Tick", null, EventArgs.Empty);
                    // A second tick must not add a second node for the same drive.
                    Priv.Call(t_panel, "timer_devicerefresh_Tick", null, EventArgs.Empty);

                    Assert.Equal(i32_before + 1, t_tree.Nodes.Count);
                    // Nodes are keyed by the drive's full path, and the drive's node holds one
                    // child.
                    TreeNode[] at_found = t_tree.Nodes.Find(str_drive, false);
                    Assert.Single(at_found);
                    Assert.Single(at_found[0].Nodes);
                }
            }
            finally
            {
                // Unmounted first, since the mount point can't be deleted while the mount is on
                // it.
                Run("umount", str_drive);
                Directory.Delete(str_drive);
                Directory.Delete(str_src);
            }
        }
    }
}
