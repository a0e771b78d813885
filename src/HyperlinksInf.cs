/*
 * A plain record of four strings; the constructor sets all of them to empty, so none start out
 * null.
 */
namespace excelTables
{
    public class HyperlinksInf
    {
        public string name;
        public string caption;
        public string cell_name;
        public string hyperlink_cell_name;

        public HyperlinksInf()
        {
            name = "";
            caption = "";
            cell_name = "";
            hyperlink_cell_name = "";
        }
    }
}
