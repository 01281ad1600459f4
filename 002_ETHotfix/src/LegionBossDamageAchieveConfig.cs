/*
 * Describes the table loaded from "Legion/LegionBossDamageAchieveConfig". The category names the
 * row type and file, and once base.EndInit has finished it publishes itself in the static
 * Instance. Each row reads a long Damage threshold and three int bonus id/count pairs on first
 * property access, so nothing is parsed until a getter is touched.
 */
using System;

namespace ETHotfix
{
	[ETModel.Config(-1073741568)]
	public class LegionBossDamageAchieveConfigCategory : ETModel.ACategory<LegionBossDamageAchieveConfig>
	{
		/// <summary>
		/// Stays null until EndInit has run; if more than one category object reaches EndInit, the
		/// last one to do so is the one stored.
		/// </summary>
		public static LegionBossDamageAchieveConfigCategory Instance;
		public override Type ConfigType
        {
			get { return typeof(LegionBossDamageAchieveConfig); }
		}
		public override string ConfigFile
        {
			get { return "Legion/LegionBossDamageAchieveConfig"; }
		}
		public override void EndInit()
		{
			base.EndInit();
			// Assigned after base.EndInit, so Instance only becomes visible once the base setup
			// has returned.
			Instance = this;
		}
	}
	public class LegionBossDamageAchieveConfig: ETModel.IConfig
	{
		protected long m_Damage;
		public long Damage
		{
			get  { Initialize(); return m_Damage; }
			protected set { m_Damage = value; }
		}
		protected int m_BonusId1;
		public int BonusId1
		{
			get  { Initialize(); return m_BonusId1; }
			protected set { m_BonusId1 = value; }
		}
		protected int m_BonusNum1;
		public int BonusNum1
		{
			get  { Initialize(); return m_BonusNum1; }
			protected set { m_BonusNum1 = value; }
		}
		protected int m_BonusId2;
		public int BonusId2
		{
			get  { Initialize(); return m_BonusId2; }
			protected set { m_BonusId2 = value; }
		}
		protected int m_BonusNum2;
		public int BonusNum2
		{
			get  { Initialize(); return m_BonusNum2; }
			protected set { m_BonusNum2 = value; }
		}
		protected int m_BonusId3;
		public int BonusId3
		{
			get  { Initialize(); return m_BonusId3; }
			protected set { m_BonusId3 = value; }
		}
		protected int m_BonusNum3;
		public int BonusNum3
		{
			get  { Initialize(); return m_BonusNum3; }
			protected set { m_BonusNum3 = value; }
		}
		public LegionBossDamageAchieveConfig() { m_HasBonus = true; }
		public override bool Initialize()
        {
            if (m_Initialized)
                return false;
            
			InitializeGeneratedFields();
			
			return base.Initialize();
        }
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			// Damage is read with QueryLong into a long field, so unlike the other columns it is
			// not limited to the int range.
			m_Damage = QueryLong("Damage");
			m_BonusId1 = QueryInt("BonusId1");
			m_BonusNum1 = QueryInt("BonusNum1");
			m_BonusId2 = QueryInt("BonusId2");
			m_BonusNum2 = QueryInt("BonusNum2");
			m_BonusId3 = QueryInt("BonusId3");
			m_BonusNum3 = QueryInt("BonusNum3");
		}
	}
}
