/*
 * Tests the logging and helper classes on their own: TextLog, TextLog2, ExcelLog and AccessLog,
 * the file copier, the Fourier error model and the frame-timing statistics. The log tests feed
 * Data built by Sample and save to a unique temp path, to which the log adds the extension. Each
 * then reads the file back and deletes it. Two of them switch the thread to a locale with a
 * decimal comma, and they still expect numbers written with a dot.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;

namespace Magnetic_Rotary_Encoder_GUI.Tests
{
    public class LibraryTests
    {
        private static Data Sample(float rawX, float rawY, float calX, float calY)
        {
            // Z is fixed at 3 and the raw angle at 0.5 radians, so a sample whose four X/Y values
            // are zero still has non-zero fields.
            Data t = new Data();
            t._t_RawMagnetics._f32_HmX = rawX;
            t._t_RawMagnetics._f32_HmY = rawY;
            t._t_RawMagnetics._f32_HmZ = 3;
            t._t_RawAngle._f32_value = 0.5f;
            t._t_CalibratedMagnetics._f32_HmX = calX;
            t._t_CalibratedMagnetics._f32_HmY = calY;
            return t;
        }

        private static string TempPath()
        {
            return Path.Combine(Path.GetTempPath(), "mre-" + Guid.NewGuid().ToString("N"));
        }

        /// <summary>
        /// Sets a locale whose decimal separator is a comma, and gives back the one it replaced.
        /// </summary>
        private static CultureInfo CommaLocale()
        {
            CultureInfo t_culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("fr-FR");
            return t_culture;
        }

        [Fact]
        public void TextLogSkipsAllZeroFieldsAndSavesCsv()
        {
            TextLog t_log = new TextLog();
            string str_path = TempPath();
            CultureInfo t_culture = CommaLocale();
            try
            {
                // A log that is never closed does not keep the program running
                Assert.True(Priv.Get<Thread>(t_log, "_x_AdderTaskHandler").IsBackground);
                // The second sample has all four X/Y values at zero and leaves no row, even though
                // its angle and Z are not zero. The third differs only by a calibrated Y of -1 and
                // is kept, giving a header plus two rows.
                t_log.AddData(Sample(1.5f, 2, 3, 4));
                t_log.AddData(Sample(0, 0, 0, 0));
                t_log.AddData(Sample(0, 0, 0, -1));
                t_log.Save(str_path);

                string[] astr = File.ReadAllLines(str_path + ".csv");
                Assert.Equal(3, astr.Length);
                Assert.StartsWith("X raw magnetic field (uT),", astr[0]);
                // Columns here are raw X, raw Y, raw angle, calibrated X and calibrated Y, and
                // this check skips the angle. 1.5 must come out with a dot although the thread's
                // locale uses a comma.
                Assert.Equal(new[] { "1.5", "2", "3", "4" }, astr[1].Split(',').Take(2).Concat(astr[1].Split(',').Skip(3).Take(2)));
                Assert.Equal("-1", astr[2].Split(',')[4]);
                Assert.Equal("0.5", astr[2].Split(',')[2]);
            }
            finally
            {
                // The locale is put back in finally, so a failed assertion does not leave later
                // tests on the comma locale.
                Thread.CurrentThread.CurrentCulture = t_culture;
                t_log.CloseLog();
                File.Delete(str_path + ".csv");
            }
        }

        [Fact]
        public void TextLog2WritesEveryRowWithTimeAndZ()
        {
            TextLog2 t_log = new TextLog2();
            string str_path = TempPath();
            CultureInfo t_culture = CommaLocale();
            t_log.AddData(0, Sample(0, 0, 0, 0));
            t_log.AddData(25, Sample(1, 2, 3, 4));
            // The comma locale is active only while samples are added. The 0.5 in the last row
            // must still come out with a dot.
            Thread.CurrentThread.CurrentCulture = t_culture;
            t_log.Save(str_path);

            string[] astr = File.ReadAllLines(str_path + ".csv");
            File.Delete(str_path + ".csv");
            // Unlike TextLog, every sample is written, the all-zero one included. The file is a
            // header plus two rows of nine columns.
            Assert.Equal(3, astr.Length);
            Assert.Equal(9, astr[0].Split(',').Length);
            Assert.Equal("0", astr[1].Split(',')[0]);
            // Each row begins with time, raw X, raw Y, Z and the raw angle.
            Assert.Equal(new[] { "25", "1", "2", "3", "0.5" }, astr[2].Split(',').Take(5));
            Assert.Equal(9, astr[2].Split(',').Length);
        }

        [Fact]
        public void ExcelLogWritesHeadersOneRowPerSampleAndCharts()
        {
            ExcelLog t_log = new ExcelLog();
            string str_path = TempPath();
            Assert.True(Priv.Get<Thread>(t_log, "_x_AdderTaskHandler").IsBackground);
            t_log.AddData(Sample(1, 2, 3, 4));
            t_log.AddData(Sample(5, 6, 7, 8));
            // Saved while the last sample is still being written
            t_log.Wait();
            t_log.Save(str_path);

            string[] astr = File.ReadAllLines(str_path + ".xlsx");
            File.Delete(str_path + ".xlsx");
            Assert.StartsWith("Magnetic fields", astr[0]);
            Assert.StartsWith("Bx (uT)\tBy (uT)", astr[1]);
            // Sample rows are tab-separated: raw X, Y and Z, then the angle in degrees (0.5 rad
            // times 180/pi, about 28.65). Calibrated X and Y follow, then two zeros, then the
            // calibration status, which is Non-calibrated for a new Data.
            Assert.Equal(new[] { "1", "2", "3", (0.5f * 180 / Math.PI).ToString(), "3", "4", "0", "0", "Non-calibrated" }, astr[2].Split('\t'));
            // The title sits on row 1 and the headers on row 2, so two samples fill rows 3 and 4.
            // Raw columns are A to C and calibrated columns E to G, and the scatter charts take
            // only the first two of each.
            Assert.Equal(new[] { "5", "6", "3", (0.5f * 180 / Math.PI).ToString(), "7", "8", "0", "0", "Non-calibrated" }, astr[3].Split('\t'));
            // Each chart runs from the header row to the last sample's row
            Assert.Equal(new[] { "Chart \"Raw data\" xlLine A2:C4", "Chart \"Calibrated data\" xlLine E2:G4",
                "Chart \"\" xlXYScatter A2:B4", "Chart \"\" xlXYScatter E2:F4" }, astr.Where(l => l.StartsWith("Chart ")));
        }

        [Fact]
        public void AccessLogDropsQueuedSamplesUntilClosed()
        {
            AccessLog t_log = new AccessLog();
            // The saver thread is read by reflection so that its end can be awaited after closing.
            Thread t_thread = Priv.Get<Thread>(t_log, "_x_SaverTaskHandler");
            Assert.True(t_thread.IsBackground);
            t_log.AddData(new Data());
            // The queue emptying shows that the saver thread has taken the sample.
            Assert.True(Priv.Until(() => Priv.Get<System.Collections.Concurrent.ConcurrentQueue<Data>>(t_log, "_x_DataToQueue").IsEmpty));
            t_log.CloseLog();
            // After CloseLog the saver thread must finish within two seconds.
            Assert.True(t_thread.Join(2000));
        }

        [Fact]
        public void CopierCopiesAndReportsProgressUpTo100()
        {
            string str_src = TempPath(), str_dst = TempPath();
            // The source holds 1024 bytes of a repeating 0 to 255 pattern. The destination already
            // holds text, so the test also shows that an existing file is replaced.
            File.WriteAllBytes(str_src, Enumerable.Range(0, 1024).Select(i => (byte)i).ToArray());
            File.WriteAllText(str_dst, "old");
            var lf64 = new System.Collections.Generic.List<double>();
            ProgressChangeDelegate d = p => lf64.Add(p);
            // The progress event is static, so the handler is removed in finally to keep it from
            // collecting other copies' reports.
            CustomFileCopier.OnProgressChanged += d;
            try
            {
                CustomFileCopier.Copy(str_src, str_dst);
            }
            finally
            {
                CustomFileCopier.OnProgressChanged -= d;
            }
            Assert.Equal(File.ReadAllBytes(str_src), File.ReadAllBytes(str_dst));
            // There are exactly two reports, 50 then 100, so the 1024 bytes are reported in two
            // halves of 512.
            Assert.Equal(new[] { 50.0, 100.0 }, lf64);
            File.Delete(str_src);
            File.Delete(str_dst);
        }

        [Fact]
        public void FourierComputesHarmonicsAndPredictedError()
        {
            FourierCoefficients t = new FourierCoefficients();
            t.af32C = new[] { 2f, 1f, 0.5f, 0.25f };
            t.af32Phi = new[] { 0f, 0f, (float)(Math.PI / 2) };
            // At angle 0 the expected 3.5 is C[0] plus C[1] and C[2], whose phases are 0. C[3],
            // with phase pi/2, adds nothing.
            Assert.Equal(2 + 1 + 0.5 + 0, t.f64Compute(0), 5);
            // Second and third harmonics over the offset, each turned into minus its sine
            double f64_angle = 0.3;
            // The weights are each coefficient over C[0]: 0.5/2 = 0.25 and 0.25/2 = 0.125. C[1]
            // takes no part, and the third harmonic uses phase Phi[2].
            double f64_expected = -0.25 * Math.Sin(2 * f64_angle) - 0.125 * Math.Sin(3 * f64_angle + Math.PI / 2);
            Assert.Equal(f64_expected, t.f64ComputePredictError((float)f64_angle), 5);
        }

        [Fact]
        public void StatisticsCountsFramesAndAveragesTruncatedShares()
        {
            Statistics t = new Statistics();
            // Sleeping first makes the first Refresh record a gap of at least 120 ms since
            // construction; the second Refresh follows at once.
            Thread.Sleep(120);
            t.Refresh();
            t.Refresh();
            Assert.Equal(2, t._u32_FrameReceived);
            int[] ai32_times = Priv.Get<int[]>(t, "_au32_times");
            Assert.InRange(ai32_times[0], 120, 1000);
            // Each gap is divided by 50 with integer division before summing: 130 ms and 1 ms give
            // 2 + 0 = 2.
            Assert.Equal(ai32_times[0] / 50 + ai32_times[1] / 50, t._u32_AvgTime);
            Assert.InRange(t.GetLastTime(), 0, 100);
        }
    }
}
