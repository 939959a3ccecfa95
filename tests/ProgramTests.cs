/*
 * Checks frmMain as it starts and as its tabs are used. On start it has a title, three tabs, and
 * the Eksport tab selected with an MSSql export form hosted in pnlDane. Choosing a server in
 * cmbSerwer swaps that hosted form and disposes the old one. The Xml tab loads a file's text and
 * closes the program. Selecting Import is refused while the demo block is on.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ImportExportXML.Tests
{
    public class ProgramTests
    {
        [Fact]
        public void StartPokazujeZakladkiIFormularzEksportuMSSql()
        {
            using (frmMain okno = Okno.Otworz())
            {
                Assert.Equal("Import/Export XML Demo", okno.Text);
                TabControl zakladki = Okno.Znajdz<TabControl>(okno, "tcMain");
                Assert.Equal(new[] { "Eksport", "Xml", "Import" }, zakladki.TabPages.Cast<TabPage>().Select(t => t.Text));
                Assert.Equal("tpExport", zakladki.SelectedTab.Name);
                Form forma = Okno.Znajdz<Panel>(okno, "pnlDane").Controls.OfType<Form>().Single();
                Assert.IsType<MSSqlEksportForm>(forma);
                Assert.True(forma.Visible);
                Assert.StartsWith("Data Source=localhost,1433;", Okno.Znajdz<TextBox>(forma, "tbPolaczenie").Text);
            }
        }

        [Fact]
        public void WyborSerweraPodmieniaFormularzEksportu()
        {
            using (frmMain okno = Okno.Otworz())
            {
                ComboBox serwer = Okno.Znajdz<ComboBox>(okno, "cmbSerwer");
                Panel dane = Okno.Znajdz<Panel>(okno, "pnlDane");
                Form mssql = dane.Controls.OfType<Form>().Single();
                // Index 1 selects Firebird; the previous form is disposed and the new one takes
                // the panel's only slot.
                serwer.SelectedIndex = 1;
                Form firebird = dane.Controls.OfType<Form>().Single();
                Assert.IsType<FirebirdEksportForm>(firebird);
                Assert.True(mssql.IsDisposed);
                Assert.Contains("Database=/var/lib/firebird/", Okno.Znajdz<TextBox>(firebird, "tbPolaczenie").Text);
                // Switching back creates a fresh MSSql form rather than reusing the disposed one.
                serwer.SelectedIndex = 0;
                Assert.IsType<MSSqlEksportForm>(dane.Controls.OfType<Form>().Single());
                Assert.True(firebird.IsDisposed);
            }
        }

        [Fact]
        public void ZakladkaXmlLadujePlikPomijaPustaSciezkeIKonczyProgram()
        {
            string plik = Path.GetTempFileName();
            File.WriteAllText(plik, "<Tablica><Pozycja /></Tablica>");
            // No using block here, because btnZamknij closes the window itself.
            frmMain okno = Okno.Otworz();
            TabPage xml = Okno.Znajdz<TabPage>(okno, "tpXml");
            TextBox sciezka = Okno.Znajdz<TextBox>(xml, "tbSciezkaPlikuXML");
            TextBox tresc = Okno.Znajdz<TextBox>(okno, "tbTrescXML");
            // With an empty path, loading leaves the text box empty.
            Okno.Kliknij(okno, "btnZaladuj");
            Assert.Equal("", tresc.Text);
            sciezka.Text = plik;
            Okno.Kliknij(okno, "btnZaladuj");
            // The file's text is shown exactly as written.
            Assert.Equal("<Tablica><Pozycja /></Tablica>", tresc.Text);
            Okno.Kliknij(okno, "btnZamknij");
            // Application.Exit posts a quit message; pumping it here keeps it from ending the
            // message loops of the tests that follow.
            Application.DoEvents();
            Assert.False(okno.Visible);
            File.Delete(plik);
        }

        [Fact]
        public void ZakladkaImportJestZablokowanaWWersjiDemo()
        {
            using (frmMain okno = Okno.Otworz())
            {
                TabControl zakladki = Okno.Znajdz<TabControl>(okno, "tcMain");
                // Trying to select Import shows one message box captioned Demo, and the selection
                // goes back to tpExport.
                var tytuly = Okno.Wykonaj(() => zakladki.SelectedTab = zakladki.TabPages["tpImport"]);
                Assert.Equal(new[] { "Demo" }, tytuly);
                Assert.Equal("tpExport", zakladki.SelectedTab.Name);
            }
        }
    }
}
