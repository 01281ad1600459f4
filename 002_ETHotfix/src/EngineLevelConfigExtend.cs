/*
 * Engine level rows are indexed in two ways after loading: into buckets of five consecutive level
 * keys, and into a map of the levels that grant crystals. GetConfigs returns one bucket and
 * GetUpConfig returns the row for the next level. GetAddition sums every stat bonus from level 1
 * up to a given level by fetching the rows one at a time.
 */
using ETModel;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace ETHotfix
{
	[Config(-1073741568)]
	public partial class EngineLevelConfigCategory : ACategory<EngineLevelConfig>
	{
		/// <summary>
		/// Maps a bucket index to the rows of five consecutive keys.
		/// </summary>
		private Dictionary<int, List<EngineLevelConfig>> m_Dictionary;
		public Dictionary<int, int> CrystalReward { get; private set; }

		public static EngineLevelConfigCategory Instance;

		public override Type ConfigType
		{
			get { return typeof(EngineLevelConfig); }
		}
		public override string ConfigFile
		{
			get { return "EngineLevelConfig"; }
		}
		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}

		protected override void OnInitialized()
		{
			m_Dictionary = new Dictionary<int, List<EngineLevelConfig>>();
			// Maps a level key to its crystal reward, only for rows with a positive Crystal.
			CrystalReward = new Dictionary<int, int>();

			dict.Foreach((key, value) =>
			{
				// Keys 1 to 5 land in bucket 0 and keys 6 to 10 in bucket 1; key 7 gives (7 - 1) /
				// 5 = 1.
				int level = (key - 1) / 5;
				if (!m_Dictionary.ContainsKey(level))
				{
					m_Dictionary.Add(level, new List<EngineLevelConfig>());
				}
				m_Dictionary[level].Add(value);
				if (value.Crystal > 0)
					CrystalReward.Add(key, value.Crystal);
			});
		}
		/// <summary>
		/// 获取本星级区间中的配置
		/// </summary>
		/// <param name="lv">等级</param>
		/// <returns></returns>
		public List<EngineLevelConfig> GetConfigs(int lv)
		{
			// Here the bucket is lv / 5 without subtracting one, so lv 4 gives bucket 0 and lv 5
			// gives bucket 1; a bucket that does not exist returns null.
			var star = lv / 5;
			if (m_Dictionary.ContainsKey(star))
				return m_Dictionary[star];
			return null;
		}
		/// <summary>
		/// 获取下一等级配置
		/// </summary>
		/// <param name="lv"></param>
		/// <returns></returns>
		public EngineLevelConfig GetUpConfig(int lv)
		{
			return Get(lv + 1);
		}
		/// <summary>
		/// 获取总加成
		/// </summary>
		/// <param name="lv"></param>
		/// <returns></returns>
		public (int atn, int hp, int def, int res, int practiceSpeed) GetAddition(int lv)
		{
			int atn = 0;
			int hp = 0;
			int def = 0;
			int res = 0;
			int practiceSpeed = 0;

			// Every level from 1 to lv is fetched; missing levels are skipped, and attributes
			// other than the five listed add nothing. For example, rows 1 Atn 10, 2 Hp 50 and 3
			// Atn 5 with lv 3 give atn 15 and hp 50.
			for (int i = 1; i <= lv; i++)
			{
				EngineLevelConfig config = Get(i);
				if (config == null)
					continue;

				switch ((AttributeType)config.Attr)
				{
					case AttributeType.Atn:
						atn += config.Value;
						break;
					case AttributeType.Hp:
						hp += config.Value;
						break;
					case AttributeType.Def:
						def += config.Value;
						break;
					case AttributeType.Res:
						res += config.Value;
						break;
					case AttributeType.PracticeSpeed:
						practiceSpeed += config.Value;
						break;
				}
			}

			return (atn, hp, def, res, practiceSpeed);

		}
	}

	/// <summary>
	/// PVP引擎等级配置
	/// </summary>
	public class EngineLevelConfig : IConfig
	{
		protected int m_Attr;
		protected int m_Value;
		protected int m_Cost;
		protected int m_Crystal;

		/// <summary>
		/// 属性
		/// </summary>
		public int Attr
		{
			get
			{
				Initialize();
				return m_Attr;
			}
			protected set
			{
				m_Attr = value;
			}
		}
		/// <summary>
		/// 属性值
		/// </summary>
		public int Value
		{
			get
			{
				Initialize();
				return m_Value;
			}
			protected set
			{
				m_Value = value;
			}
		}
		/// <summary>
		/// 升级消耗
		/// </summary>
		public int Cost
		{
			get
			{
				Initialize();
				return m_Cost;
			}
			protected set
			{
				m_Cost = value;
			}
		}
		/// <summary>
		/// 水晶奖励
		/// </summary>
		public int Crystal
		{
			get
			{
				Initialize();
				return m_Crystal;
			}
			protected set
			{
				m_Crystal = value;
			}
		}

		public EngineLevelConfig()
		{
			m_HasBonus = false;
		}

		public override bool Initialize()
		{
			// Once initialized, this returns false without rereading the columns.
			if (m_Initialized)
				return false;
			InitializeGeneratedFields();
			return base.Initialize();
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			m_Attr = QueryInt("Attr");
			m_Value = QueryInt("Value");
			m_Cost = QueryInt("Cost");
			m_Crystal = QueryInt("Crystal");
		}
	}
}
