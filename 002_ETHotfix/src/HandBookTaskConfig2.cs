/*
 * Holds one task row of the second handbook table, with no bonus columns: the Group linking it to
 * a HandBookDataConfig2 Id, plus a task Type, Arg and target Cond. Task and IsComplete work as in
 * HandBookTaskConfig: Type keys the TaskPoolConfig lookup, and a role's progress for Type and Arg
 * must reach Cond.
 */
using System;
using ETModel;
namespace ETHotfix
{
	/// <summary>
	/// <para>HandBookTaskConfig2</para>
	/// </summary>
	public class HandBookTaskConfig2: IConfig
	{
		private TaskPoolConfig m_Task=null;
		public TaskPoolConfig Task
		{
			get
			{
				// A null lookup result is not cached, so the lookup repeats on each read until a
				// row is found.
				if (m_Task == null)
				{
					m_Task = TaskPoolConfigCategory.Instance.Get(Type);
				}
				return m_Task;
			}
		}

		public bool IsComplete(Role role)
		{
			// Progress equal to Cond counts as complete, so a Cond of 0 is met by any progress of
			// 0 or more.
			var prog = role.GetTaskProg(Type, Arg);
			if (prog >= Cond)
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// <para>Group</para>
		/// </summary>
		protected int m_Group;
		/// <summary>
		/// <para>Group</para>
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
		public HandBookTaskConfig2()
		{
			m_HasBonus = false;
		}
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
			m_Group = QueryInt("Group");
			m_Type = QueryInt("Type");
			m_Cond = QueryInt("Cond");
			m_Arg = QueryInt("Arg");
		}
	}
}
