/*
 * Lazily loads a table of IConfig rows from a .bytes data file on the first Get and caches them by
 * Id. Init sets the file key and directory and, when the channel map for the directory has keys,
 * adds the first key to the path.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ETModel;
using Newtonsoft.Json.Linq;

namespace ETHotfix
{
    public class PartsConfig 
    {
		protected int GroupNum;
		protected string Head;
		protected string ChannelRail;
		protected string DirectoryName;
		protected string Key;
		protected Dictionary<int, IConfig> m_Configs;
		protected List<int> m_IdList;
		
		bool m_IsDisable;

		public PartsConfig()
		{
			m_Configs=new Dictionary<int, IConfig>();
			m_IdList=null;
			m_IsDisable=false;
			Head = "AutoParts";
			ChannelRail = string.Empty;
		}

		/// <summary>
		/// Example: channel C and key Foo give Head AutoPartsC and ChannelRail CX, so FillConfigs
		/// reads AutoPartsC/&lt;dir&gt;/FooCX; with no channel the path is
		/// AutoParts/&lt;dir&gt;/Foo.
		/// </summary>
		public void Init(string key, string directoryName, int groupNum = 200)
		{
			Key = key;
			DirectoryName = directoryName;
			GroupNum = groupNum;

			var dirName=Path.GetFileName(DirectoryName);
			var map = SingleComponent<ConfigComponent>.Instance.GetChannelConfig?.Invoke(dirName);
			if (map!=null && map.Keys.Count>0)
			{
				ChannelRail = map.Keys.ToList().First();
				Head += ChannelRail;
				if (!string.IsNullOrEmpty(ChannelRail))
				{
					ChannelRail += "X";
				}
			}
		}
        
        public T Get<T>(int configId) where T : IConfig, new()
        {
			if (m_IsDisable)
			{
				return default(T);
			}
			// An Id not in the cache reloads the whole file; Ids absent from the file reload it on
			// every call.
			if (!m_Configs.ContainsKey(configId))
			{
				FillConfigs<T>(Key, configId);
			}
			if (m_Configs.TryGetValue(configId, out IConfig config))
			{
				return config as T;
			}
			return default(T);
		}

		private void FillConfigs<T>(string key, int configId) where T : IConfig, new()
		{
			try
			{
				key += ChannelRail;
				DData[] datas = string.IsNullOrEmpty(DirectoryName) ? ConfigHelper.GetDatas($"{Head}/{key}", ".bytes") : ConfigHelper.GetDatas($"{Head}/{DirectoryName}/{key}", ".bytes");
				// A missing file disables the table, so every later Get returns default without
				// retrying.
				if (datas == null) 
                { 
                    m_IsDisable = true; 
                    return;
                }
				for (int i = 0; i < datas.Length; i++)
				{
					DData data = datas[i];
					var config = GenConfig<T>(data);
					m_Configs[config.Id] = config;
				}
			}
			catch (Exception ex)
			{
				Log.Error($"读取配置错误：[{key}]\n{ex}");
			}
		}
        
        protected virtual T GenConfig<T>(DData data) where T : IConfig, new()
        {
            var config = new T();
            config.Import(data);
            return config;
        }
    }
}
