/*
 * The load button clears the four list boxes and hands them, with the grid, the XML path and the
 * connection text, to clImportZXML. The import button runs a connection test first, then passes
 * the same controls to ImportTablicyDoBazy, which takes its table name from the first entry of
 * lbTablice.
 */
using ImportExportXML.Classes.MSSql;
using System;
using System.Windows.Forms;

namespace ImportExportXML
{
    public partial class MSSqlImportForm : Form
    {
        public MSSqlImportForm()
        {
            InitializeComponent();
            tbPolaczenie.Text = Properties.Resources.ConnectionString;
        }

        private void btnWczytaj_Click(object sender, EventArgs e)
        {
            if (tbSciezkaPlikuXML.Text == "")
                return;
            lbTablice.Items.Clear();
            lbPola.Items.Clear();
            lbTypyPol.Items.Clear();
            lbDlugosciPol.Items.Clear();
            new clImportZXML(tbPolaczenie.Text).ImportZXML(tbSciezkaPlikuXML.Text, dgvDane, lbTablice, lbPola, lbTypyPol, lbDlugosciPol);
        }

        private void btnImportuj_Click(object sender, EventArgs e)
        {
            if (!new clLaczenieZBazaMSSQL(tbPolaczenie.Text).TestPolaczenia())
                return;
            try
            {
                // Before any load the table list is empty, so Items[0] throws and the catch below
                // shows that message.
                new ImportTablicyDoBazy(lbTablice.Items[0].ToString(), tbPolaczenie.Text).ImportujDane(lbPola, lbTypyPol, lbDlugosciPol, dgvDane);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
