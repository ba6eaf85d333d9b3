// Stand-in for Unity's WWW and WWWForm: the request completes inside the constructor. When the
// environment variable GAME_SERVER is set, every request goes to that server with the URL's own
// path and query.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using UnityEngine.Networking;

namespace UnityEngine
{
    public class WWW
    {
        public readonly string text;
        public readonly string error;

        public WWW(string url) : this(url, null)
        {
        }

        public WWW(string url, WWWForm form) => error = Http.Send(url, form?.fields, out text);
    }

    public class WWWForm
    {
        internal readonly Dictionary<string, string> fields = new Dictionary<string, string>();

        public void AddField(string fieldName, string value) => fields[fieldName] = value;
    }
}

namespace UnityEngine.Networking
{
    /// <summary>The stand-in's own HTTP code behind WWW.</summary>
    internal static class Http
    {
        static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(5) };

        /// <summary>A GET, or a url-encoded POST of the fields; returns null for a 2xx answer, else the error.</summary>
        internal static string Send(string url, Dictionary<string, string> fields, out string text)
        {
            string server = Environment.GetEnvironmentVariable("GAME_SERVER");
            if (!string.IsNullOrEmpty(server))
            {
                url = server.TrimEnd('/') + new Uri(url).PathAndQuery;
            }
            text = "";
            try
            {
                HttpRequestMessage request = new HttpRequestMessage(fields == null ? HttpMethod.Get : HttpMethod.Post, url);
                if (fields != null)
                {
                    request.Content = new FormUrlEncodedContent(fields);
                }
                using HttpResponseMessage response = client.Send(request);
                text = new StreamReader(response.Content.ReadAsStream()).ReadToEnd();
                return response.IsSuccessStatusCode ? null : (int)response.StatusCode + " " + response.ReasonPhrase;
            }
            catch (Exception e)
            {
                return e.Message;
            }
        }
    }
}
