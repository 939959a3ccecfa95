/*
 * Replaces a text box's content with a file's whole text; read errors reach the caller.
 */
using System.IO;
using System.Windows.Forms;

namespace ImportExportXML.Classes
{
    public static class clLadujXML
    {
         public static void LadujXML(string aPath, TextBox aTextBox)
         {
            aTextBox.Text = File.ReadAllText(aPath);
         }
    }
}
