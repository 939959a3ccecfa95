namespace ImportExportXML
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    partial class frmMain : Form
    { 
        private IContainer components = null;
        /// <summary>
        /// Disposing the container also disposes any components registered with it; child controls
        /// are released by base.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Layout is suspended for every container before children are added and resumed at the
        /// end, so docking is computed once.
        /// </summary>
        private void InitializeComponent()
        {
            this.tcMain = new System.Windows.Forms.TabControl();
            this.tpExport = new System.Windows.Forms.TabPage();
            this.pnlDane = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbSerwer = new System.Windows.Forms.ComboBox();
            this.tpXml = new System.Windows.Forms.TabPage();
            this.pnlXMLTresc = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.tbTrescXML = new System.Windows.Forms.TextBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.btnZamknij = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnZaladuj = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.tbSciezkaPlikuXML = new System.Windows.Forms.TextBox();
            this.tpImport = new System.Windows.Forms.TabPage();
            this.pnlDaneImportu = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbServerImport = new System.Windows.Forms.ComboBox();
            this.tcMain.SuspendLayout();
            this.tpExport.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tpXml.SuspendLayout();
            this.pnlXMLTresc.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tpImport.SuspendLayout();
            this.panel6.SuspendLayout();
            this.SuspendLayout();
            // 
            // tcMain
            // 
            this.tcMain.Controls.Add(this.tpExport);
            this.tcMain.Controls.Add(this.tpXml);
            this.tcMain.Controls.Add(this.tpImport);
            this.tcMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcMain.ItemSize = new System.Drawing.Size(48, 18);
            this.tcMain.Location = new System.Drawing.Point(0, 0);
            this.tcMain.Name = "tcMain";
            this.tcMain.SelectedIndex = 0;
            this.tcMain.Size = new System.Drawing.Size(825, 398);
            this.tcMain.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tcMain.TabIndex = 0;
            this.tcMain.SelectedIndexChanged += new System.EventHandler(this.tcMain_SelectedIndexChanged);
            // 
            // tpExport
            // 
            this.tpExport.AutoScroll = true;
            this.tpExport.Controls.Add(this.pnlDane);
            this.tpExport.Controls.Add(this.panel1);
            this.tpExport.Location = new System.Drawing.Point(4, 22);
            this.tpExport.Name = "tpExport";
            this.tpExport.Padding = new System.Windows.Forms.Padding(3);
            this.tpExport.Size = new System.Drawing.Size(817, 372);
            this.tpExport.TabIndex = 0;
            this.tpExport.Text = "Eksport";
            this.tpExport.UseVisualStyleBackColor = true;
            // 
            // pnlDane
            // 
            this.pnlDane.AutoScroll = true;
            this.pnlDane.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlDane.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDane.Location = new System.Drawing.Point(3, 40);
            this.pnlDane.Name = "pnlDane";
            this.pnlDane.Size = new System.Drawing.Size(811, 329);
            this.pnlDane.TabIndex = 2;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.cmbSerwer);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(811, 37);
            this.panel1.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(21, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(103, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Serwer bazy danych";
            // 
            // cmbSerwer
            // 
            this.cmbSerwer.AutoCompleteCustomSource.AddRange(new string[] {
            "MSSql",
            "Firebird"});
            this.cmbSerwer.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cmbSerwer.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.cmbSerwer.FormattingEnabled = true;
            this.cmbSerwer.Items.AddRange(new object[] {
            "MSSql",
            "Firebird"});
            this.cmbSerwer.Location = new System.Drawing.Point(138, 8);
            this.cmbSerwer.Name = "cmbSerwer";
            this.cmbSerwer.Size = new System.Drawing.Size(187, 21);
            this.cmbSerwer.TabIndex = 0;
            this.cmbSerwer.SelectedIndexChanged += new System.EventHandler(this.cmbSerwer_SelectedIndexChanged);
            // 
            // tpXml
            // 
            this.tpXml.Controls.Add(this.pnlXMLTresc);
            this.tpXml.Location = new System.Drawing.Point(4, 22);
            this.tpXml.Name = "tpXml";
            this.tpXml.Padding = new System.Windows.Forms.Padding(3);
            this.tpXml.Size = new System.Drawing.Size(817, 372);
            this.tpXml.TabIndex = 1;
            this.tpXml.Text = "Xml";
            this.tpXml.UseVisualStyleBackColor = true;
            // 
            // pnlXMLTresc
            // 
            this.pnlXMLTresc.AutoScroll = true;
            this.pnlXMLTresc.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlXMLTresc.Controls.Add(this.panel3);
            this.pnlXMLTresc.Controls.Add(this.panel4);
            this.pnlXMLTresc.Controls.Add(this.panel2);
            this.pnlXMLTresc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlXMLTresc.Location = new System.Drawing.Point(3, 3);
            this.pnlXMLTresc.Name = "pnlXMLTresc";
            this.pnlXMLTresc.Size = new System.Drawing.Size(811, 366);
            this.pnlXMLTresc.TabIndex = 3;
            // 
            // panel3
            // 
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel3.Controls.Add(this.tbTrescXML);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 62);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(807, 245);
            this.panel3.TabIndex = 9;
            // 
            // tbTrescXML
            // 
            this.tbTrescXML.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbTrescXML.Location = new System.Drawing.Point(0, 0);
            this.tbTrescXML.Multiline = true;
            this.tbTrescXML.Name = "tbTrescXML";
            this.tbTrescXML.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.tbTrescXML.Size = new System.Drawing.Size(803, 241);
            this.tbTrescXML.TabIndex = 0;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.btnZamknij);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel4.Location = new System.Drawing.Point(0, 307);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(807, 55);
            this.panel4.TabIndex = 8;
            // 
            // btnZamknij
            // 
            this.btnZamknij.Location = new System.Drawing.Point(5, 3);
            this.btnZamknij.Name = "btnZamknij";
            this.btnZamknij.Size = new System.Drawing.Size(160, 47);
            this.btnZamknij.TabIndex = 1;
            this.btnZamknij.Text = "Zakończ";
            this.btnZamknij.UseVisualStyleBackColor = true;
            this.btnZamknij.Click += new System.EventHandler(this.btnZamknij_Click);
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.btnZaladuj);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.tbSciezkaPlikuXML);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(807, 62);
            this.panel2.TabIndex = 6;
            // 
            // btnZaladuj
            // 
            this.btnZaladuj.Location = new System.Drawing.Point(589, 24);
            this.btnZaladuj.Name = "btnZaladuj";
            this.btnZaladuj.Size = new System.Drawing.Size(198, 20);
            this.btnZaladuj.TabIndex = 16;
            this.btnZaladuj.Text = "Załaduj XML";
            this.btnZaladuj.UseVisualStyleBackColor = true;
            this.btnZaladuj.Click += new System.EventHandler(this.btnZaladuj_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(11, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(110, 13);
            this.label2.TabIndex = 15;
            this.label2.Text = "Ścieżka do pliku XML";
            // 
            // tbSciezkaPlikuXML
            // 
            this.tbSciezkaPlikuXML.Location = new System.Drawing.Point(14, 24);
            this.tbSciezkaPlikuXML.Name = "tbSciezkaPlikuXML";
            this.tbSciezkaPlikuXML.Size = new System.Drawing.Size(569, 20);
            this.tbSciezkaPlikuXML.TabIndex = 10;
            // 
            // tpImport
            // 
            this.tpImport.Controls.Add(this.pnlDaneImportu);
            this.tpImport.Controls.Add(this.panel6);
            this.tpImport.Location = new System.Drawing.Point(4, 22);
            this.tpImport.Name = "tpImport";
            this.tpImport.Padding = new System.Windows.Forms.Padding(3);
            this.tpImport.Size = new System.Drawing.Size(817, 372);
            this.tpImport.TabIndex = 2;
            this.tpImport.Text = "Import";
            this.tpImport.UseVisualStyleBackColor = true;
            // 
            // pnlDaneImportu
            // 
            this.pnlDaneImportu.AutoScroll = true;
            this.pnlDaneImportu.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlDaneImportu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDaneImportu.Location = new System.Drawing.Point(3, 40);
            this.pnlDaneImportu.Name = "pnlDaneImportu";
            this.pnlDaneImportu.Size = new System.Drawing.Size(811, 329);
            this.pnlDaneImportu.TabIndex = 4;
            // 
            // panel6
            // 
            this.panel6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel6.Controls.Add(this.label3);
            this.panel6.Controls.Add(this.cmbServerImport);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel6.Location = new System.Drawing.Point(3, 3);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(811, 37);
            this.panel6.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(21, 11);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(103, 13);
            this.label3.TabIndex = 1;
            this.label3.Text = "Serwer bazy danych";
            // 
            // cmbServerImport
            // 
            this.cmbServerImport.AutoCompleteCustomSource.AddRange(new string[] {
            "MSSql",
            "Firebird"});
            this.cmbServerImport.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cmbServerImport.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.cmbServerImport.FormattingEnabled = true;
            this.cmbServerImport.Items.AddRange(new object[] {
            "MSSql",
            "Firebird"});
            this.cmbServerImport.Location = new System.Drawing.Point(138, 8);
            this.cmbServerImport.Name = "cmbServerImport";
            this.cmbServerImport.Size = new System.Drawing.Size(187, 21);
            this.cmbServerImport.TabIndex = 0;
            this.cmbServerImport.SelectedIndexChanged += new System.EventHandler(this.cmbServerImport_SelectedIndexChanged);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(825, 398);
            this.Controls.Add(this.tcMain);
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Import/Export XML Demo";
            this.tcMain.ResumeLayout(false);
            this.tpExport.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tpXml.ResumeLayout(false);
            this.pnlXMLTresc.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.tpImport.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.ResumeLayout(false);
        }
        #region Fields
        private TabControl tcMain;
        private TabPage tpExport;
        private TabPage tpXml;
        private TabPage tpImport;
        private Panel panel1;
        private Label label1;
        private ComboBox cmbSerwer;
        private Panel pnlDane;
        private Panel pnlXMLTresc;
        private Panel panel2;
        private Button btnZaladuj;
        private Label label2;
        private TextBox tbSciezkaPlikuXML;
        private Panel panel3;
        private TextBox tbTrescXML;
        private Panel panel4;
        private Button btnZamknij;
        private Panel pnlDaneImportu;
        private Panel panel6;
        private Label label3;
        private ComboBox cmbServerImport;
        #endregion
    }
}
