/*
 * Downloads one file from a URL into a folder, can unpack a zip into a second folder, and then
 * runs a callback the caller supplies. The constructor creates both folders. startDownload begins
 * an asynchronous WebClient transfer, and its progress and completion handlers drive the optional
 * progress bar. When the transfer finishes, the extraction folder is emptied and recreated and a
 * zip is extracted into it. downloadActions runs only after a successful download and, for zips, a
 * successful extraction; errors and cancellation show a message box instead.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.IO.Compression;
using System.Windows.Forms;

namespace printer_rest.utility
{
    class DownloadFile
    {
        public String url;
        public ProgressBar progressBar;
        public DownloadActions downloadActions;
        public String destinition;
        public String fileName;
        public String FILE_TYPE;
        public String extractTo;
        /// <summary>
        /// This offset is added to the download percent, so 30 here with a transfer at 40 percent
        /// shows 70. The sum must stay within the progress bar's range, or setting Value throws.
        /// </summary>
        public int startProgressFrom = 0;//0-100

        public DownloadFile(String url, String destinition, String fileName, String FILE_TYPE, String extractTo = null)
        {
            this.url = url;
            this.destinition = destinition;
            this.fileName = fileName;
            this.FILE_TYPE = FILE_TYPE;
            this.extractTo = extractTo;

            if (extractTo != null)
            {
                System.IO.Directory.CreateDirectory(extractTo);
            }

            if (!System.IO.Directory.Exists(destinition))//checks if does not exist
            {
                System.IO.Directory.CreateDirectory(destinition);
            }
        }

        public void startDownload()
        {
            if (progressBar != null)
            {
                progressBar.Visible = true;
            }
            WebClient webClient = new WebClient();
            webClient.DownloadProgressChanged += new DownloadProgressChangedEventHandler(downloadProgressChanged);
            webClient.DownloadFileCompleted += new AsyncCompletedEventHandler(downloadProgressCompleted);

            // The target path is a plain concatenation, so destinition must end with a directory
            // separator; "C:\cache" and "a.zip" would give "C:\cachea.zip".
            webClient.DownloadFileAsync(new Uri(url), destinition + fileName);
        }

        public bool isFileExists()
        {
            // Uses the same concatenated path as startDownload, so it tells whether that exact
            // download target is on disk.
            return File.Exists(destinition + fileName);
        }

        private void downloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            if (progressBar != null)
            {
                progressBar.Visible = true;
                int downloadPercent = e.ProgressPercentage + startProgressFrom;
                progressBar.Value = downloadPercent;
            }
        }

        private void downloadProgressCompleted(object sender, AsyncCompletedEventArgs e)
        {
            ((WebClient)sender).Dispose();
            if (progressBar != null)
            {
                progressBar.Visible = false;
            }
            // A cancelled download has no Error, so showError receives null and shows "Cancelled".
            // In both cases nothing is deleted or extracted.
            if (e.Error != null || e.Cancelled)
            {
                showError(e.Error);
                return;
            }
            // The files in place are removed only once the new download has arrived.
            if (extractTo != null)
            {
                if (System.IO.Directory.Exists(extractTo))
                {
                    Helper.DeleteDirectory(extractTo);
                }
                // ZipFile.ExtractToDirectory throws when a file it would write already exists, so
                // the folder is emptied first. When FILE_TYPE is not ZIP, the folder is still
                // emptied but nothing is extracted into it.
                System.IO.Directory.CreateDirectory(extractTo);
            }
            if (extractTo != null && FILE_TYPE == Enums.FILE_TYPE.ZIP)
            {
                extractZip(destinition + fileName, extractTo);
            }
            else
            {
                if (downloadActions != null)
                    downloadActions();
            }
        }

        public void extractZip(String zipPath, String extractPath)
        {
            try
            {
                // The callback runs only if extraction completes; any failure, such as a corrupt
                // archive, goes to showError instead.
                ZipFile.ExtractToDirectory(zipPath, extractPath);
                if (downloadActions != null)
                    downloadActions();
            }
            catch (Exception ex)
            {
                showError(ex);
            }
        }

        private void showError(Exception ex)
        {
            MessageBox.Show(string.Format("Exception : {0}\r\nInner Exception : {1}", ex != null ? ex.Message : "Cancelled",
                ex != null && ex.InnerException != null ? ex.InnerException.Message : string.Empty));
        }

        /// <summary>
        /// Callback type for work that runs once the downloaded file, or its extracted contents, is
        /// ready; it takes no arguments.
        /// </summary>
        public delegate void DownloadActions();
    }
}
