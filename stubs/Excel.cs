// A plain stand-in for Excel's object model (Microsoft.Office.Interop.Excel), which needs Excel
// itself and can't run here. Only the members that excelTables and its example call. A sheet keeps
// one Range per pair of corners and hands back what was set on it; it computes no formulas, saves
// no files and spreads no format from a range to its cells. Where Excel is installed, the real
// Microsoft.Office.Interop.Excel takes its place.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlHAlign { xlHAlignCenter, xlHAlignLeft }
    public enum XlVAlign { xlVAlignCenter }
    public enum XlBorderWeight { xlThin }
    public enum XlLineStyle { xlContinuous }
    public enum XlBordersIndex { xlEdgeBottom }

    public class Application
    {
        public bool Visible { get; set; }
        public Workbooks Workbooks { get; } = new Workbooks();
    }

    public class Workbooks
    {
        public _Workbook Add()
        {
            return new _Workbook();
        }
    }

    public class _Workbook
    {
        public Sheets Sheets { get; } = new Sheets();
    }

    public class Sheets
    {
        private readonly Dictionary<int, _Worksheet> sheets = new Dictionary<int, _Worksheet>();

        /// <summary>1-based; a sheet is made the first time its index is asked for.</summary>
        public object this[int index]
        {
            get
            {
                if (!sheets.TryGetValue(index, out _Worksheet sheet))
                    sheets[index] = sheet = new _Worksheet { Name = "Sheet" + index };
                return sheet;
            }
        }
    }

    public class _Worksheet
    {
        private readonly Dictionary<string, Range> ranges = new Dictionary<string, Range>();

        public string Name { get; set; }

        /// <summary>Each corner is an address such as "B12" or a Range; no Cell2 means one cell.</summary>
        public Range get_Range(object Cell1, object Cell2 = null)
        {
            string first = Corner(Cell1, false);
            string last = Cell2 == null || Cell2 == Type.Missing ? first : Corner(Cell2, true);
            string key = first + ":" + last;
            if (!ranges.TryGetValue(key, out Range range)) ranges[key] = range = new Range(this, first, last);
            return range;
        }

        public Range Cells => get_Range("A1", "XFD1048576");

        /// <summary>The smallest range that holds every range with a Formula; A1 on an empty sheet.</summary>
        public Range UsedRange
        {
            get
            {
                List<Range> written = ranges.Values.Where(r => r.Formula != null).ToList();
                if (written.Count == 0) return get_Range("A1");
                return get_Range(Address(written.Min(r => r.top), written.Min(r => r.left)),
                                 Address(written.Max(r => r.bottom), written.Max(r => r.right)));
            }
        }

        private static string Corner(object cell, bool last)
        {
            Range range = cell as Range;
            if (range != null) return last ? range.last : range.first;
            return ((string)cell).ToUpperInvariant();
        }

        internal static string Address(int row, int column)
        {
            string letters = "";
            for (; column > 0; column = (column - 1) / 26)
                letters = (char)('A' + (column - 1) % 26) + letters;
            return letters + row;
        }

        internal static void Parse(string address, out int row, out int column)
        {
            int i = 0;
            for (column = 0; i < address.Length && char.IsLetter(address[i]); i++)
                column = column * 26 + address[i] - 'A' + 1;
            row = int.Parse(address.Substring(i));
        }
    }

    public class Range
    {
        private readonly _Worksheet sheet;
        internal readonly string first, last;
        internal readonly int top, left, bottom, right;

        internal Range(_Worksheet sheet, string first, string last)
        {
            this.sheet = sheet;
            this.first = first;
            this.last = last;
            _Worksheet.Parse(first, out top, out left);
            _Worksheet.Parse(last, out bottom, out right);
        }

        public Font Font { get; } = new Font();
        public Interior Interior { get; } = new Interior();
        public Borders Borders { get; } = new Borders();
        public double? ColumnWidth { get; set; }
        public double? RowHeight { get; set; }
        public string Formula { get; set; }
        public XlHAlign? HorizontalAlignment { get; set; }
        public XlVAlign? VerticalAlignment { get; set; }
        public bool? WrapText { get; set; }
        public string NumberFormatLocal { get; set; }
        public bool? MergeCells { get; private set; }

        /// <summary>Across merges each row of the range on its own; either way the range reads as merged.</summary>
        public void Merge(bool Across)
        {
            MergeCells = true;
        }

        /// <summary>1-based, counted from the range's top left cell.</summary>
        public Range this[int row, int column] => sheet.get_Range(_Worksheet.Address(top + row - 1, left + column - 1));
    }

    public class Font
    {
        public string Name { get; set; }
        public double? Size { get; set; }
        public bool? Bold { get; set; }
    }

    public class Interior
    {
        public int? ColorIndex { get; set; }
    }

    public class Border
    {
        public XlLineStyle? LineStyle { get; set; }
        public XlBorderWeight? Weight { get; set; }
    }

    public class Borders : Border
    {
        private readonly Dictionary<XlBordersIndex, Border> edges = new Dictionary<XlBordersIndex, Border>();

        public Border this[XlBordersIndex index]
        {
            get
            {
                if (!edges.TryGetValue(index, out Border border)) edges[index] = border = new Border();
                return border;
            }
        }
    }
}
