/*
 * Fills a DataGridView with every row of one Firebird table, reading only the fields listed in a
 * ListBox. One pass over that ListBox builds both the grid columns and the SELECT list, so grid
 * column i always matches reader field i, and each value is stored in the grid as a string.
 */
using System;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;

namespace ImportExportXML.Classes.Firebird
{
    public static class clDaneTablicyFirebirdSelect
    {
        /// <summary>
        /// Firebird returns names padded with spaces, so they are trimmed before quoting.
        /// </summary>
        private static string CytujNazwe(string aNazwa)
        {
            // Doubling embedded quotes keeps the name a single quoted identifier, e.g. `A"B `
            // becomes `"A""B"`.
            return "\"" + aNazwa.Trim().Replace("\"", "\"\"") + "\"";
        }

        public static void PobierzDaneTablicy(DataGridView aDataGridView, string aConnStr, ListBox aListaPol, string aTablica)
        {
            aDataGridView.Columns.Clear();
            FbConnection FConn = new FbConnection(aConnStr);
            string sSelect = "SELECT ";
            // Commas go between names only, so two fields give `SELECT "X", "Y"` with no trailing
            // comma.
            for (int i = 0; i <= aListaPol.Items.Count - 1; i++)
            {
                sSelect += CytujNazwe(aListaPol.Items[i].ToString());
                if (i < aListaPol.Items.Count - 1)
                    sSelect += ", ";
                // Trimmed here as well so the grid headers match the quoted names in the query.
                aDataGridView.Columns.Add(aListaPol.Items[i].ToString().Trim(), aListaPol.Items[i].ToString().Trim());
            }
            sSelect = sSelect + " FROM " + CytujNazwe(aTablica);
            FbCommand FCmd = new FbCommand(sSelect, FConn);
            FConn.Open();
            FbDataReader reader = FCmd.ExecuteReader();
            while (reader.Read())
            {
                // Rows.Add returns the new row's index, which is then used to fill its cells in
                // reader field order.
                int wiersz = aDataGridView.Rows.Add();
                for (int i = 0; i <= reader.FieldCount - 1; i++)
                    aDataGridView.Rows[wiersz].Cells[i].Value = reader.GetValue(i).ToString();
            }
            reader.Close();
            FConn.Close();
        }
    }
}
