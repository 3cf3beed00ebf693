namespace Magnetic_Rotary_Encoder_GUI
{
    partial class UserPanel
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserPanel));
            this.groupBox_communication = new System.Windows.Forms.GroupBox();
            this.label_infoSerial = new System.Windows.Forms.RichTextBox();
            this.pictureBox_communicationWarning = new System.Windows.Forms.PictureBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label_portComStatus = new System.Windows.Forms.Label();
            this.button_portComConnection = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.comboBox_portcomList = new System.Windows.Forms.ComboBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.checkBox_deviceRotationDirection = new System.Windows.Forms.CheckBox();
            this.button1 = new System.Windows.Forms.Button();
            this.button_deviceReboot = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.hScrollBar_accuracyRatio = new System.Windows.Forms.HScrollBar();
            this.button_devicezero = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label_range = new System.Windows.Forms.Label();
            this.button_Admincalibration = new System.Windows.Forms.Button();
            this.label_calibrationstatus2 = new System.Windows.Forms.Label();
            this.label_calibrationstatus1 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.button_devicestartcalibration = new System.Windows.Forms.Button();
            this.checkBox_deviceallowcalibration = new System.Windows.Forms.CheckBox();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.timer_accuracyRatio = new System.Windows.Forms.Timer(this.components);
            this.groupBox_communication.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_communicationWarning)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_communication
            // 
            this.groupBox_communication.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox_communication.Controls.Add(this.label_infoSerial);
            this.groupBox_communication.Controls.Add(this.pictureBox_communicationWarning);
            this.groupBox_communication.Controls.Add(this.label7);
            this.groupBox_communication.Controls.Add(this.label_portComStatus);
            this.groupBox_communication.Controls.Add(this.button_portComConnection);
            this.groupBox_communication.Controls.Add(this.label5);
            this.groupBox_communication.Controls.Add(this.comboBox_portcomList);
            this.groupBox_communication.Location = new System.Drawing.Point(0, 247);
            this.groupBox_communication.Name = "groupBox_communication";
            this.groupBox_communication.Size = new System.Drawing.Size(154, 142);
            this.groupBox_communication.TabIndex = 7;
            this.groupBox_communication.TabStop = false;
            this.groupBox_communication.Text = "Communication";
            // 
            // label_infoSerial
            // 
            this.label_infoSerial.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.label_infoSerial.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.label_infoSerial.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            this.label_infoSerial.Location = new System.Drawing.Point(17, 48);
            this.label_infoSerial.Name = "label_infoSerial";
            this.label_infoSerial.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.label_infoSerial.Size = new System.Drawing.Size(128, 35);
            this.label_infoSerial.TabIndex = 7;
            this.label_infoSerial.Text = "";
            // 
            // pictureBox_communicationWarning
            // 
            this.pictureBox_communicationWarning.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox_communicationWarning.BackgroundImage")));
            this.pictureBox_communicationWarning.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox_communicationWarning.Location = new System.Drawing.Point(55, 119);
            this.pictureBox_communicationWarning.Name = "pictureBox_communicationWarning";
            this.pictureBox_communicationWarning.Size = new System.Drawing.Size(14, 14);
            this.pictureBox_communicationWarning.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox_communicationWarning.TabIndex = 5;
            this.pictureBox_communicationWarning.TabStop = false;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(15, 120);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(40, 13);
            this.label7.TabIndex = 4;
            this.label7.Text = "Status:";
            // 
            // label_portComStatus
            // 
            this.label_portComStatus.AutoSize = true;
            this.label_portComStatus.ForeColor = System.Drawing.Color.Red;
            this.label_portComStatus.Location = new System.Drawing.Point(72, 120);
            this.label_portComStatus.Name = "label_portComStatus";
            this.label_portComStatus.Size = new System.Drawing.Size(73, 13);
            this.label_portComStatus.TabIndex = 3;
            this.label_portComStatus.Text = "Disconnected";
            this.label_portComStatus.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // button_portComConnection
            // 
            this.button_portComConnection.BackColor = System.Drawing.Color.FromArgb(201, 210, 0);
            this.button_portComConnection.FlatAppearance.BorderSize = 0;
            this.button_portComConnection.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_portComConnection.ForeColor = System.Drawing.Color.White;
            this.button_portComConnection.Location = new System.Drawing.Point(18, 89);
            this.button_portComConnection.Name = "button_portComConnection";
            this.button_portComConnection.Size = new System.Drawing.Size(126, 23);
            this.button_portComConnection.TabIndex = 2;
            this.button_portComConnection.Text = "Connect";
            this.button_portComConnection.UseVisualStyleBackColor = false;
            this.button_portComConnection.Click += new System.EventHandler(this.button_portComConnection_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(15, 24);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(26, 13);
            this.label5.TabIndex = 1;
            this.label5.Text = "Port";
            // 
            // comboBox_portcomList
            // 
            this.comboBox_portcomList.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.comboBox_portcomList.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBox_portcomList.FormattingEnabled = true;
            this.comboBox_portcomList.Location = new System.Drawing.Point(52, 21);
            this.comboBox_portcomList.Name = "comboBox_portcomList";
            this.comboBox_portcomList.Size = new System.Drawing.Size(92, 21);
            this.comboBox_portcomList.TabIndex = 0;
            this.comboBox_portcomList.SelectedIndexChanged += new System.EventHandler(this.comboBox_portcomList_SelectedIndexChanged);
            this.comboBox_portcomList.MouseClick += new System.Windows.Forms.MouseEventHandler(this.comboBox_portcomList_MouseClick);
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.checkBox_deviceRotationDirection);
            this.groupBox2.Controls.Add(this.button1);
            this.groupBox2.Controls.Add(this.button_deviceReboot);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.hScrollBar_accuracyRatio);
            this.groupBox2.Controls.Add(this.button_devicezero);
            this.groupBox2.Location = new System.Drawing.Point(0, 137);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(154, 104);
            this.groupBox2.TabIndex = 6;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "User command";
            // 
            // checkBox_deviceRotationDirection
            // 
            this.checkBox_deviceRotationDirection.AutoSize = true;
            this.checkBox_deviceRotationDirection.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBox_deviceRotationDirection.Location = new System.Drawing.Point(16, 79);
            this.checkBox_deviceRotationDirection.Name = "checkBox_deviceRotationDirection";
            this.checkBox_deviceRotationDirection.Size = new System.Drawing.Size(101, 17);
            this.checkBox_deviceRotationDirection.TabIndex = 9;
            this.checkBox_deviceRotationDirection.Text = "Reverse rotation";
            this.checkBox_deviceRotationDirection.UseVisualStyleBackColor = true;
            this.checkBox_deviceRotationDirection.CheckedChanged += new System.EventHandler(this.checkBox_deviceRotationDirection_CheckedChanged);
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.FromArgb(255, 128, 0);
            this.button1.Enabled = false;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.ForeColor = System.Drawing.Color.White;
            this.button1.Location = new System.Drawing.Point(81, 90);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(64, 22);
            this.button1.TabIndex = 9;
            this.button1.Text = "Reset";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Visible = false;
            // 
            // button_deviceReboot
            // 
            this.button_deviceReboot.BackColor = System.Drawing.Color.FromArgb(255, 128, 0);
            this.button_deviceReboot.Enabled = false;
            this.button_deviceReboot.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_deviceReboot.ForeColor = System.Drawing.Color.White;
            this.button_deviceReboot.Location = new System.Drawing.Point(15, 89);
            this.button_deviceReboot.Name = "button_deviceReboot";
            this.button_deviceReboot.Size = new System.Drawing.Size(60, 23);
            this.button_deviceReboot.TabIndex = 8;
            this.button_deviceReboot.Text = "Reboot";
            this.button_deviceReboot.UseVisualStyleBackColor = false;
            this.button_deviceReboot.Visible = false;
            this.button_deviceReboot.Click += new System.EventHandler(this.button_deviceReboot_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(96, 61);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(52, 13);
            this.label8.TabIndex = 7;
            this.label8.Text = "Accuracy";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(15, 60);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(38, 13);
            this.label6.TabIndex = 6;
            this.label6.Text = "Speed";
            // 
            // hScrollBar_accuracyRatio
            // 
            this.hScrollBar_accuracyRatio.Cursor = System.Windows.Forms.Cursors.Default;
            this.hScrollBar_accuracyRatio.Location = new System.Drawing.Point(15, 46);
            this.hScrollBar_accuracyRatio.Name = "hScrollBar_accuracyRatio";
            this.hScrollBar_accuracyRatio.Size = new System.Drawing.Size(133, 14);
            this.hScrollBar_accuracyRatio.SmallChange = 5;
            this.hScrollBar_accuracyRatio.TabIndex = 2;
            this.hScrollBar_accuracyRatio.Value = 100;
            this.hScrollBar_accuracyRatio.ValueChanged += new System.EventHandler(this.hScrollBar_accuracyRatio_ValueChanged);
            this.hScrollBar_accuracyRatio.MouseCaptureChanged += new System.EventHandler(this.hScrollBar_accuracyRatio_MouseCaptureChanged);
            // 
            // button_devicezero
            // 
            this.button_devicezero.BackColor = System.Drawing.Color.FromArgb(123, 177, 219);
            this.button_devicezero.FlatAppearance.BorderSize = 0;
            this.button_devicezero.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_devicezero.ForeColor = System.Drawing.Color.White;
            this.button_devicezero.Location = new System.Drawing.Point(15, 20);
            this.button_devicezero.Name = "button_devicezero";
            this.button_devicezero.Size = new System.Drawing.Size(133, 23);
            this.button_devicezero.TabIndex = 1;
            this.button_devicezero.Text = "Zero";
            this.button_devicezero.UseVisualStyleBackColor = false;
            this.button_devicezero.Click += new System.EventHandler(this.button_devicezero_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.label_range);
            this.groupBox1.Controls.Add(this.button_Admincalibration);
            this.groupBox1.Controls.Add(this.label_calibrationstatus2);
            this.groupBox1.Controls.Add(this.label_calibrationstatus1);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.button_devicestartcalibration);
            this.groupBox1.Controls.Add(this.checkBox_deviceallowcalibration);
            this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupBox1.Location = new System.Drawing.Point(0, -1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(154, 132);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Calibration";
            // 
            // label_range
            // 
            this.label_range.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label_range.AutoSize = true;
            this.label_range.ForeColor = System.Drawing.Color.Red;
            this.label_range.Location = new System.Drawing.Point(72, 113);
            this.label_range.Name = "label_range";
            this.label_range.Size = new System.Drawing.Size(66, 13);
            this.label_range.TabIndex = 8;
            this.label_range.Text = "Out of range";
            // 
            // button_Admincalibration
            // 
            this.button_Admincalibration.BackColor = System.Drawing.Color.Black;
            this.button_Admincalibration.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Admincalibration.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_Admincalibration.ForeColor = System.Drawing.Color.White;
            this.button_Admincalibration.Location = new System.Drawing.Point(137, 104);
            this.button_Admincalibration.Name = "button_Admincalibration";
            this.button_Admincalibration.Size = new System.Drawing.Size(13, 11);
            this.button_Admincalibration.TabIndex = 7;
            this.button_Admincalibration.UseVisualStyleBackColor = false;
            this.button_Admincalibration.Visible = false;
            this.button_Admincalibration.Click += new System.EventHandler(this.button_Admincalibration_Click);
            // 
            // label_calibrationstatus2
            // 
            this.label_calibrationstatus2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label_calibrationstatus2.AutoSize = true;
            this.label_calibrationstatus2.ForeColor = System.Drawing.Color.Red;
            this.label_calibrationstatus2.Location = new System.Drawing.Point(72, 97);
            this.label_calibrationstatus2.Name = "label_calibrationstatus2";
            this.label_calibrationstatus2.Size = new System.Drawing.Size(47, 13);
            this.label_calibrationstatus2.TabIndex = 6;
            this.label_calibrationstatus2.Text = "Stopped";
            // 
            // label_calibrationstatus1
            // 
            this.label_calibrationstatus1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label_calibrationstatus1.AutoSize = true;
            this.label_calibrationstatus1.ForeColor = System.Drawing.Color.Red;
            this.label_calibrationstatus1.Location = new System.Drawing.Point(72, 79);
            this.label_calibrationstatus1.Name = "label_calibrationstatus1";
            this.label_calibrationstatus1.Size = new System.Drawing.Size(67, 13);
            this.label_calibrationstatus1.TabIndex = 5;
            this.label_calibrationstatus1.Text = "Uncalibrated";
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 79);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(40, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Status:";
            // 
            // button_devicestartcalibration
            // 
            this.button_devicestartcalibration.BackColor = System.Drawing.Color.FromArgb(249, 181, 0);
            this.button_devicestartcalibration.FlatAppearance.BorderSize = 0;
            this.button_devicestartcalibration.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_devicestartcalibration.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_devicestartcalibration.ForeColor = System.Drawing.Color.White;
            this.button_devicestartcalibration.Location = new System.Drawing.Point(18, 50);
            this.button_devicestartcalibration.Name = "button_devicestartcalibration";
            this.button_devicestartcalibration.Size = new System.Drawing.Size(126, 23);
            this.button_devicestartcalibration.TabIndex = 3;
            this.button_devicestartcalibration.Text = "Start new calibration";
            this.button_devicestartcalibration.UseVisualStyleBackColor = false;
            this.button_devicestartcalibration.Click += new System.EventHandler(this.button_devicestartcalibration_Click);
            // 
            // checkBox_deviceallowcalibration
            // 
            this.checkBox_deviceallowcalibration.AutoSize = true;
            this.checkBox_deviceallowcalibration.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBox_deviceallowcalibration.Location = new System.Drawing.Point(20, 23);
            this.checkBox_deviceallowcalibration.Name = "checkBox_deviceallowcalibration";
            this.checkBox_deviceallowcalibration.Size = new System.Drawing.Size(118, 17);
            this.checkBox_deviceallowcalibration.TabIndex = 0;
            this.checkBox_deviceallowcalibration.Text = "Allow self-calibration";
            this.checkBox_deviceallowcalibration.UseVisualStyleBackColor = true;
            this.checkBox_deviceallowcalibration.CheckedChanged += new System.EventHandler(this.checkBox_deviceallowcalibration_CheckedChanged);
            // 
            // timer_accuracyRatio
            // 
            this.timer_accuracyRatio.Interval = 1000;
            this.timer_accuracyRatio.Tick += new System.EventHandler(this.timer_accuracyRatio_Tick);
            // 
            // UserPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.groupBox_communication);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "UserPanel";
            this.Size = new System.Drawing.Size(155, 392);
            this.groupBox_communication.ResumeLayout(false);
            this.groupBox_communication.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_communicationWarning)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox_communication;
        private System.Windows.Forms.PictureBox pictureBox_communicationWarning;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label_portComStatus;
        private System.Windows.Forms.Button button_portComConnection;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox comboBox_portcomList;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button_deviceReboot;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.HScrollBar hScrollBar_accuracyRatio;
        private System.Windows.Forms.Button button_devicezero;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button button_Admincalibration;
        private System.Windows.Forms.Label label_calibrationstatus2;
        private System.Windows.Forms.Label label_calibrationstatus1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button button_devicestartcalibration;
        private System.Windows.Forms.CheckBox checkBox_deviceallowcalibration;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Label label_range;
        private System.Windows.Forms.CheckBox checkBox_deviceRotationDirection;
        private System.Windows.Forms.Timer timer_accuracyRatio;
        private System.Windows.Forms.RichTextBox label_infoSerial;
    }
}
