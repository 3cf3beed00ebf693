using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace Magnetic_Rotary_Encoder_GUI
{
    /// <summary>
    /// Shows the board's Fourier coefficients and the angle error they predict over one turn.
    /// </summary>
    public partial class AdminPanel : Form
    {
        public AdminPanel(FourierCoefficients __t_fourierCoeff)
        {
            InitializeComponent();

            // Offset and harmonics first, then the phases in radians
            for (int i = 0; i < __t_fourierCoeff.af32C.Length; i++)
            {
                listView_coefficients.Items.Add(new ListViewItem(new[] { "C" + i, __t_fourierCoeff.af32C[i].ToString("0.0000") }));
            }
            for (int i = 0; i < __t_fourierCoeff.af32Phi.Length; i++)
            {
                listView_coefficients.Items.Add(new ListViewItem(new[] { "Phi" + (i + 1), __t_fourierCoeff.af32Phi[i].ToString("0.0000") }));
            }

            chart_predictedError.Series.Clear();
            chart_predictedError.Titles.Add("Predicted angle error (°)");
            chart_predictedError.Series.Add("Predicted error");
            chart_predictedError.Series["Predicted error"].ChartType = SeriesChartType.FastLine;
            chart_predictedError.Series["Predicted error"].Color = Color.Red;
            chart_predictedError.ChartAreas[0].AxisX.Minimum = 0;
            chart_predictedError.ChartAreas[0].AxisX.Maximum = 360;

            // One point per degree of the turn, error converted from radians to degrees
            for (int i32_deg = 0; i32_deg < 360; i32_deg++)
            {
                double f64_error = __t_fourierCoeff.f64ComputePredictError((float)(i32_deg * Math.PI / 180)) * 180 / Math.PI;
                chart_predictedError.Series["Predicted error"].Points.AddXY(i32_deg, f64_error);
            }
        }
    }
}
