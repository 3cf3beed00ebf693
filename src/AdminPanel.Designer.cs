namespace Magnetic_Rotary_Encoder_GUI
{
    partial class AdminPanel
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
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            this.listView_coefficients = new System.Windows.Forms.ListView();
            this.columnHeader_name = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_value = new System.Windows.Forms.ColumnHeader();
            this.chart_predictedError = new System.Windows.Forms.DataVisualization.Charting.Chart();
            ((System.ComponentModel.ISupportInitialize)(this.chart_predictedError)).BeginInit();
            this.SuspendLayout();
            // 
            // listView_coefficients
            // 
            this.listView_coefficients.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader_name,
            this.columnHeader_value});
            this.listView_coefficients.Dock = System.Windows.Forms.DockStyle.Left;
            this.listView_coefficients.Location = new System.Drawing.Point(0, 0);
            this.listView_coefficients.Name = "listView_coefficients";
            this.listView_coefficients.Size = new System.Drawing.Size(160, 300);
            this.listView_coefficients.TabIndex = 0;
            this.listView_coefficients.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader_name
            // 
            this.columnHeader_name.Text = "Coefficient";
            this.columnHeader_name.Width = 70;
            // 
            // columnHeader_value
            // 
            this.columnHeader_value.Text = "Value";
            this.columnHeader_value.Width = 80;
            // 
            // chart_predictedError
            // 
            chartArea1.Name = "ChartArea1";
            this.chart_predictedError.ChartAreas.Add(chartArea1);
            this.chart_predictedError.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chart_predictedError.Location = new System.Drawing.Point(160, 0);
            this.chart_predictedError.Name = "chart_predictedError";
            this.chart_predictedError.Size = new System.Drawing.Size(440, 300);
            this.chart_predictedError.TabIndex = 1;
            // 
            // AdminPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 300);
            this.Controls.Add(this.chart_predictedError);
            this.Controls.Add(this.listView_coefficients);
            this.Name = "AdminPanel";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Admin calibration";
            ((System.ComponentModel.ISupportInitialize)(this.chart_predictedError)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListView listView_coefficients;
        private System.Windows.Forms.ColumnHeader columnHeader_name;
        private System.Windows.Forms.ColumnHeader columnHeader_value;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart_predictedError;
    }
}
