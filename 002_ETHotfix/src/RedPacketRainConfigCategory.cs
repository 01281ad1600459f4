/*
 * Loads red packet rain rewards and groups them by Type for weighted selection. OnInitialized
 * builds two dictionaries keyed by Type in a single pass, one holding the rows and one holding
 * their Weight values. Both are appended in the same order, so index i of GetWeight(type) is the
 * weight of GetConfigs(type)[i]. An unknown type gets a new empty list from either getter.
 */
using ETModel;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace ETHotfix
{
    	[Config]
	public class RedPacketRainConfigCategory : ACategory<RedPacketRainConfig>
	{

		/// <summary>
		/// Rows for each Type, in the order the shared dict enumerates them.
		/// </summary>
		private Dictionary<int, List<RedPacketRainConfig>> m_Dictionary;
		/// <summary>
		/// Weights for each Type, kept parallel to m_Dictionary.
		/// </summary>
		private Dictionary<int, List<int>> m_Weight;
		public static RedPacketRainConfigCategory Instance;

    	protected override void OnInitialized()
		{
			m_Dictionary = new Dictionary<int, List<RedPacketRainConfig>>();
			m_Weight = new Dictionary<int, List<int>>();
			dict.Foreach((key, value) =>
			{
				if (!m_Dictionary.ContainsKey(value.Type))
				{
					m_Dictionary.Add(value.Type, new List<RedPacketRainConfig>());
				}
				m_Dictionary[value.Type].Add(value);

				if(!m_Weight.ContainsKey(value.Type))
				{
					m_Weight.Add(value.Type, new List<int>());
				}
				m_Weight[value.Type].Add(value.Weight);
			});
		}

		public List<int> GetWeight(int type)
		{
			// Returns the stored list itself for a known type, so changing it alters later
			// lookups. The empty list for an unknown type is not stored.
			if (m_Weight.TryGetValue(type, out List<int> config))
			{
				return config;
			}

			return new List<int>();
		}

		public List<RedPacketRainConfig> GetConfigs(int type)
		{
			if (m_Dictionary.TryGetValue(type, out List<RedPacketRainConfig> config))
			{
				return config;
			}

			return new List<RedPacketRainConfig>();
		}
		

		public override Type ConfigType
		{
			get { return typeof(RedPacketRainConfig);  }
		}

		public override string ConfigFile
		{
			get
			{
				return "RedPacketRainConfig";
			}
		}

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}
    
	public class RedPacketRainConfig : IConfig
	{ 
		protected int m_Type;

		protected int m_BonusId1;

		protected int m_BonusNum1;

		protected int m_Weight;

		protected string m_Tip;

		public int Type
		{
			get { Initialize(); return m_Type; }
			protected set { m_Type = value; }
		}

		public int BonusId1
		{
			get { Initialize(); return m_BonusId1; }
			protected set { m_BonusId1 = value; }
		}

		public int BonusNum1
		{
			get { Initialize(); return m_BonusNum1; }
			protected set { m_BonusNum1 = value; }
		}

		public int Weight
		{
			get { Initialize(); return m_Weight; }
			protected set { m_Weight = value; }
		}

		public string Tip
		{
			get { Initialize(); return m_Tip; }
			protected set { m_Tip = value; }
		}


		public RedPacketRainConfig()
		{
			// Rain rows set the inherited m_HasBonus flag to true.
			m_HasBonus = true;
		}
		
		public override bool Initialize()
		{
			if (m_Initialized) return false;
			InitializeGeneratedFields();
			return base.Initialize();
		}

		[MethodImpl(MethodImplOptions.NoOptimization | MethodImplOptions.NoInlining)]
		private void InitializeGeneratedFields()
		{
			m_Type = QueryInt( @"Type" );
			m_BonusId1 = QueryInt( @"BonusId1" );
			m_BonusNum1 = QueryInt( @"BonusNum1" );
			m_Weight = QueryInt( @"Weight" );
			m_Tip = QueryString( @"Tip" );
		}
	}
}
