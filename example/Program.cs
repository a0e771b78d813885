/*
 * Builds a workbook, writes a titled three-row table on sheet 1, puts a units dictionary on sheet
 * 2, and prints both back by reading each cell's Formula. A single tableRow walks down the sheet.
 * On each pass its named cells are filled, the row is styled, and NextRow moves it down one row,
 * so rowValue ends one past the last written row.
 */
using System;
using excelTables;
using Excel = Microsoft.Office.Interop.Excel;

// What a budget program does with excelTables: a small styled table on sheet 1, and a units
// dictionary on sheet 2, both read back from the cells.
class Program
{
    static void Main()
    {
        var xl = new Excel.Application();
        Excel._Workbook wb = xl.Workbooks.Add();
        var sheet = (Excel._Worksheet)wb.Sheets[1];
        var style = new SetMyStyle();

        sheet.get_Range("A1").Formula = "Сведения о гаражах";
        style.hat(sheet.get_Range("A1"));
        var row = new tableRow(new[] { "A3", "B3", "C3" }, new[] { "@", "@", "0.00" });
        string[][] lines =
        {
            new[] { "Номер", "Адрес", "Площадь" },
            new[] { "1", "ул. Ленина, 5", "18.50" },
            new[] { "2", "ул. Мира, 12", "21.00" },
        };
        foreach (string[] line in lines)
        {
            for (int i = 0; i < row.countCells; i++) sheet.get_Range(row.nameCells[i]).Formula = line[i];
            // On the first pass rowValue still equals the starting row 3, so that row gets the
            // header style. Later rows get the body style with the third cell's format "0.00".
            if (row.rowValue == row.rowFirstValue) style.tableHat(row.GetRange(sheet));
            else style.tableRows(row.GetRange(sheet), row.formatCell[2]);
            row.NextRow();
        }
        style.allFont(sheet, "Times New Roman", 2);

        var units = new Dictionary("796;166;006;", "шт;кг;м;", ";", "Обозначение", "Код");
        units.WriteDictToSheet(xl, wb, 2, "A1", "AB");

        Console.WriteLine(sheet.Name + ": " + sheet.get_Range("A1").Formula);
        // After three NextRow calls rowValue is 6, so r runs over rows 3, 4 and 5: the header and
        // both data rows.
        for (int r = row.rowFirstValue; r < row.rowValue; r++)
            Console.WriteLine(string.Join(" | ", sheet.get_Range("A" + r).Formula, sheet.get_Range("B" + r).Formula, sheet.get_Range("C" + r).Formula));
        var dictSheet = (Excel._Worksheet)wb.Sheets[2];
        Console.WriteLine(dictSheet.Name + ":");
        // With corner A1 the note sits in A1, the captions on row 2 and the entries on rows 3 to
        // 5. So r runs from 2 to 3+2=5, covering the captions and every entry.
        for (int r = 2; r <= units.code.Length + 2; r++)
            Console.WriteLine(dictSheet.get_Range("A" + r).Formula + " | " + dictSheet.get_Range("B" + r).Formula);
    }
}
