/*
 * Holds one row of a second handbook table: a System number and three bonus slots, each with an
 * ItemType, an id and a count. Besides the loaded columns, it derives four text keys from the row
 * Id. It also finds the row's tasks in HandBookTaskConfig2Category, whose Group value links back
 * to this Id. As with the other rows, any getter calls Initialize, which reads every column once
 * and caches it.
 */
using System.Collections.Generic;
using ETModel;
namespace ETHotfix
{
	/// <summary>
	/// <para>HandBookDataConfig2</para>
	/// </summary>
	public class HandBookDataConfig2: IConfig
	{
		/// <summary>
		/// Depends on HandBookTaskConfig2Category.Instance having been set by that category's
		/// EndInit; returns the category's own list, or null when no task row has Group equal to
		/// this Id.
		/// </summary>
		public List<HandBookTaskConfig2> GetTaskConfigs()
		{
			return HandBookTaskConfig2Category.Instance.GetConfigs(Id);
		}

		/// <summary>
		/// For Id 12 the four key methods return FN_12, FC_12, FS_12 and FD_12; only the prefix
		/// tells the keys apart.
		/// </summary>
		public string GetName()
		{
			return $"FN_{Id}";
		}

		public string GetUnlockCondition()
		{
			return $"FC_{Id}";
		}

		public string GetSimpleUnlock()
		{
			return $"FS_{Id}";
		}

		public string GetDesc()
		{
			return $"FD_{Id}";
		}
		/// <summary>
		/// <para>System</para>
		/// </summary>
		protected int m_System;
		/// <summary>
		/// <para>System</para>
		/// </summary>
		public int System
		{
			get
			{
				Initialize();
				return m_System;
			}
			protected set
			{
				m_System = value;
			}
		}
		/// <summary>
		/// <para>BonusType1</para>
		/// </summary>
		protected ItemType m_BonusType1;
		/// <summary>
		/// <para>BonusType1</para>
		/// </summary>
		public ItemType BonusType1
		{
			get
			{
				Initialize();
				return m_BonusType1;
			}
			protected set
			{
				m_BonusType1 = value;
			}
		}
		/// <summary>
		/// <para>BonusId1</para>
		/// </summary>
		protected int m_BonusId1;
		/// <summary>
		/// <para>BonusId1</para>
		/// </summary>
		public int BonusId1
		{
			get
			{
				Initialize();
				return m_BonusId1;
			}
			protected set
			{
				m_BonusId1 = value;
			}
		}
		/// <summary>
		/// <para>BonusNum1</para>
		/// </summary>
		protected int m_BonusNum1;
		/// <summary>
		/// <para>BonusNum1</para>
		/// </summary>
		public int BonusNum1
		{
			get
			{
				Initialize();
				return m_BonusNum1;
			}
			protected set
			{
				m_BonusNum1 = value;
			}
		}
		/// <summary>
		/// <para>BonusType2</para>
		/// </summary>
		protected ItemType m_BonusType2;
		/// <summary>
		/// <para>BonusType2</para>
		/// </summary>
		public ItemType BonusType2
		{
			get
			{
				Initialize();
				return m_BonusType2;
			}
			protected set
			{
				m_BonusType2 = value;
			}
		}
		/// <summary>
		/// <para>BonusId2</para>
		/// </summary>
		protected int m_BonusId2;
		/// <summary>
		/// <para>BonusId2</para>
		/// </summary>
		public int BonusId2
		{
			get
			{
				Initialize();
				return m_BonusId2;
			}
			protected set
			{
				m_BonusId2 = value;
			}
		}
		/// <summary>
		/// <para>BonusNum2</para>
		/// </summary>
		protected int m_BonusNum2;
		/// <summary>
		/// <para>BonusNum2</para>
		/// </summary>
		public int BonusNum2
		{
			get
			{
				Initialize();
				return m_BonusNum2;
			}
			protected set
			{
				m_BonusNum2 = value;
			}
		}
		/// <summary>
		/// <para>BonusType3</para>
		/// </summary>
		protected ItemType m_BonusType3;
		/// <summary>
		/// <para>BonusType3</para>
		/// </summary>
		public ItemType BonusType3
		{
			get
			{
				Initialize();
				return m_BonusType3;
			}
			protected set
			{
				m_BonusType3 = value;
			}
		}
		/// <summary>
		/// <para>BonusNum3</para>
		/// </summary>
		protected int m_BonusNum3;
		/// <summary>
		/// <para>BonusNum3</para>
		/// </summary>
		public int BonusNum3
		{
			get
			{
				Initialize();
				return m_BonusNum3;
			}
			protected set
			{
				m_BonusNum3 = value;
			}
		}
		/// <summary>
		/// <para>BonusId3</para>
		/// </summary>
		protected int m_BonusId3;
		/// <summary>
		/// <para>BonusId3</para>
		/// </summary>
		public int BonusId3
		{
			get
			{
				Initialize();
				return m_BonusId3;
			}
			protected set
			{
				m_BonusId3 = value;
			}
		}
		public HandBookDataConfig2()
		{
			m_HasBonus = true;
		}
		/// <summary>
		/// Reads all ten columns only while m_Initialized is false; a later call returns false
		/// without touching the fields.
		/// </summary>
		public override bool Initialize()
		{
			if (m_Initialized)
			{
				return false;
			}
			InitializeGeneratedFields();
			return base.Initialize();
		}
		/// <summary>
		/// The global:: prefix is required because the System property declared in this class would
		/// otherwise be found first when the name System is looked up inside the class body.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining | global::System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			m_System = QueryInt("System");
			// The three BonusType columns are parsed into the ItemType enum through QueryEnum; the
			// slot-three count is read before its id, which does not affect the result.
			m_BonusType1 = QueryEnum<ItemType>("BonusType1");
			m_BonusId1 = QueryInt("BonusId1");
			m_BonusNum1 = QueryInt("BonusNum1");
			m_BonusType2 = QueryEnum<ItemType>("BonusType2");
			m_BonusId2 = QueryInt("BonusId2");
			m_BonusNum2 = QueryInt("BonusNum2");
			m_BonusType3 = QueryEnum<ItemType>("BonusType3");
			m_BonusNum3 = QueryInt("BonusNum3");
			m_BonusId3 = QueryInt("BonusId3");
		}
	}
}
