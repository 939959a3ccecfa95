/*
 * Reads Firebird catalogue metadata into WinForms list boxes: the names of user tables and, for
 * one table, the name, type name, length and scale of each column. Each method opens its own
 * connection, runs one query, appends one list item per result row and then closes. The column
 * method fills four boxes in step, so item i of each box describes the same column, which is the
 * index alignment the import code depends on.
 */
using System;
using System.Data;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;

namespace ImportExportXML.Classes.Firebird
{
    internal class clTabliceBazyFirebirdSelect
    {
        /// <summary>
        /// RDB$SYSTEM_FLAG = 0 keeps only user-defined relations and leaves out system tables.
        /// </summary>
        private static string FSelectTables = "select distinct a.RDB$RELATION_NAME as TABLE_NAME from RDB$RELATIONS a where a.RDB$SYSTEM_FLAG = 0 ";
        private static string FSelectFields = "SELECT r.RDB$FIELD_NAME as COLUMN_NAME, ty.rdb$type_name as DATA_TYPE, fi.RDB$FIELD_LENGTH as CHARACTER_MAXIMUM_LENGTH, fi.RDB$FIELD_SCALE as FIELD_SCALE FROM RDB$RELATION_FIELDS r join RDB$FIELDS fi on fi.RDB$FIELD_NAME = r.RDB$FIELD_SOURCE join RDB$TYPES ty on ty.RDB$TYPE = fi.RDB$FIELD_TYPE and ty.RDB$FIELD_NAME = 'RDB$FIELD_TYPE' WHERE RDB$RELATION_NAME = '@TABLICA' ";
        public static void PobierzDatasetZListaTablicBazy(ListBox aListaBox, string aConnStr)
        {
            FbConnection FConn = new FbConnection(aConnStr);
            FbCommand FCmd = new FbCommand(FSelectTables);
            FCmd.Connection = FConn;
            FbParameter pTableName = new FbParameter("TABLE_NAME", SqlDbType.NVarChar);
            pTableName.Size = 100;
            pTableName.Direction = ParameterDirection.ReturnValue;
            FCmd.Parameters.Add(pTableName);
            FConn.Open();
            FbDataReader reader = FCmd.ExecuteReader();
            while (reader.Read())
            {
                // Items are appended and the box is not cleared first, so a second call lists the
                // tables again.
                aListaBox.Items.Add(reader[0].ToString());
            }
            reader.Close();
            FConn.Close();
        }
        public static void PobierzListePolZBazyDlaTablicy(ListBox aListaPolBox, ListBox aListaTypowPolBox, ListBox aListaDlugosciPolBox, ListBox aListaIlePoPrzecinkuPolBox, string aConnStr, string aNazwaTablicy)
        {
            FbConnection FConn = new FbConnection(aConnStr);
            // The table name is spliced into the SQL with single quotes doubled and must match the
            // stored name exactly, e.g. a table created unquoted as towary is stored as TOWARY.
            FbCommand FCmd = new FbCommand(clTabliceBazyFirebirdSelect.FSelectFields.Replace("@TABLICA", aNazwaTablicy.Replace("'", "''")));
            FCmd.Connection = FConn;
            FbParameter pColumnName = new FbParameter("COLUMN_NAME", SqlDbType.NVarChar);
            pColumnName.Size = 100;
            pColumnName.Direction = ParameterDirection.ReturnValue;
            FbParameter pDataType = new FbParameter("DATA_TYPE", SqlDbType.NVarChar);
            pDataType.Size = 100;
            pDataType.Direction = ParameterDirection.ReturnValue;
            FbParameter pMaxChar = new FbParameter("CHARACTER_MAXIMUM_LENGTH", SqlDbType.NVarChar);
            pMaxChar.Size = 100;
            pMaxChar.Direction = ParameterDirection.ReturnValue;
            FbParameter pPrecyzja = new FbParameter("FIELD_SCALE", SqlDbType.NVarChar);
            pPrecyzja.Size = 100;
            pPrecyzja.Direction = ParameterDirection.ReturnValue;
            FCmd.Parameters.Add(pColumnName);
            FCmd.Parameters.Add(pDataType);
            FCmd.Parameters.Add(pMaxChar);
            FCmd.Parameters.Add(pPrecyzja);
            FConn.Open();
            FbDataReader reader = FCmd.ExecuteReader();
            while (reader.Read())
            {
                aListaPolBox.Items.Add(reader[0].ToString());
                // Type names are trimmed because RDB$TYPES stores them space-padded; column names,
                // lengths and scales are added as read.
                aListaTypowPolBox.Items.Add(reader[1].ToString().Trim());
                aListaDlugosciPolBox.Items.Add(reader[2].ToString());
                aListaIlePoPrzecinkuPolBox.Items.Add(reader[3].ToString());
            }
            reader.Close();
            FConn.Close();
        }
    }
}
