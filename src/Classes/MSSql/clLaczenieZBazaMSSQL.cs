/*
 * Checks that a connection string can reach the server by opening and at once closing a
 * connection, returning true on success. Any exception is caught, reported in a message box and
 * turned into false.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace ImportExportXML.Classes.MSSql
{
    public class clLaczenieZBazaMSSQL
    {
        private String FConnectionString;
        public clLaczenieZBazaMSSQL(String aConnStr)
        {
            FConnectionString = aConnStr;
        }
        public Boolean TestPolaczenia()
        {
            Boolean wynik = false;
            SqlConnection sqlConn = new SqlConnection(FConnectionString);
            try
            {
                sqlConn.Open();
                sqlConn.Close();
                // wynik becomes true only after both Open and Close have returned without
                // throwing.
                wynik = true;
            }
            catch
            {
                MessageBox.Show("Nie udało się nawiązać połączenia z bazą!",
                                "Błąd",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation);
            }
            return wynik;
        }
    }
}
