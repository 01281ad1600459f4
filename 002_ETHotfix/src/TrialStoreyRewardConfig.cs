/*
 * Groups per-storey reward rows by chapter and returns the row for a given chapter and storey
 * position. OnInitialized places each row into a per-chapter list in the order dict.Foreach yields
 * them, and GetConfig picks a list and indexes it by storey. Each TrialStoreyRewardConfig row
 * holds three bonus triples of type, Id and count, read lazily on first property access. Instance
 * is set in EndInit.
 */
namespace ETHotfix
{
	using System;
	using ETModel;
	using System.Collections.Generic;
	
	[ConfigAttribute(-1073741568)]
	public class TrialStoreyRewardConfigCategory: ACategory<TrialStoreyRewardConfig>
	{
		/// <summary>
		/// Maps each chapter to its rows. GetConfig uses a row's position in its list as the
		/// storey, not the row's Storey column.
		/// </summary>
		Dictionary<int, List<TrialStoreyRewardConfig>> m_Dictionary;

		public static TrialStoreyRewardConfigCategory Instance;

		protected override void OnInitialized() {
			base.OnInitialized();
			m_Dictionary = new Dictionary<int, List<TrialStoreyRewardConfig>>();
			
			this.dict.Foreach((key, value) =>
			{
				if (!m_Dictionary.ContainsKey(value.Chapter))
				{
					m_Dictionary.Add(value.Chapter, new List<TrialStoreyRewardConfig>());
				}
				m_Dictionary[value.Chapter].Add(value);
			});
		}

		/// <summary>
		/// Takes the requested chapter if it is present. Otherwise the loop runs to the end and
		/// tmpChapter holds the last key the enumeration yields. With an empty map tmpChapter stays
		/// 0 and the method returns null. The storey is then treated as a 1-based position and
		/// capped at the list length. Example: for a chapter with 10 rows, storey 12 returns index
		/// 9 and storey 3 returns index 2. A storey of 0 or below gives a negative index, and the
		/// list indexer throws.
		/// </summary>
		public TrialStoreyRewardConfig GetConfig(int chapter, int storey)
        {
			var tmpChapter = 0;
			foreach (var kv in m_Dictionary)
			{
				tmpChapter = kv.Key;
				if (chapter == kv.Key)
                {
					break;
                }
			}

			if (m_Dictionary.ContainsKey(tmpChapter))
            {
				if (m_Dictionary[tmpChapter].Count < storey)
                {
					storey = m_Dictionary[tmpChapter].Count;
                }

				return m_Dictionary[tmpChapter][storey - 1];
			}
			return null;
        }

		public override Type ConfigType
		{
			get
			{
				return typeof (TrialStoreyRewardConfig);
			}
		}
		
		public override string ConfigFile
		{
			get
			{
				return "TrialStoreyRewardConfig";
			}
		}
		
		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}
	
	public class TrialStoreyRewardConfig: IConfig
	{
		protected int m_Chapter;
		public int Chapter
		{
			get
			{
				this.Initialize();
				return this.m_Chapter;
			}
			protected set
			{
				m_Chapter = value;
			}
		}
		protected int m_Storey;
		public int Storey
		{
			get
			{
				this.Initialize();
				return this.m_Storey;
			}
			protected set
			{
				m_Storey = value;
			}
		}
		protected ItemType m_BonusType1;
		public ItemType BonusType1
		{
			get
			{
				this.Initialize();
				return this.m_BonusType1;
			}
			protected set
			{
				m_BonusType1 = value;
			}
		}
		protected int m_BonusId1;
		public int BonusId1
		{
			get
			{
				this.Initialize();
				return this.m_BonusId1;
			}
			protected set
			{
				m_BonusId1 = value;
			}
		}
		protected int m_BonusNum1;
		public int BonusNum1
		{
			get
			{
				this.Initialize();
				return this.m_BonusNum1;
			}
			protected set
			{
				m_BonusNum1 = value;
			}
		}

		protected ItemType m_BonusType2;
		public ItemType BonusType2
		{
			get
			{
				this.Initialize();
				return this.m_BonusType2;
			}
			protected set
			{
				m_BonusType2 = value;
			}
		}
		protected int m_BonusId2;
		public int BonusId2
		{
			get
			{
				this.Initialize();
				return this.m_BonusId2;
			}
			protected set
			{
				m_BonusId2 = value;
			}
		}
		protected int m_BonusNum2;
		public int BonusNum2
		{
			get
			{
				this.Initialize();
				return this.m_BonusNum2;
			}
			protected set
			{
				m_BonusNum2 = value;
			}
		}

		protected ItemType m_BonusType3;
		public ItemType BonusType3
		{
			get
			{
				this.Initialize();
				return this.m_BonusType3;
			}
			protected set
			{
				m_BonusType3 = value;
			}
		}
		protected int m_BonusId3;
		public int BonusId3
		{
			get
			{
				this.Initialize();
				return this.m_BonusId3;
			}
			protected set
			{
				m_BonusId3 = value;
			}
		}
		protected int m_BonusNum3;
		public int BonusNum3
		{
			get
			{
				this.Initialize();
				return this.m_BonusNum3;
			}
			protected set
			{
				m_BonusNum3 = value;
			}
		}

		/// <summary>
		/// Sets m_HasBonus to true. Columns load on the first property read.
		/// </summary>
		public TrialStoreyRewardConfig() {
			this.m_HasBonus = true;
		}

		public override bool Initialize()
		{
			if (this.m_Initialized)
			{
				return false;
			}
			InitializeGeneratedFields();
			return base.Initialize ();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			this.m_Chapter = base.QueryInt("Chapter");
			this.m_Storey = base.QueryInt("Storey");
			this.m_BonusType1 = base.QueryEnum<ItemType>("BonusType1");
			this.m_BonusId1 = base.QueryInt("BonusId1");
			this.m_BonusNum1 = base.QueryInt("BonusNum1");
			this.m_BonusType2 = base.QueryEnum<ItemType>("BonusType2");
			this.m_BonusId2 = base.QueryInt("BonusId2");
			this.m_BonusNum2 = base.QueryInt("BonusNum2");
			this.m_BonusType3 = base.QueryEnum<ItemType>("BonusType3");
			this.m_BonusId3 = base.QueryInt("BonusId3");
			this.m_BonusNum3 = base.QueryInt("BonusNum3");
			// generated over
		}
	}
}
