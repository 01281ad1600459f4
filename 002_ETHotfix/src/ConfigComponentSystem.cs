/*
 * Fills ConfigComponent with every configuration table for the running process, both when it is
 * created and on load events, and then answers lookups by row type or by name. Load times and logs
 * each attempt around LoadCore. LoadCore registers serializer types, loads channel data and clears
 * both maps. It then creates each [Config] category whose app type matches the process and indexes
 * it by row type and by type name. After that it initializes every category, validates the tables
 * in DEBUG builds and binds character attributes. All lookups read only what the last load stored.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 配置表组件
    /// </summary>
    [ObjectSystem]
    public class ConfigAwakeSystem : AwakeSystem<ConfigComponent>
    {
        public override void Awake(ConfigComponent self)
        {
            self.Awake();
        }
    }

    [ObjectSystem]
    public class ConfigLoadSystem : LoadSystem<ConfigComponent>
    {
        /// <summary>
        /// Load events rerun the whole load, so every table is rebuilt from scratch.
        /// </summary>
        public override void Load(ConfigComponent self)
        {
            self.Load();
        }
    }

    public static partial class ConfigComponentHelper
    {
        public static void Awake(this ConfigComponent self)
        {
            self.Load();
        }

        /// <summary>
        /// success turns true only after LoadCore returns. On an exception, finally still logs
        /// failure with the elapsed milliseconds, and the exception then propagates to the caller.
        /// </summary>
        public static void Load(this ConfigComponent self)
        {
            Log.Info("[Config] 配置表开始加载");

            var stopwatch = Stopwatch.StartNew();
            var success = false;

            try
            {
                self.LoadCore();
                success = true;
            }
            finally
            {
                stopwatch.Stop();
                Log.Info($"[Config] 配置表加载结束，结果：{(success ? "成功" : "失败")}，耗时：{stopwatch.ElapsedMilliseconds} ms");
            }
        }

        private static void LoadCore(this ConfigComponent self)
        {
            self.LoadSerializer();
            self.LoadChannel();
            // Both maps are cleared before being refilled, so a reload drops categories that no
            // longer match the process.
            self.AllConfig.Clear();
            self.Name2Config.Clear();
            // 加载所有config
            List<Type> configTypes = Game.EventSystem.GetTypes(typeof(ConfigAttribute));
            AppType fullAppType = App.AppType;
            // When the app type passes Is for Cacher, or for the AILogin | Robot | Watcher
            // combination, the Watcher flag is ORed in. Categories tagged for Watcher then also
            // pass the filter below.
            if (fullAppType.Is(AppType.Cacher) || fullAppType.Is(AppType.AILogin | AppType.Robot | AppType.Watcher))
            {
                fullAppType |= AppType.Watcher;
            }

            foreach (Type type in configTypes)
            {
                // Passing false ignores inherited attributes. A type that only inherits [Config]
                // yields an empty array and is skipped.
                object[] attrs = type.GetCustomAttributes(typeof(ConfigAttribute), false);
                if (attrs.Length == 0)
                {
                    continue;
                }
                
                ConfigAttribute configAttribute = attrs[0] as ConfigAttribute;

                if (!configAttribute.Type.Is(fullAppType)) 
                {
                    continue;
                }

                // The type needs a public parameterless constructor, or CreateInstance throws and
                // aborts the load.
                object obj = Activator.CreateInstance(type);
                // A row class under a bare [Config] is no table: its category loads it.
                if (obj is IConfig) continue;

                ACategory aConfig = obj as ACategory;
                // Anything that is neither a row nor an ACategory ends the whole load with an
                // exception.
                if (aConfig == null)
                {
                    throw new Exception($"class: {type.Name} not inherit from ACategory");
                }

                aConfig.BeginInit();
                aConfig.EndInit();
                // The key is the category's ConfigType, its row type, not the category class. A
                // second category with the same ConfigType overwrites the first.
                self.AllConfig[aConfig.ConfigType] = aConfig;
                self.Name2Config[aConfig.ConfigType.Name] = aConfig;
            }

            // Every matched category is registered before any Initialize runs, so an Initialize
            // that looks up another table finds it loaded.
            foreach (ACategory aConfig in self.AllConfig.Values)
            {
                try
                {
                    aConfig.Initialize();
                }
                catch (Exception)
                {
                    // The file name is logged and the exception rethrown, so Load reports failure.
                    Log.Error($"*********配置表{aConfig.ConfigFile}配置异常*********");
                    throw;
                }
            }

            // Validate carries [Conditional("DEBUG")], so this call disappears in other builds,
            // while Bind always runs.
            self.Validate();
            CharacterAttrLogic.Bind();
        }
        [Conditional("DEBUG")]
        private static void Validate(this ConfigComponent self)
        {
            foreach (ACategory i in self.AllConfig.Values)
            {
                i.Validate();
            }
            // 礼包相关校验
            if (App.AppType.Is(AppType.Watcher))
            {
                HashSet<string> set = new HashSet<string>();
                foreach (string type in ActivitiesConfigCategory.Instance.GetGiftTypes())
                {
                    if (!set.Add(type))
                    {
                        Log.Error("ActivitiesConfig存在重复的礼包类型(GiftType)：" + type);
                    }
                }
                foreach (string type in GiftPacksConfigCategory.Instance.GetGiftTypes())
                {
                    if (!set.Add(type))
                    {
                        Log.Error("GiftPacksConfig存在重复的礼包类型(GiftType)：" + type);
                    }
                }
                foreach (string type in ThemesConfigCategory.Instance.GetGiftTypes())
                {
                    if (!set.Add(type))
                    {
                        Log.Error("ThemesConfig存在重复的礼包类型(GiftType)：" + type);
                    }
                }
            }
        }

        /// <summary>
        /// Registers each [JsonBinary] type under its Index. It then interns the lines of
        /// InternStrings.txt, splitting on both newline characters.
        /// </summary>
        public static void LoadSerializer(this ConfigComponent self)
        {
            List<Type> configTypes = Game.EventSystem.GetTypes(typeof (JsonBinaryAttribute));
            foreach (Type type in configTypes)
            {
                object[] attrs = type.GetCustomAttributes(typeof(JsonBinaryAttribute), false);
                if (attrs.Length == 0)
                {
                    continue;
                }
                
                JsonBinaryAttribute jsonBinary = (JsonBinaryAttribute) attrs[0];

                Serializer.Provider.Register(type, jsonBinary.Index);
            }
            Serializer.Provider.InternString(ConfigHelper.GetText("InternStrings", ".txt"), new char[]{'\n', '\r'});
        }
        
        /// <summary>
        /// 全局配置表的PC渠道配置覆盖可能存在的移动端渠道配置，此法最廉价
        /// </summary>
        private static void LoadCommonConfigChannelOverride(this ConfigComponent self)
        {
            // Applies only when there is more than one rail, and it uses the first rail as the
            // channel. An empty channel, any exception while reading the file, or empty text all
            // leave CommonConfig untouched.
            if (ConfigChannelType.s_Rails.Count <= 1)
            {
                return;
            }

            var channel = ConfigChannelType.s_Rails[0];
            if (string.IsNullOrEmpty(channel))
            {
                return;
            }

            string text;
            try
            {
                text = ConfigHelper.GetText("Other/CommonConfig.Channel" + channel, ".txt");
            }
            catch
            {
                return;
            }

            if (string.IsNullOrEmpty(text))
            {
                return;
            }

            var data = new DData();
            data.ImportJson(text);
            CommonConfig.ApplyChannelOverride(data, channel);
        }

        private static DData _GetChannelConfig(this ConfigComponent self, string key)
        {
            // Returns null when there is at most one rail or the channel dictionary is empty.
            // Otherwise the query result for key is returned as is.
            if (ConfigChannelType.s_Rails.Count <= 1 || self.ChannelDict.Count <= 0)
            {
                return null;
            }

            var data = self.ChannelDict.QueryData(key);
            return data;
        }

        /// <summary>
        /// The type must be a row type registered as a ConfigType. An unknown type throws.
        /// </summary>
        public static IConfig GetOne(this ConfigComponent self, Type type)
        {
            ACategory aConfig;
            if (!self.AllConfig.TryGetValue(type, out aConfig))
            {
                throw new Exception($"ConfigComponent not found key: {type.FullName}");
            }
            return aConfig.GetOne();
        }

        /// <summary>
        /// Only an unknown type throws. The id is not checked here, and the category's TryGet
        /// result is returned unchanged.
        /// </summary>
        public static IConfig Get(this ConfigComponent self, Type type, int id)
        {
            ACategory aConfig;
            if (!self.AllConfig.TryGetValue(type, out aConfig))
            {
                throw new Exception($"ConfigComponent not found key: {type.FullName}");
            }
            return aConfig.TryGet(id);
        }
        
        /// <summary>
        /// Same as Get, except an unknown type gives null instead of an exception.
        /// </summary>
        public static IConfig TryGet(this ConfigComponent self, Type type, int id)
        {
            ACategory aConfig;
            if (!self.AllConfig.TryGetValue(type, out aConfig))
            {
                return null;
            }
            return aConfig.TryGet(id);
        }
        
        public static IConfig[] GetAll(this ConfigComponent self, Type type)
        {
            ACategory aConfig;
            if (!self.AllConfig.TryGetValue(type, out aConfig))
            {
                throw new Exception($"ConfigComponent not found key: {type.FullName}");
            }
            return aConfig.GetAll();
        }
        
        public static ACategory GetCategory(this ConfigComponent self, Type type)
        {
            ACategory aConfig;
            bool isContain = self.AllConfig.TryGetValue(type, out aConfig);
            
            if (!isContain) return null;
            return aConfig;
        }
        
        /// <summary>
        /// Name2Config is keyed by the row type's short Name. Two row types with the same name in
        /// different namespaces share one entry, and the one loaded last wins.
        /// </summary>
        public static ACategory GetCategory(this ConfigComponent self, string name)
        {
            ACategory aConfig;
            bool isContain = self.Name2Config.TryGetValue(name, out aConfig);
            
            if (!isContain) return null;
            return aConfig;
        }
        
        /// <summary>
        /// Returns false for an unknown name. Otherwise only that category's Reload runs; this
        /// method reruns neither Initialize nor Validate.
        /// </summary>
        public static bool Reload(this ConfigComponent self, string name)
        {
            ACategory aConfig;
            bool isContain = self.Name2Config.TryGetValue(name, out aConfig);
            
            if (!isContain) return false;
            
            aConfig.Reload();
            
            return true;
        }

        /// <summary>
        /// Never throws for a missing lookup. An unknown type, a missing id, or a row that is not a
        /// T all give default(T).
        /// </summary>
        public static T Get<T>(this ConfigComponent self, int id) where T : IConfig
        {
            ACategory aConfig;
            if (!self.AllConfig.TryGetValue(typeof(T), out aConfig))
            {
                return default(T);
            }
            IConfig config = aConfig.TryGet(id);
            if (config == null || !(config is T))
            {
                return default(T);
            }
            return (T) config;
        }
    }
}
