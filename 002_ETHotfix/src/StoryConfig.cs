/*
 * Holds one story row: Chapter, Level, the IsBattleStart and IsBattleEnd flags, a StoryId string
 * and a Disable flag. Every getter calls Initialize. The first effective call copies each column
 * with QueryInt, QueryBoolean or QueryString and returns the base Initialize result. Later calls
 * return false without querying.
 */
using ETModel;

namespace ETHotfix
{
	public class StoryConfig : ETModel.IConfig
	{
		protected int m_Chapter;
		protected int m_Level;
		protected bool m_IsBattleStart;
		protected bool m_IsBattleEnd;
		protected string m_StoryId;
		protected bool m_Disable;
		public int Chapter
		{
			get { Initialize(); return m_Chapter; }
			protected set { m_Chapter = value; }
		}
		public int Level
		{
			get { Initialize(); return m_Level; }
			protected set { m_Level = value; }
		}
		public bool IsBattleStart
		{
			get { Initialize(); return m_IsBattleStart; }
			protected set { m_IsBattleStart = value; }
		}
		public bool IsBattleEnd
		{
			get { Initialize(); return m_IsBattleEnd; }
			protected set { m_IsBattleEnd = value; }
		}
		public string StoryId
		{
			get { Initialize(); return m_StoryId; }
			protected set { m_StoryId = value; }
		}
		public bool Disable
		{
			get { Initialize(); return m_Disable; }
			protected set { m_Disable = value; }
		}

		/// <summary>
		/// This row type carries no bonus data.
		/// </summary>
		public StoryConfig() { m_HasBonus = false; }

		public override bool Initialize()
		{
			if (m_Initialized)
				return false;

			InitializeGeneratedFields();
			return base.Initialize();
		}

		#region Initialize

		/// <summary>
		/// Keeps the JIT from inlining or optimizing this method. Fields are written directly here,
		/// because reading a getter would call Initialize again before this load has returned.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			m_Chapter = this.QueryInt("Chapter");
			m_Level = this.QueryInt("Level");
			m_IsBattleStart = this.QueryBoolean("IsBattleStart");
			m_IsBattleEnd = this.QueryBoolean("IsBattleEnd");
			m_StoryId = this.QueryString("StoryId");
			m_Disable = this.QueryBoolean("Disable");
		}

		#endregion
	}
}
