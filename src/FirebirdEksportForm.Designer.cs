namespace ImportExportXML
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    partial class FirebirdEksportForm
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
            this.btnPolacz = new System.Windows.Forms.Button();
            this.lbTablice = new System.Windows.Forms.ListBox();
            this.lbPola = new System.Windows.Forms.ListBox();
            this.lbTypyPol = new System.Windows.Forms.ListBox();
            this.lbDlugosciPol = new System.Windows.Forms.ListBox();
            this.lbIlePoPrzecinku = new System.Windows.Forms.ListBox();
            this.dgvDane = new System.Windows.Forms.DataGridView();
            this.label2 = new System.Windows.Forms.Label();
            this.tbSciezkaPlikuXML = new System.Windows.Forms.TextBox();
            this.btnEksportuj = new System.Windows.Forms.Button();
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
            this.tbPolaczenie.Size = new System.Drawing.Size(569, 20);
            this.tbPolaczenie.TabIndex = 0;
            // 
            // btnPolacz
            // 
            this.btnPolacz.Location = new System.Drawing.Point(589, 24);
            this.btnPolacz.Name = "btnPolacz";
            this.btnPolacz.Size = new System.Drawing.Size(198, 20);
            this.btnPolacz.TabIndex = 1;
            this.btnPolacz.Text = "Połącz";
            this.btnPolacz.UseVisualStyleBackColor = true;
            this.btnPolacz.Click += new System.EventHandler(this.btnPolacz_Click);
            // 
            // lbTablice
            // 
            this.lbTablice.Location = new System.Drawing.Point(14, 52);
            this.lbTablice.Name = "lbTablice";
            this.lbTablice.Size = new System.Drawing.Size(180, 95);
            this.lbTablice.TabIndex = 2;
            this.lbTablice.SelectedIndexChanged += new System.EventHandler(this.lbTablice_SelectedIndexChanged);
            // 
            // lbPola
            // 
            this.lbPola.Location = new System.Drawing.Point(200, 52);
            this.lbPola.Name = "lbPola";
            this.lbPola.Size = new System.Drawing.Size(180, 95);
            this.lbPola.TabIndex = 3;
            // 
            // lbTypyPol
            // 
            this.lbTypyPol.Location = new System.Drawing.Point(386, 52);
            this.lbTypyPol.Name = "lbTypyPol";
            this.lbTypyPol.Size = new System.Drawing.Size(180, 95);
            this.lbTypyPol.TabIndex = 4;
            // 
            // lbDlugosciPol
            // 
            this.lbDlugosciPol.Location = new System.Drawing.Point(572, 52);
            this.lbDlugosciPol.Name = "lbDlugosciPol";
            this.lbDlugosciPol.Size = new System.Drawing.Size(100, 95);
            this.lbDlugosciPol.TabIndex = 5;
            // 
            // lbIlePoPrzecinku
            // 
            this.lbIlePoPrzecinku.Location = new System.Drawing.Point(678, 52);
            this.lbIlePoPrzecinku.Name = "lbIlePoPrzecinku";
            this.lbIlePoPrzecinku.Size = new System.Drawing.Size(100, 95);
            this.lbIlePoPrzecinku.TabIndex = 9;
            // 
            // dgvDane
            // 
            this.dgvDane.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvDane.Location = new System.Drawing.Point(14, 153);
            this.dgvDane.Name = "dgvDane";
            this.dgvDane.Size = new System.Drawing.Size(773, 190);
            this.dgvDane.TabIndex = 6;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(11, 350);
            this.label2.Name = "label2";
            this.label2.Text = "Ścieżka do pliku XML";
            // 
            // tbSciezkaPlikuXML
            // 
            this.tbSciezkaPlikuXML.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tbSciezkaPlikuXML.Location = new System.Drawing.Point(14, 366);
            this.tbSciezkaPlikuXML.Name = "tbSciezkaPlikuXML";
            this.tbSciezkaPlikuXML.Size = new System.Drawing.Size(569, 20);
            this.tbSciezkaPlikuXML.TabIndex = 7;
            // 
            // btnEksportuj
            // 
            this.btnEksportuj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnEksportuj.Location = new System.Drawing.Point(589, 366);
            this.btnEksportuj.Name = "btnEksportuj";
            this.btnEksportuj.Size = new System.Drawing.Size(198, 20);
            this.btnEksportuj.TabIndex = 8;
            this.btnEksportuj.Text = "Eksportuj";
            this.btnEksportuj.UseVisualStyleBackColor = true;
            this.btnEksportuj.Click += new System.EventHandler(this.btnEksportuj_Click);
            // 
            // FirebirdEksportForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 400);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbPolaczenie);
            this.Controls.Add(this.btnPolacz);
            this.Controls.Add(this.lbTablice);
            this.Controls.Add(this.lbPola);
            this.Controls.Add(this.lbTypyPol);
            this.Controls.Add(this.lbDlugosciPol);
            this.Controls.Add(this.lbIlePoPrzecinku);
            this.Controls.Add(this.dgvDane);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbSciezkaPlikuXML);
            this.Controls.Add(this.btnEksportuj);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FirebirdEksportForm";
            this.Text = "Firebird";
            ((System.ComponentModel.ISupportInitialize)(this.dgvDane)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #region Fields
        private Label label1;
        private TextBox tbPolaczenie;
        private Button btnPolacz;
        private ListBox lbTablice;
        private ListBox lbPola;
        private ListBox lbTypyPol;
        private ListBox lbDlugosciPol;
        private ListBox lbIlePoPrzecinku;
        private DataGridView dgvDane;
        private Label label2;
        private TextBox tbSciezkaPlikuXML;
        private Button btnEksportuj;
        #endregion
    }
}
