/*
 * Holds a two-column lookup table of codes and their names as parallel arrays and writes it onto
 * an Excel worksheet. The arrays come either from ready string arrays or from delimited strings
 * split by FillFromList. WriteDictToSheet writes a caption into the given cell and puts a header
 * row from namesOfColumns just below it. It then writes one row per code/name pair and styles the
 * header and body through SetMyStyle. Only the delimited-string constructor sets namesOfColumns,
 * and WriteDictToSheet reads it, so that method needs an object built that way.
 */
using System;
using System.Collections.Generic;
using Excel = Microsoft.Office.Interop.Excel;
using System.Windows.Forms;

namespace excelTables
{
    public class Dictionary
    {
        /// <summary>
        /// code[i] pairs with name[i]; both arrays are indexed together everywhere.
        /// </summary>
        public string[] code;
        public string[] name;
        public string[] namesOfColumns;
        public int countParams;

        public Dictionary(string[] codeCnt, string[] nameCnt)
        {
            countParams = 2;
            int c = codeCnt.Length;
            int n = nameCnt.Length;
            int cnt = 0;
            // On a length mismatch only a message is shown; code and name then stay null.
            if (c != n)MessageBox.Show("Количество элементов в массивах Код и Наименование, при создании справочника, отличны друг от друга.");
            else
            {
                code = new string[n];
                name = new string[n];

                // Copies element by element, so later changes to the caller's arrays do not reach
                // this table.
                foreach (string str in codeCnt)
                {
                    code[cnt] = str;
                    name[cnt] = nameCnt[cnt];
                    cnt++;
                }
            }
        }

        /// <summary>
        /// nameHat and codeHat arrive in that order but are stored code header first, so
        /// namesOfColumns[0] heads the code column.
        /// </summary>
        public Dictionary(string codeCnt, string nameCnt, string delimiter, string nameHat, string codeHat)
        {
            countParams = 2;
            code = FillFromList(codeCnt, delimiter);
            name = FillFromList(nameCnt, delimiter);
            // A mismatch is only reported and both arrays are kept; WriteDictToSheet then writes
            // pairs only up to the shorter length.
            if (code.Length != name.Length) MessageBox.Show("Количество элементов в массивах Код и Наименование, при создании справочника, отличны друг от друга.");
            namesOfColumns = new string[2];
            namesOfColumns[0] = codeHat;
            namesOfColumns[1] = nameHat;
        }

        /// <summary>
        /// Only items followed by a delimiter are kept, so "a;b;" gives {a, b} and a trailing "c"
        /// without a delimiter is dropped. The loop stops when no delimiter is left, so ";a;" gives
        /// {"", a}. indexStart moves by 1, so delimiter is assumed to be one character long.
        /// </summary>
        public string[] FillFromList(string cnt, string delimiter)
        {
            List<string> tempVals = new List<string>();
            int indexStart=0;
            int indexEnd;
            int cnt2=0;
            // An empty string is reported and gives an empty array without running the split loop.
            if (cnt == "")
            {
                MessageBox.Show(" Пустой список значений! При формировании справочника");
                return new string[0];
            }
            else for (indexEnd = cnt.IndexOf(delimiter, indexStart); indexEnd >= 0; indexEnd = cnt.IndexOf(delimiter, indexStart))
                {
                    // Takes the text between the previous delimiter and this one, so adjacent
                    // delimiters give an empty piece.
                    tempVals.Add(cnt.Substring(indexStart, indexEnd - indexStart));
                    indexStart = indexEnd+1;
                    cnt2++;
                }

            // cnt2 equals the number of pieces, so the copy fills the array exactly.
            string[] retArray = new string[cnt2];
            cnt2 = 0;
            foreach (string str in tempVals)
            {
                retArray[cnt2] = str;
                cnt2++;
            }
            return retArray;
        }

        /// <summary>
        /// leftTopCell is an A1-style address for the caption. cols gives one letter per column,
        /// cols[0] for codes and cols[1] for names, because each is read as a single char. Example:
        /// leftTopCell "B2" and cols "BC" put the header in B3:C3 and n pairs in rows 4 to 3+n.
        /// </summary>
        public void WriteDictToSheet(Excel.Application xl, Excel._Workbook wb, int indexSheet, string leftTopCell, string cols)
        {
            Excel._Worksheet sheet = (Excel._Worksheet)wb.Sheets[indexSheet];
            Excel.Range rng;
            SetMyStyle myStyle = new SetMyStyle();

            // The sheet gets a fixed name, so Excel rejects this if another sheet in the workbook
            // already has that name.
            sheet.Name = "Единицы измерения";
            int index = -1;
            string numbers = "1234567890";
            sheet.get_Range(leftTopCell, leftTopCell).Formula = "Единицы измерения вносить, руководствуясь данной таблицей. Поле 'единицы измерения' соответствует полю данной таблицы  'обозначение':";
            // Finds the position of the first digit, where the row number starts; for "B2" index
            // becomes 1.
            for (int j = 0; j < leftTopCell.Length; j++)
            {
                index = numbers.IndexOf(leftTopCell[j]);
                if (index >= 0)
                {
                    index = j;
                    break;
                }
            }
            string row;
            string col1, col2;
            string hatFirstCell, hatLastCell;
            int firstRow;
            string rowsFirstCell;
            string rowsLastCell;
            row = leftTopCell.Substring(index);
            // The header goes one row below the caption.
            row = nextRow(row);
            col1 = cols[0] + row;
            col2 = cols[1] + row;
            // firstRow keeps the header row, so the body range can still be computed after row has
            // moved on.
            firstRow = int.Parse(row);
            hatFirstCell = col1;
            hatLastCell = col2;
           
            sheet.get_Range(col1, System.Type.Missing).ColumnWidth = 25;
            sheet.get_Range(col2, System.Type.Missing).ColumnWidth = 40;
            sheet.get_Range(col1, col1).Formula = namesOfColumns[0];
            sheet.get_Range(col2, col2).Formula = namesOfColumns[1];
          
            for (int i = 0; i < name.Length && i < code.Length; i++)
            {
                row = nextRow(row);
                col1 = cols[0] + row;
                col2 = cols[1] + row;
                sheet.get_Range(col1, col1).Formula = code[i];
                sheet.get_Range(col2, col2).Formula = name[i];
            }
            xl.Visible = true;
           
            rng = sheet.get_Range(hatFirstCell, hatLastCell);
            myStyle.tableHat(rng);

            // The body runs from the row after the header to firstRow + name.Length. With firstRow
            // 3, four names and cols "BC", that is B4:C7.
            rowsFirstCell = cols[0] + nextRow(firstRow.ToString());
            rowsLastCell = cols[1] + (firstRow + name.Length).ToString();
           
            rng = sheet.get_Range(rowsFirstCell, rowsLastCell);
            myStyle.tableDictRows(rng, "@");
        }

        /// <summary>
        /// Converts column letters to a 1-based column number in base 26: "A" gives 1, and "AB"
        /// gives 1*26 + 2 = 28. Characters outside a-z count as 0.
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
                retVal += temp * Math.Pow(26, (nameRow.Length - i - 1));
            }
            return (int)retVal;
        }

        /// <summary>
        /// Adds one to a numeric row string, so "3" becomes "4"; int.Parse throws on non-numeric
        /// text.
        /// </summary>
        public string nextRow(string row)
        {
            return (int.Parse(row) + 1).ToString();
        }
    }
}
