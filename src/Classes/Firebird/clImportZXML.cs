/*
 * Loads an XML file whose "Pozycja" elements are rows and shows it in a grid and in list boxes of
 * field names, Firebird types and lengths. The table name is taken from the parent element of the
 * first Pozycja. The columns and metadata lists come from that first row alone. Inside each field
 * element, children are read by position: 0 value, 1 type, 2 length, 3 decimal places.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;

namespace ImportExportXML.Classes.Firebird
{
    class clImportZXML
    {
        private String FConnStr;
        public String Tablica { get; set; }
        public List<RowImportModel> ListaPolTablicyImport { get; set; }
        public clImportZXML(String aConnStr)
        {
            ListaPolTablicyImport = new List<RowImportModel>();
            FConnStr = aConnStr;
        }
        public void ImportZXML(String aPathFile, DataGridView aDataGridView, ListBox aListaTablic, ListBox aListaPolTablicy,
                                ListBox aListaTypowPol, ListBox aListaDlugPol)
        {
            aDataGridView.Rows.Clear();
            aDataGridView.Columns.Clear();
            XmlDocument doc = new XmlDocument();
            doc.Load(aPathFile);
            // Matches Pozycja elements anywhere in the document, in document order.
            XmlNodeList nodeDane = doc.GetElementsByTagName("Pozycja");
            // The method needs at least one Pozycja element, since everything below starts from
            // the first one.
            Tablica = nodeDane[0].ParentNode.Name; //tablica

            aListaTablic.Items.Add(Tablica); //nazwa tablicy bazy
            XmlNode node = nodeDane.Item(0); //potrzeba node'a 0 zawierającego pola do budowy nagłówków kolumn
            // Later rows are assumed to have the same fields in the same order, because their
            // cells are filled by position.
            for (int j = 0; j <= node.ChildNodes.Count - 1; j++)
            {
                aDataGridView.Columns.Add(node.ChildNodes[j].Name, node.ChildNodes[j].Name);
                aListaPolTablicy.Items.Add(node.ChildNodes[j].Name); //nazwa pola bazy
                // The type text is upper-cased before mapping, so "varchar" and "VARCHAR" give the
                // same result.
                aListaTypowPol.Items.Add(clOkreslanieTypowPolDlaSerwera.OkreslTypPolaDlaFirebird(node.ChildNodes[j].ChildNodes[1].InnerText.ToUpper(), //typ pola
                                                                                                node.ChildNodes[j].ChildNodes[2].InnerText, //dlug pola
                                                                                                node.ChildNodes[j].ChildNodes[3].InnerText)); //ile po przecinku
                aListaDlugPol.Items.Add(node.ChildNodes[j].ChildNodes[2].InnerText); //złapanie długości
            }

            for (int i = 0; i <= nodeDane.Count-1; i++)
            {
                XmlNode nodeCel = nodeDane.Item(i);
                // The grid was cleared at the top, so the row just added sits at index i and
                // Rows[i] refers to it.
                aDataGridView.Rows.Add();
                for (Int32 j = 0; j <= nodeCel.ChildNodes.Count - 1; j++)
                {
                    aDataGridView.Rows[i].Cells[j].Value = nodeCel.ChildNodes[j].ChildNodes[0].InnerText;

                }
            }
        }
    }
}
