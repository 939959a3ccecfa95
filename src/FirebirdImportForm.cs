/*
 * Loads an XML file into the grid and the lists, then writes that data into a Firebird table.
 * Loading must happen first, because the import takes its table name and field metadata from what
 * loading filled in.
 */
using ImportExportXML.Classes.Firebird;
using System;
using System.Windows.Forms;

namespace ImportExportXML
{
    public partial class FirebirdImportForm : Form
    {
        public FirebirdImportForm()
        {
            InitializeComponent();
            tbPolaczenie.Text = Properties.Resources.ConnectionStringFB;
        }

        private void btnWczytaj_Click(object sender, EventArgs e)
        {
            if (tbSciezkaPlikuXML.Text == "")
                return;
            // ImportZXML appends to these lists and clears only the grid, so they are emptied here
            // first.
            lbTablice.Items.Clear();
            lbPola.Items.Clear();
            lbTypyPol.Items.Clear();
            lbDlugosciPol.Items.Clear();
            new clImportZXML(tbPolaczenie.Text).ImportZXML(tbSciezkaPlikuXML.Text, dgvDane, lbTablice, lbPola, lbTypyPol, lbDlugosciPol);
        }

        private void btnImportuj_Click(object sender, EventArgs e)
        {
            if (!new clLaczenieZBazaFirebird(tbPolaczenie.Text).TestPolaczenia())
                return;
            try
            {
                // Items[0] is the table name read from the file; without a prior load it throws,
                // and the catch below shows the message.
                new ImportTablicyDoBazy(lbTablice.Items[0].ToString(), tbPolaczenie.Text).ImportujDane(lbPola, lbTypyPol, lbDlugosciPol, dgvDane);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
