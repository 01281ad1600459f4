/*
 * Holds one handbook task row: the DataId it belongs to, a task Type with its Arg and target Cond,
 * and one bonus made of an ItemType, an id and a count. IsComplete compares a role's progress for
 * Type and Arg against Cond, and Task resolves Type to a TaskPoolConfig row.
 * HandBookTaskConfigCategory groups these rows by DataId. Column values load on the first property
 * read, as in the other config rows.
 */
using System;
using ETModel;
namespace ETHotfix
{
	/// <summary>
	/// <para>HandBookTaskConfig</para>
	/// </summary>
	public class HandBookTaskConfig: IConfig
	{
		private TaskPoolConfig m_Task=null;
		/// <summary>
		/// Type is used as the TaskPoolConfig Id. The result is cached only when non-null, so a
		/// missing row is looked up again on every read. TaskPoolConfigCategory.Instance must be
		/// set before the first read.
		/// </summary>
		public TaskPoolConfig Task
		{
			get
			{
				if (m_Task == null)
				{
					m_Task = TaskPoolConfigCategory.Instance.Get(Type);
				}
				return m_Task;
			}
		}

		public bool IsComplete(Role role)
		{
			// With Cond 10, progress 10 completes and progress 9 does not; the comparison is
			// inclusive.
			var prog = role.GetTaskProg(Type, Arg);
			if (prog >= Cond)
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// <para>DataId</para>
		/// </summary>
		protected int m_DataId;
		/// <summary>
		/// <para>DataId</para>
		/// </summary>
		public int DataId
		{
			get
			{
				Initialize();
				return m_DataId;
			}
			protected set
			{
				m_DataId = value;
			}
		}
		/// <summary>
		/// <para>Type</para>
		/// </summary>
		protected int m_Type;
		/// <summary>
		/// <para>Type</para>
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
		/// <para>Cond</para>
		/// </summary>
		protected int m_Cond;
		/// <summary>
		/// <para>Cond</para>
		/// </summary>
		public int Cond
		{
			get
			{
				Initialize();
				return m_Cond;
			}
			protected set
			{
				m_Cond = value;
			}
		}
		/// <summary>
		/// <para>Arg</para>
		/// </summary>
		protected int m_Arg;
		/// <summary>
		/// <para>Arg</para>
		/// </summary>
		public int Arg
		{
			get
			{
				Initialize();
				return m_Arg;
			}
			protected set
			{
				m_Arg = value;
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
		public HandBookTaskConfig()
		{
			m_HasBonus = true;
		}
		/// <summary>
		/// Reads the seven columns only on the first call; later calls return false.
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
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			m_DataId = QueryInt("DataId");
			m_Type = QueryInt("Type");
			m_Cond = QueryInt("Cond");
			m_Arg = QueryInt("Arg");
			m_BonusType1 = QueryEnum<ItemType>("BonusType1");
			m_BonusNum1 = QueryInt("BonusNum1");
			m_BonusId1 = QueryInt("BonusId1");
		}
	}
}
