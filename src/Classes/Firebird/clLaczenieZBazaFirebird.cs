/*
 * Tests a Firebird connection string by opening a connection and closing it at once, returning
 * true only when both succeed.
 */
using System;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;

namespace ImportExportXML.Classes.Firebird
{
    public class clLaczenieZBazaFirebird
    {
        private string FConnectionString;

        public clLaczenieZBazaFirebird(string aConnStr)
        {
            FConnectionString = aConnStr;
        }
        public bool TestPolaczenia()
        {
            Boolean rslt = false;
            FbConnection testConnection = new FbConnection(FConnectionString);
            try
            {
                testConnection.Open();
                testConnection.Close();
                rslt = true;
            }
            catch
            {
                // Any exception is caught and shown as a warning box instead of being rethrown, so
                // callers see only false.
                MessageBox.Show("Nie udało się nawiązać połączenia z bazą!", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            return rslt;
        }
    }
}
