// Stand-in for Unity's WWW and WWWForm. file:// (also file://localhost/) is read from disk at once; http(s) runs
// through HttpClient on a background task (isDone turns true when it ends, and as frames here carry no wall time, a
// poll of isDone waits for it; error is null on success, else e.g. "404 Not Found"); other schemes fail with an
// error. A form with binary data is sent as multipart/form-data, otherwise as application/x-www-form-urlencoded.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Web;

namespace UnityEngine
{
    public sealed class WWWForm
    {
        readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
        readonly List<Tuple<string, byte[], string, string>> files = new List<Tuple<string, byte[], string, string>>();
        readonly string boundary = "stand-in-" + Guid.NewGuid().ToString("N").Substring(0, 16);

        public void AddField(string fieldName, string value)
        {
            fields.Add(new KeyValuePair<string, string>(fieldName, value ?? ""));
        }

        public void AddBinaryData(string fieldName, byte[] contents, string fileName, string mimeType)
        {
            files.Add(Tuple.Create(fieldName, contents ?? new byte[0], fileName ?? fieldName + ".dat", mimeType ?? "application/octet-stream"));
        }

        bool Multipart
        {
            get { return files.Count > 0; }
        }

        public Dictionary<string, string> headers
        {
            get
            {
                Dictionary<string, string> h = new Dictionary<string, string>();
                h["Content-Type"] = Multipart ? "multipart/form-data; boundary=\"" + boundary + "\"" : "application/x-www-form-urlencoded";
                return h;
            }
        }

        public byte[] data
        {
            get
            {
                if (!Multipart)
                {
                    StringBuilder sb = new StringBuilder();
                    foreach (KeyValuePair<string, string> f in fields)
                    {
                        if (sb.Length > 0)
                        {
                            sb.Append('&');
                        }
                        sb.Append(WWW.EscapeURL(f.Key)).Append('=').Append(WWW.EscapeURL(f.Value));
                    }
                    return Encoding.UTF8.GetBytes(sb.ToString());
                }
                MemoryStream ms = new MemoryStream();
                foreach (KeyValuePair<string, string> f in fields)
                {
                    Write(ms, "--" + boundary + "\r\nContent-Type: text/plain; charset=\"utf-8\"\r\nContent-disposition: form-data; name=\"" + f.Key + "\"\r\n\r\n");
                    Write(ms, f.Value + "\r\n");
                }
                foreach (Tuple<string, byte[], string, string> f in files)
                {
                    Write(ms, "--" + boundary + "\r\nContent-Type: " + f.Item4 + "\r\nContent-disposition: form-data; name=\"" + f.Item1 + "\"; filename=\"" + f.Item3 + "\"\r\n\r\n");
                    ms.Write(f.Item2, 0, f.Item2.Length);
                    Write(ms, "\r\n");
                }
                Write(ms, "--" + boundary + "--\r\n");
                return ms.ToArray();
            }
        }

        static void Write(MemoryStream ms, string s)
        {
            byte[] b = Encoding.UTF8.GetBytes(s);
            ms.Write(b, 0, b.Length);
        }
    }

    public sealed class WWW : IDisposable
    {
        static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };
        readonly string address;
        volatile bool done;
        byte[] result = new byte[0];
        string err;
        Task pending;

        public WWW(string url) : this(url, (byte[])null, (Dictionary<string, string>)null)
        {
        }

        public WWW(string url, WWWForm form) : this(url, form == null ? null : form.data, form == null ? null : form.headers)
        {
        }

        public WWW(string url, byte[] postData) : this(url, postData, (Dictionary<string, string>)null)
        {
        }

        public WWW(string url, byte[] postData, Dictionary<string, string> headers)
        {
            address = url ?? "";
            string lower = address.ToLowerInvariant();
            if (lower.StartsWith("file://"))
            {
                ReadFile();
            }
            else if (lower.StartsWith("http://") || lower.StartsWith("https://"))
            {
                HttpRequestMessage req = new HttpRequestMessage(postData == null ? HttpMethod.Get : HttpMethod.Post, address);
                if (postData != null)
                {
                    req.Content = new ByteArrayContent(postData);
                }
                if (headers != null)
                {
                    foreach (KeyValuePair<string, string> h in headers)
                    {
                        if (req.Content != null && h.Key.StartsWith("Content-", StringComparison.OrdinalIgnoreCase))
                        {
                            req.Content.Headers.TryAddWithoutValidation(h.Key, h.Value);
                        }
                        else
                        {
                            req.Headers.TryAddWithoutValidation(h.Key, h.Value);
                        }
                    }
                }
                if (req.Content != null && req.Content.Headers.ContentType == null)
                {
                    req.Content.Headers.TryAddWithoutValidation("Content-Type", "application/x-www-form-urlencoded");
                }
                pending = Task.Run(() => Send(req));
            }
            else
            {
                err = "Unsupported protocol: " + address;
                done = true;
            }
        }

        void ReadFile()
        {
            string path = address.Substring(7);
            if (path.StartsWith("localhost/", StringComparison.OrdinalIgnoreCase))
            {
                path = path.Substring(9);
            }
            path = Uri.UnescapeDataString(path);
            try
            {
                result = File.ReadAllBytes(path);
            }
            catch (Exception)
            {
                err = "Couldn't open file " + path;
            }
            done = true;
        }

        async Task Send(HttpRequestMessage req)
        {
            try
            {
                using (HttpResponseMessage resp = await client.SendAsync(req).ConfigureAwait(false))
                {
                    result = await resp.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
                    if ((int)resp.StatusCode >= 400)
                    {
                        err = (int)resp.StatusCode + " " + resp.ReasonPhrase;
                    }
                }
            }
            catch (Exception e)
            {
                Exception inner = e;
                while (inner.InnerException != null)
                {
                    inner = inner.InnerException;
                }
                err = inner.Message;
            }
            finally
            {
                req.Dispose();
                done = true;
            }
        }

        public bool isDone
        {
            get
            {
                if (!done && pending != null)
                {
                    pending.Wait();
                }
                return done;
            }
        }

        public string error
        {
            get { return done ? err : null; }
        }

        public string text
        {
            get
            {
                if (!done)
                {
                    return "";
                }
                int skip = result.Length >= 3 && result[0] == 0xEF && result[1] == 0xBB && result[2] == 0xBF ? 3 : 0;
                return Encoding.UTF8.GetString(result, skip, result.Length - skip);
            }
        }

        public string data
        {
            get { return text; }
        }

        public Texture2D texture
        {
            get
            {
                Texture2D t = new Texture2D(2, 2);
                if (done)
                {
                    t.LoadImage(result);
                }
                return t;
            }
        }

        /// <summary>
        /// Does nothing in this stub, unlike Unity, where Dispose aborts a download still in
        /// progress; here the background send keeps running until it ends.
        /// </summary>
        public void Dispose()
        {
        }

        public static string EscapeURL(string s)
        {
            return EscapeURL(s, Encoding.UTF8);
        }

        public static string EscapeURL(string s, Encoding e)
        {
            return s == null ? null : HttpUtility.UrlEncode(s, e);
        }

        public static string UnEscapeURL(string s)
        {
            return UnEscapeURL(s, Encoding.UTF8);
        }

        public static string UnEscapeURL(string s, Encoding e)
        {
            return s == null ? null : HttpUtility.UrlDecode(s, e);
        }
    }
}
