/*
 * Groups watermelon level rows by `Group`, sorted by score, and defines the element row type with
 * per-level scores. `OnInitialized` fills lists keyed by each row's `Group`, then sorts every list
 * by `Score` ascending, breaking ties by `Id`. `GetConfigs` hands back one of these cached lists.
 * `EndInit` publishes the category through `Instance`. `MergeBigWatermelonElementConfig` rows read
 * their columns lazily through `Initialize` on first property access.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
	[Config(-1073741568)]
	public class MergeBigWatermelonLevelConfigCategory: ACategory<MergeBigWatermelonLevelConfig>
	{
		/// <summary>
		/// Group value mapped to its level rows, held in score order after `OnInitialized`.
		/// </summary>
		private Dictionary<int, List<MergeBigWatermelonLevelConfig>> m_Dictionary;
		public static MergeBigWatermelonLevelConfigCategory Instance;
		
		protected override void OnInitialized()
		{
			base.OnInitialized();

			m_Dictionary = new Dictionary<int, List<MergeBigWatermelonLevelConfig>>();

			dict.Foreach((_, value) =>
			{
				if (!m_Dictionary.ContainsKey(value.Group))
				{
					m_Dictionary.Add(value.Group, new List<MergeBigWatermelonLevelConfig>());
				}

				m_Dictionary[value.Group].Add(value);
			});
			
			foreach (var list in m_Dictionary.Values)
			{
				list.Sort((a, b) =>
				{
					// Sorts by ascending `Score`. Rows with equal scores fall back to `Id` order,
					// so the result does not depend on load order.
					int cmp = a.Score.CompareTo(b.Score);
					if (cmp == 0)
					{
						return a.Id.CompareTo(b.Id);
					}
					return cmp;
				});
			}
		}

		/// <summary>
		/// The argument is used as a `Group` key. The result is the shared sorted list, or null for
		/// an unknown key.
		/// </summary>
		public List<MergeBigWatermelonLevelConfig> GetConfigs(int level)
		{
			if (m_Dictionary.ContainsKey(level))
			{
				return m_Dictionary[level];
			}
			return null;
		}

		public override Type ConfigType => typeof(MergeBigWatermelonLevelConfig);

		public override string ConfigFile => "Theme/MergeBigWatermelonLevelConfig";

		public override void EndInit()
		{
			base.EndInit();
			// Set only after the base `EndInit` completes.
			Instance = this;
		}
	}

	public class MergeBigWatermelonElementConfig : IConfig
	{
		protected int m_Tier;
		protected int m_NextTier;
		protected int m_Score1;
		protected int m_Score2;
		protected int m_Score3;
		protected int m_Radius;
		protected int m_Mass;
		protected string m_Asset;
		protected float[] m_Offset;
		protected float m_Padding;

		/// <summary>
		/// Selects one of the three score columns by level: level 2 returns `Score2`. Any level
		/// other than 1, 2 or 3 returns 0. It goes through the properties, so it also triggers lazy
		/// initialization.
		/// </summary>
		public int GetScore(int level)
		{
			switch (level)
			{
				case 1:
					return Score1;
				case 2:
					return Score2;
				case 3:
					return Score3;
			}

			return 0;
		}

		public int Tier
		{
			get
			{
				// Every getter calls `Initialize` first, so the first read of any property fills
				// all the fields.
				Initialize();
				return m_Tier;
			}
			protected set
			{
				m_Tier = value;
			}
		}


		public int NextTier
		{
			get
			{
				Initialize();
				return m_NextTier;
			}
			protected set
			{
				m_NextTier = value;
			}
		}


		public int Score1
		{
			get
			{
				Initialize();
				return m_Score1;
			}
			protected set
			{
				m_Score1 = value;
			}
		}


		public int Score2
		{
			get
			{
				Initialize();
				return m_Score2;
			}
			protected set
			{
				m_Score2 = value;
			}
		}


		public int Score3
		{
			get
			{
				Initialize();
				return m_Score3;
			}
			protected set
			{
				m_Score3 = value;
			}
		}


		public int Radius
		{
			get
			{
				Initialize();
				return m_Radius;
			}
			protected set
			{
				m_Radius = value;
			}
		}


		public int Mass
		{
			get
			{
				Initialize();
				return m_Mass;
			}
			protected set
			{
				m_Mass = value;
			}
		}


		public string Asset
		{
			get
			{
				Initialize();
				return m_Asset;
			}
			protected set
			{
				m_Asset = value;
			}
		}


		/// <summary>
		/// Returns the stored array itself, so changes a caller makes to its elements stay visible
		/// to later reads.
		/// </summary>
		public float[] Offset
		{
			get
			{
				Initialize();
				return m_Offset;
			}
			protected set
			{
				m_Offset = value;
			}
		}


		public float Padding
		{
			get
			{
				Initialize();
				return m_Padding;
			}
			protected set
			{
				m_Padding = value;
			}
		}

		public MergeBigWatermelonElementConfig()
		{
			m_HasBonus = false;
		}

		public override bool Initialize()
		{
			// After the first call this returns false at once, so fields are queried only once per
			// row.
			if (m_Initialized)
				return false;
			InitializeGeneratedFields();
			return base.Initialize();
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			m_Tier = QueryInt("Tier");
			m_NextTier = QueryInt("NextTier");
			m_Score1 = QueryInt("Score1");
			m_Score2 = QueryInt("Score2");
			m_Score3 = QueryInt("Score3");
			m_Radius = QueryInt("Radius");
			m_Mass = QueryInt("Mass");
			m_Asset = QueryString("Asset");
			// `Offset` is read as a float array and `Padding` as a single float; every other field
			// except `Asset` is read as an int.
			m_Offset = QueryFloatArrayS("Offset");
			m_Padding = QueryFloat("Padding");
		}
	}
}
