using Microsoft.Owin.FileSystems;
using Microsoft.Owin.StaticFiles;

using Owin;

using printer_rest.Properties;

using System;
using System.Net;
using Microsoft.Owin.Hosting;
using System.IO;

namespace printer_rest.utility
{
    public class ServeStaticFile
    {
        private const string baseAddress = "http://127.0.0.1:60126/";
        public System.Net.HttpListener _listener;

        public static IDisposable webapp;
        public ServeStaticFile()
        {
        }

        public void Start()
        {
            if (Directory.Exists(Program.localNuxtServer))
            {
                if (webapp == null)
                {
                    webapp = WebApp.Start(ServeStaticFile.baseAddress, builder =>
                    {
                        builder.UseFileServer(ConfigureFileSystem(Program.localNuxtServer));
                    });
                }
            }
            else
            {
                // With no folder there is nothing to serve, so the startup flag is cleared and
                // saved.
                Settings.Default.isRunOWINServerAtStart = false;
                Settings.Default.Save();
            }
        }

        public void Stop()
        {
            // When no host is running, webapp is null and the resulting exception is swallowed, so
            // Stop may be called when nothing runs.
            try
            {
                webapp.Dispose();
                webapp = null;
            }
            catch (Exception)
            {

            }
        }

        FileServerOptions ConfigureFileSystem(string path)
        {
            var root = new PhysicalFileSystem(path);
            // A request for a folder gets that folder's index.html. A folder without one is listed
            // instead, because directory browsing is on.
            var opts = new FileServerOptions()
            {
                EnableDefaultFiles = true,
                RequestPath = Microsoft.Owin.PathString.Empty,
                EnableDirectoryBrowsing = true,
                FileSystem = root
            };

            opts.DefaultFilesOptions.DefaultFileNames = new[]
            {
                "index.html",
            };

            opts.StaticFileOptions.FileSystem = opts.FileSystem = root;
            // Files whose extension has no known content type are still served instead of
            // returning 404.
            opts.StaticFileOptions.ServeUnknownFileTypes = true;

            return opts;
        }


        /// <summary>
        /// Timestamp at which the server was started.
        /// </summary>
        static readonly DateTime StartupDate = DateTime.UtcNow;
    }
}
