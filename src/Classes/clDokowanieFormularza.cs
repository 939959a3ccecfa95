/*
 * Embeds a form in a control: it stops being top-level, becomes the control's child, fills it and
 * is shown.
 */
using System.Windows.Forms;

namespace ImportExportXML.Classes
{
    public static class clDokowanieFormularza
    {
        public static void DokowanieFormularzaWZakladce(Form aForma, Control aParent)
        {
            aForma.TopLevel = false;
            aForma.Parent = aParent;
            aForma.Dock = DockStyle.Fill;
            aForma.Show();
        }
    }
}
