/*
 * Fills list boxes from SQL Server's INFORMATION_SCHEMA: one with the names of base tables, and
 * three others in parallel with the name, data type and maximum character length of each column of
 * one table. Because the three column lists are filled from the same reader row, index i in each
 * refers to the same column, which the import code relies on. Neither method clears its list
 * boxes, so results are appended.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;

namespace ImportExportXML.Classes.MSSql
{
    public static class clTabliceBazySelect
    {
        /// <summary>
        /// Only BASE TABLE rows are read, so views are not listed.
        /// </summary>
        static String FSelectTables = "SELECT TABLE_NAME FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_TYPE = 'BASE TABLE'";
        /// <summary>
        /// The table is matched by name only, and with no ORDER BY the columns come in whatever
        /// order the server returns.
        /// </summary>
        static String FSelectFields = "SELECT COLUMN_NAME, DATA_TYPE, CHARACTER_MAXIMUM_LENGTH FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = @TABLICA ";

        public static void PobierzDatasetZListaTablicBazy(ListBox aListaBox, String aConnStr)
        {
            SqlConnection sqlConn = new SqlConnection(aConnStr);
            SqlCommand command = new SqlCommand(FSelectTables);
            command.Connection = sqlConn;
            SqlParameter param = new SqlParameter("TABLE_NAME", SqlDbType.NVarChar);
            param.Size = 100; // rozmiar pola wartościowego
            param.Direction = ParameterDirection.ReturnValue;
            command.Parameters.Add(param);
            sqlConn.Open();
            SqlDataReader myData = command.ExecuteReader();
            while (myData.Read())
            {
                aListaBox.Items.Add(myData[0].ToString());
            }
            myData.Close();
            sqlConn.Close();
        }
        
        public static void PobierzListePolZBazyDlaTablicy(ListBox aListaPolBox, ListBox aListaTypowPolBox, ListBox aListaDlugosciPolBox, 
                                                        String aConnStr, String aNazwaTablicy)
        {
            SqlConnection sqlConn = new SqlConnection(aConnStr);
            SqlCommand command = new SqlCommand(FSelectFields);
            command.Connection = sqlConn;
            SqlParameter param = new SqlParameter("COLUMN_NAME", SqlDbType.NVarChar);
            param.Size = 100; // rozmiar pola wartościowego
            param.Direction = ParameterDirection.ReturnValue;
            SqlParameter param1 = new SqlParameter("DATA_TYPE", SqlDbType.NVarChar);
            param1.Size = 100; // rozmiar pola wartościowego
            param1.Direction = ParameterDirection.ReturnValue;
            SqlParameter param2 = new SqlParameter("CHARACTER_MAXIMUM_LENGTH", SqlDbType.NVarChar);
            param2.Size = 100; // rozmiar pola wartościowego
            param2.Direction = ParameterDirection.ReturnValue;
            command.Parameters.Add(param);
            command.Parameters.Add(param1);
            command.Parameters.Add(param2);
            command.Parameters.AddWithValue("@TABLICA", aNazwaTablicy);
            sqlConn.Open();
            SqlDataReader myData = command.ExecuteReader();
            while (myData.Read())
            {
                aListaPolBox.Items.Add(myData[0].ToString());
                aListaTypowPolBox.Items.Add(myData[1].ToString());
                // CHARACTER_MAXIMUM_LENGTH is NULL for non-character types, which ToString turns
                // into an empty string, and -1 for max-length types.
                aListaDlugosciPolBox.Items.Add(myData[2].ToString());
            }
            myData.Close();
            sqlConn.Close();
        } 
    }
}
