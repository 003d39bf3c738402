// Stand-in for Excel and its interop assembly Microsoft.Office.Interop.Excel, which can't run on
// this machine. It holds only the types and members that Main_Form calls. A workbook keeps the
// values and formats it is given and its charts; when UserControl is set true (the hand-over to
// the user), the workbooks are written as plain text to standard output.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// Workbooks, sheets, ranges and charts only record what the caller sets, in dictionaries and
    /// lists keyed by row and column, and each object reaches the others through the workbook or
    /// sheet it came from.
    /// </summary>
    public enum XlVAlign { xlVAlignCenter = -4108 }
    public enum XlChartType { xlLine = 4 }
    public enum XlRowCol { xlRows = 1, xlColumns = 2 }
    public enum XlChartLocation { xlLocationAsObject = 2 }

    public interface Application
    {
        bool Visible { get; set; }
        bool UserControl { get; set; }
        Workbooks Workbooks { get; }
        WorksheetFunction WorksheetFunction { get; }
    }

    public class ApplicationClass : Application
    {
        private bool userControl;

        public bool Visible { get; set; }
        public Workbooks Workbooks { get; } = new Workbooks();
        public WorksheetFunction WorksheetFunction { get; } = new WorksheetFunction();

        public bool UserControl
        {
            get { return userControl; }
            set
            {
                userControl = value;
                if (value)
                    foreach (_Workbook workbook in Workbooks.Items)
                        workbook.Print(Console.Out);
            }
        }
    }

    public class WorksheetFunction
    {
        /// <summary>A one-dimensional array is one row, so it turns into one column.</summary>
        public object Transpose(object Arg1)
        {
            // Any two-dimensional argument throws here, because GetValue(k) needs a
            // one-dimensional array, while Excel's Transpose swaps its rows and columns.
            var row = (Array)Arg1;
            var column = new object[row.Length, 1];
            for (int k = 0; k < row.Length; k++)
                column[k, 0] = row.GetValue(k);
            return column;
        }
    }

    public class Workbooks
    {
        internal readonly List<_Workbook> Items = new List<_Workbook>();

        /// <summary>
        /// Template is ignored, and every new workbook has the one sheet Sheet1, whereas in Excel
        /// the template decides the new workbook's sheets.
        /// </summary>
        public _Workbook Add(object Template)
        {
            var workbook = new _Workbook("Book" + (Items.Count + 1));
            Items.Add(workbook);
            return workbook;
        }
    }

    public class _Workbook
    {
        internal readonly string Name;
        internal readonly List<_Worksheet> Sheets = new List<_Worksheet>();

        internal _Workbook(string name)
        {
            Name = name;
            Sheets.Add(new _Worksheet(this, "Sheet1"));
            Charts = new Charts(this);
        }

        public object ActiveSheet { get { return Sheets[0]; } }
        public Charts Charts { get; }

        internal void Print(System.IO.TextWriter output)
        {
            output.WriteLine(Name);
            foreach (_Worksheet sheet in Sheets)
                sheet.Print(output);
        }
    }

    public class Charts
    {
        private readonly _Workbook workbook;

        internal Charts(_Workbook workbook) { this.workbook = workbook; }

        /// <summary>A new chart, not yet placed on a sheet.</summary>
        public object Add(object Before, object After, object Count, object Type)
        {
            // The arguments are ignored and no sheet is added, whereas Excel's Charts.Add makes a
            // chart sheet in the workbook at once.
            return new _Chart(workbook);
        }
    }

    public class _Worksheet
    {
        /// <summary>Every row is this high and every column this wide, in points.</summary>
        internal const double RowHeight = 15, ColumnWidth = 48;
        internal const int MaxRow = 1048576, MaxColumn = 16384;
        internal readonly Dictionary<(int Row, int Column), object> Values = new Dictionary<(int, int), object>();
        internal readonly HashSet<(int Row, int Column)> Bold = new HashSet<(int, int)>();
        private readonly _Workbook workbook;

        internal _Worksheet(_Workbook workbook, string name)
        {
            this.workbook = workbook;
            Name = name;
            Shapes = new Shapes();
        }

        public string Name { get; set; }
        public object Parent { get { return workbook; } }
        public Shapes Shapes { get; }
        public Range Cells { get { return new Range(this, 1, 1, MaxRow, MaxColumn, Range.Items.Cells); } }
        public Range Rows { get { return new Range(this, 1, 1, MaxRow, MaxColumn, Range.Items.Rows); } }
        public Range Columns { get { return new Range(this, 1, 1, MaxRow, MaxColumn, Range.Items.Columns); } }

        /// <summary>Cell1 and Cell2 are addresses such as "A1" or "E2:H91"; the range spans them all.</summary>
        public Range get_Range(object Cell1, object Cell2)
        {
            var corners = new[] { Cell1, Cell2 }.OfType<string>().SelectMany(text => text.Split(':')).Select(ParseCell).ToList();
            return new Range(this, corners.Min(c => c.Row), corners.Min(c => c.Column),
                             corners.Max(c => c.Row), corners.Max(c => c.Column), Range.Items.Cells);
        }

        internal static (int Row, int Column) ParseCell(string address)
        {
            int column = 0, at = 0;
            for (; at < address.Length && char.IsLetter(address[at]); at++)
                column = column * 26 + char.ToUpperInvariant(address[at]) - 'A' + 1;
            return (int.Parse(address.Substring(at), CultureInfo.InvariantCulture), column);
        }

        internal static string Address(int row, int column)
        {
            string letters = "";
            for (; column > 0; column = (column - 1) / 26)
                letters = (char)('A' + (column - 1) % 26) + letters;
            return letters + row;
        }

        internal void Print(System.IO.TextWriter output)
        {
            foreach (var row in Values.Keys.Select(k => k.Row).Distinct().OrderBy(r => r))
            {
                int lastColumn = Values.Keys.Where(k => k.Row == row).Max(k => k.Column);
                var cells = Enumerable.Range(1, lastColumn).Select(column =>
                {
                    object value;
                    string text = Values.TryGetValue((row, column), out value) ? Convert.ToString(value, CultureInfo.InvariantCulture) : "";
                    return Bold.Contains((row, column)) ? "*" + text + "*" : text;
                });
                output.WriteLine("{0} row {1}: {2}", Name, row, string.Join("\t", cells));
            }
            foreach (Shape shape in Shapes.Items)
            {
                _Chart chart = shape.Chart;
                string cell = Address((int)(shape.Top / RowHeight) + 1, (int)(shape.Left / ColumnWidth) + 1);
                output.WriteLine("{0} {1}: {2} \"{3}\" of {4}, series {5}; top {6}, left {7}, at {8}",
                    Name, shape.Name, chart.ChartType, chart.Title, chart.Source.Address,
                    string.Join(", ", chart.Series.Select(s => s.Name)),
                    shape.Top.ToString(CultureInfo.InvariantCulture), shape.Left.ToString(CultureInfo.InvariantCulture), cell);
            }
        }
    }

    public class Range
    {
        internal enum Items { Cells, Rows, Columns }
        internal readonly _Worksheet Sheet;
        internal readonly int Row1, Column1, Row2, Column2;
        private readonly Items items;

        internal Range(_Worksheet sheet, int row1, int column1, int row2, int column2, Items items)
        {
            Sheet = sheet;
            Row1 = row1; Column1 = column1; Row2 = row2; Column2 = column2;
            this.items = items;
        }

        internal string Address { get { return Sheet.Name + "!" + _Worksheet.Address(Row1, Column1) + ":" + _Worksheet.Address(Row2, Column2); } }

        internal IEnumerable<(int Row, int Column)> Each()
        {
            for (int row = Row1; row <= Row2; row++)
                for (int column = Column1; column <= Column2; column++)
                    yield return (row, column);
        }

        /// <summary>The item's row (and column) count from this range's first row (and column).</summary>
        public object get_Item(object RowIndex, object ColumnIndex)
        {
            int index = Convert.ToInt32(RowIndex) - 1;
            if (items == Items.Rows)
                return new Range(Sheet, Row1 + index, Column1, Row1 + index, Column2, Items.Cells);
            if (items == Items.Columns)
                return new Range(Sheet, Row1, Column1 + index, Row2, Column1 + index, Items.Cells);
            int column = Column1 + Convert.ToInt32(ColumnIndex) - 1;
            return new Range(Sheet, Row1 + index, column, Row1 + index, column, Items.Cells);
        }

        [IndexerName("_Default")]
        public object this[object RowIndex, object ColumnIndex]
        {
            set { ((Range)get_Item(RowIndex, ColumnIndex)).Value2 = value; }
        }

        /// <summary>
        /// A two-dimensional array fills the block from its top-left cell, a one-dimensional array
        /// is one row that every row of the block repeats, and any other value fills every cell.
        /// </summary>
        public object Value2
        {
            set
            {
                // Where the block is larger than the array, GetValue throws here, while Excel
                // fills the extra cells with #N/A.
                var array = value as Array;
                foreach (var cell in Each())
                {
                    if (array != null && array.Rank == 2)
                        Sheet.Values[cell] = array.GetValue(cell.Row - Row1, cell.Column - Column1);
                    else if (array != null)
                        Sheet.Values[cell] = array.GetValue(cell.Column - Column1);
                    else
                        Sheet.Values[cell] = value;
                }
            }
        }

        public Font Font { get { return new Font(this); } }
        public object VerticalAlignment { get; set; }
        public Range EntireColumn { get { return new Range(Sheet, 1, Column1, _Worksheet.MaxRow, Column2, Items.Cells); } }
        public object Top { get { return (Row1 - 1) * _Worksheet.RowHeight; } }
        public object Left { get { return (Column1 - 1) * _Worksheet.ColumnWidth; } }

        /// <summary>Columns keep their standard width.</summary>
        public object AutoFit() { return true; }
    }

    public class Font
    {
        private readonly Range range;

        internal Font(Range range) { this.range = range; }

        public object Bold
        {
            set
            {
                foreach (var cell in range.Each())
                    if (Convert.ToBoolean(value)) range.Sheet.Bold.Add(cell); else range.Sheet.Bold.Remove(cell);
            }
        }
    }

    public class _Chart
    {
        private readonly _Workbook workbook;
        internal XlChartType ChartType;
        internal string Title;
        internal Range Source;
        internal readonly List<Series> Series = new List<Series>();

        internal _Chart(_Workbook workbook) { this.workbook = workbook; }

        /// <summary>One series per column (or per row) of Source, named "Series1" onwards.</summary>
        public void ChartWizard(object Source, object Gallery, object Format, object PlotBy, object CategoryLabels,
                                object SeriesLabels, object HasLegend, object Title, object CategoryTitle,
                                object ValueTitle, object ExtraTitle)
        {
            // Only Source, Gallery, PlotBy and Title are read, and every row or column of Source
            // becomes a series with none kept back as labels, whereas Excel also applies the label
            // counts, legend and axis titles.
            this.Source = (Range)Source;
            ChartType = (XlChartType)Gallery;
            this.Title = Title as string;
            int count = (XlRowCol)PlotBy == XlRowCol.xlRows
                ? this.Source.Row2 - this.Source.Row1 + 1
                : this.Source.Column2 - this.Source.Column1 + 1;
            Series.Clear();
            for (int n = 1; n <= count; n++)
                Series.Add(new Series { Name = "Series" + n });
        }

        public object SeriesCollection(object Index)
        {
            return Series[Convert.ToInt32(Index) - 1];
        }

        /// <summary>The chart is embedded in the sheet named Name as "Chart n" (xlLocationAsObject).</summary>
        public _Chart Location(XlChartLocation Where, object Name)
        {
            // Where is ignored, so the chart is always embedded, while Excel's
            // xlLocationAsNewSheet would put it on a chart sheet.
            _Worksheet sheet = workbook.Sheets.First(s => s.Name == (string)Name);
            sheet.Shapes.Items.Add(new Shape { Name = "Chart " + (sheet.Shapes.Items.Count + 1), Chart = this });
            return this;
        }
    }

    public class Series
    {
        public string Name { get; set; }
    }

    public class Shapes
    {
        internal readonly List<Shape> Items = new List<Shape>();

        public Shape Item(object Index)
        {
            // Only a name works, because a number fails the string cast, while Excel's Shapes.Item
            // also takes a 1-based index.
            return Items.First(shape => shape.Name == (string)Index);
        }
    }

    public class Shape
    {
        internal _Chart Chart;
        public string Name { get; internal set; }
        public float Top { get; set; }
        public float Left { get; set; }
    }
}
