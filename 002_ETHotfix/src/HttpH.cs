/*
 * Three JSON POST helpers on the shared HttpX.Client2 client that differ only in headers: raw
 * secret with ISCRYPT 0, Bearer with ISCRYPT 0, and Bearer without ISCRYPT. Each sends the body as
 * UTF-8 application/json and returns the response body as a string. A non-success status, a
 * network failure or a timeout is logged and turned into null, so null means failure, while an
 * empty body comes back as "".
 */
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using ETModel;

namespace ETHotfix
{
    public class HttpH
    {
        public static HttpClient Client => HttpX.Client2;

        public static async ETTask<string> PostJsonAsync(string url, string secret, string jsonText)
        {
            try
            {
                var request = new HttpRequestMessage(HttpMethod.Post, url)
                {
                    Content = new StringContent(jsonText, Encoding.UTF8, "application/json")
                };
                // The one-argument constructor makes the secret itself the scheme with no
                // parameter, so the header carries the secret alone, with no "Bearer " prefix.
                request.Headers.Authorization = new AuthenticationHeaderValue(secret);
                request.Headers.Add("ISCRYPT", "0");
                // The response is disposed when the method returns, after the body has been read
                // into a string.
                using var response = await Client.SendAsync(request);
                // EnsureSuccessStatusCode throws for any status outside 200–299, which sends
                // control to the catch block.
                var responseStr = await response.EnsureSuccessStatusCode().Content.ReadAsStringAsync();
                return responseStr;
            }
            catch (Exception e)
            {
                Log.Error(e);
                return null;
            }
        }

        public static async ETTask<string> PostJsonBearerAsync(string url, string secret, string jsonText)
        {
            try
            {
                var request = new HttpRequestMessage(HttpMethod.Post, url)
                {
                    Content = new StringContent(jsonText, Encoding.UTF8, "application/json")
                };
                // The two-argument form sends "Bearer " followed by the secret.
                request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", secret);
                request.Headers.Add("ISCRYPT", "0");
                using var response = await Client.SendAsync(request);
                var responseStr = await response.EnsureSuccessStatusCode().Content.ReadAsStringAsync();
                return responseStr;
            }
            catch (Exception e)
            {
                Log.Error(e);
                return null;
            }
        }

        public static async ETTask<string> PostJsonBearerNoScryptAsync(string url, string secret, string jsonText)
        {
            try
            {
                var request = new HttpRequestMessage(HttpMethod.Post, url)
                {
                    Content = new StringContent(jsonText, Encoding.UTF8, "application/json")
                };
                request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", secret);
                // Same request as PostJsonBearerAsync but without the ISCRYPT header.
                using var response = await Client.SendAsync(request);
                var responseStr = await response.EnsureSuccessStatusCode().Content.ReadAsStringAsync();
                return responseStr;
            }
            catch (Exception e)
            {
                Log.Error(e);
                return null;
            }
        }
    }
}
