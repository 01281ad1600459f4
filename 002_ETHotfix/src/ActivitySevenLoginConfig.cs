/*
 * Seven-login activity rows that read No, Cond and one bonus column pair, and that change how the
 * row with Id 1 hands out its bonuses.
 */
using System;
using System.Runtime.CompilerServices;
using MongoDB.Bson;
using MongoDB.Bson.Serialization.Attributes;
using ETModel;
using System.Collections.Generic;

namespace ETHotfix
{
	public class ActivitySevenLoginConfig : ActivityConfig
	{
		private List<BonusInfo> m_FinalBonus;

		public override List<BonusInfo> GetFinalBonusInfos()
		{
			// Only the row with Id 1 is handled here; every other row returns GetBonusInfos.
			if(this.Id == 1)
			{
				// Built once and cached, so the random equipment is chosen on the first call and
				// this instance returns the same list afterwards.
				if(m_FinalBonus == null)
				{
					Initialize();
					
					m_FinalBonus = new List<BonusInfo>();
					foreach(var bonus in m_BonusList)
					{
						// A bonus whose Type equals int.MinValue is replaced by an Equip bonus
						// built from a random entry of CommonConfig.SevenLoginEquip; every other
						// bonus is copied unchanged.
						if((int)bonus.Type != int.MinValue)
						{
							m_FinalBonus.Add(bonus);
						}
						else
						{
							var equips = CommonConfig.SevenLoginEquip;
							var index = RandomX.I.Next(equips.Length);
							var value = equips[index];
							m_FinalBonus.Add(BonusInfo.Build(ItemType.Equip,1,value));
						}
					}
				}
				return m_FinalBonus;
			}

			return GetBonusInfos();
		}

		protected int m_No;
		public override int No { get { this.Initialize(); return this.m_No; } protected set { this.m_No = value; } }

		protected int m_Cond;
		public override int Cond { get { this.Initialize(); return this.m_Cond; } protected set { this.m_Cond = value; } }

		protected int m_BonusId1;
		public int BonusId1 { get { this.Initialize(); return this.m_BonusId1; } protected set { this.m_BonusId1 = value; } }

		protected int m_BonusNum1;
		public int BonusNum1 { get { this.Initialize(); return this.m_BonusNum1; } protected set { this.m_BonusNum1 = value; } }

		public ActivitySevenLoginConfig()
		{
			this.m_HasBonus = true;
		}

		public override bool Initialize()
		{
			if (m_Initialized) { return false; }
			this.InitializeGeneratedFields();
			
			return base.Initialize();
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
        {

			this.No = this.QueryInt("No");
			this.Cond = this.QueryInt("Cond");
			this.m_BonusId1 = this.QueryInt("BonusId1");
			this.m_BonusNum1 = this.QueryInt("BonusNum1");

        }

    }
}
