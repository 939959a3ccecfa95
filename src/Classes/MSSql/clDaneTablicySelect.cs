/*
 * Fills a grid with every row of one table, selecting only the columns listed in a list box. Grid
 * columns are created in list order and the SELECT names the columns in that same order, so reader
 * field i lands in grid cell i.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Data;

namespace ImportExportXML.Classes.MSSql
{
    public static class clDaneTablicySelect
    {
        private static String Identyfikator(String aNazwa)
        {
            // Brackets the name and doubles any closing bracket so it stays one identifier, e.g.
            // a]b becomes [a]]b].
            return "[" + aNazwa.Replace("]", "]]") + "]";
        }

        public static void PobierzDaneTablicy(DataGridView aDataGridView, String aConnStr, ListBox aListBox, String aTablica)
        {
            aDataGridView.Columns.Clear();
            aDataGridView.Columns.Clear();
            SqlConnection sqlConn = new SqlConnection(aConnStr);
            SqlCommand sqlComm = new SqlCommand();
            String sSelect = "SELECT ";
            for (int i = 0; i <= aListBox.Items.Count - 1; i++)
            {
                sSelect += Identyfikator(aListBox.Items[i].ToString());
                // A comma goes after every name except the last, giving e.g. SELECT [A], [B] FROM
                // [T].
                if (i < aListBox.Items.Count - 1)
                    sSelect += ", ";

                SqlParameter newPar = new SqlParameter(aListBox.Items[i].ToString(), SqlDbType.NVarChar);
                newPar.Size = 100; // rozmiar pola wartościowego
                newPar.Direction = ParameterDirection.ReturnValue;
                sqlComm.Parameters.Add(newPar);
                aDataGridView.Columns.Add(aListBox.Items[i].ToString(), aListBox.Items[i].ToString());
            }
            sSelect = sSelect + " FROM " + Identyfikator(aTablica);
            sqlComm.CommandText = sSelect;
            sqlComm.Connection = sqlConn;
            sqlConn.Open();
            SqlDataReader myData = sqlComm.ExecuteReader();
            while (myData.Read())
            {
                int wiersz = aDataGridView.Rows.Add();
                for (int i = 0; i <= myData.FieldCount - 1; i++)
                    aDataGridView.Rows[wiersz].Cells[i].Value = myData.GetValue(i).ToString();
            }
            myData.Close();
            sqlConn.Close();
        }
    }
}
