using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// The message-box helper closes every modal form it sees, so tests must not run side by side.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ImportExportXML.Tests
{
    /// <summary>
    /// Drives frmMain as Program creates it: controls are found by Name, and the message boxes
    /// that an action shows are closed with OK, their captions kept.
    /// </summary>
    static class Okno
    {
        public static frmMain Otworz()
        {
            frmMain okno = new frmMain();
            okno.Show();
            return okno;
        }

        public static T Znajdz<T>(Control aRodzic, string aNazwa) where T : Control
        {
            return (T)aRodzic.Controls.Find(aNazwa, true).Single();
        }

        public static List<string> Wykonaj(Action aAkcja)
        {
            List<string> tytuly = new List<string>();
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    if (f.Modal && f.DialogResult == DialogResult.None)
                    {
                        tytuly.Add(f.Text);
                        f.DialogResult = DialogResult.OK;
                    }
            };
            timer.Start();
            try { aAkcja(); }
            finally { timer.Dispose(); }
            return tytuly;
        }

        /// <summary>
        /// Raises the button's Click as a user's click does; unlike PerformClick it also reaches
        /// the import forms, whose tab the demo block never lets show.
        /// </summary>
        public static List<string> Kliknij(Control aRodzic, string aPrzycisk)
        {
            Button przycisk = Znajdz<Button>(aRodzic, aPrzycisk);
            MethodInfo onClick = typeof(Button).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic);
            return Wykonaj(() => onClick.Invoke(przycisk, new object[] { EventArgs.Empty }));
        }
    }
}
