/*
 * Loads Theme/IceSnowHouseTaskConfig_3200 with the same columns as IceSnowHouseTaskConfig, but
 * through its own row type, category and static Instance. Group, TaskId, Cond, Reset and one bonus
 * pair are read as integers the first time any getter calls Initialize. The category sets Instance
 * only after base.EndInit has returned.
 */
using System;
using System.Runtime.CompilerServices;
using ETModel;
using MongoDB.Bson.Serialization.Attributes;

namespace ETHotfix
{
	[Config(AppType.Client)]
	public class IceSnowHouseTaskConfig_3200Category : ThemeTaskConfigCategory
    {
		/// <summary>
		/// Independent of IceSnowHouseTaskConfigCategory.Instance. Each category keeps its own
		/// static reference, which is null before its EndInit.
		/// </summary>
		public static IceSnowHouseTaskConfig_3200Category Instance;

		public override Type ConfigType
		{
			get { return typeof(IceSnowHouseTaskConfig_3200);}
		}

		public override string ConfigFile
		{
			get { return "Theme/IceSnowHouseTaskConfig_3200"; }
		}

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}


	/// <summary>
	/// Has the same layout as IceSnowHouseTaskConfig but is a separate class, so a change to one
	/// does not reach the other.
	/// </summary>
	public class IceSnowHouseTaskConfig_3200 : ThemeTaskConfig
    {
		protected int m_Group;

		protected int m_TaskId;

		protected int m_Cond;

		protected int m_Reset;

		protected int m_BonusId1;

		protected int m_BonusNum1;

		public override int Group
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


		public override int TaskId
		{
			get
			{
				Initialize();
				return m_TaskId;
			}
			protected set
			{
				m_TaskId = value;
			}
		}


		public override int Cond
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


		public override int Reset
		{
			get
			{
				Initialize();
				return m_Reset;
			}
			protected set
			{
				m_Reset = value;
			}
		}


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
		/// Sets the inherited m_HasBonus flag at construction.
		/// </summary>
		public IceSnowHouseTaskConfig_3200() { m_HasBonus = true; }

		/// <summary>
		/// Returns false once m_Initialized is set. Otherwise it reads the row and then returns the
		/// base Initialize result.
		/// </summary>
		public override bool Initialize()
		{
			if (m_Initialized) { return false; }
			InitializeGeneratedFields();
			return base.Initialize();
		}

		/// <summary>
		/// Four values go through their protected setters and the bonus pair goes straight to the
		/// fields. Both routes only store the value.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			Group = QueryInt("Group");
			TaskId = QueryInt("TaskId");
			Cond = QueryInt("Cond");
			Reset = QueryInt("Reset");
			m_BonusId1 = QueryInt("BonusId1");
			m_BonusNum1 = QueryInt("BonusNum1");
		}
	}
}
