using System.IO;
using System.Net;
using System.Text;
using System.Web;

namespace ETModel
{
    /// <summary>
    /// A group of HTTP routes ([HttpHandler] on the class, [Get]/[Post] on methods that take the
    /// request and answer a text: ETTask&lt;string&gt; M(HttpListenerRequest, …)).
    /// </summary>
    public abstract class AHttpHandler
    {
        /// <summary>
        /// The request's parameters: those of the query string, then those of a POST body (a JSON
        /// object, else form fields); null when the body cannot be read.
        /// </summary>
        protected DData GetRequestData(HttpListenerRequest request)
        {
            DData data = new DData();
            AddFields(data, request.Url?.Query.TrimStart('?'));
            if (!request.HasEntityBody)
                return data;
            string body;
            using (StreamReader reader = new StreamReader(request.InputStream, request.ContentEncoding ?? Encoding.UTF8))
                body = reader.ReadToEnd();
            try
            {
                if (body.TrimStart().StartsWith("{"))
                    data.ImportJson(body);
                else
                    AddFields(data, body);
            }
            catch (Newtonsoft.Json.JsonException e)
            {
                Log.Warning($"{request.Url}: unreadable body: {e.Message}");
                return null;
            }
            return data;
        }

        private static void AddFields(DData data, string text)
        {
            if (string.IsNullOrEmpty(text))
                return;
            var fields = HttpUtility.ParseQueryString(text);
            foreach (string key in fields.AllKeys)
                if (key != null)
                    data.Set(key, fields[key]);
        }
    }
}
