/*
 * Loads relic level rows and indexes them by group and then level, so callers can fetch one row or
 * a group's top level. OnInitialized walks every loaded row once and builds the nested map.
 * GetConfig and GetMaxLevel only read that map, so they depend on initialization having run. Each
 * row reads all its columns from the table the first time any property is read, then keeps them.
 */
using System;
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
	[Config(-1073741568)]
	public class RelicLevelConfigCategory : ACategory<RelicLevelConfig>
	{              
		/// <summary>
		/// Outer key is a row's Group, inner key its Level. It is filled only in OnInitialized.
		/// </summary>
		private Dictionary<int, Dictionary<int, RelicLevelConfig>> m_Groups;             
		public static RelicLevelConfigCategory Instance;

		protected override void OnInitialized()
		{
			base.OnInitialized();

			m_Groups = new Dictionary<int, Dictionary<int, RelicLevelConfig>>();
			// Reading Group and Level here triggers each row's lazy Initialize. Dictionary.Add
			// throws if two rows share both group and level.
			foreach (var i in dict.Values)
			{
				if (!m_Groups.TryGetValue(i.Group, out var group))
				{
					group = new Dictionary<int, RelicLevelConfig>();
					m_Groups.Add(i.Group, group);
				}
				group.Add(i.Level, i);
			}
		}

		/// <summary>
		/// Keys are applied in order: the id selects the group, then the level selects the row
		/// inside it.
		/// </summary>
		public RelicLevelConfig GetConfig(int id, int level)
		{
			return m_Groups.Get(id, level);
		}

		/// <summary>
		/// Counts rows rather than reading levels. A group with 6 rows returns 5, which matches its
		/// top level when levels run 0 to 5 without gaps. An unknown id and a group of a single row
		/// both give 0.
		/// </summary>
		public int GetMaxLevel(int id)
		{
			if (!m_Groups.TryGetValue(id, out var group))
			{
				return 0;
			}
			return group.Count - 1;
		}

		public override Type ConfigType => typeof(RelicLevelConfig);
		public override string ConfigFile => "RelicLevelConfig";

		public override void EndInit()
		{
			base.EndInit();
			// Static access point. It is unset until EndInit has run, and a later load replaces
			// it.
			Instance = this;
		}
	}

	/// <summary>
	/// Every public getter calls Initialize first, so the fields are filled from the table on the
	/// first read of any property.
	/// </summary>
	public class RelicLevelConfig : IConfig
	{
		protected int m_Group;
		public int Group
		{
			get
			{
				Initialize();
				return m_Group;
			}
			protected set => m_Group = value;
		}

		protected int m_Level;
		public int Level
		{
			get
			{
				Initialize();
				return m_Level;
			}
			protected set => m_Level = value;
		}

		protected int m_Capacity;
		public int Capacity
		{
			get
			{
				Initialize();
				return m_Capacity;
			}
			protected set => m_Capacity = value;
		}

		protected int[] m_Consume;
		public int[] Consume
		{
			get
			{
				Initialize();
				return m_Consume;
			}
			protected set => m_Consume = value;
		}

		protected int m_Period;
		public int Period
		{
			get
			{
				Initialize();
				return m_Period;
			}
			protected set => m_Period = value;
		}

		protected int m_Cost;
		public int Cost
		{
			get
			{
				Initialize();
				return m_Cost;
			}
			protected set => m_Cost = value;
		}

		protected int[] m_IntArgs;
		public int[] IntArgs
		{
			get
			{
				Initialize();
				return m_IntArgs;
			}
			protected set => m_IntArgs = value;
		}

		protected int[] m_SubIntArgs;
		public int[] SubIntArgs
		{
			get
			{
				Initialize();
				return m_SubIntArgs;
			}
			protected set => m_SubIntArgs = value;
		}

		protected int m_Args1;
		public int Args1
		{
			get
			{
				Initialize();
				return m_Args1;
			}
			protected set => m_Args1 = value;
		}

		protected string m_RelicDesc;

		public string RelicDesc
        {
			get
            {
				Initialize();
				return m_RelicDesc;
            }
			protected set => m_RelicDesc = value;
        }

		/// <summary>
		/// No bounds check: an index at or past IntArgs.Length throws IndexOutOfRangeException.
		/// GetSubIntArg and GetConsume behave the same way on their arrays.
		/// </summary>
		public int GetIntArg(int index = 0)
		{
			return IntArgs[index];
		}

		public bool HasIntArg(int value)
		{
			// Array.IndexOf gives -1 for a missing value, so IntArgIndex returns -1 exactly when
			// HasIntArg is false.
			return Array.IndexOf(IntArgs, value) >= 0;
		}

		public int IntArgIndex(int value)
		{
			return Array.IndexOf(IntArgs, value);
		}

		public int GetSubIntArg(int index = 0)
		{
			return SubIntArgs[index];
		}

		public int GetConsume(int index = 0)
		{
			return Consume[index];
		}

		public RelicLevelConfig()
		{
			m_HasBonus = false;
		}

		public override bool Initialize()
		{
			// This guard makes the column load run once; later calls return false and leave the
			// fields untouched.
			if (m_Initialized) return false;
			InitializeGeneratedFields();
			return base.Initialize();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			// Each column is read by its table name, so renaming a column means changing the
			// string here too.
			m_Group = QueryInt("Group");
			m_Level = QueryInt("Level");
			m_Capacity = QueryInt("Capacity");
			m_Consume = QueryIntArrayS("Consume");
			m_Period = QueryInt("Period");
			m_Cost = QueryInt("Cost");
			m_IntArgs = QueryIntArrayS("IntArgs");
			m_SubIntArgs = QueryIntArrayS("SubIntArgs");
			m_Args1 = QueryInt("Args1");
			m_RelicDesc = QueryString("RelicDesc");
		}
	}
}
