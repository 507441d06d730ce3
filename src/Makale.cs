/*
 * Sends posts to a blog over XML-RPC and reads posts and categories back, always at the endpoint
 * formed by appending "xmlrpc.php" to Settings.Default.SettingUrl and with the stored user name
 * and password. A caller sets the public fields and may call MedyaYukle first, so the uploaded
 * file's id lands in MedyaId. Yolla then copies the fields into a blogInfo and posts it through an
 * IgetCatList proxy. Yolla, MedyaYukle and FillKategoriler turn exceptions into a returned string,
 * a zero id or console output; the other methods let them through.
 */
using CookComputing.XmlRpc;
using System;
using System.Linq;
using WordPressPost.Properties;

namespace WordPressPost {
    class Makale
    {
        public string Baslik { get; set; }
        public string Icerik { get; set; }
        public string Kategori { get; set; }
        public string Kelimeler { get; set; }
        /// <summary>
        /// Stays 0 until MedyaYukle succeeds; Yolla sends it as the thumbnail id in text form, so 0
        /// goes out as "0".
        /// </summary>
        public int MedyaId { get; set; }

        IgetCatList _proxy;
        XmlRpcClientProtocol _clientProtocol;

        internal string Yolla() {
            // A struct local, so all five fields must be assigned below before content can be
            // passed to newPost; a new field would need an assignment here too.
            blogInfo content;
            content.title = this.Baslik;
            content.description = this.Icerik;
            content.wp_post_thumbnail = this.MedyaId+"";
            content.categories = new string[] { this.Kategori };

            content.mt_keywords = this.FillKeywords();

            try
            {
                _proxy = (IgetCatList)XmlRpcProxyGen.Create(typeof(IgetCatList));
                // The generated proxy also derives from XmlRpcClientProtocol, and this cast is
                // what exposes Url; a fresh proxy is built on every Yolla call.
                _clientProtocol = (XmlRpcClientProtocol)_proxy;
                _clientProtocol.Url = Settings.Default.SettingUrl + "xmlrpc.php";
                // Blog id 1 and publish flag 1 are fixed here; on success the server's new post id
                // is appended to the message, e.g. "Post ID : 57".
                string postId = _proxy.newPost(1, Settings.Default.SettingUserName, Settings.Default.SettingPassword, content, 1);
                return "Posted to Blog successfullly! Post ID : " + postId;
            }
            catch (Exception ex)
            {
                // Only the stack trace is returned, without the exception message, so the caller
                // gets a string on both paths.
                return "Error!" + ex.StackTrace;
            }
        }

        /// <summary>
        /// Keywords are split at commas: "a,b" gives ["a","b"], a single word "a" gives ["a"] and
        /// an empty text gives an empty array. Pieces keep surrounding spaces; a null Kelimeler throws.
        /// </summary>
        private string[] FillKeywords()
        {
            if (this.Kelimeler.Length > 0)
            {
                return this.Kelimeler.Split(new char[] { ',' });
            }
            return new string[] { };
        }

        internal int MedyaYukle(string mediaFile)
        {
            Boolean overwrite = true;

            try
            {
                Data data = new Data();
                data.bits = System.IO.File.ReadAllBytes(mediaFile);
                data.name = System.IO.Path.GetFileName(mediaFile);
                // The extension keeps its dot and case: "a.PNG" gives ".PNG", which matches the
                // png check, while ".Jpg" matches none and is sent unchanged.
                string dosyaTipi = System.IO.Path.GetExtension(mediaFile);
                // Extensions other than jpg, jpeg, png or gif are sent as the raw extension, such as
                // ".bmp", in place of a MIME type.
                if (dosyaTipi.Contains("JPG") || dosyaTipi.Contains("jpg") || dosyaTipi.Contains("JPEG") || dosyaTipi.Contains("jpeg")) dosyaTipi = "image/jpg";
                if (dosyaTipi.Contains("PNG") || dosyaTipi.Contains("png")) dosyaTipi = "image/png";
                if (dosyaTipi.Contains("GIF") || dosyaTipi.Contains("gif")) dosyaTipi = "image/gif";
                data.type = dosyaTipi;
                XmlRpc mediaWordPress = new XmlRpc();
                mediaWordPress.Url = Settings.Default.SettingUrl + "xmlrpc.php";                
                DataReturn r = mediaWordPress.NewMediaObject("0", Settings.Default.SettingUserName, Settings.Default.SettingPassword, data, overwrite);
                // Tools.Str2Int throws if the returned id is not numeric; the catch below then
                // yields 0 and MedyaId keeps its earlier value.
                MedyaId = Tools.Str2Int( r.id );
                return MedyaId;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.StackTrace);
            }

            return 0;
        }

        internal string PostsGetList()
        {
            string sonuc = "";

            XmlRpc x = new XmlRpc();
            x.Url = Settings.Default.SettingUrl + "xmlrpc.php";
            // Nothing here catches exceptions, so a failed call reaches the caller; at most 100
            // posts are asked for.
            Post[] rp = x.GetRecentPosts("0", Settings.Default.SettingUserName, Settings.Default.SettingPassword, 100);
            foreach(Post p in rp)
            {
                sonuc = sonuc + "Post Title :" + p.title + Environment.NewLine;
                // Only the first category is listed, and none for a post with no categories.
                sonuc = sonuc + "Post Category :" + (p.categories.Length > 0 ? p.categories[0] : "") + Environment.NewLine;
                sonuc = sonuc + "Post Description :" + Environment.NewLine;
                sonuc = sonuc + p.description + Environment.NewLine;
            }
            return sonuc;
        }

        internal void PostGet()
        {
            // get an existing post
            XmlRpc x = new XmlRpc();
            x.Url = Settings.Default.SettingUrl + "xmlrpc.php";
            // Always fetches post "88" and prints it to the console; a failed call throws to the
            // caller.
            Post rPost = x.GetPost( "88", Settings.Default.SettingUserName, Settings.Default.SettingPassword);
            Console.WriteLine(rPost.title);
            foreach(string cat in rPost.categories)
            {
                Console.WriteLine(cat);
            }
            Console.WriteLine(rPost.dateCreated.ToString());
            Console.WriteLine(rPost.description);

        }
        public void FillKategoriler(System.Windows.Forms.ComboBox box)
        {
            try
            {
                XmlRpc xc = new XmlRpc();
                xc.Url = Settings.Default.SettingUrl + "xmlrpc.php";
                Category[] k = xc.GetCategories("0", Settings.Default.SettingUserName, Settings.Default.SettingPassword);
                foreach(Category c in k)
                {
                    // Items are added and never cleared, so calling this twice lists every
                    // category twice; each item is the description, not the title.
                    box.Items.Add( c.description );
                }
            }
            catch(Exception ex)
            {
                Console.WriteLine(ex.StackTrace);
            }

        }

    }
}
