/*
 * Loads the saved blog address, user name and password into the text boxes and fills the category
 * list from the blog. It then sends each button click to one shared Makale instance. Save writes
 * the three settings back and reloads the categories. Publish copies the title, content, keywords
 * and selected category into that instance and calls Yolla. The list and "Post 88" actions show
 * any exception as a message and write it to the log.
 */
using System;
using System.Windows.Forms;
using WordPressPost.Properties;

namespace WordPressPost
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// One instance serves every button, so values set on it, such as the media ID stored by an
        /// upload, carry over to later calls.
        /// </summary>
        Makale makale = new Makale();

        public Form1()
        {
            InitializeComponent();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            textBoxUrl.Text = Settings.Default.SettingUrl;
            textBoxKullanici.Text = Settings.Default.SettingUserName;
            textBoxSifre.Text = Settings.Default.SettingPassword;
            KategorileriDoldur();
        }

        private void KategorileriDoldur()
        {
            comboBoxKategori.Items.Clear();
            // The box is cleared first, so reloading after a save replaces the categories instead
            // of appending a second copy.
            makale.FillKategoriler(comboBoxKategori);
        }

        private void buttonKaydet_Click(object sender, EventArgs e)
        {
            Settings.Default.SettingUrl = textBoxUrl.Text;
            Settings.Default.SettingUserName = textBoxKullanici.Text;
            Settings.Default.SettingPassword = textBoxSifre.Text;
            Settings.Default.Save();
            // Categories are reloaded after saving so that the list matches the blog and account
            // just entered.
            KategorileriDoldur();
        }

        private void buttonMedya_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = "Images|*.jpg;*.png;*.gif;*.bmp|All files|*.*";
                if (dialog.ShowDialog() != DialogResult.OK) return;
                int id = makale.MedyaYukle(dialog.FileName);
                // MedyaYukle returns 0 on failure, for example when the file is missing, so 0 is
                // read as an error rather than as an ID.
                if (id == 0) Tools.GosterHata("Upload failed: " + dialog.FileName, "");
                else Tools.Goster("Media ID : " + id);
            }
        }

        private void buttonYolla_Click(object sender, EventArgs e)
        {
            makale.Baslik = textBoxBaslik.Text;
            makale.Icerik = textBoxIcerik.Text;
            makale.Kelimeler = textBoxKelimeler.Text;
            makale.Kategori = Tools.getComboBoxSelectedText(comboBoxKategori);
            // Yolla reports success or failure in its returned text, which is shown as it is; this
            // handler does not catch exceptions.
            Tools.Goster(makale.Yolla());
        }

        private void buttonListe_Click(object sender, EventArgs e)
        {
            try
            {
                textBoxListe.Text = makale.PostsGetList();
            }
            catch (Exception ex)
            {
                HataGoster(ex);
            }
        }

        private void buttonPost88_Click(object sender, EventArgs e)
        {
            try
            {
                makale.PostGet();
            }
            catch (Exception ex)
            {
                HataGoster(ex);
            }
        }

        /// <summary>
        /// Logs the full exception text, including the stack trace, but shows the user only its
        /// message.
        /// </summary>
        private void HataGoster(Exception ex)
        {
            Tools.Logla(ex.ToString());
            Tools.GosterHata(ex.Message, "");
        }
    }
}
