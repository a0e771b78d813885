/*
 * Checks the code/name dictionary in four ways: how arrays or delimited lists become paired code
 * and name arrays, what bad input does, where WriteDictToSheet puts its note, captions and
 * entries, and how column letters turn into numbers. Calls that are expected to show a message box
 * run through MessageBoxTests.Answer, which answers the box from another thread so the test does
 * not hang on it.
 */
using System.Windows.Forms;
using excelTables;
using Xunit;
using Excel = Microsoft.Office.Interop.Excel;

namespace excelTables.Tests
{
    public class DictionaryTests
    {
        [Fact]
        public void ArraysArePairedByIndex()
        {
            var dict = new Dictionary(new[] { "796", "166" }, new[] { "шт", "кг" });

            Assert.Equal(new[] { "796", "166" }, dict.code);
            Assert.Equal(new[] { "шт", "кг" }, dict.name);
        }

        [Fact]
        public void ArraysOfUnequalLengthShowAMessageAndLeaveCodeAndNameNull()
        {
            Dictionary dict = null;
            // Lengths 1 and 2 differ, and Answer is true only if a box appeared and was answered.
            // The object is still built, with code and name left null.
            Assert.True(MessageBoxTests.Answer(DialogResult.OK, () => dict = new Dictionary(new[] { "796" }, new[] { "шт", "кг" })));

            Assert.Null(dict.code);
            Assert.Null(dict.name);
        }

        [Fact]
        public void ListsKeepEachItemFollowedByTheDelimiterAndTheCaptionsCodeFirst()
        {
            // The name list "шт;кг;м" has no trailing ';', so "м" is dropped, because only items
            // followed by the delimiter count. The captions are passed name first, but
            // namesOfColumns keeps them code first.
            var dict = new Dictionary("796;166;", "шт;кг;м", ";", "Обозначение", "Код");

            Assert.Equal(new[] { "796", "166" }, dict.code);
            Assert.Equal(new[] { "шт", "кг" }, dict.name);
            Assert.Equal(new[] { "Код", "Обозначение" }, dict.namesOfColumns);
            // A leading delimiter yields an empty first item.
            Assert.Equal(new[] { "", "шт", "кг" }, dict.FillFromList(";шт;кг;", ";"));
        }

        [Fact]
        public void EmptyListShowsAMessageAndGivesNoItems()
        {
            var dict = new Dictionary("796;", "шт;", ";", "Обозначение", "Код");
            string[] items = null;

            // An empty list shows a box and returns an empty array rather than null.
            Assert.True(MessageBoxTests.Answer(DialogResult.OK, () => items = dict.FillFromList("", ";")));
            Assert.Empty(items);
        }

        [Fact]
        public void WriteDictToSheetLaysOutNoteCaptionsAndEntries()
        {
            var xl = new Excel.Application();
            Excel._Workbook wb = xl.Workbooks.Add();
            var dict = new Dictionary("796;166;006;", "шт;кг;м;", ";", "Обозначение", "Код");

            // From corner C4 with columns C and D, the note goes in C4, the captions on row 5 and
            // the three entries on rows 6 to 8, which leaves C9 empty.
            dict.WriteDictToSheet(xl, wb, 2, "C4", "CD");

            var sheet = (Excel._Worksheet)wb.Sheets[2];
            Assert.Equal("Единицы измерения", sheet.Name);
            Assert.StartsWith("Единицы измерения вносить", sheet.get_Range("C4").Formula);
            Assert.Equal("Код", sheet.get_Range("C5").Formula);
            Assert.Equal("Обозначение", sheet.get_Range("D5").Formula);
            Assert.Equal("796", sheet.get_Range("C6").Formula);
            Assert.Equal("м", sheet.get_Range("D8").Formula);
            Assert.Null(sheet.get_Range("C9").Formula);
            Assert.Equal(25, sheet.get_Range("C5").ColumnWidth);
            Assert.Equal(40, sheet.get_Range("D5").ColumnWidth);
            Assert.Equal(24, sheet.get_Range("C5", "D5").Interior.ColorIndex);
            Assert.Equal("@", sheet.get_Range("C6", "D8").NumberFormatLocal);
            Assert.True(xl.Visible);
        }

        [Fact]
        public void CoordintateConvertReadsColumnLettersInBase26IgnoringCase()
        {
            var dict = new Dictionary(new string[0], new string[0]);

            // Letters are read in base 26 with A as 1, so "ab" gives 1*26+2=28. tableRow converts
            // the same way.
            Assert.Equal(1, dict.CoordintateConvert("A"));
            Assert.Equal(28, dict.CoordintateConvert("ab"));
            Assert.Equal(28, new tableRow(new[] { "A1" }).CoordintateConvert("AB"));
        }
    }
}
