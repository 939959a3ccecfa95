/*
 * Lets the user connect to an MS SQL database, pick a table, view its rows and export them to XML.
 * It follows the same path as the Firebird export form, but keeps three metadata lists instead of
 * four. Export therefore writes an empty decimal-places value for every field. The field list and
 * the type and length lists must stay aligned by index with the grid columns.
 */
using ImportExportXML.Classes;
using ImportExportXML.Classes.MSSql;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ImportExportXML
{
    public partial class MSSqlEksportForm : Form
    {
        public MSSqlEksportForm()
        {
            InitializeComponent();
            // This form uses the general ConnectionString resource, not the Firebird one.
            tbPolaczenie.Text = Properties.Resources.ConnectionString;
        }

        private void btnPolacz_Click(object sender, EventArgs e)
        {
            if (new clLaczenieZBazaMSSQL(tbPolaczenie.Text).TestPolaczenia())
            {
                lbTablice.Items.Clear();
                // The table list is rebuilt only after a passing connection test.
                clTabliceBazySelect.PobierzDatasetZListaTablicBazy(lbTablice, tbPolaczenie.Text);
            }
        }

        private void lbTablice_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clearing the list also raises this handler, with nothing chosen.
            if (lbTablice.SelectedItem == null)
                return;
            lbPola.Items.Clear();
            lbTypyPol.Items.Clear();
            lbDlugosciPol.Items.Clear();
            clTabliceBazySelect.PobierzListePolZBazyDlaTablicy(lbPola, lbTypyPol, lbDlugosciPol, tbPolaczenie.Text, lbTablice.SelectedItem.ToString());
            // Runs after the field lists are filled, since the data query is built from lbPola.
            clDaneTablicySelect.PobierzDaneTablicy(dgvDane, tbPolaczenie.Text, lbPola, lbTablice.SelectedItem.ToString());
        }

        private void btnEksportuj_Click(object sender, EventArgs e)
        {
            // Export quietly does nothing without a path or a selected table.
            if (tbSciezkaPlikuXML.Text == "" || lbTablice.SelectedItem == null)
                return;
            clEksportDoXML eksport = new clEksportDoXML();
            eksport.Tablica = lbTablice.SelectedItem.ToString();
            foreach (DataGridViewRow wiersz in dgvDane.Rows)
            {
                // The placeholder row for new entries holds no data and is skipped.
                if (wiersz.IsNewRow)
                    continue;
                List<PoleWartoscModel> pola = new List<PoleWartoscModel>();
                // Index i reads the field name, the cell, the type and the length, and the
                // decimal-places argument is always empty.
                for (int i = 0; i <= lbPola.Items.Count - 1; i++)
                    pola.Add(new PoleWartoscModel(lbPola.Items[i].ToString(), Convert.ToString(wiersz.Cells[i].Value),
                                                  lbTypyPol.Items[i].ToString(), lbDlugosciPol.Items[i].ToString(), ""));
                // Each row is keyed by its grid index as text.
                eksport.ListaPolTablicy.Add(new RowModel(wiersz.Index.ToString(), pola));
            }
            eksport.EksportDoXML(tbSciezkaPlikuXML.Text);
        }
    }
}
