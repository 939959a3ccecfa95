/*
 * xUnit tests open the main window through the Okno helpers and run against a live Firebird
 * server. Each test selects entry 1 of a server combo box, takes the form then hosted in a panel
 * and reads the connection string from that form's text box. Tables are created, filled and
 * dropped with direct Firebird commands, while the program is driven by clicks. One test checks
 * the listed field types and the exported XML, one checks the types read from an XML file and the
 * imported rows, and one checks that a wrong password leaves the table list empty.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using FirebirdSql.Data.FirebirdClient;
using Xunit;

namespace ImportExportXML.Tests
{
    /// <summary>
    /// Runs against the Firebird server that scripts/firebird.sh starts; every test makes its
    /// own table and drops it.
    /// </summary>
    public class FirebirdTests
    {
        /// <summary>
        /// The form is looked up only after index 1 is chosen, and Single() fails the test unless
        /// the panel then holds exactly one form.
        /// </summary>
        private static Form Formularz(frmMain aOkno, string aCombo, string aPanel)
        {
            Okno.Znajdz<ComboBox>(aOkno, aCombo).SelectedIndex = 1;
            return Okno.Znajdz<Panel>(aOkno, aPanel).Controls.OfType<Form>().Single();
        }

        private static object[][] Wykonaj(string aPolaczenie, string aSql)
        {
            // The program's pooled attachments keep a table they have read in use, so DROP
            // would fail while they stay open.
            if (aSql.StartsWith("DROP"))
                FbConnection.ClearAllPools();
            // With pooling off, this helper's own connection really closes on dispose, so it never
            // holds the table open for a later DROP.
            using (FbConnection conn = new FbConnection(aPolaczenie + ";Pooling=false"))
            {
                conn.Open();
                List<object[]> wiersze = new List<object[]>();
                // CREATE, INSERT and DROP also go through this reader; they give no rows, so for
                // them the result is an empty array.
                using (FbDataReader reader = new FbCommand(aSql, conn).ExecuteReader())
                    while (reader.Read())
                    {
                        object[] wiersz = new object[reader.FieldCount];
                        reader.GetValues(wiersz);
                        wiersze.Add(wiersz);
                    }
                return wiersze.ToArray();
            }
        }

        private static string NowaNazwa(string aPrzedrostek)
        {
            // Eight upper-case hex digits of a fresh GUID keep names distinct, for example
            // EKSPORT_1A2B3C4D. Upper case matters because Firebird stores unquoted names in upper
            // case, and the test later compares listed names and the XML root with this exact
            // string.
            return aPrzedrostek + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpperInvariant();
        }

        [Fact]
        public void EksportTablicyDoXml()
        {
            string tablica = NowaNazwa("EKSPORT_");
            string plik = Path.GetTempFileName();
            using (frmMain okno = Okno.Otworz())
            {
                Form forma = Formularz(okno, "cmbSerwer", "pnlDane");
                string polaczenie = Okno.Znajdz<TextBox>(forma, "tbPolaczenie").Text;
                Wykonaj(polaczenie, "CREATE TABLE " + tablica + " (NAZWA CHAR(10), DZIEN DATE, CHWILA TIMESTAMP)");
                Wykonaj(polaczenie, "INSERT INTO " + tablica + " VALUES ('Łódź', '2024-03-01', '2024-03-01 12:30:00')");
                Wykonaj(polaczenie, "INSERT INTO " + tablica + " VALUES ('Kraków', '2023-12-31', '2023-12-31 08:00:00')");
                try
                {
                    Okno.Kliknij(forma, "btnPolacz");
                    ListBox tablice = Okno.Znajdz<ListBox>(forma, "lbTablice");
                    // Names are trimmed before comparing, since Firebird keeps them padded with
                    // spaces. If the table is missing, FindIndex gives -1, and SelectedIndex -1
                    // just clears the selection.
                    tablice.SelectedIndex = tablice.Items.Cast<object>().ToList().FindIndex(t => t.ToString().Trim() == tablica);
                    // The field query gives no order, so the fields are checked by name.
                    var typy = Okno.Znajdz<ListBox>(forma, "lbPola").Items.Cast<object>().Select(p => p.ToString().Trim())
                                   .Zip(Okno.Znajdz<ListBox>(forma, "lbTypyPol").Items.Cast<object>(), (p, t) => p + " " + t).OrderBy(p => p);
                    // Name and type are joined, then sorted, so CHWILA comes first; the CHAR(10)
                    // column is expected as TEXT, while DATE and TIMESTAMP keep their names.
                    Assert.Equal(new[] { "CHWILA TIMESTAMP", "DZIEN DATE", "NAZWA TEXT" }, typy);
                    Okno.Znajdz<TextBox>(forma, "tbSciezkaPlikuXML").Text = plik;
                    Assert.Equal(new[] { "Eksport" }, Okno.Kliknij(forma, "btnEksportuj"));
                }
                finally
                {
                    // Because DROP sits in finally, the table is removed even when an assertion
                    // above fails.
                    Wykonaj(polaczenie, "DROP TABLE " + tablica);
                }
            }
            // The root element is named after the table, and each row is a Pozycja element with
            // one child per field, holding Wartosc and TypPola.
            XElement xml = XElement.Load(plik);
            File.Delete(plik);
            Assert.Equal(tablica, xml.Name.LocalName);
            Assert.Equal(new[] { "Łódź", "Kraków" }, xml.Elements("Pozycja").Select(p => p.Element("NAZWA").Element("Wartosc").Value));
            XElement dzien = xml.Elements("Pozycja").First().Element("DZIEN");
            Assert.Equal("DATE", dzien.Element("TypPola").Value);
            // The date is parsed rather than compared as text, so any form that DateTime.Parse
            // reads as 1 March 2024 passes.
            Assert.Equal(new DateTime(2024, 3, 1), DateTime.Parse(dzien.Element("Wartosc").Value));
        }

        [Fact]
        public void ImportXmlTworzyTabliceIWstawiaWiersze()
        {
            string tablica = NowaNazwa("IMPORT_");
            string plik = Path.GetTempFileName();
            // Each field carries Wartosc, TypPola, DlugPola and IlePoPrzecinku; the apostrophe and
            // comma in the second NAZWA value check that quoting survives the import.
            File.WriteAllText(plik, "<" + tablica + ">" +
                "<Pozycja><ID><Wartosc>1</Wartosc><TypPola>int</TypPola><DlugPola></DlugPola><IlePoPrzecinku></IlePoPrzecinku></ID>" +
                "<NAZWA><Wartosc>Łódź</Wartosc><TypPola>nvarchar</TypPola><DlugPola>20</DlugPola><IlePoPrzecinku></IlePoPrzecinku></NAZWA>" +
                "<DZIEN><Wartosc>2024-03-01</Wartosc><TypPola>date</TypPola><DlugPola></DlugPola><IlePoPrzecinku></IlePoPrzecinku></DZIEN></Pozycja>" +
                "<Pozycja><ID><Wartosc>2</Wartosc><TypPola>int</TypPola><DlugPola></DlugPola><IlePoPrzecinku></IlePoPrzecinku></ID>" +
                "<NAZWA><Wartosc>O'Brien, Jan</Wartosc><TypPola>nvarchar</TypPola><DlugPola>20</DlugPola><IlePoPrzecinku></IlePoPrzecinku></NAZWA>" +
                "<DZIEN><Wartosc>2023-12-31</Wartosc><TypPola>date</TypPola><DlugPola></DlugPola><IlePoPrzecinku></IlePoPrzecinku></DZIEN></Pozycja>" +
                "</" + tablica + ">");
            using (frmMain okno = Okno.Otworz())
            {
                Form forma = Formularz(okno, "cmbServerImport", "pnlDaneImportu");
                string polaczenie = Okno.Znajdz<TextBox>(forma, "tbPolaczenie").Text;
                Okno.Znajdz<TextBox>(forma, "tbSciezkaPlikuXML").Text = plik;
                Okno.Kliknij(forma, "btnWczytaj");
                // Checked right after loading, before the database is touched: the file's int,
                // nvarchar of length 20 and date must be listed in these Firebird forms.
                Assert.Equal(new[] { "INTEGER", "VARCHAR(20) CHARACTER SET UNICODE_FSS", "DATE" }, Okno.Znajdz<ListBox>(forma, "lbTypyPol").Items.Cast<object>().Select(p => p.ToString()));
                try
                {
                    Assert.Equal(new[] { "Import" }, Okno.Kliknij(forma, "btnImportuj"));
                    object[][] wiersze = Wykonaj(polaczenie, "SELECT ID, NAZWA, DZIEN FROM " + tablica + " ORDER BY ID");
                    // The Firebird client returns INTEGER as int and DATE as DateTime, so the
                    // expected rows use those types, and ORDER BY ID fixes their order.
                    Assert.Equal(new[] { new object[] { 1, "Łódź", new DateTime(2024, 3, 1) }, new object[] { 2, "O'Brien, Jan", new DateTime(2023, 12, 31) } }, wiersze);
                }
                finally
                {
                    Wykonaj(polaczenie, "DROP TABLE " + tablica);
                }
            }
            File.Delete(plik);
        }

        [Fact]
        public void NieudanePolaczenieNicNieListuje()
        {
            using (frmMain okno = Okno.Otworz())
            {
                Form forma = Formularz(okno, "cmbSerwer", "pnlDane");
                TextBox polaczenie = Okno.Znajdz<TextBox>(forma, "tbPolaczenie");
                // Replace changes nothing when the connection string has no Password= part, so
                // this relies on the default string containing one.
                polaczenie.Text = polaczenie.Text.Replace("Password=", "Password=zle");
                Assert.Equal(new[] { "Błąd" }, Okno.Kliknij(forma, "btnPolacz"));
                Assert.Empty(Okno.Znajdz<ListBox>(forma, "lbTablice").Items);
            }
        }
    }
}
