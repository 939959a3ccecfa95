namespace ImportExportXML
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    partial class MSSqlImportForm
    {
        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.tbPolaczenie = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tbSciezkaPlikuXML = new System.Windows.Forms.TextBox();
            this.btnWczytaj = new System.Windows.Forms.Button();
            this.lbTablice = new System.Windows.Forms.ListBox();
            this.lbPola = new System.Windows.Forms.ListBox();
            this.lbTypyPol = new System.Windows.Forms.ListBox();
            this.lbDlugosciPol = new System.Windows.Forms.ListBox();
            this.dgvDane = new System.Windows.Forms.DataGridView();
            this.btnImportuj = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDane)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(11, 8);
            this.label1.Name = "label1";
            this.label1.Text = "Połączenie z bazą";
            // 
            // tbPolaczenie
            // 
            this.tbPolaczenie.Location = new System.Drawing.Point(14, 24);
            this.tbPolaczenie.Name = "tbPolaczenie";
            this.tbPolaczenie.Size = new System.Drawing.Size(773, 20);
            this.tbPolaczenie.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(11, 50);
            this.label2.Name = "label2";
            this.label2.Text = "Ścieżka do pliku XML";
            // 
            // tbSciezkaPlikuXML
            // 
            this.tbSciezkaPlikuXML.Location = new System.Drawing.Point(14, 66);
            this.tbSciezkaPlikuXML.Name = "tbSciezkaPlikuXML";
            this.tbSciezkaPlikuXML.Size = new System.Drawing.Size(569, 20);
            this.tbSciezkaPlikuXML.TabIndex = 1;
            // 
            // btnWczytaj
            // 
            this.btnWczytaj.Location = new System.Drawing.Point(589, 66);
            this.btnWczytaj.Name = "btnWczytaj";
            this.btnWczytaj.Size = new System.Drawing.Size(198, 20);
            this.btnWczytaj.TabIndex = 2;
            this.btnWczytaj.Text = "Wczytaj XML";
            this.btnWczytaj.UseVisualStyleBackColor = true;
            this.btnWczytaj.Click += new System.EventHandler(this.btnWczytaj_Click);
            // 
            // lbTablice
            // 
            this.lbTablice.Location = new System.Drawing.Point(14, 94);
            this.lbTablice.Name = "lbTablice";
            this.lbTablice.Size = new System.Drawing.Size(180, 82);
            this.lbTablice.TabIndex = 3;
            // 
            // lbPola
            // 
            this.lbPola.Location = new System.Drawing.Point(200, 94);
            this.lbPola.Name = "lbPola";
            this.lbPola.Size = new System.Drawing.Size(180, 82);
            this.lbPola.TabIndex = 4;
            // 
            // lbTypyPol
            // 
            this.lbTypyPol.Location = new System.Drawing.Point(386, 94);
            this.lbTypyPol.Name = "lbTypyPol";
            this.lbTypyPol.Size = new System.Drawing.Size(250, 82);
            this.lbTypyPol.TabIndex = 5;
            // 
            // lbDlugosciPol
            // 
            this.lbDlugosciPol.Location = new System.Drawing.Point(642, 94);
            this.lbDlugosciPol.Name = "lbDlugosciPol";
            this.lbDlugosciPol.Size = new System.Drawing.Size(100, 82);
            this.lbDlugosciPol.TabIndex = 6;
            // 
            // dgvDane
            // 
            this.dgvDane.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvDane.Location = new System.Drawing.Point(14, 182);
            this.dgvDane.Name = "dgvDane";
            this.dgvDane.Size = new System.Drawing.Size(773, 170);
            this.dgvDane.TabIndex = 7;
            // 
            // btnImportuj
            // 
            this.btnImportuj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnImportuj.Location = new System.Drawing.Point(589, 360);
            this.btnImportuj.Name = "btnImportuj";
            this.btnImportuj.Size = new System.Drawing.Size(198, 26);
            this.btnImportuj.TabIndex = 8;
            this.btnImportuj.Text = "Importuj";
            this.btnImportuj.UseVisualStyleBackColor = true;
            this.btnImportuj.Click += new System.EventHandler(this.btnImportuj_Click);
            // 
            // MSSqlImportForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 400);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbPolaczenie);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbSciezkaPlikuXML);
            this.Controls.Add(this.btnWczytaj);
            this.Controls.Add(this.lbTablice);
            this.Controls.Add(this.lbPola);
            this.Controls.Add(this.lbTypyPol);
            this.Controls.Add(this.lbDlugosciPol);
            this.Controls.Add(this.dgvDane);
            this.Controls.Add(this.btnImportuj);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "MSSqlImportForm";
            this.Text = "MSSql";
            ((System.ComponentModel.ISupportInitialize)(this.dgvDane)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #region Fields
        private Label label1;
        private TextBox tbPolaczenie;
        private Label label2;
        private TextBox tbSciezkaPlikuXML;
        private Button btnWczytaj;
        private ListBox lbTablice;
        private ListBox lbPola;
        private ListBox lbTypyPol;
        private ListBox lbDlugosciPol;
        private DataGridView dgvDane;
        private Button btnImportuj;
        #endregion
    }
}
