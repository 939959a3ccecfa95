/*
 * Drives the SQL Server export and import forms end to end through frmMain. Each test opens the
 * window, takes the form hosted in a panel, fills its text boxes and clicks its buttons through
 * Okno. It then checks the captions of the message boxes that appeared, the list boxes the form
 * filled, and the resulting XML file or table rows. Wykonaj reads rows with its own connection, so
 * results are checked apart from the form. Pozycja and Pole build the row layout the import reads.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

namespace ImportExportXML.Tests
{
    /// <summary>
    /// Runs against the SQL Server stand-in (stubs/TdsSerwer) started with stubs/start.sql, whose
    /// table Klienci has two rows.
    /// </summary>
    public class MSSqlTests
    {
        /// <summary>
        /// Returns the one Form embedded in the named panel; Single throws when the panel holds
        /// none or several, so a test fails at once if no form was hosted.
        /// </summary>
        private static Form Formularz(frmMain aOkno, string aPanel)
        {
            return Okno.Znajdz<Panel>(aOkno, aPanel).Controls.OfType<Form>().Single();
        }

        /// <summary>
        /// Opens a fresh connection per call and returns each row as an array of column values
        /// turned into strings; a statement that returns no rows, such as create table, gives an
        /// empty list.
        /// </summary>
        private static List<string[]> Wykonaj(string aPolaczenie, string aSql)
        {
            using (SqlConnection conn = new SqlConnection(aPolaczenie))
            {
                conn.Open();
                List<string[]> wiersze = new List<string[]>();
                using (SqlDataReader reader = new SqlCommand(aSql, conn).ExecuteReader())
                    while (reader.Read())
                        wiersze.Add(Enumerable.Range(0, reader.FieldCount).Select(i => reader[i].ToString()).ToArray());
                return wiersze;
            }
        }

        private static string Pozycja(params string[] aPola)
        {
            return "<Pozycja>" + string.Concat(aPola) + "</Pozycja>";
        }

        /// <summary>
        /// For example Pole("Id", "7", "int", "") gives
        /// &lt;Id&gt;&lt;Wartosc&gt;7&lt;/Wartosc&gt;&lt;TypPola&gt;int&lt;/TypPola&gt;&lt;DlugPola&gt;&lt;/DlugPola&gt;&lt;IlePoPrzecinku&gt;&lt;/IlePoPrzecinku&gt;&lt;/Id&gt;;
        /// values are concatenated unescaped, so they must not contain &lt; or &amp;.
        /// </summary>
        private static string Pole(string aNazwa, string aWartosc, string aTyp, string aDlugosc)
        {
            return "<" + aNazwa + "><Wartosc>" + aWartosc + "</Wartosc><TypPola>" + aTyp + "</TypPola><DlugPola>" + aDlugosc +
                   "</DlugPola><IlePoPrzecinku></IlePoPrzecinku></" + aNazwa + ">";
        }

        [Fact]
        public void EksportTablicyDoXml()
        {
            string plik = Path.GetTempFileName();
            using (frmMain okno = Okno.Otworz())
            {
                Form forma = Formularz(okno, "pnlDane");
                // With one pooled connection, every step must give its connection back.
                Okno.Znajdz<TextBox>(forma, "tbPolaczenie").Text += ";Max Pool Size=1;Connect Timeout=2";
                // Connecting fills lbTablice, and selecting a table fills the type and length
                // lists used by the asserts below.
                Okno.Kliknij(forma, "btnPolacz");
                ListBox tablice = Okno.Znajdz<ListBox>(forma, "lbTablice");
                tablice.SelectedItem = "Klienci";
                Assert.Equal(new[] { "int", "nvarchar", "varchar", "date" }, Okno.Znajdz<ListBox>(forma, "lbTypyPol").Items.Cast<object>().Select(p => p.ToString()));
                // Lengths are empty for int and date and hold the declared size for the character
                // columns.
                Assert.Equal(new[] { "", "50", "30", "" }, Okno.Znajdz<ListBox>(forma, "lbDlugosciPol").Items.Cast<object>().Select(p => p.ToString()));
                Okno.Znajdz<TextBox>(forma, "tbSciezkaPlikuXML").Text = plik;
                // Exporting shows exactly one message box, captioned Eksport.
                Assert.Equal(new[] { "Eksport" }, Okno.Kliknij(forma, "btnEksportuj"));
                // A second connect showing no message box proves the earlier steps released the
                // single pooled connection.
                Assert.Empty(Okno.Kliknij(forma, "btnPolacz"));
            }
            // The file is read only after the window is disposed.
            XElement xml = XElement.Load(plik);
            File.Delete(plik);
            // The root element is named after the exported table.
            Assert.Equal("Klienci", xml.Name.LocalName);
            Assert.Equal(new[] { "Jan Kowalski", "Anna O'Neill" }, xml.Elements("Pozycja").Select(p => p.Element("Nazwa").Element("Wartosc").Value));
            XElement miasto = xml.Elements("Pozycja").Last().Element("Miasto");
            // A field's children come in the order Wartosc, TypPola, DlugPola, IlePoPrzecinku; the
            // last is empty here.
            Assert.Equal(new[] { "Kraków", "varchar", "30", "" }, miasto.Elements().Select(e => e.Value));
        }

        [Fact]
        public void ImportXmlTworzyTabliceIPomijaKolumneIdentity()
        {
            // A random eight-character suffix keeps table names unique from run to run, as the
            // test never drops the tables it creates.
            string nowa = "Nowa" + Guid.NewGuid().ToString("N").Substring(0, 8);
            string zIdentity = "ZIdentity" + Guid.NewGuid().ToString("N").Substring(0, 8);
            string identityNaKoncu = "IdentityNaKoncu" + Guid.NewGuid().ToString("N").Substring(0, 8);
            string plik = Path.GetTempFileName();
            using (frmMain okno = Okno.Otworz())
            {
                Form forma = Formularz(okno, "pnlDaneImportu");
                // The form's own connection string is reused so Wykonaj checks the same server.
                string polaczenie = Okno.Znajdz<TextBox>(forma, "tbPolaczenie").Text;
                Okno.Znajdz<TextBox>(forma, "tbSciezkaPlikuXML").Text = plik;
                string wiersze = Pozycja(Pole("Id", "7", "int", ""), Pole("Nazwa", "Łódź", "nvarchar", "-1"), Pole("Dzien", "2024-03-01", "date", "")) +
                                 Pozycja(Pole("Id", "8", "int", ""), Pole("Nazwa", "O'Brien", "nvarchar", "-1"), Pole("Dzien", "2023-12-31", "date", ""));

                // The root element names the target table, which does not exist yet, so the import
                // must create it.
                File.WriteAllText(plik, "<" + nowa + ">" + wiersze + "</" + nowa + ">");
                Okno.Kliknij(forma, "btnWczytaj");
                // Loading maps the file's types to upper-case SQL Server names; nvarchar with
                // length -1 becomes NVARCHAR(MAX).
                Assert.Equal(new[] { "INT", "NVARCHAR(MAX)", "DATE" }, Okno.Znajdz<ListBox>(forma, "lbTypyPol").Items.Cast<object>().Select(p => p.ToString()));
                Assert.Equal(new[] { "Import" }, Okno.Kliknij(forma, "btnImportuj"));
                Assert.Equal(new[] { new[] { "7", "Łódź", "2024-03-01" }, new[] { "8", "O'Brien", "2023-12-31" } },
                             Wykonaj(polaczenie, "SELECT [Id], [Nazwa], [Dzien] FROM [" + nowa + "]"));

                // The table already exists with an identity Id, so the import must insert into it
                // rather than create it.
                Wykonaj(polaczenie, "create table [" + zIdentity + "] ([Id] INT IDENTITY PRIMARY KEY, [Nazwa] NVARCHAR(20), [Dzien] DATE)");
                File.WriteAllText(plik, "<" + zIdentity + ">" + wiersze + "</" + zIdentity + ">");
                Okno.Kliknij(forma, "btnWczytaj");
                Assert.Equal(new[] { "Import" }, Okno.Kliknij(forma, "btnImportuj"));
                // The file's Ids 7 and 8 are skipped and the server assigns 1 and 2.
                Assert.Equal(new[] { new[] { "1", "Łódź", "2024-03-01" }, new[] { "2", "O'Brien", "2023-12-31" } },
                             Wykonaj(polaczenie, "SELECT [Id], [Nazwa], [Dzien] FROM [" + zIdentity + "]"));

                // The identity column placed last checks that skipping it does not depend on its
                // position.
                Wykonaj(polaczenie, "create table [" + identityNaKoncu + "] ([Nazwa] NVARCHAR(20), [Id] INT IDENTITY PRIMARY KEY)");
                File.WriteAllText(plik, "<" + identityNaKoncu + ">" + Pozycja(Pole("Nazwa", "Łódź", "nvarchar", "20"), Pole("Id", "7", "int", "")) +
                                  "</" + identityNaKoncu + ">");
                Okno.Kliknij(forma, "btnWczytaj");
                Assert.Equal(new[] { "Import" }, Okno.Kliknij(forma, "btnImportuj"));
                Assert.Equal(new[] { new[] { "Łódź", "1" } }, Wykonaj(polaczenie, "SELECT [Nazwa], [Id] FROM [" + identityNaKoncu + "]"));
            }
            // The temp file is deleted only after the window is disposed.
            File.Delete(plik);
        }

        [Fact]
        public void NieudanePolaczenieNicNieListuje()
        {
            using (frmMain okno = Okno.Otworz())
            {
                Form forma = Formularz(okno, "pnlDane");
                TextBox polaczenie = Okno.Znajdz<TextBox>(forma, "tbPolaczenie");
                // Port 1 replaces 1433 so opening fails, and the 2-second timeout keeps the
                // failure quick.
                polaczenie.Text = polaczenie.Text.Replace("localhost,1433", "localhost,1") + ";Connect Timeout=2";
                // The failure shows one message box captioned Błąd, and the table list stays
                // empty.
                Assert.Equal(new[] { "Błąd" }, Okno.Kliknij(forma, "btnPolacz"));
                Assert.Empty(Okno.Znajdz<ListBox>(forma, "lbTablice").Items);
            }
        }
    }
}
