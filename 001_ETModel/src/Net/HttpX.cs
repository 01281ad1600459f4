using System;
using System.Net.Http;
using System.Text;

namespace ETModel
{
    /// <summary>
    /// Outbound HTTP: one shared client for the process.
    /// </summary>
    public static class HttpX
    {
        public static HttpClient Client2 { get; } = new HttpClient();

        /// <summary>
        /// POSTs the document as JSON and returns the answer's text; null when the request fails.
        /// </summary>
        public static async ETTask<string> PostJsonAsync(string url, DData data)
        {
            try
            {
                using StringContent content = new StringContent(data.ToJson(), Encoding.UTF8, "application/json");
                using HttpResponseMessage response = await Client2.PostAsync(url, content);
                return await response.EnsureSuccessStatusCode().Content.ReadAsStringAsync();
            }
            catch (Exception e)
            {
                Log.Error(e);
                return null;
            }
        }
    }
}
