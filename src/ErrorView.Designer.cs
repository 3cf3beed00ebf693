namespace Magnetic_Rotary_Encoder_GUI
{
    partial class ErrorView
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ErrorView));
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.button_grabPause = new System.Windows.Forms.Button();
            this.button_timeviewclear = new System.Windows.Forms.Button();
            this.label_uncalibratedTV = new System.Windows.Forms.Label();
            this.button_timeviewZoomIn = new System.Windows.Forms.Button();
            this.button_timeviewZoomOut = new System.Windows.Forms.Button();
            this.label_cursor = new System.Windows.Forms.Label();
            this.textBox_timeviewX = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.chart_timeview = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chart_timeview)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.label_cursor);
            this.panel1.Controls.Add(this.textBox_timeviewX);
            this.panel1.Controls.Add(this.label11);
            this.panel1.Controls.Add(this.chart_timeview);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(606, 319);
            this.panel1.TabIndex = 18;
            // 
            // panel3
            // 
            this.panel3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel3.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel3.Controls.Add(this.button_grabPause);
            this.panel3.Controls.Add(this.button_timeviewclear);
            this.panel3.Controls.Add(this.label_uncalibratedTV);
            this.panel3.Controls.Add(this.button_timeviewZoomIn);
            this.panel3.Controls.Add(this.button_timeviewZoomOut);
            this.panel3.Location = new System.Drawing.Point(0, 295);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(606, 24);
            this.panel3.TabIndex = 21;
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
            this.button_grabPause.Location = new System.Drawing.Point(455, 2);
            this.button_grabPause.Name = "button_grabPause";
            this.button_grabPause.Size = new System.Drawing.Size(23, 20);
            this.button_grabPause.TabIndex = 7;
            this.button_grabPause.UseVisualStyleBackColor = false;
            this.button_grabPause.Click += new System.EventHandler(this.button_grabPause_Click);
            // 
            // button_timeviewclear
            // 
            this.button_timeviewclear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_timeviewclear.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(210)))), ((int)(((byte)(0)))));
            this.button_timeviewclear.FlatAppearance.BorderSize = 0;
            this.button_timeviewclear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_timeviewclear.ForeColor = System.Drawing.Color.White;
            this.button_timeviewclear.Location = new System.Drawing.Point(524, 0);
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
            this.label_uncalibratedTV.Location = new System.Drawing.Point(4, 6);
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
            this.button_timeviewZoomIn.Location = new System.Drawing.Point(503, 1);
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
            this.button_timeviewZoomOut.Location = new System.Drawing.Point(481, 1);
            this.button_timeviewZoomOut.Name = "button_timeviewZoomOut";
            this.button_timeviewZoomOut.Size = new System.Drawing.Size(20, 20);
            this.button_timeviewZoomOut.TabIndex = 4;
            this.button_timeviewZoomOut.Text = "-";
            this.button_timeviewZoomOut.UseVisualStyleBackColor = false;
            this.button_timeviewZoomOut.Click += new System.EventHandler(this.button_timeviewZoomOut_Click);
            // 
            // label_cursor
            // 
            this.label_cursor.AutoSize = true;
            this.label_cursor.Location = new System.Drawing.Point(472, 58);
            this.label_cursor.Name = "label_cursor";
            this.label_cursor.Size = new System.Drawing.Size(64, 13);
            this.label_cursor.TabIndex = 22;
            this.label_cursor.Text = "label_cursor";
            this.label_cursor.Visible = false;
            // 
            // textBox_timeviewX
            // 
            this.textBox_timeviewX.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_timeviewX.ForeColor = System.Drawing.Color.DodgerBlue;
            this.textBox_timeviewX.Location = new System.Drawing.Point(536, 240);
            this.textBox_timeviewX.Name = "textBox_timeviewX";
            this.textBox_timeviewX.Size = new System.Drawing.Size(58, 20);
            this.textBox_timeviewX.TabIndex = 18;
            // 
            // label11
            // 
            this.label11.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(499, 243);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(29, 13);
            this.label11.TabIndex = 19;
            this.label11.Text = "Error";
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
            this.chart_timeview.Location = new System.Drawing.Point(-13, 1);
            this.chart_timeview.Name = "chart_timeview";
            series1.ChartArea = "ChartArea1";
            series1.Legend = "Legend1";
            series1.Name = "Series1";
            this.chart_timeview.Series.Add(series1);
            this.chart_timeview.Size = new System.Drawing.Size(631, 297);
            this.chart_timeview.TabIndex = 20;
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
            // ErrorView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.panel1);
            this.Name = "ErrorView";
            this.Size = new System.Drawing.Size(606, 319);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chart_timeview)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button button_grabPause;
        private System.Windows.Forms.Button button_timeviewclear;
        private System.Windows.Forms.Label label_uncalibratedTV;
        private System.Windows.Forms.Button button_timeviewZoomIn;
        private System.Windows.Forms.Button button_timeviewZoomOut;
        private System.Windows.Forms.Label label_cursor;
        private System.Windows.Forms.TextBox textBox_timeviewX;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart_timeview;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.ImageList imageList;
    }
}
