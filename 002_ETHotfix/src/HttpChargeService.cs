/*
 * Receives payment callbacks for the Login app under /store/, with one route per channel, and
 * forwards each callback to the game server whose address travels inside it. Each route reads the
 * request through GetRequestData, then calls Relay with three things: the channel name, the field
 * that holds the encrypted endpoint, and the reply to send on failure. Relay decrypts that field,
 * sends the arguments as inner command 5003 and returns the remote result text. The qqquick route
 * does more before relaying: it checks an MD5 signature, decodes and parses the XML payload, and
 * then relays only the inner message fields.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Serialization;
using ETModel;

namespace ETHotfix
{
    [HttpHandler(AppType.Login, "/store/")]
    public class HttpChargeService : AHttpHandler
    {
        #region fake

        /// <summary>
        /// Both attributes bind one handler to GET and POST. When relaying fails, this channel
        /// answers with the JSON body {"code": 99}, while most other channels answer with a plain
        /// word.
        /// </summary>
        [Get("fake")]
        [Post("fake")]
        public ETTask<string> RelayFake(HttpListenerRequest request, CpuProfiler profiler)
        {
            DData args = GetRequestData(request, "fake");
            return Relay("fake", args, "extend", "{\"code\": 99}", profiler);
        }
        #endregion

        #region ys

        [Get("ys")]
        [Post("ys")]
        public ETTask<string> RelayYS(HttpListenerRequest request, CpuProfiler profiler)
        {
            DData args = GetRequestData(request, "ys");
            // The endpoint for ys is read from extraData. If Relay cannot use that value, the
            // reply is "fail".
            return Relay("ys", args, "extraData", "fail", profiler);
        }
        #endregion

        #region qqsy
        [Get("qqsy")]
        [Post("qqsy")]
        public ETTask<string> RelayQQ(HttpListenerRequest request, CpuProfiler profiler)
        {
            DData args = GetRequestData(request, "qqsy");
            return Relay("qqsy", args, "callBackInfo", "fail", profiler);
        }
        #endregion

        #region qqsy2
        [Get("qqsy2")]
        [Post("qqsy2")]
        public ETTask<string> RelayQQ2(HttpListenerRequest request, CpuProfiler profiler)
        {
            DData args = GetRequestData(request, "qqsy2");
            return Relay("qqsy2", args, "callBackInfo", "fail", profiler);
        }
        #endregion

        #region hive
        [Get("hive")]
        [Post("hive")]
        public ETTask<string> RelayHive(HttpListenerRequest request, CpuProfiler profiler)
        {
            DData args = GetRequestData(request, "hive");
            return Relay("hive", args, "extend", "fail", profiler);
        }
        #endregion

        #region qq quick
        [Get("qqquick")]
        [Post("qqquick")]
        public async ETTask<string> RelayQQQuick(HttpListenerRequest request, CpuProfiler profiler)
        {
            DData args = GetRequestData(request, "qqquick");
            // A null result from the request reader ends the callback with FAILED before any
            // signature work is done.
            if (args == null)
            {
                Tracer.Store.Trace("qqquick", "Request data is null.");
                return "FAILED";
            }

            var realsign = args.QueryString("md5Sign");
            if (string.IsNullOrEmpty(realsign))
            {
                Tracer.Store.Trace("qqquick", "Signature is missing in the request.");
                return "FAILED";
            }

            var ntdata = args.QueryString("nt_data");
            if (string.IsNullOrEmpty(ntdata))
            {
                Tracer.Store.Trace("qqquick", "nt_data is missing in the request.");
                return "FAILED";
            }

            // The signed text is nt_data, then the sign field, then the callback key, in that
            // order. Changing the order changes the MD5, so the received md5Sign would no longer
            // match.
            ntdata += args.QueryString("sign");
            ntdata += "YOUR_QUICKSDK_CALLBACK_KEY";

            var sign = Security.MD5(ntdata);
            // This is an exact string comparison, so md5Sign must use the same letter case that
            // Security.MD5 produces.
            if (sign != realsign)
            {
                Tracer.Store.Trace("qqquick", $"Signature mismatch! Received: {realsign}");
                return "FAILED";
            }

            // The signature covers the still-encoded nt_data, so decoding happens only after the
            // check. nt_data is read again here because ntdata was extended above.
            var nt_data = args.QueryString("nt_data");
            nt_data = DecodeNtData(nt_data, "YOUR_QUICKSDK_DECODE_KEY");

            if (string.IsNullOrEmpty(nt_data))
            {
                Tracer.Store.Trace("qqquick", "Decoded nt_data is null or empty.");
                return "FAILED";
            }

            // The root name is given explicitly to match quicksdk_message. DTDs are prohibited, so
            // a payload containing a DOCTYPE makes reading throw, and the catch below answers
            // FAILED.
            XmlSerializer xmlSerializer = new XmlSerializer(typeof(QuicksdkMessage), new XmlRootAttribute("quicksdk_message"));
            QuicksdkMessage xmlObject;

            try
            {
                using (var stringReader = new System.IO.StringReader(nt_data))
                using (var reader = XmlReader.Create(stringReader, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }))
                {
                    xmlObject = xmlSerializer.Deserialize(reader) as QuicksdkMessage;
                }
            }
            catch (Exception ex)
            {
                Tracer.Store.Trace("qqquick", $"Error during XML deserialization: {ex.Message}");
                return "FAILED";
            }

            if (xmlObject == null)
            {
                Tracer.Store.Trace("qqquick", "Deserialized XML object is null.");
                return "FAILED";
            }

            // Round-tripping through JSON turns the typed object into a DData whose top level
            // holds one message entry. QueryData steps into that entry so Relay can find
            // extras_params beside order_no, amount and the other fields. The null check below
            // covers the case where this lookup yields nothing.
            var json = Newtonsoft.Json.JsonConvert.SerializeObject(xmlObject);

            args = DData.RestoreJson(json);
            args = args.QueryData("message");

            if (args == null)
            {
                Tracer.Store.Trace("qqquick", "Restored JSON data is null.");
                return "FAILED";
            }

            var data = await Relay("qqquick", args, "extras_params", "FAILED", profiler);
            return data;
        }

        internal static string DecodeNtData(string src, string key)
        {
            if (string.IsNullOrEmpty(src))
                return src;

            var numbers = new List<string>();
            foreach (Match match in Regex.Matches(src, "\\d+"))
            {
                numbers.Add(match.Value);
            }

            if (numbers.Count == 0)
                return src;

            try
            {
                byte[] bytes = new byte[numbers.Count];
                // Encoding.Default both encodes the key and decodes the result, so the output
                // depends on the runtime's default encoding.
                byte[] keyBytes = Encoding.Default.GetBytes(key);
                for (int i = 0; i < bytes.Length; i++)
                {
                    bytes[i] = (byte)(Convert.ToInt32(numbers[i]) - (0xFF & keyBytes[i % keyBytes.Length]));
                }
                return Encoding.Default.GetString(bytes);
            }
            catch (Exception)
            {
                return src;
            }
        }

        /// <summary>
        /// The JsonProperty names repeat the XmlElement names, so the JSON round-trip in
        /// RelayQQQuick keeps the callback's own field names.
        /// </summary>
        [XmlRoot("quicksdk_message")]
        public class QuicksdkMessage
        {
            [XmlElement("message")]
            [Newtonsoft.Json.JsonProperty("message")]
            public Message Message { get; set; }
        }

        /// <summary>
        /// Every field stays a string, so amount and pay_time reach the game server unparsed.
        /// </summary>
        public class Message
        {
            [XmlElement("is_test")]
            [Newtonsoft.Json.JsonProperty("is_test")]
            public string IsTest { get; set; }

            [XmlElement("channel")]
            [Newtonsoft.Json.JsonProperty("channel")]
            public string Channel { get; set; }

            [XmlElement("channel_uid")]
            [Newtonsoft.Json.JsonProperty("channel_uid")]
            public string ChannelUid { get; set; }

            [XmlElement("game_order")]
            [Newtonsoft.Json.JsonProperty("game_order")]
            public string GameOrder { get; set; }

            [XmlElement("order_no")]
            [Newtonsoft.Json.JsonProperty("order_no")]
            public string OrderNo { get; set; }

            [XmlElement("pay_time")]
            [Newtonsoft.Json.JsonProperty("pay_time")]
            public string PayTime { get; set; }

            [XmlElement("amount")]
            [Newtonsoft.Json.JsonProperty("amount")]
            public string Amount { get; set; }

            [XmlElement("status")]
            [Newtonsoft.Json.JsonProperty("status")]
            public string Status { get; set; }

            [XmlElement("extras_params")]
            [Newtonsoft.Json.JsonProperty("extras_params")]
            public string ExtrasParams { get; set; }
        }

        #endregion

        #region zk
        [Get("zk")]
        [Post("zk")]
        public ETTask<string> RelayRenmeDor(HttpListenerRequest request, CpuProfiler profiler)
        {
            DData args = GetRequestData(request, "zk");
            return Relay("zk", args, "extra", "fail", profiler);
        }
        #endregion

        #region jp
        [Get("jp")]
        [Post("jp")]
        public ETTask<string> RelayRenmeDorJapan(HttpListenerRequest request, CpuProfiler profiler)
        {
            DData args = GetRequestData(request, "jp");
            return Relay("jp", args, "extra", "fail", profiler);
        }
        #endregion

        #region ym
        [Get("ym")]
        [Post("ym")]
        public ETTask<string> RelayYouMeng(HttpListenerRequest request, CpuProfiler profiler)
        {
            DData args = GetRequestData(request, "ym");
            return Relay("ym", args, "extrasParams", "error", profiler);
        }
        #endregion

        #region zl
        [Get("zl")]
        [Post("zl")]
        public ETTask<string> RelayZeLiang(HttpListenerRequest request, CpuProfiler profiler)
        {
            DData args = GetRequestData(request, "zl");
            return Relay("zl", args, "ext", "{\"code\": 99,\"msg\": \"server_error\"}", profiler);
        }
        #endregion

        #region shared

        protected async ETTask<string> Relay(string type, DData args, string extend, string errMsg, CpuProfiler profiler)
        {
            if (args != null)
            {
                try
                {
                    // A value that does not parse as an endpoint throws here and falls to the
                    // catch below.
                    IPEndPoint endpoint = IPEndPoint.Parse(Security.Decrypt64(args.QueryString(extend)));
                    DData message = new DData("store", type, "data", args);
                    DData result = await InnerCommand.Send(endpoint, 5003, message);
                    if (ErrType.IsSuccess(result))
                    {
                        return result.QueryString("result");
                    }
                }
                catch (Exception e) { Log.Error(e); }
            }
            return errMsg;
        }

        /// <summary>
        /// Wraps the base reader so that, when charge HTTP tracing is on, each route's raw request
        /// data is logged with its route name. The data is returned as the base reader gave it.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        protected DData GetRequestData(HttpListenerRequest request, string name)
        {
            var data = base.GetRequestData(request);
            if (Tracer.Charge.EnableHttpTrace)
            {
                Log.Info($"{nameof(HttpChargeService)} {name}: {data}");
            }
            return data;
        }

        #endregion
    }
}
