/*
 * Checks tableRow, which holds one row of named cells with a format for each and steps them down
 * the sheet. The tests cover how addresses split into column letters and a row number, how NextRow
 * moves every cell, what names and formats of unequal count do, and which range GetRange returns.
 */
using System.Windows.Forms;
using excelTables;
using Xunit;
using Excel = Microsoft.Office.Interop.Excel;

namespace excelTables.Tests
{
    public class TableRowTests
    {
        [Fact]
        public void AddressesSplitAtTheFirstDigitAndStepDown()
        {
            // "AB12" splits at its first digit into "AB", which is column 1*26+2=28, and row 12.
            var row = new tableRow(new[] { "AB12", "C12" }, new[] { "@", "0.00" });

            Assert.Equal(new[] { "AB", "C" }, row.nameCols);
            Assert.Equal(28, row.firstColValue);
            Assert.Equal(12, row.rowFirstValue);

            row.NextRow();
            Assert.Equal(new[] { "AB13", "C13" }, row.nameCells);
            // NextRow(3) adds 3 to the current row 13, giving 16, while rowFirstValue stays 12.
            row.NextRow(3);
            Assert.Equal(new[] { "AB16", "C16" }, row.nameCells);
            Assert.Equal(16, row.rowValue);
            Assert.Equal(12, row.rowFirstValue);
        }

        [Fact]
        public void NamesAndFormatsOfUnequalCountShowAMessage()
        {
            tableRow row = null;
            // One name and two formats show a box, and formatCell keeps only as many formats as
            // there are names.
            Assert.True(MessageBoxTests.Answer(DialogResult.OK, () => row = new tableRow(new[] { "A1" }, new[] { "@", "0" })));

            Assert.Equal(new[] { "@" }, row.formatCell);
        }

        [Fact]
        public void GetRangeRunsFromTheFirstToTheLastNamedCell()
        {
            var sheet = (Excel._Worksheet)new Excel.Application().Workbooks.Add().Sheets[1];

            // Assert.Same holds because the sheet returns one Range object for each pair of
            // corners.
            Assert.Same(sheet.get_Range("A5", "C5"), new tableRow(new[] { "A5", "B5", "C5" }).GetRange(sheet));
        }

        [Fact]
        public void GetRangeWithExtraFieldsSpansTheCellsAndTheFieldsOnTheCurrentRow()
        {
            var sheet = (Excel._Worksheet)new Excel.Application().Workbooks.Add().Sheets[1];
            var row = new tableRow(new[] { "B5", "C5", "D5" });

            // The extra count widens the range past the last named cell on the current row. With 0
            // it spans B5:D5, and with 2 on row 6 it reaches F6, since D plus 2 columns is F.
            Assert.Same(sheet.get_Range("B5", "D5"), row.GetRange(sheet, 0));
            row.NextRow();
            Assert.Same(sheet.get_Range("B6", "F6"), row.GetRange(sheet, 2));
        }
    }
}
