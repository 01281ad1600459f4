/*
 * Maps attribute keys to their extended attribute rows. EndInit stores the category in s_Instance,
 * and every read of Instance calls Initialize on it before returning it. OnInitialized fills
 * m_Configs by Key for GetConfig and HasConfig. Each row reads Key, KeyStr and SubKey from the
 * short columns a, k and s.
 */
namespace ETHotfix
{
	using ETModel;
	using MongoDB.Bson.Serialization;
	using System;
	using System.Runtime;
	using System.Runtime.CompilerServices;
	using System.Collections.Generic;
	
	
	[ConfigAttribute(-1073741568)]
	public class ExtAttrConfigCategory : ACategory<ExtAttrConfig>
	{
		private static ExtAttrConfigCategory s_Instance;

		Dictionary<string, ExtAttrConfig> m_Configs;

		public static ExtAttrConfigCategory Instance
		{
			// Instance must not be read before EndInit has stored s_Instance. Each read calls
			// Initialize through the ACategory cast.
			get
			{
				((ACategory)s_Instance).Initialize();
				return s_Instance;
			}
		}
		
		public override Type ConfigType => typeof(ExtAttrConfig);
		
		public override string ConfigFile => "Attr/ExtAttrConfig";
		
		public override void EndInit()
		{
			base.EndInit();
			s_Instance = this;
		}
		protected override void OnInitialized()
        {
            base.OnInitialized();
            m_Configs = new Dictionary<string, ExtAttrConfig>();
			this.dict.Foreach((key, value) => {
				// When several rows share a Key, the first one enumerated is kept and the rest are
				// ignored.
				if (!m_Configs.ContainsKey(value.Key))
				{
					m_Configs[value.Key] = value;
				}
			});
        }

		public ExtAttrConfig GetConfig(string attr)
		{
			// Returns null for an unknown key. HasConfig makes the same test without returning the
			// row.
			if (m_Configs.TryGetValue(attr, out ExtAttrConfig value))
			{
				return value;
			}
			return null;
		}

		public bool HasConfig(string attr)
		{
			return m_Configs.ContainsKey(attr);
		}
	}
	
	public class ExtAttrConfig : IConfig
	{
		public bool Debuff;

		/// <summary>
		/// key：属性类型
		/// </summary>
		protected System.String m_Key;

		protected System.Int32 m_KeyStr;
		
		protected System.Int32 m_SubKey;
		
		public System.String Key
		{
			get
			{
				Initialize();
				return this.m_Key;
			}

			protected set
			{
				this.m_Key = value;
			}
		}
		
		public System.Int32 KeyStr
		{
			get
			{
				Initialize();
				return this.m_KeyStr;
			}

			protected set
			{
				this.m_KeyStr = value;
			}
		}
		
		public System.Int32 SubKey
		{
			get
			{
				Initialize();
				return this.m_SubKey;
			}

			protected set
			{
				this.m_SubKey = value;
			}
		}
		
		public ExtAttrConfig()
		{
			this.m_HasBonus = false;
		}
		
		public override bool Initialize()
		{
			if (m_Initialized)
			{
				return false;
			}
			
			// Unlike the generated tables, this reads its columns inline and assigns them through
			// the property setters before base.Initialize runs.
			Key = QueryString("a");
			KeyStr = QueryInt("k");
			SubKey = QueryInt("s");
			return base.Initialize();
		}
	}
}
