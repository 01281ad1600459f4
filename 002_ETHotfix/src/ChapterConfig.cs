/*
 * Holds one chapter config row: two level counts, two image name strings and two float arrays,
 * DragArea and DragOffset. Reading any property first calls Initialize, which on its first run
 * loads all six fields with QueryInt, QueryString and QueryFloatArrayS before running
 * base.Initialize. Once m_Initialized is set, it returns false at once.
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
	public class ChapterConfig: ETModel.IConfig
	{
		
		protected int m_LevelNum;
		protected int m_PreLevelNum;
		protected string m_BattleImage;
		protected string m_InfoImage;
		protected float[] m_DragArea;
		protected float[] m_DragOffset;
		
		
		public int LevelNum
		{
			get { Initialize(); return m_LevelNum; }
			protected set { m_LevelNum= value; }
		}

		public int PreLevelNum
		{
			get { Initialize(); return m_PreLevelNum; }
			protected set { m_PreLevelNum= value; }
		}

		public string BattleImage
		{
			get { Initialize(); return m_BattleImage; }
			protected set { m_BattleImage= value; }
		}

		public string InfoImage
		{
			get { Initialize(); return m_InfoImage; }
			protected set { m_InfoImage= value; }
		}

		/// <summary>
		/// The getter hands out the stored float array, not a copy, so changes made by a caller
		/// persist in this config for all later reads.
		/// </summary>
		public float[] DragArea
		{
			get { Initialize(); return m_DragArea; }
			protected set { m_DragArea= value; }
		}

		public float[] DragOffset
		{
			get { Initialize(); return m_DragOffset; }
			protected set { m_DragOffset= value; }
		}

		public ChapterConfig()
		{
			// There are no bonus columns here, so m_HasBonus stays false.
			this.m_HasBonus = false;
		}

		public override bool Initialize()
		{
			if (m_Initialized) return false;
			InitializeGeneratedFields();
			return base.Initialize();
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		void InitializeGeneratedFields()
		{
			this.m_LevelNum= QueryInt("LevelNum");
			this.m_PreLevelNum= QueryInt("PreLevelNum");
			this.m_BattleImage= QueryString("BattleImage");
			this.m_InfoImage= QueryString("InfoImage");
			this.m_DragArea= QueryFloatArrayS("DragArea");
			this.m_DragOffset= QueryFloatArrayS("DragOffset");
		}
	}
}
