/*
 * Writes a table's rows to an XML file and confirms with a message box. The caller sets Tablica
 * and fills ListaPolTablicy. EksportDoXML then makes a root element named after the table and one
 * Pozycja element per row. Inside each Pozycja it adds one element per field, named after the
 * field and holding Wartosc, TypPola, DlugPola and IlePoPrzecinku in that order, which are the
 * positions clImportZXML reads back.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Windows.Forms;
using ImportExportXML.Classes;
using FirebirdSql.Data.FirebirdClient;
using System.Data.SqlClient;

namespace ImportExportXML.Classes
{
    class clEksportDoXML
    {
        #region Public Properties
        public String Tablica { get; set; }
        public List<RowModel> ListaPolTablicy { get; set; }
        #endregion

        public clEksportDoXML()
        {
            ListaPolTablicy = new List<RowModel>();
        }

        public void EksportDoXML(String aPathFile)
        {
            // Element names come from the table and field names after trimming, so each must be a
            // valid XML name; a name with an inner space makes XElement throw.
            XElement XmlTablica = new XElement(Tablica.Trim());

            for (int i = 0; i <= ListaPolTablicy.Count - 1; i++)
            {
                XElement Pozycja = new XElement("Pozycja");
                for(int j = 0; j <= ListaPolTablicy[i].FPoleWartoscModel.Count -1 ; j++)
                {
                    XElement Pole = new XElement(ListaPolTablicy[i].FPoleWartoscModel[j].FNazwaPola.Trim());
                    // All four strings are trimmed, so none of them may be null.
                    Pole.Add(new XElement("Wartosc", ListaPolTablicy[i].FPoleWartoscModel[j].FWartoscPola.Trim()));
                    Pole.Add(new XElement("TypPola", ListaPolTablicy[i].FPoleWartoscModel[j].FTypPola.Trim()));
                    Pole.Add(new XElement("DlugPola", ListaPolTablicy[i].FPoleWartoscModel[j].FDlugPola.Trim()));
                    Pole.Add(new XElement("IlePoPrzecinku", ListaPolTablicy[i].FPoleWartoscModel[j].FIlePoPrzecinku.Trim()));
                    Pozycja.Add(Pole);

                }
                XmlTablica.Add(Pozycja);
            }
            // Save overwrites any existing file at the path.
            XmlTablica.Save(aPathFile);
            MessageBox.Show("Eksport zakończony poprawnie",
                            "Eksport",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Information);
        }
    }
    class RowModel
    {
        #region Public Fileds
        public String FPozycja;
        public List<PoleWartoscModel> FPoleWartoscModel;
        #endregion

        public RowModel(String aPozycja, List<PoleWartoscModel> aPoleWartoscModel)
        {
            FPozycja = aPozycja;
            FPoleWartoscModel = aPoleWartoscModel;
        }
    }
    /// <summary>
    /// Holds one field of one row: its name, value, type, length and decimal-place count, all kept
    /// as text and written out trimmed.
    /// </summary>
    class PoleWartoscModel
    {
        #region Public Fileds
        public String FNazwaPola;
        public String FWartoscPola;
        public String FTypPola;
        public String FDlugPola;
        public String FIlePoPrzecinku;
        #endregion
        public PoleWartoscModel(String aNazwaPola, String aWartoscPola, String aTypPola,
                                String aDlugPola, String aIlePoPrzecinku)
        {
            FNazwaPola = aNazwaPola;
            FWartoscPola = aWartoscPola;
            FTypPola = aTypPola;
            FDlugPola = aDlugPola;
            FIlePoPrzecinku = aIlePoPrzecinku;
        }
    }
}
