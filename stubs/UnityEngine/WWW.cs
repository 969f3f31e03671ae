// Part of the Unity engine stand-in: WWW fetches file:// addresses (read from disk) and
// http(s)://127.0.0.1 or localhost addresses (System.Net.Http) only; any other address ends with an
// error. WWWForm holds the fields of a POST.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class WWW : IDisposable
    {
        static readonly HttpClient ms_client = new HttpClient();
        readonly string m_url;
        readonly Task m_task;
        byte[] m_bytes;
        string m_error;
        Texture2D m_texture;
        Dictionary<string, string> m_responseHeaders = new Dictionary<string, string>();

        public WWW(string url) : this(url, null, null) { }
        public WWW(string url, WWWForm form) : this(url, form == null ? null : form.data, form == null ? null : form.headers) { }
        public WWW(string url, byte[] postData) : this(url, postData, null) { }
        public WWW(string url, byte[] postData, Dictionary<string, string> headers)
        {
            m_url = url;
            m_task = Task.Run(() => Fetch(postData, headers));
        }

        async Task Fetch(byte[] postData, Dictionary<string, string> headers)
        {
            try
            {
                Uri uri;
                if (m_url == null || !Uri.TryCreate(m_url, UriKind.Absolute, out uri)) { m_error = "Malformed URL: " + m_url; return; }
                if (uri.IsFile)
                {
                    if (File.Exists(uri.LocalPath)) m_bytes = File.ReadAllBytes(uri.LocalPath);
                    else m_error = "Couldn't open file " + uri.LocalPath;
                    return;
                }
                if ((uri.Scheme != "http" && uri.Scheme != "https") || !(uri.Host == "127.0.0.1" || uri.Host == "localhost"))
                {
                    m_error = "Couldn't resolve host name";
                    return;
                }
                HttpRequestMessage req = new HttpRequestMessage(postData == null ? HttpMethod.Get : HttpMethod.Post, uri);
                if (postData != null)
                {
                    req.Content = new ByteArrayContent(postData);
                    string ct;
                    if (headers != null && headers.TryGetValue("Content-Type", out ct))
                        req.Content.Headers.TryAddWithoutValidation("Content-Type", ct);
                    else
                        req.Content.Headers.TryAddWithoutValidation("Content-Type", "application/x-www-form-urlencoded");
                }
                if (headers != null)
                    foreach (KeyValuePair<string, string> h in headers)
                        if (h.Key != "Content-Type") req.Headers.TryAddWithoutValidation(h.Key, h.Value);
                using (HttpResponseMessage resp = await ms_client.SendAsync(req))
                {
                    m_bytes = await resp.Content.ReadAsByteArrayAsync();
                    foreach (var h in resp.Headers) m_responseHeaders[h.Key.ToUpperInvariant()] = string.Join(",", h.Value);
                    if (!resp.IsSuccessStatusCode) m_error = (int)resp.StatusCode + " " + resp.ReasonPhrase;
                }
            }
            catch (Exception e)
            {
                m_error = e.Message;
            }
        }

        public string url { get { return m_url; } }
        public bool isDone { get { return m_task.IsCompleted; } }
        public float progress { get { return isDone ? 1f : 0f; } }
        public float uploadProgress { get { return isDone ? 1f : 0f; } }
        public string error { get { return isDone ? m_error : null; } }
        public byte[] bytes { get { return isDone && m_bytes != null ? m_bytes : new byte[0]; } }
        public int bytesDownloaded { get { return bytes.Length; } }
        public Dictionary<string, string> responseHeaders { get { return m_responseHeaders; } }
        public string text
        {
            get
            {
                byte[] b = bytes;
                int skip = b.Length >= 3 && b[0] == 0xEF && b[1] == 0xBB && b[2] == 0xBF ? 3 : 0;
                return Encoding.UTF8.GetString(b, skip, b.Length - skip);
            }
        }
        public Texture2D texture
        {
            get
            {
                if (m_texture == null)
                {
                    m_texture = new Texture2D(2, 2);
                    if (isDone && m_bytes != null) m_texture.LoadImage(m_bytes);
                }
                return m_texture;
            }
        }

        public void Dispose() { }

        public static string EscapeURL(string s) { return Uri.EscapeDataString(s ?? "").Replace("%20", "+"); }
        public static string UnEscapeURL(string s) { return Uri.UnescapeDataString((s ?? "").Replace('+', ' ')); }
    }

    public class WWWForm
    {
        List<KeyValuePair<string, string>> m_fields = new List<KeyValuePair<string, string>>();
        List<KeyValuePair<string, byte[]>> m_files = new List<KeyValuePair<string, byte[]>>();
        readonly string m_boundary = "----StandInBoundary" + Guid.NewGuid().ToString("N");

        public void AddField(string fieldName, string value) { m_fields.Add(new KeyValuePair<string, string>(fieldName, value ?? "")); }
        public void AddField(string fieldName, int i) { AddField(fieldName, i.ToString()); }
        public void AddBinaryData(string fieldName, byte[] contents) { m_files.Add(new KeyValuePair<string, byte[]>(fieldName, contents)); }
        public void AddBinaryData(string fieldName, byte[] contents, string fileName) { AddBinaryData(fieldName, contents); }
        public void AddBinaryData(string fieldName, byte[] contents, string fileName, string mimeType) { AddBinaryData(fieldName, contents); }

        public Dictionary<string, string> headers
        {
            get
            {
                Dictionary<string, string> h = new Dictionary<string, string>();
                h["Content-Type"] = m_files.Count == 0 ? "application/x-www-form-urlencoded" : "multipart/form-data; boundary=" + m_boundary;
                return h;
            }
        }

        public byte[] data
        {
            get
            {
                if (m_files.Count == 0)
                {
                    List<string> parts = new List<string>();
                    foreach (KeyValuePair<string, string> f in m_fields) parts.Add(WWW.EscapeURL(f.Key) + "=" + WWW.EscapeURL(f.Value));
                    return Encoding.UTF8.GetBytes(string.Join("&", parts));
                }
                MemoryStream ms = new MemoryStream();
                foreach (KeyValuePair<string, string> f in m_fields)
                    Write(ms, "--" + m_boundary + "\r\nContent-Disposition: form-data; name=\"" + f.Key + "\"\r\n\r\n" + f.Value + "\r\n");
                foreach (KeyValuePair<string, byte[]> f in m_files)
                {
                    Write(ms, "--" + m_boundary + "\r\nContent-Disposition: form-data; name=\"" + f.Key + "\"; filename=\"" + f.Key + "\"\r\nContent-Type: application/octet-stream\r\n\r\n");
                    ms.Write(f.Value, 0, f.Value.Length);
                    Write(ms, "\r\n");
                }
                Write(ms, "--" + m_boundary + "--\r\n");
                return ms.ToArray();
            }
        }

        static void Write(MemoryStream ms, string s) { byte[] b = Encoding.UTF8.GetBytes(s); ms.Write(b, 0, b.Length); }
    }
}
