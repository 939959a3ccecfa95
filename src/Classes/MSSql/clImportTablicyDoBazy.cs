/*
 * Copies the rows of a grid into a SQL Server table, creating the table first when no table of
 * that name exists. ImportujDane runs the steps in order: SprawdzTablice builds the table from the
 * parallel name and type list boxes, DaneLista turns the grid rows into RekordModel records, and
 * ZapiszDane inserts them one row at a time with parameters, leaving out any identity column. The
 * list boxes and the grid columns are matched by position, so item i of each list must describe
 * grid column i.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;

namespace ImportExportXML.Classes.MSSql
{
    public class ImportTablicyDoBazy
    {
        #region Private Fileds
        private String FTablica;
        private String FConnStr;
        #endregion

        #region Constructors
        public ImportTablicyDoBazy(String aTablica, String aConnStr)
        {
            FTablica = aTablica;
            FConnStr = aConnStr;
        }
        #endregion

        /// <summary>
        /// Errors from table creation or insertion surface as exceptions, so the success message
        /// appears only after every row has been written.
        /// </summary>
        public void ImportujDane(ListBox aListaPolBox, ListBox aListaTypowPolBox, ListBox aListaDlugPolBox,
                                    DataGridView aDataGridView)
        {
            SprawdzTablice(aListaPolBox, aListaTypowPolBox, aListaDlugPolBox);
            DaneLista lista = new DaneLista(aDataGridView, aListaTypowPolBox, aListaDlugPolBox);
            ZapiszDane(lista.FListaDanych);
            MessageBox.Show("Import zakończony poprawnie",
                            "Import",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Information);
        }

        #region Private Methods
        private static String Identyfikator(String aNazwa)
        {
            return "[" + aNazwa.Replace("]", "]]") + "]";
        }

        private void SprawdzTablice(ListBox aListaPolBox, ListBox aListaTypowPolBox, ListBox aListaDlugPolBox)
        {
            SqlConnection conn = new SqlConnection(FConnStr);
            try
            {
                //Spradzamy czy istnieje Tablica
                SqlCommand sqlSelectCount = new SqlCommand("SELECT @Ile = count(TABLE_NAME) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = @Tablica");
                sqlSelectCount.Connection = conn;
                SqlParameter paramIloscTablic = new SqlParameter("@Ile", SqlDbType.Int);
                paramIloscTablic.Direction = ParameterDirection.Output;
                paramIloscTablic.Size = 0;
                paramIloscTablic.Scale = 0;
                sqlSelectCount.Parameters.Add(paramIloscTablic);
                sqlSelectCount.Parameters.AddWithValue("@Tablica", FTablica);
                conn.Open();
                sqlSelectCount.ExecuteScalar();
            
                if (Convert.ToInt32( sqlSelectCount.Parameters[0].Value) <= 0)
                {
                    //Tworzymy tablicę
                    String sCreate = "";
                    for (int i = 0; i <= aListaPolBox.Items.Count - 1; i++)
                    {
                        // Each column becomes its bracketed name followed by the type text taken
                        // verbatim from the type list, e.g. [Name] nvarchar(50).
                        sCreate = sCreate + Identyfikator(aListaPolBox.Items[i].ToString()) + " " + aListaTypowPolBox.Items[i].ToString();
                        if (i != aListaPolBox.Items.Count - 1)
                            sCreate += ", ";
                    }
                    SqlCommand sqlCreateTable = new SqlCommand("create table " + Identyfikator(FTablica) + " (" + sCreate + ") ");
                    sqlCreateTable.Connection = conn;
                    sqlCreateTable.ExecuteNonQuery();
                }
                conn.Close();
            }
            catch
            {
                // Any failure, whether from the lookup or the CREATE TABLE, is replaced by this
                // one message, so the underlying error text is lost.
                throw new Exception("Nie udało się utworzyć tablicy w bazie docelowej!");
            }
            finally
            {
                if (conn.State == ConnectionState.Open)
                    conn.Close();
            }
        }

        /// <summary>
        /// Builds and runs one INSERT per record on a single reused command, opening and closing
        /// the connection around each statement.
        /// </summary>
        private void ZapiszDane(RekordModel[] aRekordModele)
        {
            SqlConnection conn = new SqlConnection(FConnStr);

            try
            {
                Int32 indeksIdentity = -1;
                //Robimy Insert
                SqlCommand sqlComm = new SqlCommand();
                sqlComm.Connection = conn;
                for (Int32 i = 0; i <= (aRekordModele.Count() - 1); i++)
                {
                    String sInsert = "Insert into " + Identyfikator(FTablica) + " (";

                    for (Int32 j = 0; j <= (aRekordModele[i].FListaPol.Count() - 1); j++)
                    {
                        // The identity check runs a query on its own connection for every column
                        // of every record. A column it reports as identity is left out of the
                        // column list, and its index is remembered so that its value is skipped
                        // too.
                        clCzyPrimaryKeyAutoIdentity clCzyPrimaryKeyAutoIdentity = new clCzyPrimaryKeyAutoIdentity(FTablica, FConnStr, aRekordModele[i].FListaPol[j].ToString());
                        Boolean czyPrimaryKey = clCzyPrimaryKeyAutoIdentity.CzyPrimaryKeyAutoIdentity();
                        if (!czyPrimaryKey)
                        {
                            sInsert += Identyfikator(aRekordModele[i].FListaPol[j].ToString());
                            if (j != aRekordModele[i].FListaPol.Count() - 1)
                                sInsert += ", ";
                        }
                        else
                        {
                            indeksIdentity = j;
                        }
                    }
                    // Trailing separators are trimmed because a skipped identity column in the
                    // last position leaves a dangling comma.
                    sInsert = sInsert.TrimEnd(',', ' ') + ") values (";
                    // The command is reused, so the previous record's parameters must be dropped
                    // before new ones are added.
                    sqlComm.Parameters.Clear();
                    for (Int32 j = 0; j <= (aRekordModele[i].FListaWartosci.Count() - 1); j++)
                    {
                        if (j != indeksIdentity)
                        {
                            // Parameter names keep the column index, so a skipped column leaves a
                            // gap: with columns Id (identity), Name and Born the statement becomes
                            // Insert into [T] ([Name], [Born]) values (@p1, @p2).
                            String nazwaParametru = "@p" + j.ToString();
                            // DATE columns are parsed with the current culture and sent as
                            // yyyy-MM-dd text. A value DateTime.Parse cannot read throws
                            // FormatException, which this method does not catch.
                            if (aRekordModele[i].FListaTypowPol[j].ToString().ToUpper() == "DATE")
                            {
                                DateTime data = DateTime.Parse(aRekordModele[i].FListaWartosci[j].ToString());
                                sInsert = sInsert + nazwaParametru;
                                sqlComm.Parameters.AddWithValue(nazwaParametru, data.ToString("yyyy-MM-dd"));
                            }
                            else
                            {
                                sInsert = sInsert + nazwaParametru;
                                // Every other value goes in as a string and is left to the server
                                // to convert to the column type.
                                sqlComm.Parameters.AddWithValue(nazwaParametru, aRekordModele[i].FListaWartosci[j].ToString());
                            }

                            if (j != aRekordModele[i].FListaWartosci.Count() - 1)
                                sInsert += ", ";
                        }
                    }
                    sInsert = sInsert.TrimEnd(',', ' ') + ")";
                    sqlComm.CommandText = sInsert;
                    conn.Open();
                    sqlComm.ExecuteNonQuery();
                    conn.Close();
                }
            }
            catch (ArgumentException ex)
            {
                // Only ArgumentException is wrapped with this message; SqlException and other
                // failures propagate unchanged.
                throw new Exception("Nie udało się zaimportować danych do bazy docelowej! \nBłąd: " + ex.Message);
            }
            finally
            {
                if (conn.State == ConnectionState.Open)
                    conn.Close();
            }
        }
        #endregion
    }

    #region Models
    /// <summary>
    /// Holds one grid row as four arrays of equal length: column names, type texts, length texts
    /// and cell texts, with index i describing grid column i.
    /// </summary>
    public class RekordModel
    {
        public String[] FListaPol;
        public String[] FListaTypowPol;
        public String[] FListaDlugPol;
        public String[] FListaWartosci;
    }

    public class DaneLista
    {
        public RekordModel[] FListaDanych;

        public DaneLista(DataGridView aDataGridView, ListBox aListaTypowPol, ListBox aListaDlugPol)
        {
            // The last grid row is left out, so a grid with 4 rows yields 3 records at indices 0
            // to 2. The grid must hold at least one row for the size to be non-negative.
            FListaDanych = new RekordModel[aDataGridView.Rows.Count - 1];

            for (Int32 j = 0; j <= aDataGridView.Rows.Count - 2; j++)
            {
                FListaDanych[j] = new RekordModel();
                FListaDanych[j].FListaPol = new String[aDataGridView.Columns.Count];
                FListaDanych[j].FListaTypowPol = new String[aDataGridView.Columns.Count];
                FListaDanych[j].FListaDlugPol = new String[aDataGridView.Columns.Count];
                FListaDanych[j].FListaWartosci = new String[aDataGridView.Columns.Count];

                for (Int32 i = 0; i <= aDataGridView.Rows[j].Cells.Count - 1; i++)
                {

                    FListaDanych[j].FListaPol[i] = aDataGridView.Columns[i].Name.ToString();
                    FListaDanych[j].FListaTypowPol[i] = aListaTypowPol.Items[i].ToString();
                    FListaDanych[j].FListaDlugPol[i] = aListaDlugPol.Items[i].ToString();
                    // Every copied cell must hold a non-null value, since its ToString is called
                    // directly.
                    FListaDanych[j].FListaWartosci[i] = aDataGridView.Rows[j].Cells[i].Value.ToString();
                }
            }
        }
    }
    /// <summary>
    /// Pairs a position label with the field/value pairs of one imported row; clImportZXML keeps a
    /// list of these.
    /// </summary>
    public class RowImportModel
    {
        #region Public Fileds
        public String FPozycja;
        public List<PoleWartoscImportModel> FPoleWartoscImportModel;
        #endregion

        public RowImportModel(String aPozycja, List<PoleWartoscImportModel> aPoleWartoscImportModel)
        {
            FPozycja = aPozycja;
            FPoleWartoscImportModel = aPoleWartoscImportModel;
        }
    }

    public class PoleWartoscImportModel
    {
        #region Public Fileds
        public String FNazwaPola;
        public String FWartoscPola;
        #endregion
        public PoleWartoscImportModel(String aNazwaPola, String aWartoscPola)
        {
            FNazwaPola = aNazwaPola;
            FWartoscPola = aWartoscPola;
        }
    }
    #endregion
}
