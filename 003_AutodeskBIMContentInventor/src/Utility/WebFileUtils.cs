/*
 * Downloads a file from a URL to disk, using one HttpClient held for the lifetime of each
 * instance. The internal constructor accepts a supplied client, and the public one creates its
 * own.
 */
using Autodesk.BIMContent.Inventor.API.Utility;
using System;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;

namespace Autodesk.BIMContent.Inventor.Utility
{ 
    public class WebFileUtils
    {
        private readonly HttpClient _httpClient;

        public WebFileUtils()
            : this(new HttpClient())
        { }

        /// <summary>
        /// Null is rejected here so the download method can use the client without checking.
        /// </summary>
        internal WebFileUtils(HttpClient httpClient) 
        {
            _httpClient = httpClient ?? throw new ArgumentNullException("httpClient");
        }

        public async Task DownloadFileFromSignedUrl(string url, string filePath)
        {
            if (string.IsNullOrWhiteSpace(url))
            {
                throw new ArgumentException("Signed URL must be a valid string.", nameof(url));
            }

            if (string.IsNullOrWhiteSpace(filePath))
            {
                throw new ArgumentException("File path must be a valid string.", nameof(filePath));
            }

            // The parent folder is created if missing. For a bare file name, GetDirectoryName
            // returns an empty string and the file is written to the current directory.
            string parentDirectoryPath = Path.GetDirectoryName(filePath);

            if (!string.IsNullOrEmpty(parentDirectoryPath) && !Directory.Exists(parentDirectoryPath))
            {
                Directory.CreateDirectory(parentDirectoryPath);
            }

            HttpResponseMessage response = await _httpClient.GetAsync(new Uri(url)).ConfigureAwait(false);
            // A non-success status throws before the file is created, so a failed response leaves
            // no file behind.
            response.EnsureSuccessStatusCode();

            using (FileStream file = File.Create(filePath))
            {
                await response.Content.CopyToAsync(file);
            }
        }
    }
}
