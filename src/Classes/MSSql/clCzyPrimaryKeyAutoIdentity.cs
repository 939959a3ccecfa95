/*
 * Asks SQL Server whether one named column of one table is an identity column by counting rows in
 * the INFORMATION_SCHEMA primary key views, and turns a positive count into true. Each call opens
 * and closes its own connection.
 */
using System;
using System.Linq;
using System.Data.SqlClient;

namespace ImportExportXML.Classes.MSSql
{
    class clCzyPrimaryKeyAutoIdentity
    {
        #region Private Fileds
        private String FNazwaTablicy;
        private String FConnectionString;
        private String FNazwaKolumny;
        #endregion

        #region Constructors
        public clCzyPrimaryKeyAutoIdentity(String aNazwaTablicy, String aConnectionString, String aNazwaKolumny)
        {
            FNazwaTablicy = aNazwaTablicy;
            FConnectionString = aConnectionString;
            FNazwaKolumny = aNazwaKolumny;
        }
        #endregion

        /// <summary>
        /// The count is above zero only when COLUMNPROPERTY reports the column as an identity
        /// column and the join yields at least one PRIMARY KEY constraint row. An unknown table or
        /// column makes COLUMNPROPERTY return NULL, so the result is false.
        /// </summary>
        public Boolean CzyPrimaryKeyAutoIdentity()
        {
            Boolean wynik = false;
            String sSelect = "select count(*) from INFORMATION_SCHEMA.TABLE_CONSTRAINTS join INFORMATION_SCHEMA.CONSTRAINT_COLUMN_USAGE on INFORMATION_SCHEMA.CONSTRAINT_COLUMN_USAGE.CONSTRAINT_NAME = INFORMATION_SCHEMA.TABLE_CONSTRAINTS.CONSTRAINT_NAME where INFORMATION_SCHEMA.TABLE_CONSTRAINTS.CONSTRAINT_TYPE = 'PRIMARY KEY' and COLUMNPROPERTY(object_id(@TABLE_NAME), @COLUMN_NAME, 'IsIdentity') = 1 ";

            SqlConnection sqlConn = new SqlConnection(FConnectionString);
            SqlCommand sqlComm = new SqlCommand(sSelect);
            sqlComm.Parameters.AddWithValue("@TABLE_NAME", FNazwaTablicy);
            sqlComm.Parameters.AddWithValue("@COLUMN_NAME", FNazwaKolumny);
            sqlComm.Connection = sqlConn;
            sqlComm.Connection.Open();
            wynik = (Convert.ToInt32(sqlComm.ExecuteScalar()) > 0);
            sqlComm.Connection.Close();
            return wynik;
        }
        
    }
}
