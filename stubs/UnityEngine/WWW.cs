// Stand-in for Unity's engine (UnityEngine): WWW, reading file:// and http(s) URLs at once.
using System;
using System.IO;
using System.Net.Http;

namespace UnityEngine
{
    public sealed class WWW
    {
        public WWW(string url)
        {
            try
            {
                if (string.IsNullOrEmpty(url))
                {
                    error = "Empty URL";
                }
                else if (url.StartsWith("file:", StringComparison.OrdinalIgnoreCase))
                {
                    text = File.ReadAllText(new Uri(url).LocalPath);
                }
                else
                {
                    using (var client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) })
                    {
                        text = client.GetStringAsync(url).GetAwaiter().GetResult();
                    }
                }
            }
            catch (Exception e)
            {
                error = e.Message;
            }
        }

        public string text { get; } = "";

        public string error { get; }

        /// <summary>
        /// Loading ends in the constructor, so this is always true; Unity's WWW loads in the
        /// background.
        /// </summary>
        public bool isDone
        {
            get { return true; }
        }
    }
}
