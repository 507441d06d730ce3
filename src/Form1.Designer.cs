namespace WordPressPost
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelUrl = new System.Windows.Forms.Label();
            this.textBoxUrl = new System.Windows.Forms.TextBox();
            this.labelKullanici = new System.Windows.Forms.Label();
            this.textBoxKullanici = new System.Windows.Forms.TextBox();
            this.labelSifre = new System.Windows.Forms.Label();
            this.textBoxSifre = new System.Windows.Forms.TextBox();
            this.buttonKaydet = new System.Windows.Forms.Button();
            this.labelKategori = new System.Windows.Forms.Label();
            this.comboBoxKategori = new System.Windows.Forms.ComboBox();
            this.labelBaslik = new System.Windows.Forms.Label();
            this.textBoxBaslik = new System.Windows.Forms.TextBox();
            this.labelIcerik = new System.Windows.Forms.Label();
            this.textBoxIcerik = new System.Windows.Forms.TextBox();
            this.labelKelimeler = new System.Windows.Forms.Label();
            this.textBoxKelimeler = new System.Windows.Forms.TextBox();
            this.buttonMedya = new System.Windows.Forms.Button();
            this.buttonYolla = new System.Windows.Forms.Button();
            this.buttonListe = new System.Windows.Forms.Button();
            this.buttonPost88 = new System.Windows.Forms.Button();
            this.textBoxListe = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // labelUrl
            // 
            this.labelUrl.AutoSize = true;
            this.labelUrl.Location = new System.Drawing.Point(12, 15);
            this.labelUrl.Name = "labelUrl";
            this.labelUrl.Text = "Blog address";
            // 
            // textBoxUrl
            // 
            this.textBoxUrl.Location = new System.Drawing.Point(110, 12);
            this.textBoxUrl.Name = "textBoxUrl";
            this.textBoxUrl.Size = new System.Drawing.Size(260, 20);
            // 
            // labelKullanici
            // 
            this.labelKullanici.AutoSize = true;
            this.labelKullanici.Location = new System.Drawing.Point(12, 41);
            this.labelKullanici.Name = "labelKullanici";
            this.labelKullanici.Text = "User name";
            // 
            // textBoxKullanici
            // 
            this.textBoxKullanici.Location = new System.Drawing.Point(110, 38);
            this.textBoxKullanici.Name = "textBoxKullanici";
            this.textBoxKullanici.Size = new System.Drawing.Size(260, 20);
            // 
            // labelSifre
            // 
            this.labelSifre.AutoSize = true;
            this.labelSifre.Location = new System.Drawing.Point(12, 67);
            this.labelSifre.Name = "labelSifre";
            this.labelSifre.Text = "Password";
            // 
            // textBoxSifre
            // 
            this.textBoxSifre.PasswordChar = '*';
            this.textBoxSifre.Location = new System.Drawing.Point(110, 64);
            this.textBoxSifre.Name = "textBoxSifre";
            this.textBoxSifre.Size = new System.Drawing.Size(260, 20);
            // 
            // buttonKaydet
            // 
            this.buttonKaydet.Location = new System.Drawing.Point(380, 62);
            this.buttonKaydet.Name = "buttonKaydet";
            this.buttonKaydet.Size = new System.Drawing.Size(100, 25);
            this.buttonKaydet.Text = "Save";
            this.buttonKaydet.Click += new System.EventHandler(this.buttonKaydet_Click);
            // 
            // labelKategori
            // 
            this.labelKategori.AutoSize = true;
            this.labelKategori.Location = new System.Drawing.Point(12, 103);
            this.labelKategori.Name = "labelKategori";
            this.labelKategori.Text = "Category";
            // 
            // comboBoxKategori
            // 
            this.comboBoxKategori.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxKategori.Location = new System.Drawing.Point(110, 100);
            this.comboBoxKategori.Name = "comboBoxKategori";
            this.comboBoxKategori.Size = new System.Drawing.Size(260, 20);
            // 
            // labelBaslik
            // 
            this.labelBaslik.AutoSize = true;
            this.labelBaslik.Location = new System.Drawing.Point(12, 133);
            this.labelBaslik.Name = "labelBaslik";
            this.labelBaslik.Text = "Title";
            // 
            // textBoxBaslik
            // 
            this.textBoxBaslik.Location = new System.Drawing.Point(110, 130);
            this.textBoxBaslik.Name = "textBoxBaslik";
            this.textBoxBaslik.Size = new System.Drawing.Size(370, 20);
            // 
            // labelIcerik
            // 
            this.labelIcerik.AutoSize = true;
            this.labelIcerik.Location = new System.Drawing.Point(12, 159);
            this.labelIcerik.Name = "labelIcerik";
            this.labelIcerik.Text = "Content";
            // 
            // textBoxIcerik
            // 
            this.textBoxIcerik.Multiline = true;
            this.textBoxIcerik.Location = new System.Drawing.Point(110, 156);
            this.textBoxIcerik.Name = "textBoxIcerik";
            this.textBoxIcerik.Size = new System.Drawing.Size(370, 120);
            // 
            // labelKelimeler
            // 
            this.labelKelimeler.AutoSize = true;
            this.labelKelimeler.Location = new System.Drawing.Point(12, 289);
            this.labelKelimeler.Name = "labelKelimeler";
            this.labelKelimeler.Text = "Keywords";
            // 
            // textBoxKelimeler
            // 
            this.textBoxKelimeler.Location = new System.Drawing.Point(110, 286);
            this.textBoxKelimeler.Name = "textBoxKelimeler";
            this.textBoxKelimeler.Size = new System.Drawing.Size(370, 20);
            // 
            // buttonMedya
            // 
            this.buttonMedya.Location = new System.Drawing.Point(110, 318);
            this.buttonMedya.Name = "buttonMedya";
            this.buttonMedya.Size = new System.Drawing.Size(115, 25);
            this.buttonMedya.Text = "Upload image...";
            this.buttonMedya.Click += new System.EventHandler(this.buttonMedya_Click);
            // 
            // buttonYolla
            // 
            this.buttonYolla.Location = new System.Drawing.Point(235, 318);
            this.buttonYolla.Name = "buttonYolla";
            this.buttonYolla.Size = new System.Drawing.Size(75, 25);
            this.buttonYolla.Text = "Publish";
            this.buttonYolla.Click += new System.EventHandler(this.buttonYolla_Click);
            // 
            // buttonListe
            // 
            this.buttonListe.Location = new System.Drawing.Point(320, 318);
            this.buttonListe.Name = "buttonListe";
            this.buttonListe.Size = new System.Drawing.Size(75, 25);
            this.buttonListe.Text = "List posts";
            this.buttonListe.Click += new System.EventHandler(this.buttonListe_Click);
            // 
            // buttonPost88
            // 
            this.buttonPost88.Location = new System.Drawing.Point(405, 318);
            this.buttonPost88.Name = "buttonPost88";
            this.buttonPost88.Size = new System.Drawing.Size(75, 25);
            this.buttonPost88.Text = "Post 88";
            this.buttonPost88.Click += new System.EventHandler(this.buttonPost88_Click);
            // 
            // textBoxListe
            // 
            this.textBoxListe.Multiline = true;
            this.textBoxListe.ReadOnly = true;
            this.textBoxListe.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxListe.Location = new System.Drawing.Point(12, 354);
            this.textBoxListe.Name = "textBoxListe";
            this.textBoxListe.Size = new System.Drawing.Size(468, 200);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(492, 566);
            this.Controls.Add(this.labelUrl);
            this.Controls.Add(this.textBoxUrl);
            this.Controls.Add(this.labelKullanici);
            this.Controls.Add(this.textBoxKullanici);
            this.Controls.Add(this.labelSifre);
            this.Controls.Add(this.textBoxSifre);
            this.Controls.Add(this.buttonKaydet);
            this.Controls.Add(this.labelKategori);
            this.Controls.Add(this.comboBoxKategori);
            this.Controls.Add(this.labelBaslik);
            this.Controls.Add(this.textBoxBaslik);
            this.Controls.Add(this.labelIcerik);
            this.Controls.Add(this.textBoxIcerik);
            this.Controls.Add(this.labelKelimeler);
            this.Controls.Add(this.textBoxKelimeler);
            this.Controls.Add(this.buttonMedya);
            this.Controls.Add(this.buttonYolla);
            this.Controls.Add(this.buttonListe);
            this.Controls.Add(this.buttonPost88);
            this.Controls.Add(this.textBoxListe);
            this.Name = "Form1";
            this.Text = "WordPressPost";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelUrl;
        private System.Windows.Forms.TextBox textBoxUrl;
        private System.Windows.Forms.Label labelKullanici;
        private System.Windows.Forms.TextBox textBoxKullanici;
        private System.Windows.Forms.Label labelSifre;
        private System.Windows.Forms.TextBox textBoxSifre;
        private System.Windows.Forms.Button buttonKaydet;
        private System.Windows.Forms.Label labelKategori;
        private System.Windows.Forms.ComboBox comboBoxKategori;
        private System.Windows.Forms.Label labelBaslik;
        private System.Windows.Forms.TextBox textBoxBaslik;
        private System.Windows.Forms.Label labelIcerik;
        private System.Windows.Forms.TextBox textBoxIcerik;
        private System.Windows.Forms.Label labelKelimeler;
        private System.Windows.Forms.TextBox textBoxKelimeler;
        private System.Windows.Forms.Button buttonMedya;
        private System.Windows.Forms.Button buttonYolla;
        private System.Windows.Forms.Button buttonListe;
        private System.Windows.Forms.Button buttonPost88;
        private System.Windows.Forms.TextBox textBoxListe;
    }
}
