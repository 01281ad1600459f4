/*
 * Loads red packet settings and checks at load time that each packet's random split tables match
 * its totals. Validate walks every row, logs each problem and carries on instead of throwing. It
 * needs ItemConfigCategory.Instance loaded first, because every red packet key must also be an
 * item id. EndInit publishes the category through the static Instance.
 */
using ETModel;
using System;
using System.Linq;
using System.Runtime.CompilerServices;

namespace ETHotfix
{
    	[Config]
	public class RedPacketConfigCategory : ACategory<RedPacketConfig>
	{
		public static RedPacketConfigCategory Instance;
		
		public override void Validate()
		{
			// A passing example: GetCount 3, TotalCount 10 and table "1" = [2, 3, 5]. The length 3
			// matches, and 2 + 3 + 5 = 10.
			for (var i = dict.GetEnumerator(); i.MoveNext();)
			{
				if (!ItemConfigCategory.Instance.Contains(i.Current.Key))
				{
					Log.Error($"*** 道具{i.Current.Key}为红包类型，但未在{nameof(ItemConfig)}配置数据，请检查配置是否正确 ***");
					continue;
				}
				
				int count = 0;
				// Table keys are read as the strings "1" up to the table count, so they are
				// expected to be numbered from 1 with no gaps.
				for (int j = 1; j <= i.Current.Value.RandomCount.Count; j++)
				{
					// The sum restarts for each table, so one table's total never carries into the
					// next.
					count = 0;
					int[] randomCounts = i.Current.Value.RandomCount.QueryIntArray(j.ToString(), false);
					if (randomCounts.Length != i.Current.Value.GetCount)
					{
						Log.Error($"*** 红包 {i.Current.Key} 的随机数量配置 {j} 的可领取数量 {randomCounts.Length} 与红包可领取数量不符 {i.Current.Value.GetCount} ***");
						// A length mismatch skips the sum check for this table only.
						continue;
					}
					
					foreach (var randomCount in randomCounts)
					{
						count += randomCount;
					}

					if (count != i.Current.Value.TotalCount)
					{
						Log.Error($"*** 红包 {i.Current.Key} 的随机数量配置 {j} 的总数量 {count} 与红包总数量不符 {i.Current.Value.TotalCount} ***");
					}
				}
			}
		}

		public override Type ConfigType
		{
			get { return typeof(RedPacketConfig);  }
		}
		
		public override string ConfigFile
		{
			get
			{
				return "Theme/RedPacketConfig";
			}
		}

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}
    
	public class RedPacketConfig : IConfig
	{
		/// <summary>
		/// Cache behind RandomKeys.
		/// </summary>
		private string[] m_RandomKeys;

		public string[] RandomKeys
		{
			get
			{
				// Filled on first read from RandomCount's keys and kept afterwards, so the array
				// is a snapshot taken at that moment.
				return m_RandomKeys ?? (m_RandomKeys = RandomCount.Keys.ToArray());
			}
		}


		protected string m_Name;

		protected int m_ItemId;

		protected int m_TotalCount;

		protected bool m_IsNormal;

		protected bool m_IsCharge;

		protected int m_GetCount;

		protected int[] m_RangeType;

		protected int[] m_StrId;

		protected DData m_RandomCount;

		protected int[] m_ThanksIds;

		public string Name
		{
			get { Initialize(); return m_Name; }
			protected set { m_Name = value; }
		}

		public int ItemId
		{
			get { Initialize(); return m_ItemId; }
			protected set { m_ItemId = value; }
		}

		public int TotalCount
		{
			get { Initialize(); return m_TotalCount; }
			protected set { m_TotalCount = value; }
		}

		public bool IsNormal
		{
			get { Initialize(); return m_IsNormal; }
			protected set { m_IsNormal = value; }
		}

		public bool IsCharge
		{
			get { Initialize(); return m_IsCharge; }
			protected set { m_IsCharge = value; }
		}

		public int GetCount
		{
			get { Initialize(); return m_GetCount; }
			protected set { m_GetCount = value; }
		}

		public int[] RangeType
		{
			get { Initialize(); return m_RangeType; }
			protected set { m_RangeType = value; }
		}

		public int[] StrId
		{
			get { Initialize(); return m_StrId; }
			protected set { m_StrId = value; }
		}

		public DData RandomCount
		{
			get { Initialize(); return m_RandomCount; }
			protected set { m_RandomCount = value; }
		}

		public int[] ThanksIds
		{
			get { Initialize(); return m_ThanksIds; }
			protected set { m_ThanksIds = value; }
		}

		/// <summary>
		/// Red packet rows set the inherited m_HasBonus flag to false.
		/// </summary>
		public RedPacketConfig()
		{
			m_HasBonus = false;
		}
		
		public override bool Initialize()
		{
			// Returns false without work once m_Initialized is set. Otherwise the columns are
			// loaded before base initialization.
			if (m_Initialized) return false;
			InitializeGeneratedFields();
			return base.Initialize();
		}

		[MethodImpl(MethodImplOptions.NoOptimization | MethodImplOptions.NoInlining)]
		private void InitializeGeneratedFields()
		{
			m_Name = QueryString( @"Name" );
			m_ItemId = QueryInt( @"ItemId" );
			m_TotalCount = QueryInt( @"TotalCount" );
			m_IsNormal = QueryBoolean( @"IsNormal" );
			m_IsCharge = QueryBoolean( @"IsCharge" );
			m_GetCount = QueryInt( @"GetCount" );
			m_RangeType = QueryIntArrayS( @"RangeType" );
			m_StrId = QueryIntArrayS( @"StrId" );
			// RandomCount is a keyed data block; Validate reads one int array from it per split
			// table.
			m_RandomCount = QueryDataS( @"RandomCount" );
			m_ThanksIds = QueryIntArrayS( @"ThanksIds" );
		}
	}
}
