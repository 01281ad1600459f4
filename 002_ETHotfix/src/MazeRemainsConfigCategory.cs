/*
 * Builds lookup lists of remains ids, grouped by quality, for three pools. `CopyRemains` copies
 * one of these lists into a caller's list. `OnInitialized` walks the loaded rows and keeps only
 * those whose `Type` is `Tech`. It sorts them into `m_Pool1`, `m_Pool2` or `m_Pool3` according to
 * their `Pool` column. `CopyRemains` then picks a pool from the requested type and appends the ids
 * stored under the requested quality. `EndInit` publishes the category through `Instance`. Each
 * row reads its columns lazily on its first property access.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
	[Config(-1073741568)]
	public class MazeRemainsConfigCategory: ACategory<MazeRemainsConfig>
	{
		/// <summary>
		/// Maps a quality value to the ids of `Tech` rows whose `Pool` is `Pool1`. `m_Pool2` and
		/// `m_Pool3` hold the same kind of map for `Pool2` and `Pool3`.
		/// </summary>
		private Dictionary<int, List<int>> m_Pool1;
		private Dictionary<int, List<int>> m_Pool2;
		private Dictionary<int, List<int>> m_Pool3;
		public static MazeRemainsConfigCategory Instance;
		
		protected override void OnInitialized()
		{
			base.OnInitialized();

			m_Pool1 = new Dictionary<int, List<int>>();
			m_Pool2 = new Dictionary<int, List<int>>();
			m_Pool3 = new Dictionary<int, List<int>>();
			
			dict.Foreach((_, value) =>
			{
				// Rows of any other `Type` are not indexed at all. A `Pool` value outside the
				// three cases also falls through the switch, so that row is dropped.
				if(value.Type == (int)RemainsType.Tech)
				{
					switch (value.Pool)
					{
						case (int)(RemainsPool.Pool1):
							if (!m_Pool1.ContainsKey(value.Quality))
							{
								m_Pool1.Add(value.Quality,new List<int>());
							}
							// Ids are appended in the order `dict.Foreach` visits the rows, so
							// list order follows that iteration, not `Id`.
							m_Pool1[value.Quality].Add(value.Id);
							break;
						case (int)(RemainsPool.Pool2):
							if (!m_Pool2.ContainsKey(value.Quality))
							{
								m_Pool2.Add(value.Quality,new List<int>());
							}
							m_Pool2[value.Quality].Add(value.Id);
							break;
						case (int)(RemainsPool.Pool3):
							if (!m_Pool3.ContainsKey(value.Quality))
							{
								m_Pool3.Add(value.Quality,new List<int>());
							}
							m_Pool3[value.Quality].Add(value.Id);
							break;
					}
				}
			});
		}

		/// <summary>
		/// Appends ids for the given type and quality to the caller's list without clearing it, so
		/// calling twice yields duplicates. A type outside the three cases adds nothing. A quality
		/// with no ids adds nothing.
		/// </summary>
		public void CopyRemains(int tyep, Quality quality, List<int> list)
		{
			// The type chooses the pool: `Tech` reads `m_Pool1`, `Job` reads `m_Pool2`, and
			// `Maintain` reads `m_Pool3`. The quality is cast to int to match the `Quality` keys
			// stored during `OnInitialized`.
			switch (tyep)
			{
				case (int)RemainsType.Tech:
					// `TryGetValue` avoids a `KeyNotFoundException` when no row had this quality.
					// The case just breaks and leaves the list as it was.
					if (!m_Pool1.TryGetValue((int)quality, out List<int> remains1)) break;
					foreach (var id in remains1)
					{
						list.Add(id);
					}
					break;
				case (int)RemainsType.Job:
					if (!m_Pool2.TryGetValue((int)quality, out List<int> remains2)) break;
					foreach (var id in remains2)
					{
						list.Add(id);
					}
					break;
				case (int)RemainsType.Maintain:
					if (!m_Pool3.TryGetValue((int)quality, out List<int> remains3)) break;
					foreach (var id in remains3)
					{
						list.Add(id);
					}
					break;
			}
		}
		
		public override Type ConfigType => typeof(MazeRemainsConfig);

		public override string ConfigFile => "MazeRemainsConfig";

		public override void EndInit()
		{
			base.EndInit();
			// `Instance` is assigned only after the base `EndInit` completes, so it is null during
			// loading.
			Instance = this;
		}
	}

	public class MazeRemainsConfig : IConfig
	{

		/// <summary>
		/// Read from the `IntValue` column as a string array on first access.
		/// </summary>
		protected string[] m_IntValue;

		/// <summary>
		/// 互斥组
		/// </summary>
		protected int m_Group;

		/// <summary>
		/// 品质
		/// </summary>
		protected int m_Quality;

		/// <summary>
		/// 类型（科技，职业，维护）
		/// </summary>
		protected int m_Type;

		/// <summary>
		/// 池子
		/// </summary>
		protected int m_Pool;

		/// <summary>
		/// 权重
		/// </summary>
		protected int m_Weight;

		/// <summary>
		/// 职业传职业Id
		/// </summary>
		protected int m_JobTip;

		/// <summary>
		/// 传成就Id
		/// </summary>
		protected int m_Achieve;

		/// <summary>
		/// 属性组1
		/// </summary>
		protected string[] m_Attr;

		/// <summary>
		/// 属性值
		/// </summary>
		protected Fix64[] m_AttrValue;

		/// <summary>
		/// 行为
		/// </summary>
		protected string m_Behave;

		public string[] IntValue
		{
			get
			{
				// Every getter calls `Initialize` first, so the first read of any property fills
				// all fields of the row. Later calls return early. Array properties return the
				// stored array itself, so a caller that changes its elements changes what later
				// reads see.
				Initialize();
				return m_IntValue;
			}
			protected set
			{
				m_IntValue = value;
			}
		}

		/// <summary>
		/// 互斥组
		/// </summary>
		public int Group
		{
			get
			{
				Initialize();
				return m_Group;
			}
			protected set
			{
				m_Group = value;
			}
		}

		/// <summary>
		/// 品质
		/// </summary>
		public int Quality
		{
			get
			{
				Initialize();
				return m_Quality;
			}
			protected set
			{
				m_Quality = value;
			}
		}

		/// <summary>
		/// 类型（科技，职业，维护）
		/// </summary>
		public int Type
		{
			get
			{
				Initialize();
				return m_Type;
			}
			protected set
			{
				m_Type = value;
			}
		}

		/// <summary>
		/// 池子
		/// </summary>
		public int Pool
		{
			get
			{
				Initialize();
				return m_Pool;
			}
			protected set
			{
				m_Pool = value;
			}
		}

		/// <summary>
		/// 权重
		/// </summary>
		public int Weight
		{
			get
			{
				Initialize();
				return m_Weight;
			}
			protected set
			{
				m_Weight = value;
			}
		}

		/// <summary>
		/// 职业传职业Id
		/// </summary>
		public int JobTip
		{
			get
			{
				Initialize();
				return m_JobTip;
			}
			protected set
			{
				m_JobTip = value;
			}
		}

		/// <summary>
		/// 传成就Id
		/// </summary>
		public int Achieve
		{
			get
			{
				Initialize();
				return m_Achieve;
			}
			protected set
			{
				m_Achieve = value;
			}
		}

		/// <summary>
		/// 属性组1
		/// </summary>
		public string[] Attr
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
		public Fix64[] AttrValue
		{
			get
			{
				Initialize();
				return m_AttrValue;
			}
			protected set
			{
				m_AttrValue = value;
			}
		}

		/// <summary>
		/// 行为
		/// </summary>
		public string Behave
		{
			get
			{
				Initialize();
				return m_Behave;
			}
			protected set
			{
				m_Behave = value;
			}
		}

		public MazeRemainsConfig()
		{ 
			 m_HasBonus = false;
		}
		
		public override bool Initialize()
        {
            // The guard makes repeated calls cheap: fields are queried only on the first call, and
            // every later call returns false.
            if (m_Initialized) return false;
            InitializeGeneratedFields();
            return base.Initialize();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
			// Array and string columns use their own query helpers, while plain numbers use
			// `QueryInt`. The order of these assignments does not matter, because each reads a
			// separate column.
			m_IntValue = QueryStringArrayS("IntValue");
			m_Group = QueryInt("Group");
			m_Quality = QueryInt("Quality");
			m_Type = QueryInt("Type");
			m_Pool = QueryInt("Pool");
			m_Weight = QueryInt("Weight");
			m_JobTip = QueryInt("JobTip");
			m_Achieve = QueryInt("Achieve");
			m_Attr = QueryStringArrayS("Attr");
			m_AttrValue = QueryFix64ArrayS("AttrValue");
			m_Behave = QueryString("Behave");
        }
	}
}
