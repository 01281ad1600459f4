/*
 * Holds one chapter reward row keyed by group, chapter and level numbers, with two bonus id/count
 * pairs and an IsShow flag. Getters trigger Initialize, whose first call fills all eight fields
 * from the row and then defers to base.Initialize. Later calls return false as soon as
 * m_Initialized is set.
 */
using System.Runtime.CompilerServices;

// ReSharper disable EmptyConstructor
// ReSharper disable ConvertToAutoProperty
// ReSharper disable InconsistentNaming
// ReSharper disable ConvertToAutoPropertyWhenPossible
// ReSharper disable UnusedMember.Global
// ReSharper disable RedundantNameQualifier
// ReSharper disable RedundantOverridenMember
// ReSharper disable RedundantUsingDirective
namespace ETHotfix
{
	public class ChapterRewardConfig: ETModel.IConfig
	{
		
		protected int m_Group;
		protected int m_Chapter;
		protected int m_Level;
		protected int m_BonusId1;
		protected int m_BonusNum1;
		protected int m_BonusId2;
		protected int m_BonusNum2;
		protected bool m_IsShow;
		
		
		public int Group
		{
			get { Initialize(); return m_Group; }
			protected set { m_Group= value; }
		}

		public int Chapter
		{
			get { Initialize(); return m_Chapter; }
			protected set { m_Chapter= value; }
		}

		public int Level
		{
			get { Initialize(); return m_Level; }
			protected set { m_Level= value; }
		}

		public int BonusId1
		{
			get { Initialize(); return m_BonusId1; }
			protected set { m_BonusId1= value; }
		}

		public int BonusNum1
		{
			get { Initialize(); return m_BonusNum1; }
			protected set { m_BonusNum1= value; }
		}

		public int BonusId2
		{
			get { Initialize(); return m_BonusId2; }
			protected set { m_BonusId2= value; }
		}

		public int BonusNum2
		{
			get { Initialize(); return m_BonusNum2; }
			protected set { m_BonusNum2= value; }
		}

		/// <summary>
		/// IsShow is parsed by QueryBoolean and is the only boolean column in this row type.
		/// </summary>
		public bool IsShow
		{
			get { Initialize(); return m_IsShow; }
			protected set { m_IsShow= value; }
		}

		public ChapterRewardConfig()
		{
			// Set true because the row declares BonusId/BonusNum columns.
			this.m_HasBonus = true;
		}

		public override bool Initialize()
		{
			// The early return keeps repeated getter calls cheap: after the first load, each
			// property read is just this flag test and a field read.
			if (m_Initialized) return false;
			InitializeGeneratedFields();
			return base.Initialize();
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		void InitializeGeneratedFields()
		{
			this.m_Group= QueryInt("Group");
			this.m_Chapter= QueryInt("Chapter");
			this.m_Level= QueryInt("Level");
			this.m_BonusId1= QueryInt("BonusId1");
			this.m_BonusNum1= QueryInt("BonusNum1");
			this.m_BonusId2= QueryInt("BonusId2");
			this.m_BonusNum2= QueryInt("BonusNum2");
			this.m_IsShow= QueryBoolean("IsShow");
		}
	}
}
