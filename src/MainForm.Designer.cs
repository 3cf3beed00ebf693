namespace Magnetic_Rotary_Encoder_GUI
{
    partial class MainForm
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.userPanel = new Magnetic_Rotary_Encoder_GUI.UserPanel();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPage_timeView = new System.Windows.Forms.TabPage();
            this.timeView = new Magnetic_Rotary_Encoder_GUI.TimeView();
            this.tabPage_xyView = new System.Windows.Forms.TabPage();
            this.xyView = new Magnetic_Rotary_Encoder_GUI.XYView();
            this.tabPage_errorView = new System.Windows.Forms.TabPage();
            this.errorView = new Magnetic_Rotary_Encoder_GUI.ErrorView();
            this.tabPage_flasher = new System.Windows.Forms.TabPage();
            this.flasherPanel = new Magnetic_Rotary_Encoder_GUI.FlasherPanel();
            this.timer_dataUpdater = new System.Windows.Forms.Timer(this.components);
            this.timer_controlUpdater = new System.Windows.Forms.Timer(this.components);
            this.tabControl.SuspendLayout();
            this.tabPage_timeView.SuspendLayout();
            this.tabPage_xyView.SuspendLayout();
            this.tabPage_errorView.SuspendLayout();
            this.tabPage_flasher.SuspendLayout();
            this.SuspendLayout();
            // 
            // userPanel
            // 
            this.userPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.userPanel.Location = new System.Drawing.Point(0, 0);
            this.userPanel.Name = "userPanel";
            this.userPanel.Size = new System.Drawing.Size(155, 392);
            this.userPanel.TabIndex = 0;
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPage_timeView);
            this.tabControl.Controls.Add(this.tabPage_xyView);
            this.tabControl.Controls.Add(this.tabPage_errorView);
            this.tabControl.Controls.Add(this.tabPage_flasher);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(155, 0);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(661, 392);
            this.tabControl.TabIndex = 1;
            // 
            // tabPage_timeView
            // 
            this.tabPage_timeView.Controls.Add(this.timeView);
            this.tabPage_timeView.Location = new System.Drawing.Point(4, 22);
            this.tabPage_timeView.Name = "tabPage_timeView";
            this.tabPage_timeView.Size = new System.Drawing.Size(653, 366);
            this.tabPage_timeView.TabIndex = 0;
            this.tabPage_timeView.Text = "Time view";
            this.tabPage_timeView.UseVisualStyleBackColor = true;
            // 
            // timeView
            // 
            this.timeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.timeView.Location = new System.Drawing.Point(0, 0);
            this.timeView.Name = "timeView";
            this.timeView.Size = new System.Drawing.Size(653, 366);
            this.timeView.TabIndex = 0;
            // 
            // tabPage_xyView
            // 
            this.tabPage_xyView.Controls.Add(this.xyView);
            this.tabPage_xyView.Location = new System.Drawing.Point(4, 22);
            this.tabPage_xyView.Name = "tabPage_xyView";
            this.tabPage_xyView.Size = new System.Drawing.Size(653, 366);
            this.tabPage_xyView.TabIndex = 1;
            this.tabPage_xyView.Text = "X/Y view";
            this.tabPage_xyView.UseVisualStyleBackColor = true;
            // 
            // xyView
            // 
            this.xyView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xyView.Location = new System.Drawing.Point(0, 0);
            this.xyView.Name = "xyView";
            this.xyView.Size = new System.Drawing.Size(653, 366);
            this.xyView.TabIndex = 0;
            // 
            // tabPage_errorView
            // 
            this.tabPage_errorView.Controls.Add(this.errorView);
            this.tabPage_errorView.Location = new System.Drawing.Point(4, 22);
            this.tabPage_errorView.Name = "tabPage_errorView";
            this.tabPage_errorView.Size = new System.Drawing.Size(653, 366);
            this.tabPage_errorView.TabIndex = 2;
            this.tabPage_errorView.Text = "Angle error";
            this.tabPage_errorView.UseVisualStyleBackColor = true;
            // 
            // errorView
            // 
            this.errorView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.errorView.Location = new System.Drawing.Point(0, 0);
            this.errorView.Name = "errorView";
            this.errorView.Size = new System.Drawing.Size(653, 366);
            this.errorView.TabIndex = 0;
            // 
            // tabPage_flasher
            // 
            this.tabPage_flasher.Controls.Add(this.flasherPanel);
            this.tabPage_flasher.Location = new System.Drawing.Point(4, 22);
            this.tabPage_flasher.Name = "tabPage_flasher";
            this.tabPage_flasher.Size = new System.Drawing.Size(653, 366);
            this.tabPage_flasher.TabIndex = 3;
            this.tabPage_flasher.Text = "Firmware";
            this.tabPage_flasher.UseVisualStyleBackColor = true;
            // 
            // flasherPanel
            // 
            this.flasherPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flasherPanel.Location = new System.Drawing.Point(0, 0);
            this.flasherPanel.Name = "flasherPanel";
            this.flasherPanel.Size = new System.Drawing.Size(653, 366);
            this.flasherPanel.TabIndex = 0;
            // 
            // timer_dataUpdater
            // 
            this.timer_dataUpdater.Interval = 25;
            this.timer_dataUpdater.Tick += new System.EventHandler(this.timer_dataUpdater_Tick);
            // 
            // timer_controlUpdater
            // 
            this.timer_controlUpdater.Interval = 250;
            this.timer_controlUpdater.Tick += new System.EventHandler(this.timer_controlUpdater_Tick);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(816, 392);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.userPanel);
            this.Name = "MainForm";
            this.Text = "Magnetic Rotary Encoder";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.tabControl.ResumeLayout(false);
            this.tabPage_timeView.ResumeLayout(false);
            this.tabPage_xyView.ResumeLayout(false);
            this.tabPage_errorView.ResumeLayout(false);
            this.tabPage_flasher.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private UserPanel userPanel;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPage_timeView;
        private TimeView timeView;
        private System.Windows.Forms.TabPage tabPage_xyView;
        private XYView xyView;
        private System.Windows.Forms.TabPage tabPage_errorView;
        private ErrorView errorView;
        private System.Windows.Forms.TabPage tabPage_flasher;
        private FlasherPanel flasherPanel;
        private System.Windows.Forms.Timer timer_dataUpdater;
        private System.Windows.Forms.Timer timer_controlUpdater;
    }
}
