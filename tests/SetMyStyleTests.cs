/*
 * Checks SetMyStyle on a fresh sheet, since xUnit makes a new instance of this class for each
 * test. With layout 1, allFont sets the used range's font, fixed column widths and row heights,
 * and three merged captions on row 8. Layout 2 sets the font and sizes without captions, and
 * layout 3 changes nothing. The last test applies each cell style to its own range and checks
 * fonts, alignment, fill, number formats and borders.
 */
using excelTables;
using Xunit;
using Excel = Microsoft.Office.Interop.Excel;

namespace excelTables.Tests
{
    public class SetMyStyleTests
    {
        private readonly SetMyStyle style = new SetMyStyle();
        private readonly Excel._Worksheet sheet = (Excel._Worksheet)new Excel.Application().Workbooks.Add().Sheets[1];

        [Fact]
        public void Layout1SetsFontSizesAndTheThreeMergedCaptions()
        {
            sheet.get_Range("B2").Formula = "Форма";
            // The used range is captured before allFont, because the captions it writes on row 8
            // would widen it afterwards. At this point it spans B2 alone.
            Excel.Range filled = sheet.UsedRange;

            style.allFont(sheet, "Arial", 1);

            Assert.Equal("Arial", filled.Font.Name);
            // Ranges are looked up by their corners, so these checks pass only when allFont sets
            // the width on A1 and S1 and the height on A9 themselves.
            Assert.Equal(13.14, sheet.get_Range("A1").ColumnWidth);
            Assert.Equal(10, sheet.get_Range("S1").ColumnWidth);
            Assert.Equal(35, sheet.get_Range("A9").RowHeight);
            // The caption is found by its exact corners, N8:P8, and its text begins with a space.
            Excel.Range caption = sheet.get_Range("N8", "P8");
            Assert.True(caption.MergeCells);
            Assert.Equal(" Правоустанавливающий документ", caption.Formula);
            Assert.Equal(37, caption.Interior.ColorIndex);
            Assert.True(sheet.get_Range("L8", "M8").MergeCells);
            Assert.True(sheet.get_Range("Q8", "S8").MergeCells);
        }

        [Fact]
        public void Layout2SetsFontAndSizesWithoutCaptions()
        {
            sheet.get_Range("B2").Formula = "Форма";

            style.allFont(sheet, "Arial", 2);

            // Reading the used range after allFont is fine here, because layout 2 writes no
            // captions and the range stays B2.
            Assert.Equal("Arial", sheet.UsedRange.Font.Name);
            Assert.Equal(31, sheet.get_Range("D1").ColumnWidth);
            Assert.Equal(35, sheet.get_Range("A8").RowHeight);
            // Null means Merge was never called on L8:M8.
            Assert.Null(sheet.get_Range("L8", "M8").MergeCells);
        }

        [Fact]
        public void OtherLayoutTypesChangeNothing()
        {
            sheet.get_Range("B2").Formula = "Форма";

            style.allFont(sheet, "Arial", 3);

            // The font name is still null, which shows that layout 3 did not touch the used range.
            Assert.Null(sheet.UsedRange.Font.Name);
            Assert.Null(sheet.get_Range("A1").ColumnWidth);
        }

        [Fact]
        public void CellStylesSetFontsAlignmentFormatsAndBorders()
        {
            // Each style gets its own range so its settings can be checked without overlap.
            Excel.Range title = sheet.get_Range("A1"), label = sheet.get_Range("A2"), input = sheet.get_Range("B2");
            Excel.Range caption = sheet.get_Range("A3", "C3"), rows = sheet.get_Range("A4", "C5"), dictRows = sheet.get_Range("A6", "B7");

            style.hat(title);
            style.informFields(label);
            style.informInput(input);
            style.tableHat(caption);
            style.tableRows(rows, "0.00");
            style.tableDictRows(dictRows, "@");

            Assert.Equal(16, title.Font.Size);
            Assert.True(label.Font.Bold);
            Assert.Equal(12, label.Font.Size);
            // informInput draws only a bottom edge: that edge's line style and weight are set,
            // while the line style of the range's Borders as a whole stays null.
            Assert.Equal(Excel.XlLineStyle.xlContinuous, input.Borders[Excel.XlBordersIndex.xlEdgeBottom].LineStyle);
            Assert.Equal(Excel.XlBorderWeight.xlThin, input.Borders[Excel.XlBordersIndex.xlEdgeBottom].Weight);
            Assert.Null(input.Borders.LineStyle);
            Assert.Equal(Excel.XlHAlign.xlHAlignLeft, input.HorizontalAlignment);
            Assert.Equal(Excel.XlHAlign.xlHAlignCenter, caption.HorizontalAlignment);
            Assert.Equal(24, caption.Interior.ColorIndex);
            // tableHat, like tableRows, sets the borders of the whole range rather than one edge.
            Assert.Equal(Excel.XlLineStyle.xlContinuous, caption.Borders.LineStyle);
            Assert.Equal("0.00", rows.NumberFormatLocal);
            Assert.Equal(10, rows.Font.Size);
            Assert.Equal(Excel.XlBorderWeight.xlThin, rows.Borders.Weight);
            Assert.Equal("@", dictRows.NumberFormatLocal);
            Assert.Equal(Excel.XlVAlign.xlVAlignCenter, dictRows.VerticalAlignment);
        }
    }
}
