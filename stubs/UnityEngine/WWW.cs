// Stand-in for the Unity engine (UnityEngine): WWW and WWWForm over real HTTP (and file://). The request runs in
// the background from the start; reading any result waits for it, so the game sees it done within a frame.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
    public sealed class WWWForm
    {
        readonly List<KeyValuePair<string, string>> m_Fields = new List<KeyValuePair<string, string>>();
        readonly List<string[]> m_FileInfo = new List<string[]>();   // field name, file name, mime type
        readonly List<byte[]> m_FileData = new List<byte[]>();
        const string Boundary = "StandInFormBoundary7d1f3a";

        public void AddField(string fieldName, string value) { m_Fields.Add(new KeyValuePair<string, string>(fieldName, value ?? "")); }
        public void AddBinaryData(string fieldName, byte[] contents) { AddBinaryData(fieldName, contents, "file.dat", "application/octet-stream"); }
        public void AddBinaryData(string fieldName, byte[] contents, string fileName, string mimeType)
        {
            m_FileInfo.Add(new[] { fieldName, fileName ?? "file.dat", mimeType ?? "application/octet-stream" });
            m_FileData.Add(contents ?? new byte[0]);
        }

        internal string ContentType
        {
            get { return m_FileData.Count == 0 ? "application/x-www-form-urlencoded" : "multipart/form-data; boundary=" + Boundary; }
        }

        public byte[] data
        {
            get
            {
                if (m_FileData.Count == 0)
                {
                    List<string> pairs = m_Fields.ConvertAll(f => Uri.EscapeDataString(f.Key) + "=" + Uri.EscapeDataString(f.Value));
                    return Encoding.UTF8.GetBytes(string.Join("&", pairs.ToArray()));
                }
                MemoryStream body = new MemoryStream();
                Action<string> write = s => { byte[] b = Encoding.UTF8.GetBytes(s); body.Write(b, 0, b.Length); };
                foreach (KeyValuePair<string, string> f in m_Fields)
                    write("--" + Boundary + "\r\nContent-Disposition: form-data; name=\"" + f.Key + "\"\r\n\r\n" + f.Value + "\r\n");
                for (int i = 0; i < m_FileData.Count; i++)
                {
                    write("--" + Boundary + "\r\nContent-Disposition: form-data; name=\"" + m_FileInfo[i][0] + "\"; filename=\"" + m_FileInfo[i][1]
                        + "\"\r\nContent-Type: " + m_FileInfo[i][2] + "\r\n\r\n");
                    body.Write(m_FileData[i], 0, m_FileData[i].Length);
                    write("\r\n");
                }
                write("--" + Boundary + "--\r\n");
                return body.ToArray();
            }
        }
    }

    public sealed class WWW : IDisposable
    {
        readonly string m_Url;
        readonly Task m_Task;
        byte[] m_Bytes = new byte[0];
        string m_Error;

        public WWW(string url) : this(url, null, null) { }
        public WWW(string url, WWWForm form) : this(url, form.data, form.ContentType) { }
        WWW(string url, byte[] postData, string contentType)
        {
            m_Url = url;
            m_Task = Task.Run(() => Fetch(postData, contentType));
        }

        /// <summary>
        /// The version argument is ignored and nothing is cached, unlike Unity, which keeps the
        /// downloaded bundle in its cache under that version.
        /// </summary>
        public static WWW LoadFromCacheOrDownload(string url, int version) { return new WWW(url); }

        void Fetch(byte[] postData, string contentType)
        {
            try
            {
                Uri uri = new Uri(m_Url);
                if (uri.IsFile) { m_Bytes = File.ReadAllBytes(uri.LocalPath); return; }
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(uri);
                request.Timeout = 30000;
                request.Proxy = null;
                request.ServicePoint.Expect100Continue = false;
                if (postData != null)
                {
                    request.Method = "POST";
                    request.ContentType = contentType;
                    request.ContentLength = postData.Length;
                    using (Stream s = request.GetRequestStream()) s.Write(postData, 0, postData.Length);
                }
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse()) m_Bytes = ReadAll(response);
            }
            catch (WebException e) when (e.Response is HttpWebResponse)
            {
                HttpWebResponse response = (HttpWebResponse)e.Response;
                m_Error = (int)response.StatusCode + " " + response.StatusDescription;
                m_Bytes = ReadAll(response);
            }
            catch (Exception e)
            {
                m_Error = e.Message;
            }
        }

        static byte[] ReadAll(WebResponse response)
        {
            using (Stream s = response.GetResponseStream())
            using (MemoryStream m = new MemoryStream())
            {
                s.CopyTo(m);
                return m.ToArray();
            }
        }

        internal void Finish() { m_Task.Wait(); }

        public string url { get { return m_Url; } }
        /// <summary>
        /// Blocks until the request ends and then gives 1, unlike Unity, where progress rises from
        /// 0 to 1 during the download without blocking.
        /// </summary>
        public float progress { get { Finish(); return 1f; } }
        public string error { get { Finish(); return m_Error; } }
        public byte[] bytes { get { Finish(); return m_Bytes; } }
        public string text
        {
            get
            {
                Finish();
                int bom = m_Bytes.Length >= 3 && m_Bytes[0] == 0xEF && m_Bytes[1] == 0xBB && m_Bytes[2] == 0xBF ? 3 : 0;
                return Encoding.UTF8.GetString(m_Bytes, bom, m_Bytes.Length - bom);
            }
        }
        public void LoadImageIntoTexture(Texture2D tex) { tex.LoadImage(bytes); }
        /// <summary>
        /// Builds a bundle that holds only a name taken from the URL and never reads the downloaded
        /// bytes, unlike Unity, which loads the bundle from them.
        /// </summary>
        public AssetBundle assetBundle { get { return error == null ? new AssetBundle { name = Path.GetFileName(m_Url) } : null; } }
        /// <summary>
        /// Empty here; Unity's Dispose stops a running download.
        /// </summary>
        public void Dispose() { }
    }
}
