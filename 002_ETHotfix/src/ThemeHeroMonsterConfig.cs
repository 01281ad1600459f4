/*
 * Loads a theme hero monster table through a troops category. The category names the row type and
 * resource path and publishes itself as Instance after EndInit. Each row describes a group, wave,
 * unit id, level, count, delay array, team flag, shown level and an extra data value. All of these
 * are read together by Initialize on the first property access, and the row's m_HasBonus flag is
 * set to false.
 */
using System;
using ETModel;

namespace ETHotfix
{
	[Config((int)(AppType.AllServer))]
	public class ThemeHeroMonsterConfigCategory : TroopsConfigCategory
	{
		/// <summary>
		/// Stays null until EndInit completes. The most recent category object to finish EndInit is
		/// the one referenced.
		/// </summary>
		public static ThemeHeroMonsterConfigCategory Instance;

		public override Type ConfigType
		{
			get
			{
				return typeof(ThemeHeroMonsterConfig);
			}
		}

		public override string ConfigFile
		{
			get
			{
				return "Theme/ThemeHeroMonsterConfig";
			}
		}


		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}

	public class ThemeHeroMonsterConfig : TroopsConfig
	{
		protected   int         m_Group;
		protected   int         m_Wave;
		protected   int         m_UnitID;
		protected   int         m_Level;
		protected   int         m_Num;
		/// <summary>
		/// Filled by QueryFloatArrayS. The getter returns the stored array itself, so a caller that
		/// changes its elements changes what later reads of this row see.
		/// </summary>
		protected   float[]     m_Delay;
		protected   bool        m_IsTeam;
		protected   int         m_ShowLv;
		/// <summary>
		/// Filled by QueryDataS; its structure belongs to the DData type and is not interpreted by
		/// this class.
		/// </summary>
		protected   DData       m_Other;
		
		public override int Group {
			get{Initialize(); return m_Group;}
			protected set => m_Group = value;
		}
		
		public override int Wave {
			get{Initialize(); return m_Wave;}
			protected set => m_Wave = value;
		}
		
		public override int UnitID {
			get{Initialize(); return m_UnitID;}
			protected set => m_UnitID = value;
		}
		
		public override int Level {
			get{Initialize(); return m_Level;}
			protected set => m_Level = value;
		}
		
		public override int Num {
			get{Initialize(); return m_Num;}
			protected set => m_Num = value;
		}
		
		public override float[] Delay {
			get{Initialize(); return m_Delay;}
			protected set => m_Delay = value;
		}
		
		public override bool IsTeam {
			get{Initialize(); return m_IsTeam;}
			protected set => m_IsTeam = value;
		}
		
		public override int ShowLv {
			get{Initialize(); return m_ShowLv;}
			protected set => m_ShowLv = value;
		}
		
		public override DData Other {
			get{Initialize(); return m_Other;}
			protected set => m_Other = value;
		}
		

		/// <summary>
		/// Unlike the theme rows in this set, this troops row sets m_HasBonus to false.
		/// </summary>
		public ThemeHeroMonsterConfig()
		{
			m_HasBonus = false;
			
		}

		/// <summary>
		/// Returns false when already initialized. Otherwise it loads all nine columns and then
		/// returns the base TroopsConfig result.
		/// </summary>
		public override bool Initialize()
		{
			if(m_Initialized){
				return false;
			}
			InitializeGeneratedFields();
			return base.Initialize();
		}
		
		/// <summary>
		/// Every value is assigned through its property setter. Setters do not call Initialize, so
		/// the load cannot recurse into itself.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields(){
			Group = QueryInt("Group");
			Wave = QueryInt("Wave");
			UnitID = QueryInt("UnitID");
			Level = QueryInt("Level");
			Num = QueryInt("Num");
			Delay = QueryFloatArrayS("Delay");
			IsTeam = QueryBoolean("IsTeam");
			ShowLv = QueryInt("ShowLv");
			Other = QueryDataS("Other");

		}
	}
}
