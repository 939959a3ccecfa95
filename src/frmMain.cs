/*
 * Main window with export, XML and import tabs. Choosing a server in a combo box replaces the form
 * docked in that tab's panel with a new MSSql or Firebird form. The XML tab shows a file's text on
 * request, and opening the import tab is refused.
 */
using ImportExportXML.Classes;
using ImportExportXML.Classes.Firebird;
using System;
using System.Windows.Forms;
using ImportExportXML.Classes.MSSql;

namespace ImportExportXML
{
public partial class frmMain : Form
{
    /// <summary>
    /// Each field holds the form currently docked in its panel, so it can be disposed on the next
    /// server change.
    /// </summary>
    private Form FForma = null;
    private Form FFormaImportu = null;
    private bool MsSql { get; set; }
    private bool Firebird { get; set; }
    private string NazwaTablicyDoEksportu { get; set; }
    public frmMain()
    {
        InitializeComponent();
        this.Height = 600;
        this.Width = 1000;
        // Changing the index from -1 to 0 raises SelectedIndexChanged, which docks the MSSql forms
        // in both panels during construction.
        cmbSerwer.SelectedIndex = 0;
        cmbServerImport.SelectedIndex = 0;
        MsSql = true;
    }

    private void UstawRodzajSerwera(int AIndexRodzajuSerwera)
    {
        // Index 0 is MSSql and 1 is Firebird, matching the order of the combo items; any other
        // index, such as -1, leaves the current form in place.
        if (AIndexRodzajuSerwera == 0)
        {
            MsSql = true;
            // Disposing the old form also detaches it from the panel, so only one form stays
            // docked.
            if (FForma != null)
                FForma.Dispose();
            FForma = new MSSqlEksportForm();
            clDokowanieFormularza.DokowanieFormularzaWZakladce(FForma, pnlDane);
        }
        if (AIndexRodzajuSerwera == 1)
        {
            Firebird = true;
            if (FForma != null)
                FForma.Dispose();
            FForma = new FirebirdEksportForm();
            clDokowanieFormularza.DokowanieFormularzaWZakladce(FForma, pnlDane);
        }
    }

    private void UstawRodzajSerweraImportu(int AIndexRodzajuSerwera)
    {
        if (AIndexRodzajuSerwera == 0)
        {
            MsSql = true;
            if (FFormaImportu != null)
                FFormaImportu.Dispose();
            FFormaImportu = new MSSqlImportForm();
            clDokowanieFormularza.DokowanieFormularzaWZakladce(FFormaImportu, pnlDaneImportu);
        }
        if (AIndexRodzajuSerwera == 1)
        {
            Firebird = true;
            if (FFormaImportu != null)
                FFormaImportu.Dispose();
            FFormaImportu = new FirebirdImportForm();
            clDokowanieFormularza.DokowanieFormularzaWZakladce(FFormaImportu, pnlDaneImportu);
        }
    }

    private void cmbSerwer_SelectedIndexChanged(object sender, EventArgs e)
    {
        UstawRodzajSerwera(cmbSerwer.SelectedIndex);
    }

    private void btnZamknij_Click(object sender, EventArgs e)
    {
        Application.Exit();
    }

    private void btnZaladuj_Click(object sender, EventArgs e)
    {
        // An empty path is ignored; a missing or unreadable file throws, since nothing here
        // catches the exception.
        if (tbSciezkaPlikuXML.Text != "")
            clLadujXML.LadujXML(tbSciezkaPlikuXML.Text, tbTrescXML);
    }

    private void cmbServerImport_SelectedIndexChanged(object sender, EventArgs e)
    {
        UstawRodzajSerweraImportu(cmbServerImport.SelectedIndex);
    }

    private void tcMain_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Switching back to Export raises this handler again, but Export is then the selected tab,
        // so the handler does not loop.
        if (((TabControl)sender).SelectedTab == tpImport)
        {
            MessageBox.Show("Zakładka Import nie jest dostępna w wersji demo. Skontaktuj się w celu aktualizacji do pełnej wersji.", "Demo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            ((TabControl)sender).SelectedTab = tpExport;
        }
    }
}
}
