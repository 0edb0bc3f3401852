// Stand-in for Owin, Microsoft.Owin.Hosting, Microsoft.Owin.StaticFiles and Microsoft.Owin.FileSystems
// (static file hosting that no registry serves): the members ServeStaticFile calls, serving a folder
// for real on System.Net.HttpListener until the returned object is disposed.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using Microsoft.Owin.FileSystems;
using Microsoft.Owin.StaticFiles;

namespace Owin
{
    public interface IAppBuilder
    {
    }

    public static class FileServerExtensions
    {
        /// <summary>
        /// This stub only stores the options, so a second call replaces the first, unlike OWIN,
        /// which adds another file server on each call.
        /// </summary>
        public static IAppBuilder UseFileServer(this IAppBuilder builder, FileServerOptions options)
        {
            ((Microsoft.Owin.Hosting.AppBuilder)builder).FileServer = options;
            return builder;
        }
    }
}

namespace Microsoft.Owin
{
    public struct PathString
    {
        public static readonly PathString Empty = new PathString();
    }
}

namespace Microsoft.Owin.FileSystems
{
    public interface IFileSystem
    {
        string Root { get; }
    }

    public class PhysicalFileSystem : IFileSystem
    {
        public PhysicalFileSystem(string root)
        {
            Root = Path.GetFullPath(root);
        }

        public string Root { get; }
    }
}

namespace Microsoft.Owin.StaticFiles
{
    public class DefaultFilesOptions
    {
        /// <summary>
        /// This stub tries only index.html, while OWIN's default list also holds default.htm,
        /// default.html and index.htm.
        /// </summary>
        public IList<string> DefaultFileNames { get; set; } = new List<string> { "index.html" };
    }

    public class StaticFileOptions
    {
        public IFileSystem FileSystem { get; set; }
        public bool ServeUnknownFileTypes { get; set; }
    }

    public class FileServerOptions
    {
        public bool EnableDefaultFiles { get; set; }
        public bool EnableDirectoryBrowsing { get; set; }
        /// <summary>
        /// Ignored by this stub, which always serves from the URL root, unlike OWIN, which serves
        /// the files under this path.
        /// </summary>
        public PathString RequestPath { get; set; }
        public IFileSystem FileSystem { get; set; }
        public DefaultFilesOptions DefaultFilesOptions { get; } = new DefaultFilesOptions();
        public StaticFileOptions StaticFileOptions { get; } = new StaticFileOptions();
    }
}

namespace Microsoft.Owin.Hosting
{
    internal class AppBuilder : global::Owin.IAppBuilder
    {
        public FileServerOptions FileServer;
    }

    public static class WebApp
    {
        /// <summary>
        /// An extension missing from this table is served only when ServeUnknownFileTypes is set,
        /// while OWIN's content-type provider knows many more, such as .gif.
        /// </summary>
        private static readonly Dictionary<string, string> contentTypes = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { ".html", "text/html; charset=utf-8" }, { ".htm", "text/html; charset=utf-8" },
            { ".js", "application/javascript" }, { ".css", "text/css" }, { ".json", "application/json" },
            { ".png", "image/png" }, { ".jpg", "image/jpeg" }, { ".svg", "image/svg+xml" },
            { ".ico", "image/x-icon" }, { ".woff", "font/woff" }, { ".woff2", "font/woff2" }, { ".txt", "text/plain" }
        };

        public static IDisposable Start(string url, Action<global::Owin.IAppBuilder> startup)
        {
            var builder = new AppBuilder();
            startup(builder);
            var listener = new HttpListener();
            listener.Prefixes.Add(url);
            listener.Start();
            listener.BeginGetContext(result => Serve(listener, builder.FileServer, result), null);
            return listener;
        }

        private static void Serve(HttpListener listener, FileServerOptions options, IAsyncResult result)
        {
            HttpListenerContext context;
            try
            {
                context = listener.EndGetContext(result);
                listener.BeginGetContext(next => Serve(listener, options, next), null);
            }
            catch (Exception)
            {
                return; // the listener was disposed
            }

            using (HttpListenerResponse response = context.Response)
            {
                string root = options.FileSystem.Root;
                string relative = Uri.UnescapeDataString(context.Request.Url.AbsolutePath).TrimStart('/');
                string path = Path.GetFullPath(Path.Combine(root, relative));
                byte[] body;
                if (!path.StartsWith(root))
                {
                    response.StatusCode = 404;
                    return;
                }
                if (Directory.Exists(path) && options.EnableDefaultFiles)
                {
                    foreach (string name in options.DefaultFilesOptions.DefaultFileNames)
                    {
                        if (File.Exists(Path.Combine(path, name)))
                        {
                            path = Path.Combine(path, name);
                            break;
                        }
                    }
                }
                string type;
                if (File.Exists(path) && (contentTypes.TryGetValue(Path.GetExtension(path), out type) || options.StaticFileOptions.ServeUnknownFileTypes))
                {
                    response.ContentType = type ?? "application/octet-stream";
                    body = File.ReadAllBytes(path);
                }
                else if (Directory.Exists(path) && options.EnableDirectoryBrowsing)
                {
                    var listing = new StringBuilder("<html><body><ul>");
                    foreach (string entry in Directory.GetFileSystemEntries(path))
                    {
                        string name = Path.GetFileName(entry) + (Directory.Exists(entry) ? "/" : "");
                        listing.AppendFormat("<li><a href=\"{0}\">{0}</a></li>", WebUtility.HtmlEncode(name));
                    }
                    response.ContentType = "text/html; charset=utf-8";
                    body = Encoding.UTF8.GetBytes(listing.Append("</ul></body></html>").ToString());
                }
                else
                {
                    response.StatusCode = 404;
                    return;
                }
                response.ContentLength64 = body.Length;
                response.OutputStream.Write(body, 0, body.Length);
            }
        }
    }
}
