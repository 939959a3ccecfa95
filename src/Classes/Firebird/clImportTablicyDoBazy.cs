/*
 * Copies the rows of a DataGridView into a Firebird table, first creating the table when it is not
 * found in the catalogue table RDB$RELATIONS. ImportujDane runs the steps in order. SprawdzTablice
 * checks for the table and builds a CREATE TABLE from the field-name and field-type list boxes.
 * DaneLista turns each grid row into a RekordModel of parallel arrays, and ZapiszDane sends one
 * INSERT per record over a single connection. List-box items and grid columns are matched by
 * index, so item p in each box must describe grid column p.
 */
using FirebirdSql.Data.FirebirdClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace ImportExportXML.Classes.Firebird
{
    public class ImportTablicyDoBazy
    {
        /// <summary>
        /// Target table name, used unquoted but upper-cased in the existence check and quoted by
        /// CytujNazwe in CREATE and INSERT.
        /// </summary>
        private string FTablica;
        private string FConnStr;

        public ImportTablicyDoBazy(string aTablica, string aConnStr)
        {
            FTablica = aTablica;
            FConnStr = aConnStr;
        }

        /// <summary>
        /// Runs check/create, record building and insert in that order; the success box appears
        /// only when none of the steps throws.
        /// </summary>
        public void ImportujDane(ListBox aListaPolBox, ListBox aListaTypowPolBox, ListBox aListaDlugPolBox, DataGridView aDataGridView)
        {
            SprawdzTablice(aListaPolBox, aListaTypowPolBox, aListaDlugPolBox);
            DaneLista daneLista = new DaneLista(aDataGridView, aListaTypowPolBox, aListaDlugPolBox);
            ZapiszDane(daneLista.FListaDanych);
            MessageBox.Show("Import zakończony poprawnie", "Import", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void SprawdzTablice(ListBox aListaPolBox, ListBox aListaTypowPolBox, ListBox aListaDlugPolBox)
        {
            FbConnection connection = new FbConnection(FConnStr);
            // Any failure in the check or in the create is replaced by one generic exception, so
            // the original message is lost; the finally closes the connection either way.
            try
            {
                // Counts catalogue rows whose name equals the upper-cased table name, so a count
                // of 0 means the table is missing; upper-casing matches the upper-cased name
                // CytujNazwe gives the table when it is created.
                FbCommand cmd = new FbCommand("SELECT count(RDB$RELATION_NAME) as Ile FROM RDB$RELATIONS WHERE RDB$RELATION_NAME = '" + FTablica.ToUpper().Replace("'", "''") + "'");
                cmd.Connection = connection;
                FbParameter rslt = new FbParameter("Ile", FbDbType.Integer);
                rslt.Direction = ParameterDirection.Output;
                rslt.Size = 0;
                rslt.Scale = 0;
                cmd.Parameters.Add(rslt);
                cmd.Connection.Open();
                FbDataReader dr = cmd.ExecuteReader();
                dr.Read();
                // Only a missing table is created; an existing table is used as is, without
                // comparing its columns to the lists.
                if (dr.GetInt32(0) <= 0)
                {
                    string sqlCommand = "";
                    for (int polaIterator = 0; polaIterator <= aListaPolBox.Items.Count - 1; polaIterator++)
                    {
                        // Builds the column list from both boxes by index, e.g. names id, nazwa
                        // with types INTEGER, VARCHAR(40) give "ID" INTEGER, "NAZWA" VARCHAR(40);
                        // each type item is pasted as written, so it must be a complete type
                        // declaration.
                        sqlCommand = sqlCommand + CytujNazwe(aListaPolBox.Items[polaIterator].ToString()) + " " + aListaTypowPolBox.Items[polaIterator].ToString();
                        if (polaIterator != aListaPolBox.Items.Count - 1)
                            sqlCommand += ", ";
                    }
                    FbCommand createCmd = new FbCommand("create table " + CytujNazwe(FTablica) + " (" + sqlCommand + ") ");
                    createCmd.Connection = connection;
                    createCmd.ExecuteNonQuery();
                }
            }
            catch { throw new Exception("Nie udało się utworzyć tablicy w bazie docelowej!"); }
            finally 
            {
                if (connection.State == ConnectionState.Open) connection.Close();
            }
        }

        /// <summary>
        /// Opens one connection and reuses one command, replacing only its text for each record.
        /// Only ArgumentException is wrapped together with its message; other exceptions pass out
        /// unchanged.
        /// </summary>
        private void ZapiszDane(RekordModel[] aRekordModele)
        {
            FbConnection connection = new FbConnection(FConnStr);
            try
            {
                FbCommand cmd = new FbCommand();
                cmd.Connection = connection;
                cmd.Connection.Open();
                for (int i = 0; i <= aRekordModele.Count() - 1; i++)
                {
                    string sql = "Insert into " + CytujNazwe(FTablica) + " (";
                    for (int p = 0; p <= aRekordModele[i].FListaPol.Count() - 1; p++)
                    {
                        sql += CytujNazwe(aRekordModele[i].FListaPol[p].ToString());
                        if (p != aRekordModele[i].FListaPol.Count() - 1)
                        sql += ", ";
                    }
                    sql += ") values (";
                    // Values are walked by their own count while types are read at the same index,
                    // so both arrays must be the same length, which DaneLista ensures by sizing
                    // all four to the column count.
                    for (int p = 0; p <= aRekordModele[i].FListaWartosci.Count() - 1; p++)
                    {
                        // Only a type equal to DATE, in any case, is parsed with DateTime.Parse
                        // and written as 'yyyy-MM-dd'; any time part is dropped, and an unparsable
                        // value throws FormatException, which is not wrapped.
                        if (aRekordModele[i].FListaTypowPol[p].ToString().ToUpper() == "DATE")
                        {
                            DateTime tmpDateTime = DateTime.Parse(aRekordModele[i].FListaWartosci[p].ToString());
                            sql += "'"+tmpDateTime.ToString("yyyy-MM-dd")+"'";
                        }
                        else if (aRekordModele[i].FListaWartosci[p].Contains(",") && !aRekordModele[i].FListaTypowPol[p].ToUpper().Contains("CHAR")
                                 && !aRekordModele[i].FListaTypowPol[p].ToUpper().Contains("BLOB"))
                        {
                            // Every comma is turned into a dot, e.g. "12,5" becomes '12.5', so
                            // decimal-comma values are accepted by numeric columns; text columns
                            // (CHAR, VARCHAR, BLOB) keep their commas.
                            sql += "'"+aRekordModele[i].FListaWartosci[p].Replace(",",".").ToString().Replace("'", "''")+"'";
                        }
                        else
                            sql += "'" + aRekordModele[i].FListaWartosci[p].ToString().Replace("'", "''")+"'";
                        if (p != aRekordModele[i].FListaWartosci.Count() - 1)
                            sql += ", ";
                    }
                    sql += ")";
                    cmd.CommandText = sql;
                    cmd.ExecuteNonQuery();
                }
            }
            catch(ArgumentException error) 
            { throw new Exception("Nie udało się zaimportować danych do bazy docelowej! \nBłąd: "+error.Message); }
            finally
            {
                if (connection.State == ConnectionState.Open) connection.Close();
            }
        }

        /// <summary>
        /// Trims, upper-cases with the invariant culture, doubles embedded double quotes and wraps
        /// the result in double quotes, e.g. ' my"col ' becomes "MY""COL".
        /// </summary>
        private static string CytujNazwe(string aNazwa)
        {
            return "\"" + aNazwa.Trim().ToUpperInvariant().Replace("\"", "\"\"") + "\"";
        }
    }

    /// <summary>
    /// One grid row held as four string arrays indexed by column: column name, declared type,
    /// length text and cell value.
    /// </summary>
    public class RekordModel
    {
        public string[] FListaPol;
        public string[] FListaTypowPol;
        public string[] FListaDlugPol;
        public string[] FListaWartosci;

        public RekordModel() { }
    }

    public class DaneLista
    {
        public RekordModel[] FListaDanych;

        public DaneLista(DataGridView aDataGridView, ListBox aListaTypowPol, ListBox aListaDlugPol)
        {
            // The last grid row is left out: an array of Rows.Count - 1 records is filled from
            // rows 0 to Rows.Count - 2, e.g. 6 grid rows give 5 records.
            FListaDanych = new RekordModel[aDataGridView.Rows.Count - 1];
            for (int i = 0; i <= aDataGridView.Rows.Count - 2; i++)
            {
                FListaDanych[i] = new RekordModel();
                FListaDanych[i].FListaPol = new string[aDataGridView.Columns.Count];
                FListaDanych[i].FListaTypowPol = new string[aDataGridView.Columns.Count];
                FListaDanych[i].FListaDlugPol = new string[aDataGridView.Columns.Count];
                FListaDanych[i].FListaWartosci = new string[aDataGridView.Columns.Count];
                // Every record repeats the same column names, types and lengths. The type and
                // length boxes are read by column index, so they need at least as many items as
                // the grid has columns, and a null cell value throws on ToString.
                for (int p = 0; p <= aDataGridView.Rows[i].Cells.Count-1; p++)
                {
                    FListaDanych[i].FListaPol[p] = aDataGridView.Columns[p].Name.ToString();
                    FListaDanych[i].FListaTypowPol[p] = aListaTypowPol.Items[p].ToString();
                    FListaDanych[i].FListaDlugPol[p] = aListaDlugPol.Items[p].ToString();
                    FListaDanych[i].FListaWartosci[p] = aDataGridView.Rows[i].Cells[p].Value.ToString();
                }
            }
        }
    }

    /// <summary>
    /// Holder pairing a position string with its list of field name/value pairs.
    /// </summary>
    public class RowImportModel
    {
        public string FPozycja;
        public List<PoleWartoscImportModel> FPoleWartoscImportModel;

        public RowImportModel(string aPozycja, List<PoleWartoscImportModel> aPoleWartoscImportModel)
        {
            FPozycja = aPozycja;
            FPoleWartoscImportModel = aPoleWartoscImportModel;
        }
    }

    /// <summary>
    /// Holder for one field name and its value, both kept as strings.
    /// </summary>
    public class PoleWartoscImportModel
    {
        public string FNazwaPola;
        public string FWartoscPola;

        public PoleWartoscImportModel(string aNazwaPola, string aWartoscPola)
        {
            FNazwaPola = aNazwaPola;
            FWartoscPola = aWartoscPola;
        }
    }
}
