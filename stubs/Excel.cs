// Stand-in for Microsoft.Office.Interop.Excel (Excel driven over COM), which needs Excel and
// Windows. It keeps the cells and charts ExcelLog makes, and SaveAs writes them as plain text: one
// line per used sheet row (cells separated by tabs), then each chart's title and source range.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlWBATemplate { xlWBATWorksheet = -4167 }
    public enum XlChartType { xlLine = 4, xlXYScatter = -4169 }
    public enum XlAxisType { xlCategory = 1, xlValue = 2 }
    public enum XlAxisGroup { xlPrimary = 1 }
    public enum XlTickMark { xlTickMarkCross = 4 }
    public enum XlFileFormat { xlOpenXMLWorkbook = 51 }
    public enum XlSaveAsAccessMode { xlNoChange = 1 }

    public class Application
    {
        public bool Visible { get; set; }
        public Workbooks Workbooks { get; } = new Workbooks();

        /// <summary>
        /// Quit does nothing here, while the real call closes the Excel application.
        /// </summary>
        public void Quit() { }
    }

    public class Workbooks
    {
        public Workbook Add(object __t_template) => new Workbook();

        public void Close() { }
    }

    public class Workbook
    {
        public Worksheet[] Worksheets { get; } = { null, new Worksheet() };

        /// <summary>
        /// Every argument but Filename is ignored, so the text is written whatever FileFormat asks
        /// for, whereas the real SaveAs writes the workbook in the given format.
        /// </summary>
        public void SaveAs(object Filename, object FileFormat, object Password, object WriteResPassword,
            object ReadOnlyRecommended, object CreateBackup, XlSaveAsAccessMode AccessMode, object ConflictResolution,
            object AddToMru, object TextCodepage, object TextVisualLayout, object Local)
        {
            Worksheet ws = Worksheets[1];
            StringBuilder sb = new StringBuilder();
            int rows = ws._t_cells.Count == 0 ? 0 : ws._t_cells.Keys.Max(k => k.Key);
            int cols = ws._t_cells.Count == 0 ? 0 : ws._t_cells.Keys.Max(k => k.Value);
            for (int r = 1; r <= rows; r++)
                sb.AppendLine(string.Join("\t", Enumerable.Range(1, cols).Select(c =>
                    ws._t_cells.TryGetValue(new KeyValuePair<int, int>(r, c), out Range cell) ? System.Convert.ToString(cell.Value) : "")));
            foreach (ChartObject o in ws._t_charts)
                sb.AppendLine("Chart \"" + (o.Chart.HasTitle ? o.Chart.ChartTitle.Text : "") + "\" " + o.Chart.ChartType + " " + o.Chart._str_source);
            File.WriteAllText(Filename.ToString(), sb.ToString());
        }

        public void Close(object SaveChanges, object Filename, object RouteWorkbook) { }
    }

    public class Worksheet
    {
        internal readonly Dictionary<KeyValuePair<int, int>, Range> _t_cells = new Dictionary<KeyValuePair<int, int>, Range>();
        internal readonly ChartObjects _t_charts = new ChartObjects();

        public Range Cells { get; }
        public Range Range => Cells;

        public Worksheet() { Cells = new Range(this, "sheet"); }

        internal Range tCell(int __i32_row, int __i32_col)
        {
            KeyValuePair<int, int> key = new KeyValuePair<int, int>(__i32_row, __i32_col);
            lock (_t_cells)
            {
                if (!_t_cells.TryGetValue(key, out Range cell))
                    _t_cells[key] = cell = new Range(this, ((char)('A' + __i32_col - 1)).ToString() + __i32_row);
                return cell;
            }
        }

        public Range get_Range(object Cell1, object Cell2)
        {
            return new Range(this, Cell2 is string ? Cell1 + ":" + Cell2 : Cell1.ToString());
        }

        public ChartObjects ChartObjects() => _t_charts;
    }

    /// <summary>
    /// A cell, a block of cells, or (as Worksheet.Cells) the whole sheet. Indexing the sheet with a
    /// row and a column gives a cell, and with two cells the block between them.
    /// </summary>
    public class Range
    {
        private readonly Worksheet _t_ws;
        internal readonly string _str_address;

        public object Value { get; set; }
        public Interior Interior { get; } = new Interior();

        internal Range(Worksheet __t_ws, string __str_address)
        {
            _t_ws = __t_ws;
            _str_address = __str_address;
        }

        public dynamic this[object __t_row, object __t_col]
        {
            get
            {
                if (__t_row is Range a && __t_col is Range b)
                    return new Range(_t_ws, a._str_address + ":" + b._str_address);
                return _t_ws.tCell(System.Convert.ToInt32(__t_row), System.Convert.ToInt32(__t_col));
            }
            set { _t_ws.tCell(System.Convert.ToInt32(__t_row), System.Convert.ToInt32(__t_col)).Value = value; }
        }

        /// <summary>
        /// Merge does nothing in this stub, while Excel joins the cells of the range into one.
        /// </summary>
        public void Merge() { }

        public override string ToString() => _str_address;
    }

    public class Interior
    {
        public object Color { get; set; }
    }

    public class ChartObjects : List<ChartObject>
    {
        /// <summary>
        /// Position and size are ignored here because the chart is never drawn, while Excel places
        /// the chart at them.
        /// </summary>
        public ChartObject Add(double Left, double Top, double Width, double Height)
        {
            ChartObject o = new ChartObject();
            Add(o);
            return o;
        }
    }

    public class ChartObject
    {
        public Chart Chart { get; } = new Chart();
    }

    public class Chart
    {
        internal string _str_source = "";
        private readonly Dictionary<XlAxisType, Axis> _t_axes = new Dictionary<XlAxisType, Axis>();

        public XlChartType ChartType { get; set; }
        public bool HasTitle { get; set; }
        public ChartTitle ChartTitle { get; } = new ChartTitle();

        public void SetSourceData(Range Source, object PlotBy) { _str_source = Source.ToString(); }

        public object Axes(XlAxisType Type, XlAxisGroup AxisGroup)
        {
            if (!_t_axes.ContainsKey(Type)) _t_axes[Type] = new Axis();
            return _t_axes[Type];
        }
    }

    public class ChartTitle
    {
        public string Text { get; set; }
    }

    public class Axis
    {
        public XlTickMark MajorTickMark { get; set; }
        public bool HasTitle { get; set; }
        public ChartTitle AxisTitle { get; } = new ChartTitle();
    }
}
