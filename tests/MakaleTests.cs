/*
 * Integration tests that run Makale, Tools and the XML-RPC client against a live WordPress blog at
 * the saved SettingUrl, logging in as admin/admin. Several tests publish real posts or upload real
 * files on that blog. Shared helpers write a small PNG, build a client pointed at the blog's
 * xmlrpc.php, and publish a post with a unique title.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CookComputing.XmlRpc;
using WordPressPost.Properties;
using Xunit;

namespace WordPressPost.Tests
{
    /// <summary>
    /// With Ignore, an answer that has no mt_keywords member leaves the field null instead of
    /// throwing. Members in the answer that this struct lacks are skipped in either case.
    /// </summary>
    [XmlRpcMissingMapping(MappingAction.Ignore)]
    public struct Etiketler
    {
        public string mt_keywords;
    }

    public interface IEtiketler
    {
        [XmlRpcMethod("metaWeblog.getPost")]
        Etiketler getPost(string postid, string username, string password);
    }

    public class MakaleTests
    {
        static string PngYaz()
        {
            // Every call overwrites the same temp file, so each upload sends a fresh 2×2 PNG.
            string yol = Path.Combine(Path.GetTempPath(), "wordpresspost-test.png");
            using (Bitmap resim = new Bitmap(2, 2)) resim.Save(yol, ImageFormat.Png);
            return yol;
        }

        static XmlRpc Istemci()
        {
            // Plain concatenation, so SettingUrl must end with a slash for the endpoint path to
            // come out right.
            return new XmlRpc { Url = Settings.Default.SettingUrl + "xmlrpc.php" };
        }

        static void YanlisSifreyle(Action islem)
        {
            string sifre = Settings.Default.SettingPassword;
            Settings.Default.SettingPassword = "wrong";
            // The real password is restored in finally, so a failed assertion does not leave later
            // tests with the wrong setting.
            try { islem(); } finally { Settings.Default.SettingPassword = sifre; }
        }

        static Makale Yayinla(out string postId)
        {
            // A GUID in the title lets the tests find this exact post among earlier ones.
            Makale makale = new Makale { Baslik = "Test " + Guid.NewGuid(), Icerik = "Body", Kategori = "Uncategorized", Kelimeler = "tek" };
            makale.MedyaYukle(PngYaz());
            string sonuc = makale.Yolla();
            Assert.StartsWith("Posted to Blog successfullly! Post ID : ", sonuc);
            // The ID is the text after the last space, so "... Post ID : 42" gives "42".
            postId = sonuc.Substring(sonuc.LastIndexOf(' ') + 1);
            return makale;
        }

        [Fact]
        public void Yolla_PublishesThePost_AndReportsAWrongPassword()
        {
            string postId;
            Makale makale = Yayinla(out postId);
            XmlRpc x = Istemci();
            Post post = x.GetPost(postId, "admin", "admin");
            Assert.Equal(makale.Baslik, post.title);
            Assert.Equal("Uncategorized", post.categories[0]);
            // A single keyword, with no comma, becomes the post's tag.
            IEtiketler etiketler = (IEtiketler)XmlRpcProxyGen.Create(typeof(IEtiketler));
            ((XmlRpcClientProtocol)etiketler).Url = x.Url;
            Assert.Equal("tek", etiketler.getPost(postId, "admin", "admin").mt_keywords);
            // This only fails if Makale reads the password from Settings on each call, and then
            // Yolla returns text starting with "Error!" instead of throwing.
            YanlisSifreyle(() => Assert.StartsWith("Error!", makale.Yolla()));
        }

        [Fact]
        public void MedyaYukle_StoresTheId_AndGivesZeroForAMissingFile()
        {
            Makale makale = new Makale();
            int id = makale.MedyaYukle(PngYaz());
            Assert.True(id > 0);
            Assert.Equal(id, makale.MedyaId);
            // A missing file gives 0, and the MedyaId from the earlier upload stays unchanged.
            Assert.Equal(0, makale.MedyaYukle("/nonexistent.png"));
            Assert.Equal(id, makale.MedyaId);
        }

        [Fact]
        public void PostsGetList_ListsAPublishedPostWithItsCategory()
        {
            string postId;
            Makale makale = Yayinla(out postId);
            string liste = makale.PostsGetList();
            // The trailing NewLine requires the whole title to end the line, so a longer title
            // that merely starts the same way does not match.
            Assert.Contains("Post Title :" + makale.Baslik + Environment.NewLine, liste);
            Assert.Contains("Post Category :Uncategorized", liste);
        }

        [Fact]
        public void PostGet_PrintsPost88()
        {
            StringWriter cikti = new StringWriter();
            TextWriter eski = Console.Out;
            // PostGet prints to the console, so output is captured here and the old writer is put
            // back in finally.
            Console.SetOut(cikti);
            try { new Makale().PostGet(); } finally { Console.SetOut(eski); }
            // This expects the blog's post 88 to be titled "Hello world!" and filed under
            // Uncategorized.
            Assert.StartsWith("Hello world!" + Environment.NewLine + "Uncategorized", cikti.ToString());
        }

        [Fact]
        public void FillKategoriler_FillsTheBox_AndLeavesItEmptyOnAWrongPassword()
        {
            ComboBox kutu = new ComboBox();
            new Makale().FillKategoriler(kutu);
            Assert.Contains("Uncategorized", kutu.Items.Cast<string>());
            kutu.Items.Clear();
            YanlisSifreyle(() => new Makale().FillKategoriler(kutu));
            // A wrong password must leave the box empty rather than throw out of FillKategoriler.
            Assert.Empty(kutu.Items);
        }

        [Fact]
        public void XmlRpc_NewEditGetAndDeletePost()
        {
            XmlRpc x = Istemci();
            string id = x.NewPost("0", "admin", "admin", new Post { title = "New", description = "Body" }, true);
            Assert.True(x.EditPost(id, "admin", "admin", new Post { title = "Edited", description = "Body" }, true));
            Assert.Equal("Edited", x.GetPost(id, "admin", "admin").title);
            // The first call moves the post to the trash, the second deletes it.
            Assert.True(x.DeletePost("0", id, "admin", "admin", true));
            Assert.True(x.DeletePost("0", id, "admin", "admin", true));
            // Once the post is deleted, the server answers with a fault, which the client raises
            // as an exception.
            Assert.ThrowsAny<Exception>(() => x.GetPost(id, "admin", "admin"));
        }

        [Fact]
        public void XmlRpc_NameTheBlogItsAdminAndAnUploadedFile()
        {
            XmlRpc x = Istemci();
            Assert.Equal(Settings.Default.SettingUrl, x.GetUsersBlogs("0", "admin", "admin")[0].url);
            Assert.Equal("admin", x.GetUserInfo("0", "admin", "admin").nickname);
            IgetCatList proxy = (IgetCatList)XmlRpcProxyGen.Create(typeof(IgetCatList));
            ((XmlRpcClientProtocol)proxy).Url = x.Url;
            Blog blog = proxy.blogGet("admin", "admin")[0];
            Assert.True(blog.isAdmin);
            Assert.Equal(x.Url, blog.xmlrpc);
            MediaObject medya = new MediaObject { name = "proxy.png", type = "image/png", bits = File.ReadAllBytes(PngYaz()) };
            // The optional "-N" suffix allows for WordPress renaming the file when proxy.png
            // already exists in the uploads folder.
            Assert.Matches(@"/uploads/.*/proxy(-\d+)?\.png$", proxy.newMediaObject(1, "admin", "admin", medya).url);
        }
    }

    public class ToolsTests
    {
        [Fact]
        public void GetComboBoxSelectedText_GivesTheSelectionOrEmpty()
        {
            ComboBox kutu = new ComboBox();
            kutu.Items.Add("Uncategorized");
            // With no item selected, the helper returns an empty string rather than null.
            Assert.Equal("", Tools.getComboBoxSelectedText(kutu));
            kutu.SelectedIndex = 0;
            Assert.Equal("Uncategorized", Tools.getComboBoxSelectedText(kutu));
        }

        [Fact]
        public void Logla_AppendsToLogTxt()
        {
            string metin = "log " + Guid.NewGuid();
            Tools.Logla(metin);
            // log.txt is read from the current working directory, and only its end is checked
            // because earlier runs append to the same file.
            Assert.EndsWith(metin + Environment.NewLine, File.ReadAllText("log.txt"));
        }
    }
}
