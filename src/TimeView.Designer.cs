namespace Magnetic_Rotary_Encoder_GUI
{
    partial class TimeView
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
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TimeView));
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label_cursor = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.button_grabPause = new System.Windows.Forms.Button();
            this.button_save = new System.Windows.Forms.Button();
            this.button_timeviewclear = new System.Windows.Forms.Button();
            this.label_uncalibratedTV = new System.Windows.Forms.Label();
            this.button_timeviewZoomIn = new System.Windows.Forms.Button();
            this.button_timeviewZoomOut = new System.Windows.Forms.Button();
            this.checkBox_timeviewcalibrated = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.textBox_timeviewY = new System.Windows.Forms.TextBox();
            this.textBox_timeviewX = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.textBox_timeviewZ = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.chart_timeview = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chart_timeview)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label_cursor);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.groupBox3);
            this.panel1.Controls.Add(this.chart_timeview);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(606, 319);
            this.panel1.TabIndex = 18;
            // 
            // label_cursor
            // 
            this.label_cursor.AutoSize = true;
            this.label_cursor.Location = new System.Drawing.Point(473, 54);
            this.label_cursor.Name = "label_cursor";
            this.label_cursor.Size = new System.Drawing.Size(64, 13);
            this.label_cursor.TabIndex = 21;
            this.label_cursor.Text = "label_cursor";
            this.label_cursor.Visible = false;
            // 
            // panel3
            // 
            this.panel3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel3.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel3.Controls.Add(this.button_grabPause);
            this.panel3.Controls.Add(this.button_save);
            this.panel3.Controls.Add(this.button_timeviewclear);
            this.panel3.Controls.Add(this.label_uncalibratedTV);
            this.panel3.Controls.Add(this.button_timeviewZoomIn);
            this.panel3.Controls.Add(this.button_timeviewZoomOut);
            this.panel3.Controls.Add(this.checkBox_timeviewcalibrated);
            this.panel3.Location = new System.Drawing.Point(0, 296);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(607, 23);
            this.panel3.TabIndex = 19;
            // 
            // button_grabPause
            // 
            this.button_grabPause.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_grabPause.BackColor = System.Drawing.Color.Transparent;
            this.button_grabPause.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button_grabPause.BackgroundImage")));
            this.button_grabPause.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button_grabPause.FlatAppearance.BorderSize = 0;
            this.button_grabPause.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_grabPause.ForeColor = System.Drawing.Color.Black;
            this.button_grabPause.Location = new System.Drawing.Point(413, 1);
            this.button_grabPause.Name = "button_grabPause";
            this.button_grabPause.Size = new System.Drawing.Size(23, 20);
            this.button_grabPause.TabIndex = 7;
            this.button_grabPause.UseVisualStyleBackColor = false;
            this.button_grabPause.Click += new System.EventHandler(this.button_grabPause_Click);
            // 
            // button_save
            // 
            this.button_save.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_save.BackColor = System.Drawing.Color.Transparent;
            this.button_save.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button_save.BackgroundImage")));
            this.button_save.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button_save.FlatAppearance.BorderSize = 0;
            this.button_save.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_save.ForeColor = System.Drawing.Color.White;
            this.button_save.Location = new System.Drawing.Point(439, 0);
            this.button_save.Name = "button_save";
            this.button_save.Size = new System.Drawing.Size(28, 23);
            this.button_save.TabIndex = 6;
            this.button_save.UseVisualStyleBackColor = false;
            this.button_save.Click += new System.EventHandler(this.button_save_Click);
            // 
            // button_timeviewclear
            // 
            this.button_timeviewclear.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(210)))), ((int)(((byte)(0)))));
            this.button_timeviewclear.Dock = System.Windows.Forms.DockStyle.Right;
            this.button_timeviewclear.FlatAppearance.BorderSize = 0;
            this.button_timeviewclear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_timeviewclear.ForeColor = System.Drawing.Color.White;
            this.button_timeviewclear.Location = new System.Drawing.Point(525, 0);
            this.button_timeviewclear.Name = "button_timeviewclear";
            this.button_timeviewclear.Size = new System.Drawing.Size(82, 23);
            this.button_timeviewclear.TabIndex = 2;
            this.button_timeviewclear.Text = "Clear";
            this.button_timeviewclear.UseVisualStyleBackColor = false;
            this.button_timeviewclear.Click += new System.EventHandler(this.button_timeviewclear_Click);
            // 
            // label_uncalibratedTV
            // 
            this.label_uncalibratedTV.AutoSize = true;
            this.label_uncalibratedTV.ForeColor = System.Drawing.Color.Red;
            this.label_uncalibratedTV.Location = new System.Drawing.Point(121, 4);
            this.label_uncalibratedTV.Name = "label_uncalibratedTV";
            this.label_uncalibratedTV.Size = new System.Drawing.Size(146, 13);
            this.label_uncalibratedTV.TabIndex = 5;
            this.label_uncalibratedTV.Text = "(The sensor is not calibrated!)";
            this.label_uncalibratedTV.Visible = false;
            // 
            // button_timeviewZoomIn
            // 
            this.button_timeviewZoomIn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_timeviewZoomIn.BackColor = System.Drawing.Color.Transparent;
            this.button_timeviewZoomIn.FlatAppearance.BorderSize = 0;
            this.button_timeviewZoomIn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_timeviewZoomIn.ForeColor = System.Drawing.Color.Black;
            this.button_timeviewZoomIn.Location = new System.Drawing.Point(504, 0);
            this.button_timeviewZoomIn.Name = "button_timeviewZoomIn";
            this.button_timeviewZoomIn.Size = new System.Drawing.Size(20, 20);
            this.button_timeviewZoomIn.TabIndex = 3;
            this.button_timeviewZoomIn.Text = "+";
            this.button_timeviewZoomIn.UseVisualStyleBackColor = false;
            this.button_timeviewZoomIn.Click += new System.EventHandler(this.button_timeviewZoomIn_Click);
            // 
            // button_timeviewZoomOut
            // 
            this.button_timeviewZoomOut.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_timeviewZoomOut.BackColor = System.Drawing.Color.Transparent;
            this.button_timeviewZoomOut.FlatAppearance.BorderSize = 0;
            this.button_timeviewZoomOut.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_timeviewZoomOut.ForeColor = System.Drawing.Color.Black;
            this.button_timeviewZoomOut.Location = new System.Drawing.Point(482, 0);
            this.button_timeviewZoomOut.Name = "button_timeviewZoomOut";
            this.button_timeviewZoomOut.Size = new System.Drawing.Size(20, 20);
            this.button_timeviewZoomOut.TabIndex = 4;
            this.button_timeviewZoomOut.Text = "-";
            this.button_timeviewZoomOut.UseVisualStyleBackColor = false;
            this.button_timeviewZoomOut.Click += new System.EventHandler(this.button_timeviewZoomOut_Click);
            // 
            // checkBox_timeviewcalibrated
            // 
            this.checkBox_timeviewcalibrated.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.checkBox_timeviewcalibrated.AutoSize = true;
            this.checkBox_timeviewcalibrated.Location = new System.Drawing.Point(13, 3);
            this.checkBox_timeviewcalibrated.Name = "checkBox_timeviewcalibrated";
            this.checkBox_timeviewcalibrated.Size = new System.Drawing.Size(97, 17);
            this.checkBox_timeviewcalibrated.TabIndex = 1;
            this.checkBox_timeviewcalibrated.Text = "Calibrated data";
            this.checkBox_timeviewcalibrated.UseVisualStyleBackColor = true;
            this.checkBox_timeviewcalibrated.CheckedChanged += new System.EventHandler(this.checkBox_timeviewcalibrated_CheckedChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.Controls.Add(this.textBox_timeviewY);
            this.groupBox3.Controls.Add(this.textBox_timeviewX);
            this.groupBox3.Controls.Add(this.label13);
            this.groupBox3.Controls.Add(this.textBox_timeviewZ);
            this.groupBox3.Controls.Add(this.label11);
            this.groupBox3.Controls.Add(this.label12);
            this.groupBox3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupBox3.Location = new System.Drawing.Point(476, 148);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(122, 120);
            this.groupBox3.TabIndex = 20;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Magnetics (uT)";
            // 
            // textBox_timeviewY
            // 
            this.textBox_timeviewY.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_timeviewY.Location = new System.Drawing.Point(49, 63);
            this.textBox_timeviewY.Name = "textBox_timeviewY";
            this.textBox_timeviewY.Size = new System.Drawing.Size(58, 20);
            this.textBox_timeviewY.TabIndex = 6;
            // 
            // textBox_timeviewX
            // 
            this.textBox_timeviewX.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_timeviewX.ForeColor = System.Drawing.Color.DodgerBlue;
            this.textBox_timeviewX.Location = new System.Drawing.Point(49, 35);
            this.textBox_timeviewX.Name = "textBox_timeviewX";
            this.textBox_timeviewX.Size = new System.Drawing.Size(58, 20);
            this.textBox_timeviewX.TabIndex = 5;
            // 
            // label13
            // 
            this.label13.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(28, 95);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(14, 13);
            this.label13.TabIndex = 11;
            this.label13.Text = "Z";
            // 
            // textBox_timeviewZ
            // 
            this.textBox_timeviewZ.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_timeviewZ.Location = new System.Drawing.Point(49, 91);
            this.textBox_timeviewZ.Name = "textBox_timeviewZ";
            this.textBox_timeviewZ.Size = new System.Drawing.Size(58, 20);
            this.textBox_timeviewZ.TabIndex = 7;
            // 
            // label11
            // 
            this.label11.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(30, 38);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(14, 13);
            this.label11.TabIndex = 9;
            this.label11.Text = "X";
            // 
            // label12
            // 
            this.label12.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(28, 67);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(14, 13);
            this.label12.TabIndex = 10;
            this.label12.Text = "Y";
            // 
            // chart_timeview
            // 
            this.chart_timeview.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chart_timeview.BackColor = System.Drawing.Color.Transparent;
            this.chart_timeview.BorderlineWidth = 0;
            chartArea1.Name = "ChartArea1";
            this.chart_timeview.ChartAreas.Add(chartArea1);
            legend1.Name = "Legend1";
            this.chart_timeview.Legends.Add(legend1);
            this.chart_timeview.Location = new System.Drawing.Point(-12, 5);
            this.chart_timeview.Name = "chart_timeview";
            series1.ChartArea = "ChartArea1";
            series1.Legend = "Legend1";
            series1.Name = "Series1";
            this.chart_timeview.Series.Add(series1);
            this.chart_timeview.Size = new System.Drawing.Size(606, 282);
            this.chart_timeview.TabIndex = 18;
            this.chart_timeview.Text = "chart_timeview";
            this.chart_timeview.MouseMove += new System.Windows.Forms.MouseEventHandler(this.chart_timeview_MouseMove);
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "pauseicon.png");
            this.imageList.Images.SetKeyName(1, "playicon.png");
            this.imageList.Images.SetKeyName(2, "save_logo1.png");
            this.imageList.Images.SetKeyName(3, "save_logo2.png");
            // 
            // TimeView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.panel1);
            this.Name = "TimeView";
            this.Size = new System.Drawing.Size(606, 319);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chart_timeview)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label_cursor;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button button_grabPause;
        private System.Windows.Forms.Button button_save;
        private System.Windows.Forms.Button button_timeviewclear;
        private System.Windows.Forms.Label label_uncalibratedTV;
        private System.Windows.Forms.Button button_timeviewZoomIn;
        private System.Windows.Forms.Button button_timeviewZoomOut;
        private System.Windows.Forms.CheckBox checkBox_timeviewcalibrated;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart_timeview;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TextBox textBox_timeviewY;
        private System.Windows.Forms.TextBox textBox_timeviewX;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox textBox_timeviewZ;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.ToolTip toolTip;
    }
}
