/*
 * Tracks the A1-style addresses of the cells in one table row and moves them down the sheet. A
 * constructor copies the addresses, and SeparateColsRows splits each into column letters and a row
 * number and records numeric coordinates of the first cell. NextRow rewrites every address for a
 * later row. GetRange returns the matching Excel range, either between the first and last address
 * or by numeric width from the first column.
 */
using System;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;


namespace excelTables
{
    public class tableRow
    {
        /// <summary>
        /// The arrays are parallel by index; nameCells[i] is nameCols[i] followed by nameRows[i].
        /// </summary>
        public string[] nameCells;
        public string[] nameRows;
        public string[] nameCols;
        public string[] formatCell;
        public int countCells;
        /// <summary>
        /// rowValue follows NextRow calls, while rowFirstValue keeps the starting row of the first
        /// cell.
        /// </summary>
        public int rowValue;
        public int rowFirstValue;
        public int firstColValue;
        public MyMessageBox myBox;


        public tableRow(string[] getNames, string[] getFormats)
        {
            countCells = getNames.Length;
            // A count mismatch is only reported; construction goes on.
            if (countCells != getFormats.Length) MessageBox.Show("не свопадает кол-во форматов и наименований");
            nameCells= new string[countCells];
            nameCols = new string[countCells];
            nameRows = new string[countCells];
            formatCell = new string[countCells];
            for (int i = 0; i < countCells; i++)
            {
                nameCells[i] = getNames[i];
                formatCell[i] = getFormats[i]; 
            }

            SeparateColsRows();
        }

        /// <summary>
        /// formatCell stays null with this constructor.
        /// </summary>
        public tableRow(string[] getNames)
        {
            countCells = getNames.Length;
            nameCells = new string[countCells];
            nameCols = new string[countCells];
            nameRows = new string[countCells];
            for (int i = 0; i < countCells; i++)
            {
                nameCells[i] = getNames[i];
            }

            SeparateColsRows();
        }


        /// <summary>
        /// Each name must contain a digit: the part before the first digit becomes the column and
        /// the rest becomes the row. Example: {"A9","B9","C9"} gives columns A, B and C, rows "9",
        /// firstColValue 1 and rowValue 9.
        /// </summary>
        private void SeparateColsRows()
        {
            string numbers = "1234567890";
            int cnt = 0;
            foreach (string name in nameCells)
            {
                int index = -1;
                for (int j = 0; j < name.Length; j++)
                {
                    index = numbers.IndexOf(name[j]);
                    if (index >= 0)
                    {
                        index = j;
                        break;
                    }
                }
                               
                nameCols[cnt] = name.Substring(0, index);
                nameRows[cnt] = name.Substring(index);
                cnt++;
            }

            rowFirstValue = int.Parse(nameRows[0]);
            firstColValue = CoordintateConvert(nameCols[0]);
            rowValue = int.Parse(nameRows[0]);
        }

        public void NextRow()
        {
            for (int i = 0; i < nameRows.Length; i++)
            {
                nameRows[i] = (int.Parse(nameRows[i]) + 1).ToString();
                nameCells[i] = nameCols[i] + nameRows[i];
            }
            rowValue++;
        }

        /// <summary>
        /// Moves every address by step rows, so NextRow(2) on A9, B9, C9 gives A11, B11, C11 and
        /// rowValue 11.
        /// </summary>
        public void NextRow(int step)
        {
            for (int i = 0; i < nameRows.Length; i++)
            {
                nameRows[i] = (int.Parse(nameRows[i]) + step).ToString();
                nameCells[i] = nameCols[i] + nameRows[i];
            }
            rowValue += step;
        }

        /// <summary>
        /// Covers the rectangle between the first and last address, including any columns that lie
        /// between them.
        /// </summary>
        public Excel.Range GetRange(Excel._Worksheet mySheet)
        {
            return mySheet.get_Range(nameCells[0], nameCells[countCells - 1]);
        }

        public Excel.Range GetRange(Excel._Worksheet mySheet, int countDopFields)
        {
            // The width is countCells plus countDopFields counted from firstColValue. With 3 cells
            // and 0 extra fields starting at column 1, it spans columns 1 to 3.
            return mySheet.get_Range(mySheet.Cells[rowValue, firstColValue], mySheet.Cells[rowValue, firstColValue + countCells + countDopFields - 1]);
        }

        /// <summary>
        /// Same base-26 conversion as in Dictionary: "C" gives 3 and "AA" gives 27.
        /// </summary>
        public int CoordintateConvert(string nameRow)
        {
            string abcEng = "abcdefghijklmnopqrstuvwxyz";
            double retVal = 0;
            nameRow = nameRow.ToLower();
            double temp;
            for (int i = 0; i < nameRow.Length; i++)
            {
                temp = abcEng.IndexOf(nameRow[i]) + 1;
                retVal += temp*Math.Pow(26, (nameRow.Length-i-1));
            }
            return (int)retVal;
        }
    }
}
