/*
 * Keeps the word-filter text for each filter type in self.Datas. The texts come from the database
 * at startup or from the Manager service, and are then pushed into the shared WordFilter.I
 * filters. Admin edits are compiled as a regex, saved, applied locally and posted to the
 * ManagerWeb servers. Each Verify method runs three steps in order: a PlayerHelper rule, then a
 * remote WeChat content check for players whose channel is listed in WordFilter.json, then the
 * local filter. The access token for the remote check is loaded through self.Task and fetched
 * again once it expires.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// Calls the Awake extension below, so WordFilter.json is read and the token task is built as
    /// soon as the component is created.
    /// </summary>
    [ObjectSystem]
    public class WordFilterComponentAwakeSystem : AwakeSystem<WordFilterComponent>
    {
        public override void Awake(WordFilterComponent self)
        {
            self.Awake();
        }
    }

    public static class WordFilterSystem 
    {
        /// <summary>
        /// These names are the keys into self.Datas, and they are the only types LoadFilter can
        /// apply.
        /// </summary>
        public const string RegexWords = "RegexWords";
        public const string RegexFraud = "RegexFraud";
        public const string RegexNames = "RegexNames";
        public const string BanNames = "BanNames";
        public const string BanWords = "BanWords";
        
        /// <summary>
        /// Retries the database read every second until it completes without throwing, so startup
        /// waits here while the database is unreachable. A null result ends the loop with nothing
        /// loaded. When several records share a Type, the last one read wins. Filters are built
        /// afterwards either way, and GetText falls back to config text for any type that is still
        /// empty.
        /// </summary>
        public static async ETTask Init(this WordFilterComponent self)
        {
            while (true)
            {
                try
                {
                    var texts = await Mongo.Admin.FindManyAsync<BlackWord>(Mongo.Filter<BlackWord>().Empty);
                    if (texts != null)
                    {
                        foreach (var text in texts)
                        {
                            self.Datas[text.Type] = text.Content;
                        }
                    }
                    break;
                }
                catch (Exception e)
                {
                    // ignore
                }
                await TimerComponent.Instance.WaitAsync(1000);
            }
            self.LoadFilter();
        }

        public static async ETTask Unload(this WordFilterComponent self)
        {
            await ETTask.CompletedTask;
        }

        /// <summary>
        /// Validates, stores and applies one filter text. Lines are trimmed and joined with '|', so
        /// "foo\r\n bar \n" becomes "foo|bar". The joined text must build a RegexFilter whatever
        /// the type; otherwise error 2301 is returned before anything is saved. A database failure
        /// returns 1007 and leaves memory untouched. Only after the save succeeds is the text
        /// applied and posted to the ManagerWeb servers.
        /// </summary>
        public static async ETTask<DData> SetFilterWordAsync(this WordFilterComponent self, string type, string content)
        {
            if (type == null || content == null)
                return AdminResult.Argument;

            try
            {
                var texts = content.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
                for (int i = 0; i < texts.Length; i++)
                {
                    texts[i] = texts[i].Trim();
                }
                content = string.Join('|', texts);

                new RegexFilter().Init(content);
            }
            catch (Exception e)
            {
                Log.Error(e);
                return AdminResult.Error(2301, e.Message);
            }

            try
            {
                BlackWord text = new BlackWord { Type = type, Content = content };
                await Mongo.Admin.ReplaceAsync<BlackWord>((v) => v.Type == type, text, true);
            }
            catch (Exception e)
            {
                return AdminResult.Error(1007, e.Message);
            }

            self.SetFilterWord(type, content);

            DData result = new DData("key", type, "value", content);
            await WebAdminApi.Post(App.Config.ManagerServer.GetServers(AppType.ManagerWeb), AdminOper.SetFilterWord, result);
            return AdminResult.Success();
        }

        /// <summary>
        /// Copies every stored type and its text into the result. Types that were never stored are
        /// absent, even though GetText would serve config text for them.
        /// </summary>
        public static async ETTask<DData> CMD_A2M_LOAD_WORD_FILTER(this WordFilterComponent self, DData args)
        {
            DData result = new DData();
            foreach (var data in self.Datas)
            {
                result.Set(data.Key, data.Value);
            }
            return result;
        }

        /// <summary>
        /// This must run before any Verify call, because CheckProfile and CheckMessage read
        /// WeChatChannel and RefreshWeChatToken uses Task. A missing WordFilter.json makes
        /// File.ReadAllText throw here.
        /// </summary>
        public static void Awake(this WordFilterComponent self)
        {
            // SDK 网关与微信接口的地址、走微信内容检查的渠道
            DData settings = DData.RestoreJson(File.ReadAllText(Path.Combine(App.DataPath, "WordFilter.json")));
            self.SdkGatewayUrl = settings.QueryString("SdkGateway");
            self.WeChatApiUrl = settings.QueryString("WeChatApi");
            self.WeChatChannel = new HashSet<int>(settings.QueryIntList("WeChatChannel", true));
            self.Task = new KeyedTask(self.LoadWeChatTokenAsync);
        }

        public static void Load(this WordFilterComponent self)
        {

        }

        public static void LoadFilter(this WordFilterComponent self)
        {
            self.LoadFilter(BanNames);
            self.LoadFilter(BanWords);
            self.LoadFilter(RegexWords);
            self.LoadFilter(RegexFraud);
            self.LoadFilter(RegexNames);
        }

        /// <summary>
        /// Rebuilds the one filter that matches type, using the text from GetText. Any other type
        /// returns false and stays only in Datas.
        /// </summary>
        public static bool LoadFilter(this WordFilterComponent self, string type)
        {
            switch (type)
            {
                case BanNames:
                    WordFilter.I.BanName.Init(self.GetText(type));
                    return true;
                case BanWords:
                    WordFilter.I.BanWord.Init(self.GetText(type));
                    return true;
                case RegexNames:
                    WordFilter.I.RegexName.Init(self.GetText(type));
                    return true;
                case RegexWords:
                    WordFilter.I.RegexWord.Init(self.GetText(type));
                    return true;
                case RegexFraud:
                    WordFilter.I.RegexFraud.Init(self.GetText(type));
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Stored text wins unless it is missing or empty; in that case ConfigHelper supplies the
        /// text. Storing an empty string therefore makes that type use its config text.
        /// </summary>
        public static string GetText(this WordFilterComponent self, string type)
        {
            self.Datas.TryGetValue(type, out var result);
            if (string.IsNullOrEmpty(result))
            {
                result = ConfigHelper.GetText(type);
            }
            return result;
        }

        /// <summary>
        /// Updates memory and rebuilds the filter without saving anything. SetFilterWordAsync saves
        /// before it calls this.
        /// </summary>
        public static void SetFilterWord(this WordFilterComponent self, string type, string content)
        {
            self.Datas[type] = content;
            self.LoadFilter(type);
        }

        public static bool IsLegalName(this WordFilterComponent self, string name)
        {
            if (string.IsNullOrEmpty(name))
                return false;

            return WordFilter.I.CheckName(name);
        }
        
        const int WeChatAppId = 0;
        const int QuickSDKChannel = 1400;
        const string QuickSDKKey = "YOUR_QUICKSDK_KEY";

        /// <summary>
        /// Signs the MD5 of the fields' HTTP-parameter form while the key is still among them, then
        /// removes the key so only the signature is sent. The timestamp is taken once, so every
        /// retry reuses the same signed body. Up to six attempts are made, one second apart,
        /// because the counter is checked after each failure as it goes from 5 down to 0. A reply
        /// whose code is 0 or absent sets the token, sets the expiry to now plus expiresIn, and
        /// rebuilds the check URL. If every attempt fails, the old token and expiry stay.
        /// </summary>
        public static async ETTask LoadWeChatTokenAsync(this WordFilterComponent self, string type)
        {
            DData data = new DData(5);
            data.Set("appId", WeChatAppId);
            data.Set("channelId", QuickSDKChannel);
            data.Set("timestamp", DateMgr.Game.GetMillisecond());
            data.Set("type", "wx");
            data.Set("key", QuickSDKKey);
            var sign = Security.MD5(data.ToHttpParam());
            data.Remove("key");
            data.Set("sign", sign);

            int times = 5;
            while (true)
            {
                DData result = null;
                var text = await HttpX.PostJsonAsync(self.SdkGatewayUrl + "/open-api/v1/extend/get/mini-game-token", data);
                if (!string.IsNullOrEmpty(text))
                {
                    result = DData.RestoreJson(text);
                    if (result.QueryInt("code", 0) == 0)
                    {
                        var msg = result.QueryData("data");
                        if (msg != null)
                        {
                            self.WeChatAccessToken = msg.QueryString("accessToken");
                            self.WeChatTokenExpiredTime = DateMgr.Game.Now + msg.QueryInt("expiresIn");
                            self.WeChatMessageCheckUrl = self.WeChatApiUrl + "/wxa/msg_sec_check?access_token=" + self.WeChatAccessToken;
                            Log.Event("更新微信token成功！");
                            break;
                        }
                    }
                }

                if (times-- <= 0)
                {
                    if (result != null)
                        Log.Error($"获取微信token失败，失败原因：{result.Query("msg")}/{result.Query("code")}");
                    else
                        Log.Error("获取微信token失败");
                    break;
                }
                await TimerComponent.Instance.WaitAsync(1000);
            }
        }

        /// <summary>
        /// A token is fetched only once the stored expiry has been reached; until then the current
        /// check URL is reused.
        /// </summary>
        public static async ETTask RefreshWeChatToken(this WordFilterComponent self)
        {
            if (DateMgr.Game.Now >= self.WeChatTokenExpiredTime)
            {
                await self.Task.Wait("WeChat");
            }
        }

        /// <summary>
        /// The PlayerHelper result is returned as it is. A failed remote profile check or a failed
        /// local name check both map to Name_Ban. Null means the name passed.
        /// </summary>
        public static async ETTask<string> VerifyRoleName(this WordFilterComponent self, Player player, string text)
        {
            var result = SingleComponent<PlayerHelper>.Instance.VerifyName(text, false, true);
            if (result != null)
                return result;

            result = await self.CheckProfile(player, text);
            if (result != null)
                return "Name_Ban";

            if (!SingleComponent<PlayerHelper>.Instance.IsLegalName(text))
                return "Name_Ban";

            return null;
        }
        
        /// <summary>
        /// Runs in the same order as VerifyRoleName, but the last step calls WordFilter.I.CheckName
        /// directly instead of PlayerHelper.IsLegalName.
        /// </summary>
        public static async ETTask<string> VerifyTeamName(this WordFilterComponent self, Player player, string text)
        {
            var result = SingleComponent<PlayerHelper>.Instance.VerifyTeamName(text, false);
            if (result != null)
                return result;

            result = await self.CheckProfile(player, text);
            if (result != null)
                return "Name_Ban";

            if (!WordFilter.I.CheckName(text))
                return "Name_Ban";

            return null;
        }

        public static async ETTask<string> VerifyLegionName(this WordFilterComponent self, Player player, string text)
        {
            var result = SingleComponent<PlayerHelper>.Instance.VerifyLegionName(text, false, true);
            if (result != null)
                return result;

            result = await self.CheckProfile(player, text);
            if (result != null)
                return "Name_Ban";

            if (!WordFilter.I.CheckName(text))
                return "Name_Ban";

            return null;
        }

        /// <summary>
        /// Free text goes through CheckMessage (scene 2) and WordFilter.I.CheckWord instead of the
        /// name checks. Any failure maps to Legion_Notice_Ban.
        /// </summary>
        public static async ETTask<string> VerifyLegionNotice(this WordFilterComponent self, Player player, string text)
        {
            var result = SingleComponent<PlayerHelper>.Instance.VerifyLegionNotice(text, false);
            if (result != null)
                return result;

            result = await self.CheckMessage(player, text);
            if (result != null)
                return "Legion_Notice_Ban";

            if (!WordFilter.I.CheckWord(text))
                return "Legion_Notice_Ban";

            return null;
        }
        
        public static async ETTask<string> VerifyLegionSlogan(this WordFilterComponent self, Player player, string text)
        {
            var result = SingleComponent<PlayerHelper>.Instance.VerifyLegionSlogan(text, false);
            if (result != null)
                return result;

            result = await self.CheckMessage(player, text);
            if (result != null)
                return "Legion_Slogan_Ban";

            if (!WordFilter.I.CheckWord(text))
                return "Legion_Slogan_Ban";
            return null;
        }

        public static async ETTask<string> VerifyHeroComment(this WordFilterComponent self, Player player, string text)
        {
            var result = SingleComponent<PlayerHelper>.Instance.VerifyHeroComment(text, false);
            if (result != null)
                return result;

            result = await self.CheckMessage(player, text);
            if (result != null)
                return "Hero_Comment_Ban";

            if (!WordFilter.I.CheckWord(text))
                return "Hero_Comment_Ban";
            return null;
        }

        /// <summary>
        /// Only a player whose user has a channel id listed in WeChatChannel is checked remotely;
        /// every other player passes with null. Scene 1 sends the text as profile data, while
        /// CheckMessage sends scene 2.
        /// </summary>
        public static async ETTask<string> CheckProfile(this WordFilterComponent self, Player player, string text)
        {
            var user = player.User;
            if (user == null || !self.WeChatChannel.Contains(user.ChannelId))
                return null;

            DData args = new DData(4);
            args.Set("content", text);
            args.Set("version", 2);
            args.Set("scene", 1);
            args.Set("openid", user.UserId);

            var result = await self.CheckWeChatAsync(args);
            return result;
        }

        public static async ETTask<string> CheckMessage(this WordFilterComponent self, Player player, string text)
        {
            var user = player.User;
            if (user == null || !self.WeChatChannel.Contains(user.ChannelId))
                return null;

            DData args = new DData(4);
            args.Set("content", text);
            args.Set("version", 2);
            args.Set("scene", 2);
            args.Set("openid", user.UserId);

            var result = await self.CheckWeChatAsync(args);
            return result;
        }

        /// <summary>
        /// Returns Content_Illegal only when errcode is 0 and the result label is anything other
        /// than 100. An errcode of 40001 triggers one token reload and a retry. A second 40001, any
        /// other errcode, a null reply, a missing result or a parse error all return null, which
        /// means the text passes the remote check.
        /// </summary>
        static async ETTask<string> CheckWeChatAsync(this WordFilterComponent self, DData args)
        {
            await self.RefreshWeChatToken();
            int times = 0;
            while (true)
            {
                var text = await HttpX.PostJsonAsync(self.WeChatMessageCheckUrl, args);
                if (text != null)
                {
                    try
                    {
                        DData result = DData.RestoreJson(text);
                        int errcode = result.QueryInt("errcode", 0);
                        if (errcode == 40001)
                        {
                            if (times < 1)
                            {
                                times++;
                                // Reloading the token rewrites WeChatMessageCheckUrl, and the next
                                // pass of the loop posts to that new URL.
                                await self.Task.Wait("WeChat");
                                continue;
                            }
                            break;
                        }
                        if (errcode == 0)
                        {
                            result = result.QueryData("result");
                            if (result == null)
                                break;
                            int label = result.QueryInt("label", 0);
                            if (label == 100)
                                return null;

                            return "Content_Illegal";
                        }
                    }
                    catch (Exception e)
                    {
                        Log.Error(e);
                    }
                }
                break;
            }
            return null;
        }

        #region SyncRemote 向管理中心同步原始数据（远端指令）

        /// <summary>
        /// Asks the Manager for the filter texts with command 1009 and retries every second until a
        /// success result arrives. Each entry is then copied into Datas, and all filters are
        /// rebuilt. A value that is not a string is stored as null, so GetText serves the config
        /// text for that type.
        /// </summary>
        public static async ETTask SyncRemote(this WordFilterComponent self)
        {
            Log.Event("开始同步CMD_A2M_LOAD_WORD_FILTER指令");
            while (true)
            {
                DData result = await InnerCommand.Send(AppType.Manager, 1009, DData.Empty);
                if (ErrType.IsSuccess(result))
                {
                    foreach (var item in result)
                    {
                        self.Datas[item.Key] = item.Value as string;
                    }
                    break;
                }
                else
                {
                    Log.EventRed("同步CMD_A2M_LOAD_WORD_FILTER指令失败，重试中。。。");
                }
                await TimerComponent.Instance.WaitAsync(1000);
            }
            self.LoadFilter();
            Log.Event("完成同步CMD_A2M_LOAD_WORD_FILTER指令");
        }

        #endregion
    }
}
