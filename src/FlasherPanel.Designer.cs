namespace Magnetic_Rotary_Encoder_GUI
{
    partial class FlasherPanel
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FlasherPanel));
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("Node2");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("Node3");
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("Node0", new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2});
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("Node1");
            this.label17 = new System.Windows.Forms.Label();
            this.pictureBox_bootloader = new System.Windows.Forms.PictureBox();
            this.label16 = new System.Windows.Forms.Label();
            this.pictureBox_platformKL46Z = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.treeView_devices = new System.Windows.Forms.TreeView();
            this.panel5 = new System.Windows.Forms.Panel();
            this.label_selectedplatform = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.label15 = new System.Windows.Forms.Label();
            this.button_settingsFlash = new System.Windows.Forms.Button();
            this.label14 = new System.Windows.Forms.Label();
            this.timer_progress = new System.Windows.Forms.Timer(this.components);
            this.timer_devicerefresh = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_bootloader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_platformKL46Z)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(170, 116);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(81, 13);
            this.label17.TabIndex = 3;
            this.label17.Text = "BOOTLOADER";
            this.label17.Visible = false;
            // 
            // pictureBox_bootloader
            // 
            this.pictureBox_bootloader.BackColor = System.Drawing.Color.White;
            this.pictureBox_bootloader.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_bootloader.Image")));
            this.pictureBox_bootloader.Location = new System.Drawing.Point(159, 13);
            this.pictureBox_bootloader.Name = "pictureBox_bootloader";
            this.pictureBox_bootloader.Size = new System.Drawing.Size(100, 100);
            this.pictureBox_bootloader.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox_bootloader.TabIndex = 2;
            this.pictureBox_bootloader.TabStop = false;
            this.pictureBox_bootloader.Visible = false;
            this.pictureBox_bootloader.Click += new System.EventHandler(this.pictureBox_platformKL25Z_Click);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(49, 116);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(73, 13);
            this.label16.TabIndex = 1;
            this.label16.Text = "FRDM-KL46Z";
            // 
            // pictureBox_platformKL46Z
            // 
            this.pictureBox_platformKL46Z.BackColor = System.Drawing.Color.White;
            this.pictureBox_platformKL46Z.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBox_platformKL46Z.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_platformKL46Z.Image")));
            this.pictureBox_platformKL46Z.Location = new System.Drawing.Point(31, 13);
            this.pictureBox_platformKL46Z.Name = "pictureBox_platformKL46Z";
            this.pictureBox_platformKL46Z.Size = new System.Drawing.Size(100, 100);
            this.pictureBox_platformKL46Z.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox_platformKL46Z.TabIndex = 0;
            this.pictureBox_platformKL46Z.TabStop = false;
            this.pictureBox_platformKL46Z.Click += new System.EventHandler(this.pictureBox_platformKL46Z_Click);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel1.Controls.Add(this.treeView_devices);
            this.panel1.Controls.Add(this.label17);
            this.panel1.Controls.Add(this.pictureBox_bootloader);
            this.panel1.Controls.Add(this.label16);
            this.panel1.Controls.Add(this.pictureBox_platformKL46Z);
            this.panel1.Location = new System.Drawing.Point(-6, 28);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(605, 244);
            this.panel1.TabIndex = 15;
            // 
            // treeView_devices
            // 
            this.treeView_devices.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.treeView_devices.BackColor = System.Drawing.Color.WhiteSmoke;
            this.treeView_devices.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.treeView_devices.ForeColor = System.Drawing.SystemColors.WindowFrame;
            this.treeView_devices.Location = new System.Drawing.Point(484, 0);
            this.treeView_devices.Name = "treeView_devices";
            treeNode1.Name = "Node2";
            treeNode1.Text = "Node2";
            treeNode2.Name = "Node3";
            treeNode2.Text = "Node3";
            treeNode3.Name = "Node0";
            treeNode3.Text = "Node0";
            treeNode4.Name = "Node1";
            treeNode4.Text = "Node1";
            this.treeView_devices.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode3,
            treeNode4});
            this.treeView_devices.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.treeView_devices.Size = new System.Drawing.Size(121, 244);
            this.treeView_devices.TabIndex = 4;
            this.treeView_devices.Visible = false;
            // 
            // panel5
            // 
            this.panel5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel5.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel5.Controls.Add(this.label_selectedplatform);
            this.panel5.Controls.Add(this.progressBar1);
            this.panel5.Controls.Add(this.label15);
            this.panel5.Controls.Add(this.button_settingsFlash);
            this.panel5.Location = new System.Drawing.Point(-12, 273);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(631, 24);
            this.panel5.TabIndex = 16;
            // 
            // label_selectedplatform
            // 
            this.label_selectedplatform.AutoSize = true;
            this.label_selectedplatform.Location = new System.Drawing.Point(143, 5);
            this.label_selectedplatform.Name = "label_selectedplatform";
            this.label_selectedplatform.Size = new System.Drawing.Size(0, 13);
            this.label_selectedplatform.TabIndex = 4;
            // 
            // progressBar1
            // 
            this.progressBar1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar1.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.progressBar1.Location = new System.Drawing.Point(222, 5);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(310, 13);
            this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressBar1.TabIndex = 5;
            this.progressBar1.Visible = false;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(27, 5);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(95, 13);
            this.label15.TabIndex = 3;
            this.label15.Text = "Selected platform: ";
            // 
            // button_settingsFlash
            // 
            this.button_settingsFlash.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_settingsFlash.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(210)))), ((int)(((byte)(0)))));
            this.button_settingsFlash.FlatAppearance.BorderSize = 0;
            this.button_settingsFlash.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_settingsFlash.ForeColor = System.Drawing.Color.White;
            this.button_settingsFlash.Location = new System.Drawing.Point(538, 0);
            this.button_settingsFlash.Name = "button_settingsFlash";
            this.button_settingsFlash.Size = new System.Drawing.Size(76, 24);
            this.button_settingsFlash.TabIndex = 0;
            this.button_settingsFlash.Text = "Flash";
            this.button_settingsFlash.UseVisualStyleBackColor = false;
            this.button_settingsFlash.Click += new System.EventHandler(this.button_settingsFlash_Click);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(19, 8);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(86, 13);
            this.label14.TabIndex = 14;
            this.label14.Text = "Select a platform";
            // 
            // timer_progress
            // 
            this.timer_progress.Interval = 500;
            this.timer_progress.Tick += new System.EventHandler(this.timer_progress_Tick);
            // 
            // timer_devicerefresh
            // 
            this.timer_devicerefresh.Interval = 1000;
            this.timer_devicerefresh.Tick += new System.EventHandler(this.timer_devicerefresh_Tick);
            // 
            // FlasherPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.label14);
            this.Name = "FlasherPanel";
            this.Size = new System.Drawing.Size(599, 296);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_bootloader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_platformKL46Z)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.PictureBox pictureBox_bootloader;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.PictureBox pictureBox_platformKL46Z;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label label_selectedplatform;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Button button_settingsFlash;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Timer timer_progress;
        private System.Windows.Forms.TreeView treeView_devices;
        private System.Windows.Forms.Timer timer_devicerefresh;
    }
}
