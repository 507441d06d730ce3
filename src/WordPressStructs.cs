/*
 * Declares the XML-RPC data shapes and two client routes for calling a blog's metaWeblog, blogger
 * and wp methods. Struct field names become XML-RPC struct member names on the wire, and types
 * marked XmlRpcMissingMapping(Ignore) accept responses that lack some members instead of failing.
 * IgetCatList is turned into a proxy by XmlRpcProxyGen, while XmlRpc derives from
 * XmlRpcClientProtocol and forwards each call through Invoke. Either route needs its Url set
 * before a call.
 */
using System;
using CookComputing.XmlRpc;

namespace WordPressPost
{
    /// <summary>
    /// Yolla fills every field; because field names are the wire names, renaming mt_keywords or
    /// wp_post_thumbnail changes what the server receives.
    /// </summary>
    public struct blogInfo
    {
        public string title;
        public string description;
        public string[] categories;
        public string[] mt_keywords;
        public string wp_post_thumbnail;
    }

    /// <summary>
    /// Returned by GetCategories; FillKategoriler shows description and ignores title.
    /// </summary>
    [XmlRpcMissingMapping(MappingAction.Ignore)]
    public struct Category
    {
        public string description;
        public string title;
    }

    /// <summary>
    /// Bits travel as base64; MedyaYukle fills name, type and bits and passes its overwrite flag as
    /// a separate argument.
    /// </summary>
    [XmlRpcMissingMapping(MappingAction.Ignore)]
    public struct Data
    {
        public string name;
        public string type;
        public byte[] bits;
        public bool overwrite;
    }

    /// <summary>
    /// The id arrives as text, and MedyaYukle parses it with Tools.Str2Int, so a non-numeric id
    /// ends the upload with 0.
    /// </summary>
    public struct DataReturn
    {
        public string id;
        public string file;
        public string url;
        public string type;
    }

    /// <summary>
    /// dateCreated maps from the XML-RPC date type; PostsGetList and PostGet read categories, and
    /// PostsGetList lists only its first entry.
    /// </summary>
    [XmlRpcMissingMapping(MappingAction.Ignore)]
    public struct Post
    {
        public string title;
        public string description;
        public string post_type;
        public DateTime dateCreated;
        public string[] categories;
    }


    /// <summary>
    /// Proxy interface for XmlRpcProxyGen.Create; the attribute strings, not the C# method names,
    /// pick the remote method.
    /// </summary>
    public interface IgetCatList
    {
        /// <summary>
        /// Yolla passes 1 for both blogId and publish; the result is the new post id as text.
        /// </summary>
        [XmlRpcMethod("metaWeblog.newPost")]
        string newPost(int blogId, string strUserName, string strPassword, blogInfo content, int publish);

        /// <summary>
        /// Takes a MediaObject with no overwrite flag and yields only a url, whereas
        /// XmlRpc.NewMediaObject sends Data plus overwrite and returns DataReturn.
        /// </summary>
        [XmlRpcMethod("metaWeblog.newMediaObject",
            Description = "Add a media object to a post using the metaWeblog API. Returns media url as a string.")]
        MediaObjectUrl newMediaObject(int blogid, string username, string password, MediaObject mediaObject);


        /// <summary>
        /// Needs only the user name and password and returns one Blog per blog the user has.
        /// </summary>
        [XmlRpcMethod("wp.getUsersBlogs")]
        Blog[] blogGet(string strUserName, string strPassword);        
    }


    public struct MediaObject
    {
        public string name; // filename.ext
        public string type; // mime type
        public byte[] bits; // binary data
    }

    public struct MediaObjectUrl
    {
        public string url;
    }

    [XmlRpcMissingMapping(MappingAction.Ignore)]
    public struct UserBlog
    {
        public string url;
        public string blogid;
        public string blogName;
    }

    [XmlRpcMissingMapping(MappingAction.Ignore)]
    public struct UserInfo
    {
        public string nickname;
        public string userid;
        public string url;
        public string email;
        public string lastname;
        public string firstname;
    }

    public struct Blog
    {
        public bool isAdmin;
        public string url;
        public string blogid;
        public string blogName;
        public string xmlrpc;
    }

    /// <summary>
    /// Each method passes its own C# name to Invoke, which looks up that method and its
    /// XmlRpcMethod attribute for the remote name, so the string must match the method name after
    /// any rename.
    /// </summary>
    public class XmlRpc : XmlRpcClientProtocol
    {
        
        [XmlRpcMethod("metaWeblog.getRecentPosts")]
        public Post[] GetRecentPosts(
                    string blogid,
                    string username,
                    string password,
                    int numberOfPosts)
        {
            // numberOfPosts caps how many posts come back; PostsGetList asks for 100.
            return (Post[])base.Invoke("GetRecentPosts", new object[]
        {
            blogid,
            username,
            password,
            numberOfPosts
        });
        }

        /// <summary>
        /// Publish is a bool here while IgetCatList.newPost sends an int 1 for the same remote
        /// method.
        /// </summary>
        [XmlRpcMethod("metaWeblog.newPost")]
        public string NewPost(string blogid,
                              string username,
                              string password,
                              Post content,
                              bool publish)
        {
            return (string)base.Invoke("NewPost", new object[]
        {
            blogid,
            username,
            password,
            content,
            publish
        });
        }

        [XmlRpcMethod("metaWeblog.editPost")]
        public bool EditPost(string postid,
                             string username,
                             string password,
                             Post content,
                             bool publish)
        {
            return (bool)base.Invoke("EditPost", new object[]
        {
            postid,
            username,
            password,
            content,
            publish
        });
        }

        /// <summary>
        /// The blogger API takes appKey first, ahead of the post id and credentials.
        /// </summary>
        [XmlRpcMethod("blogger.deletePost")]
        public bool DeletePost(string appKey,
                        string postid,
                        string username,
                        string password,
                        bool publish)
        {
            return (bool)base.Invoke("DeletePost", new object[]
        {
            appKey,
            postid,
            username,
            password,
            publish
        });
        }

        [XmlRpcMethod("blogger.getUsersBlogs")]
        public UserBlog[] GetUsersBlogs(string appKey,
                                        string username,
                                        string password)
        {
            return (UserBlog[])base.Invoke("GetUsersBlogs", new object[]
        {
            appKey,
            username,
            password
        });
        }


        [XmlRpcMethod("blogger.getUserInfo")]
        public UserInfo GetUserInfo(string appKey,
                                    string username,
                                    string password)
        {
            return (UserInfo)base.Invoke("GetUserInfo", new object[]
        {
            appKey,
            username,
            password
        });
        }

        [XmlRpcMethod("metaWeblog.getPost")]
        public Post GetPost(string postid,
                            string username,
                            string password)
        {
            // The post id travels as a string; PostGet passes "88".
            return (Post)base.Invoke("GetPost", new object[]
        {
            postid,
            username,
            password
        });
        }

        [XmlRpcMethod("metaWeblog.getCategories")]
        public Category[] GetCategories(string blogid,
                                        string username,
                                        string password)
        {
            return (Category[])base.Invoke("GetCategories", new object[]
        {
            blogid,
            username,
            password
        });
    }

        [XmlRpcMethod("metaWeblog.newMediaObject")]
        public DataReturn NewMediaObject(
        string blogid,
        string username,
        string password,
        Data theImage,
        bool overwrite
        )
        {
            // overwrite goes as its own argument after theImage, separate from Data.overwrite.
            return (DataReturn)base.Invoke("NewMediaObject", new object[]
        {
            blogid,
            username,
            password,
            theImage,
            overwrite
        });
        }
    }

}
