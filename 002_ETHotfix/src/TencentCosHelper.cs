/*
 * Holds the Tencent Cloud COS settings for role files and builds COS request signatures.
 * GetRoleCosConfig fills the shared settings on first use from COS_* environment variables, with
 * built-in defaults, and ConfigureRoleCos replaces them with trimmed values. ResolveFolderUrl and
 * BuildObjectUrl turn the settings and an object name into an escaped object URL.
 * BuildAuthorization signs a method plus URL with the q-sign-algorithm=sha1 scheme: it hashes a
 * canonical request string, signs it with a key derived from the secret and a time window, and
 * returns the Authorization value, while BuildAuthorizationDebug also hands back each intermediate
 * string.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;

namespace ETHotfix
{
    /// <summary>
    /// 腾讯云 COS 签名工具（Bearer 头）
    /// </summary>
    public static class TencentCosHelper
    {
        /// <summary>
        /// Mutable settings bag; SignExpireSeconds is 600 unless a caller sets it.
        /// </summary>
        public sealed class FixedConfig
        {
            public string AppId { get; set; }
            public string SecretId { get; set; }
            public string SecretKey { get; set; }
            public string SessionToken { get; set; }
            public string Bucket { get; set; }
            public string Region { get; set; }
            public string FolderUrl { get; set; }
            public int SignExpireSeconds { get; set; } = 600;
        }
        // 角色文件存储目录相关的COS信息
        private static FixedConfig s_RoleConfig = null;

        /// <summary>
        /// Environment variable names, one per FixedConfig property, read by InitRoleCosConfig.
        /// </summary>
        private const string EnvCosAppId = "COS_APP_ID";
        private const string EnvCosSecretId = "COS_SECRET_ID";
        private const string EnvCosSecretKey = "COS_SECRET_KEY";
        private const string EnvCosSessionToken = "COS_SESSION_TOKEN";
        private const string EnvCosBucket = "COS_BUCKET";
        private const string EnvCosRegion = "COS_REGION";
        private const string EnvCosFolderUrl = "COS_FOLDER_URL";
        private const string EnvCosSignExpireSeconds = "COS_SIGN_EXPIRE_SECONDS";

        /// <summary>
        /// Trims the caller's object in place and stores that same instance, so later changes to it
        /// are seen by GetRoleCosConfig. Passing null clears the stored settings, and the next
        /// GetRoleCosConfig call reloads them from the environment.
        /// </summary>
        public static void ConfigureRoleCos(FixedConfig config)
        {
            if (config != null)
            {
                config.AppId = config.AppId?.Trim();
                config.SecretId = config.SecretId?.Trim();
                config.SecretKey = config.SecretKey?.Trim();
                config.SessionToken = config.SessionToken?.Trim();
                config.Bucket = config.Bucket?.Trim();
                config.Region = config.Region?.Trim();
                config.FolderUrl = config.FolderUrl?.Trim();
            }
            s_RoleConfig = config;
        }

        public static FixedConfig GetRoleCosConfig()
        {
            if(s_RoleConfig == null)
            {
                InitRoleCosConfig();
            }
            return s_RoleConfig;
        }

        /// <summary>
        /// An unset or whitespace-only variable takes its default and a set one is trimmed; the
        /// session token defaults to null, and the expiry defaults to 600 seconds, also when
        /// COS_SIGN_EXPIRE_SECONDS is not an integer.
        /// </summary>
        public static void InitRoleCosConfig()
        {
            string appId = ReadEnvOrDefault(EnvCosAppId, "<COS_APP_ID>");
            string secretId = ReadEnvOrDefault(EnvCosSecretId, "<COS_SECRET_ID>");
            string secretKey = ReadEnvOrDefault(EnvCosSecretKey, "<COS_SECRET_KEY>");
            string sessionToken = ReadEnvOrDefault(EnvCosSessionToken, null);
            string bucket = ReadEnvOrDefault(EnvCosBucket, "role-files");
            string region = ReadEnvOrDefault(EnvCosRegion, "ap-guangzhou");
            string folderUrl = ReadEnvOrDefault(EnvCosFolderUrl, "https://role-files.example/Files/Roles/");
            int signExpireSeconds = ReadEnvIntOrDefault(EnvCosSignExpireSeconds, 600);
            ConfigureRoleCos(new FixedConfig()
            {
                AppId = appId,
                SecretId =secretId,
                SecretKey = secretKey,
                SessionToken = sessionToken,
                Bucket = bucket,
                Region = region,
                FolderUrl = folderUrl,
                SignExpireSeconds = signExpireSeconds
            });
        }

        /// <summary>
        /// An explicit FolderUrl wins; otherwise the host is built from bucket and region, with
        /// "-AppId" added to the bucket unless it already ends with it, ignoring case. With Bucket
        /// "files" and AppId "125" the bucket becomes "files-125", while "files-125" stays as is.
        /// This fallback is the bare host with no folder path, and a missing bucket or region gives
        /// null.
        /// </summary>
        public static string ResolveFolderUrl(FixedConfig config)
        {
            if (config == null)
            {
                return null;
            }
            // 优先使用显式配置的目录 URL
            if (!string.IsNullOrWhiteSpace(config.FolderUrl))
            {
                return config.FolderUrl.Trim();
            }

            // 回退方案：根据 Bucket、Region 和 AppId 动态拼接 URL
            if (string.IsNullOrWhiteSpace(config.Bucket) || string.IsNullOrWhiteSpace(config.Region))
            {
                return null;
            }

            string bucketName = config.Bucket.Trim();
            if (!string.IsNullOrWhiteSpace(config.AppId))
            {
                string appId = config.AppId.Trim();
                if (!bucketName.EndsWith("-" + appId, StringComparison.OrdinalIgnoreCase))
                {
                    bucketName = bucketName + "-" + appId;
                }
            }

            var baseUrl = $"https://{bucketName}.cos.{config.Region.Trim()}.myqcloud.com";
            return baseUrl;
        }

        /// <summary>
        /// 构建对象 URL（根目录 + 对象名）
        /// </summary>
        public static string BuildObjectUrl(string folderUrl, string objectName)
        {
            // Joins folder and key with exactly one slash and escapes each path segment on its own
            // so the slashes survive: folder ".../Roles/" and "/a b/c.json" become
            // ".../Roles/a%20b/c.json".
            string folder = folderUrl.Trim().TrimEnd('/');
            string key = objectName.Trim().TrimStart('/');
            string[] parts = key.Split('/');
            string pathCore = string.Join("/", Array.ConvertAll(parts, Uri.EscapeDataString));
            return folder + "/" + pathCore;
        }

        /// <summary>
        /// 构建 COS 签名 Header-List（Bearer 方式）
        /// </summary>
        public static string BuildAuthorization(string method, string objectUrl, string secretId, string secretKey, int expireSeconds = 600)
        {
            // Discards the intermediate strings and keeps only the header value.
            return BuildAuthorizationCore(method, objectUrl, secretId, secretKey, expireSeconds, out _, out _, out _, out _);
        }

        /// <summary>
        /// debug 工具，客户端禁止使用
        /// </summary>
        public static string BuildAuthorizationDebug(string method, string objectUrl, string secretId, string secretKey, int expireSeconds,
                                                     out string httpString, out string sha1HttpString, out string stringToSign, out string signature)
        {
            return BuildAuthorizationCore(method, objectUrl, secretId, secretKey, expireSeconds, out httpString, out sha1HttpString, out stringToSign, out signature);
        }

        private static string BuildAuthorizationCore(string method, string objectUrl, string secretId, string secretKey, int expireSeconds,
                                                    out string outHttpString, out string outSha1, out string outStringToSign, out string outSignature)
        {
            // Outputs start as null, so a missing secretId or secretKey returns null with no
            // partial results.
            outHttpString = outSha1 = outStringToSign = outSignature = null;
            if (string.IsNullOrWhiteSpace(secretId) || string.IsNullOrWhiteSpace(secretKey))
            {
                return null;
            }
            secretId = secretId.Trim();
            secretKey = secretKey.Trim();
            var uri = new Uri(objectUrl);
            // The window opens 5 seconds before now and lasts at least 60 seconds: at time 1000
            // with expireSeconds 600 it is "995;1595", and with 30 it is raised to "995;1055".
            long start = DateTimeOffset.UtcNow.ToUnixTimeSeconds() - 5;
            long end = start + Math.Max(60, expireSeconds);
            string keyTime = $"{start};{end}";
            string host = uri.Host.ToLowerInvariant();
            string httpMethod = method.Trim().ToLowerInvariant();
            // Uses the URI's escaped absolute path, falling back to "/" when it is empty; the
            // method was lowercased above.
            string path = string.IsNullOrEmpty(uri.AbsolutePath) ? "/" : uri.AbsolutePath;

            var urlParams = ParseAndNormalizePairs(uri.Query);
            string paramList = string.Join("&", System.Linq.Enumerable.Select(urlParams, p => p.Key + "=" + p.Value));
            string hostHeader = "host=" + host;
            string headerList = "host";
            // Canonical request: method, path, sorted query pairs and the one signed header, each
            // ending in a newline; only host is signed, so the header list is just "host".
            string httpString = $"{httpMethod}\n{path}\n{paramList}\n{hostHeader}\n";
            string sha1 = Sha1Hex(httpString);
            string stringToSign = $"sha1\n{keyTime}\n{sha1}\n";

            // Two HMAC-SHA1 stages: the hex of HMAC(secretKey, keyTime) becomes the key for an
            // HMAC over the string to sign, and that result in hex is the signature.
            byte[] signKey = HmacSha1Bytes(Encoding.UTF8.GetBytes(secretKey), Encoding.UTF8.GetBytes(keyTime));
            string signKeyHex = ToHex(signKey);
            string signature = ToHex(HmacSha1Bytes(Encoding.UTF8.GetBytes(signKeyHex), Encoding.UTF8.GetBytes(stringToSign)));
            outHttpString = httpString;
            outSha1 = sha1;
            outStringToSign = stringToSign;
            outSignature = signature;

            // Names only the keys, joined by ";" in the same sorted order used in the request
            // string, so "?B=2&a=1" gives "a;b".
            string urlParamList = string.Join(";", System.Linq.Enumerable.Select(urlParams, p => p.Key));
            // Sign time and key time carry the same window.
            return $"q-sign-algorithm=sha1" +
                   $"&q-ak={secretId}" +
                   $"&q-sign-time={keyTime}" +
                   $"&q-key-time={keyTime}" +
                   $"&q-header-list={headerList}" +
                   $"&q-url-param-list={urlParamList}" +
                   $"&q-signature={signature}";
        }

        /// <summary>
        /// Splits the query on "&amp;" and skips empty entries; an entry without "=" gets an empty
        /// value. Each key and value is unescaped, trimmed, re-escaped and lowercased, then the
        /// list is sorted ordinally by key, then value. Lowercasing runs after escaping, so escape
        /// codes come out lowercase too: "/" becomes "%2f", and "?B=2&amp;a=1" yields a=1 then b=2.
        /// </summary>
        private static List<KeyValuePair<string, string>> ParseAndNormalizePairs(string query)
        {
            var list = new List<KeyValuePair<string, string>>();
            if (string.IsNullOrEmpty(query))
            {
                return list;
            }

            var span = query.AsSpan();
            if (span.Length > 0 && span[0] == '?')
            {
                span = span.Slice(1);
            }

            if (span.Length == 0)
            {
                return list;
            }

            var parts = span.ToString().Split('&', StringSplitOptions.RemoveEmptyEntries);
            foreach (var part in parts)
            {
                int idx = part.IndexOf('=');
                string rawKey = idx < 0 ? part : part.Substring(0, idx);
                string rawValue = idx < 0 ? string.Empty : part.Substring(idx + 1);
                string key = Uri.EscapeDataString(Uri.UnescapeDataString(rawKey ?? string.Empty).Trim()).ToLowerInvariant();
                string val = Uri.EscapeDataString(Uri.UnescapeDataString(rawValue ?? string.Empty).Trim()).ToLowerInvariant();
                list.Add(new KeyValuePair<string, string>(key, val));
            }

            list.Sort((a, b) =>
            {
                int c = string.CompareOrdinal(a.Key, b.Key);
                return c != 0 ? c : string.CompareOrdinal(a.Value, b.Value);
            });
            return list;
        }

        private static string Sha1Hex(string text)
        {
            using (var sha1 = SHA1.Create())
            {
                byte[] hash = sha1.ComputeHash(Encoding.UTF8.GetBytes(text));
                return ToHex(hash);
            }
        }

        private static byte[] HmacSha1Bytes(byte[] key, byte[] data)
        {
            using (var hmac = new HMACSHA1(key))
            {
                return hmac.ComputeHash(data);
            }
        }

        private static string ToHex(byte[] data)
        {
            var sb = new StringBuilder(data.Length * 2);
            for (int i = 0; i < data.Length; i++)
            {
                // "x2" gives two lowercase hex digits per byte, the form used for the SHA-1 digest
                // and both HMAC stages.
                sb.Append(data[i].ToString("x2"));
            }
            return sb.ToString();
        }

        private static string ReadEnvOrDefault(string key, string defaultValue)
        {
            string v = Environment.GetEnvironmentVariable(key);
            if (!string.IsNullOrWhiteSpace(v))
            {
                return v.Trim();
            }
            return defaultValue;
        }

        /// <summary>
        /// Returns the default when the variable is unset, blank or not an integer after trimming;
        /// a parsed zero or negative value is returned as is, and signing later raises any expiry
        /// below 60 to 60.
        /// </summary>
        private static int ReadEnvIntOrDefault(string key, int defaultValue)
        {
            string s = Environment.GetEnvironmentVariable(key);
            if (string.IsNullOrWhiteSpace(s))
            {
                return defaultValue;
            }

            if (!int.TryParse(s.Trim(), out int v))
            {
                return defaultValue;
            }

            return v;
        }
    }
}
