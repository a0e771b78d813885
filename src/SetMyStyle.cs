/*
 * Applies fixed Excel formatting to worksheets and ranges through the Interop object model.
 * allFont lays out a whole sheet in one of two layouts chosen by number. It sets the used range's
 * font, column widths and row heights, and for layout 1 it adds three coloured, merged group
 * headings in row 8. The other methods each style a single range, such as headings, information
 * fields, input fields, table headers and body rows. Several of them share allBorderLines or
 * bottomLine for borders. Each call writes properties straight onto the range, so the last call on
 * a cell wins.
 */
using System;
using Excel = Microsoft.Office.Interop.Excel;

namespace excelTables
{
    public class SetMyStyle
    {
        public void Style()
        {
        }

        /// <summary>
        /// type selects the layout, and any other value leaves the sheet unchanged. Only cells
        /// already in UsedRange get fontName, so cells filled after this call keep their earlier
        /// font.
        /// </summary>
        public void allFont(Excel._Worksheet sheet, string fontName, int type)
        {
            switch (type)
            {
                case 1:
                    sheet.UsedRange.Font.Name = fontName;
                    // Setting ColumnWidth through one cell sizes the whole column; row 1 only
                    // serves to name the column.
                    sheet.get_Range("A1").ColumnWidth = 13.14;
                    sheet.get_Range("B1").ColumnWidth = 16.71;
                    sheet.get_Range("C1").ColumnWidth = 22;
                    sheet.get_Range("D1").ColumnWidth = 17.86;
                    sheet.get_Range("E1").ColumnWidth = 16.43;
                    sheet.get_Range("F1").ColumnWidth = 16.43;
                    sheet.get_Range("G1").ColumnWidth = 10;
                    sheet.get_Range("H1").ColumnWidth = 10;
                    sheet.get_Range("I1").ColumnWidth = 17.57;
                    sheet.get_Range("J1").ColumnWidth = 11;
                    sheet.get_Range("K1").ColumnWidth = 13;
                    sheet.get_Range("L1").ColumnWidth = 22.71;
                    sheet.get_Range("M1").ColumnWidth = 21;
                    sheet.get_Range("N1").ColumnWidth = 23;
                    sheet.get_Range("O1").ColumnWidth = 10;
                    sheet.get_Range("P1").ColumnWidth = 10;
                    sheet.get_Range("Q1").ColumnWidth = 23;
                    sheet.get_Range("R1").ColumnWidth = 10;
                    sheet.get_Range("S1").ColumnWidth = 10;

                    // RowHeight set through a column A cell likewise sizes the whole row.
                    sheet.get_Range("A3").RowHeight = 23.25;
                    sheet.get_Range("A4").RowHeight = 19.5;
                    sheet.get_Range("A5").RowHeight = 19.5;
                    sheet.get_Range("A6").RowHeight = 19.5;
                    sheet.get_Range("A7").RowHeight = 19.5;
                    sheet.get_Range("A8").RowHeight = 23;
                    sheet.get_Range("A9").RowHeight = 35;

                    Excel.Range rng = sheet.get_Range("L8", "M8");
                    // Merge(true) merges across each row separately; because L8:M8 is a single
                    // row, it becomes one merged cell.
                    rng.Merge(true);
                    // ColorIndex picks an entry from the workbook's colour palette; it is not an
                    // RGB value.
                    rng.Interior.ColorIndex = 34;
                    // The text is set on the already merged range, so it fills the single merged
                    // cell.
                    rng.Formula = " Для балансодержателя";
                    rng.Font.Size = 11;
                    rng.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                    rng.VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;
                    rng.WrapText = true;                  

                    rng = sheet.get_Range("N8", "P8");
                    rng.Merge(true);
                    rng.Interior.ColorIndex = 37;
                    rng.Formula = " Правоустанавливающий документ";
                    rng.Font.Size = 11;
                    rng.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                    rng.VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;
                    rng.WrapText = true;

                    rng = sheet.get_Range("Q8", "S8");
                    rng.Merge(true);
                    rng.Interior.ColorIndex = 17;
                    rng.Formula = " Правопрекращающий документ";
                    rng.Font.Size = 11;
                    rng.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                    rng.VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;
                    rng.WrapText = true;
                    break;
                // Layout 2 sets ten columns and has no merged headings. Its two tallest rows sit
                // one row higher than in layout 1: rows 7 and 8 instead of 8 and 9.
                case 2:
                    sheet.UsedRange.Font.Name = fontName;
                    sheet.get_Range("A1").ColumnWidth = 16;
                    sheet.get_Range("B1").ColumnWidth = 15;
                    sheet.get_Range("C1").ColumnWidth = 14;
                    sheet.get_Range("D1").ColumnWidth = 31;
                    sheet.get_Range("E1").ColumnWidth = 10;
                    sheet.get_Range("F1").ColumnWidth = 13;
                    sheet.get_Range("G1").ColumnWidth = 15;
                    sheet.get_Range("H1").ColumnWidth = 14;
                    sheet.get_Range("I1").ColumnWidth = 30;
                    sheet.get_Range("J1").ColumnWidth = 30;

                    sheet.get_Range("A3").RowHeight = 23.25;
                    sheet.get_Range("A4").RowHeight = 19.5;
                    sheet.get_Range("A5").RowHeight = 19.5;
                    sheet.get_Range("A6").RowHeight = 19.5;
                    sheet.get_Range("A7").RowHeight = 23;
                    sheet.get_Range("A8").RowHeight = 35;
                    break;
            }
        }

        public void hat(Excel.Range rng)
        {
            rng.Font.Bold = true;
            rng.Font.Size = 16;
        }

        public void informFields(Excel.Range rng)
        {
            rng.Font.Bold = true;
            rng.Font.Size = 12;
        }

        /// <summary>
        /// Dictionary.WriteDictToSheet uses this for its header row. It adds a fill colour and thin
        /// borders on top of the bold, centred, wrapped text.
        /// </summary>
        public void tableHat(Excel.Range rng)
        {
            rng.Font.Bold = true;
            rng.Font.Size = 11;
            rng.VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;
            rng.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
            rng.WrapText = true;
            rng.Interior.ColorIndex = 24;
            allBorderLines(rng);
        }

        public void informInput(Excel.Range rng)
        {
            bottomLine(rng);
            rng.Font.Size = 12;
            rng.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
        }

        /// <summary>
        /// formats goes to NumberFormatLocal, so it must use the number-format codes of Excel's
        /// current locale; "@" means text.
        /// </summary>
        public void tableRows(Excel.Range rng, string formats)
        {
            rng.Font.Size = 10;
            rng.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
            rng.WrapText = true;
            rng.NumberFormatLocal = formats;
            allBorderLines(rng);
        }

        /// <summary>
        /// Same as tableRows plus vertical centring; Dictionary.WriteDictToSheet passes "@" so the
        /// body cells get the text format.
        /// </summary>
        public void tableDictRows(Excel.Range rng, string formats)
        {
            rng.Font.Size = 10;
            rng.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
            rng.VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;
            rng.WrapText = true;
            rng.NumberFormatLocal = formats;
            allBorderLines(rng);
        }

        /// <summary>
        /// Borders without an index covers the outer edges and the inside lines of the range, so
        /// every cell gets a thin continuous frame.
        /// </summary>
        public void allBorderLines(Excel.Range rng)
        {
            rng.Borders.Weight = Excel.XlBorderWeight.xlThin;
            rng.Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
        }

        /// <summary>
        /// Draws only the bottom edge of the range, which gives informInput its underline.
        /// </summary>
        public void bottomLine(Excel.Range rng)
        {
            rng.Borders[Excel.XlBordersIndex.xlEdgeBottom].LineStyle = Excel.XlLineStyle.xlContinuous;
            rng.Borders[Excel.XlBordersIndex.xlEdgeBottom].Weight = Excel.XlBorderWeight.xlThin;
        }
    }
}
