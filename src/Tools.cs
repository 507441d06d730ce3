/*
 * Static helpers with no shared state: text-to-number and list-to-text conversion, Windows Forms
 * message boxes and combo-box text, and appending to a log file. Message helpers fall back to the
 * executing assembly's name for a title, and the logger writes to log.txt resolved against the
 * current directory.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Windows.Forms;
using System.IO;

namespace WordPressPost
{
    class Tools
    {
        internal static int Str2Int(string s)
        {
            // Throws for null, non-numeric or out-of-range text: "12" gives 12 but "12a" throws,
            // which MedyaYukle relies on its catch to absorb.
            return Int32.Parse(s);
        }

        /// <summary>
        /// An empty list gives ""; ["a","b"] gives "a\r\nb\r\n"; a non-string item throws when the
        /// loop casts it.
        /// </summary>
        internal static string Dizi2Str(ArrayList dizi)
        {
            string sonuc = "";
            foreach (string s in dizi)
            {
                // Each item is followed by a Windows line break, "\r\n".
                sonuc = sonuc + s + "\r\n";
            }
            return sonuc;
        }

        /// <summary>
        /// Message Goster
        /// </summary>
        /// <param name="s">Mesaj</param>
        /// <param name="title">Başlık</param>
        public static void Goster(string s, string title)
        {
            // A null title throws here; only an empty one falls back to the assembly name.
            if (title.Length == 0) title = Assembly.GetExecutingAssembly().GetName().Name;
            MessageBox.Show(s, title);
        }

        /// <summary>
        /// Mesaj Goster
        /// </summary>
        /// <param name="s"></param>
        public static void Goster(string s)
        {
            MessageBox.Show(s, Assembly.GetExecutingAssembly().GetName().Name);
        }

        /// <summary>
        /// Hata Mesaji Goster
        /// </summary>
        /// <param name="s">Hata Mesaji</param>
        /// <param name="title">Başlık</param>
        public static void GosterHata(string s, string title)
        {
            if (title.Length == 0) title = Assembly.GetExecutingAssembly().GetName().Name;
            MessageBox.Show(s, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void Logla(string error)
        {
            // DateTime.Now is formatted with the current culture, and " \n" puts the error text on
            // the line after the timestamp.
            string log = DateTime.Now + " \n" + error;
            try
            {
                using (StreamWriter w = File.AppendText("log.txt"))
                {
                    w.WriteLine(log);
                    w.Flush();
                    w.Close();
                }
            }
            catch (Exception)
            {
                // After a failed first attempt the same append is tried once more; a second
                // failure is not caught and reaches the caller.
                using (StreamWriter w = File.AppendText("log.txt")) {
                    w.WriteLine(log);
                    w.Flush();
                    w.Close();
                }
            }
        }

        public static string getComboBoxSelectedText(ComboBox comboBox)
        {
            // With nothing selected, "" is passed in, so the result is an empty string rather than
            // null.
            return comboBox.GetItemText(comboBox.SelectedItem ?? "");
        }
    }

}
