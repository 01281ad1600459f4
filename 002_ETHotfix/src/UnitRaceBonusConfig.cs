/*
 * Loads race bonus rows, indexes them by the head count they require, and turns a team's per-race
 * unit counts into the list of bonus rows that apply. OnInitialized splits rows by their Type code
 * into three Need-keyed tables and records the highest Need in the first two. GetSuitableId uses
 * those tables and maxima to clamp and merge counts before an exact-key lookup. GetConfigAddtiton
 * sums a row's two values for a count, and GetTeamAddtitonDic collects raw per-race counts from a
 * TeamData. Instance is assigned only in EndInit, so it stays null until then.
 */
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    [Config(-1073741568)]
    public class UnitRaceBonusConfigCategory : ACategory<UnitRaceBonusConfig>
    {
        /// <summary>
        /// Rows with Type 1, keyed by Need. A Need value can appear only once per table, because
        /// Dictionary.Add throws on a duplicate key.
        /// </summary>
        private Dictionary<int, UnitRaceBonusConfig> m_DicNormal;
        private Dictionary<int, UnitRaceBonusConfig> m_DicDemigodDarkin;
        /// <summary>
        /// Rows with Type 3. Unlike the other two tables, no maximum Need is tracked here, so
        /// lookups into it are never clamped.
        /// </summary>
        private Dictionary<int, UnitRaceBonusConfig> m_DicFirst;
        /// <summary>
        /// Fixed walk order for GetSuitableId. The order matters because SpiritRealm, which comes
        /// last, joins whichever group was built before it. Ties for the leading normal race also
        /// go to the earlier entry.
        /// </summary>
        private List<UnitRace> m_Races;
        /// <summary>
        /// Largest Need among Type 1 rows, used as the ceiling for normal race counts. It stays 0
        /// if no such row exists, which clamps every normal count to 0.
        /// </summary>
        private int m_NormalMaxNeed;
        /// <summary>
        /// The same kind of ceiling for Type 2 rows, applied to the merged Demigod and Darkin
        /// count.
        /// </summary>
        private int m_GodDarkinMaxNeed;

        public static UnitRaceBonusConfigCategory Instance;
        protected override void OnInitialized()
        {
            base.OnInitialized();
            m_DicNormal = new Dictionary<int, UnitRaceBonusConfig>();
            m_DicDemigodDarkin = new Dictionary<int, UnitRaceBonusConfig>();
            m_DicFirst = new Dictionary<int, UnitRaceBonusConfig>();
            m_Races = new List<UnitRace>()
            {
                UnitRace.Human,
                UnitRace.Machinery,
                UnitRace.Demon,
                UnitRace.Elf,
                UnitRace.Demigod,
                UnitRace.Darkin,
                UnitRace.OtherWorld,
                UnitRace.SpiritRealm
            };
            // Rows whose Type is not 1, 2 or 3 are left out of every table.
            dict.Foreach((key,value)=>
            {
                switch (value.Type)
                {
                    case 1:
                        m_DicNormal.Add(value.Need, value);
                        if (m_NormalMaxNeed < value.Need)
                        {
                            m_NormalMaxNeed = value.Need;
                        }
                        break;
                    case 2:
                        m_DicDemigodDarkin.Add(value.Need, value);
                        if (m_GodDarkinMaxNeed < value.Need)
                        {
                            m_GodDarkinMaxNeed = value.Need;
                        }
                        break;
                    case 3:
                        m_DicFirst.Add(value.Need, value);
                        break;
                }
            });
        }

        /// <summary>
        /// Returns the live table for a bonus type, not a copy. A type outside the three cases
        /// yields null.
        /// </summary>
        public Dictionary<int, UnitRaceBonusConfig> GetConfigFormType(RaceBonusType type)
        {
            switch (type)
            {
                case RaceBonusType.Normal:
                    return m_DicNormal;
                case RaceBonusType.DemigodDarkin:
                    return m_DicDemigodDarkin;
                case RaceBonusType.First:
                    return m_DicFirst;
            }
            return null;
        }

        public List<UnitRaceBonusConfig> GetSuitableId(TeamData teamData)
        {
            return GetSuitableId(teamData.RaceDict);
        }

        /// <summary>
        /// Builds a per-group count clamped to the table maxima, then adds one row for each group
        /// whose count matches a Need exactly; a count with no row of that exact Need adds nothing.
        /// A null map gives an empty list. Worked example with m_NormalMaxNeed 6: Human 3, Elf 2
        /// and SpiritRealm 2 give Human 3 and Elf 2. SpiritRealm has no Dimming group to join, so
        /// it raises the leading Human to 5, and the rows for Need 5 and Need 2 are returned.
        /// </summary>
        public List<UnitRaceBonusConfig> GetSuitableId(Dictionary<int, int> races)
        {
            List<UnitRaceBonusConfig> bonuss = new List<UnitRaceBonusConfig>();
            if (races != null)
            {
                Dictionary<UnitRace, int> raceNeedNum = new Dictionary<UnitRace, int>();
                UnitRace firstRace = UnitRace.None;
                int firstNeed = 0;
                foreach (var r in m_Races)
                {
                    // Races are keyed by their int value in the input map. An absent race counts
                    // as 0 and is skipped.
                    int raceNum = (races.ContainsKey((int)r)) ? races[(int)r] : 0;
                    if (raceNum > 0)
                    {
                        switch (r)
                        {
                            case UnitRace.Human:
                            case UnitRace.Demon:
                            case UnitRace.Elf:
                            case UnitRace.Machinery:
                                // The count is clamped before it is stored and before it competes
                                // for the lead, so the lead race's count never exceeds
                                // m_NormalMaxNeed.
                                if (raceNum > m_NormalMaxNeed)
                                {
                                    raceNum = m_NormalMaxNeed;
                                }
                                raceNeedNum.Add(r, raceNum);

                                // The comparison is strictly greater, so with Human 3 and Demon 3
                                // the lead stays Human.
                                if (raceNum > firstNeed)
                                {
                                    firstRace = r;
                                    firstNeed = raceNum;
                                }

                                break;
                            case UnitRace.Demigod:
                            case UnitRace.Darkin:
                                // Demigod and Darkin share one Dimming entry. For example, Demigod
                                // 1 and Darkin 2 give Dimming 3, clamped to m_GodDarkinMaxNeed.
                                raceNeedNum.AddValue(UnitRace.Dimming, raceNum);
                                if (raceNeedNum[UnitRace.Dimming] > m_GodDarkinMaxNeed)
                                {
                                    raceNeedNum[UnitRace.Dimming] = m_GodDarkinMaxNeed;
                                }
                                break;
                            case UnitRace.SpiritRealm:
                                // SpiritRealm joins Dimming when a Dimming group exists or nothing
                                // else was counted, so Dimming wins even when normal races are
                                // present. Otherwise at least one normal race was stored, so
                                // firstRace is set, and SpiritRealm adds to that race instead.
                                if (raceNeedNum.ContainsKey(UnitRace.Dimming) && raceNeedNum[UnitRace.Dimming] > 0
                                    || raceNeedNum.Count == 0)
                                {
                                    raceNeedNum.AddValue(UnitRace.Dimming, raceNum);
                                    if (raceNeedNum[UnitRace.Dimming] > m_GodDarkinMaxNeed)
                                    {
                                        raceNeedNum[UnitRace.Dimming] = m_GodDarkinMaxNeed;
                                    }
                                }
                                else
                                {
                                    // The lead count is re-clamped and overwrites the lead race's
                                    // entry. For example, Human 5 plus SpiritRealm 3 with a
                                    // maximum of 6 stores Human 6.
                                    firstNeed += raceNum;
                                    if (firstNeed > m_NormalMaxNeed)
                                    {
                                        firstNeed = m_NormalMaxNeed;
                                    }
                                    raceNeedNum[firstRace] = firstNeed;
                                }
                                break;
                        }
                    }
                }

                foreach (var item in raceNeedNum)
                {
                    UnitRace r = item.Key;
                    // The Dimming group looks up Type 2 rows; every other group looks up Type 1
                    // rows.
                    if (r == UnitRace.Dimming)
                    {
                        if (m_DicDemigodDarkin.ContainsKey(item.Value))
                        {
                            bonuss.Add(m_DicDemigodDarkin[item.Value]);
                        }
                    }
                    else
                    {
                        if (m_DicNormal.ContainsKey(item.Value) && item.Key != UnitRace.OtherWorld)
                        {
                            bonuss.Add(m_DicNormal[item.Value]);
                        }
                    }
                }
            }

            return bonuss;
        }

        /// <summary>
        /// Sums Value1 and Value2 of the row for a head count. The count is clamped to the table
        /// maximum for Normal and DemigodDarkin but used as given for First. A missing row or an
        /// unhandled type gives 0. For example, with Normal rows up to Need 6, a count of 9 reads
        /// the Need 6 row.
        /// </summary>
        private int GetConfigAddtiton(RaceBonusType type,int heroNum)
        {
            switch (type)
            {
                case RaceBonusType.Normal:
                    if (heroNum > m_NormalMaxNeed)
                    {
                        heroNum = m_NormalMaxNeed;
                    }
                    if (m_DicNormal.ContainsKey(heroNum))
                    {
                        return m_DicNormal[heroNum].Value1 + m_DicNormal[heroNum].Value2;
                    }
                    return 0;
                case RaceBonusType.DemigodDarkin:
                    if (heroNum > m_GodDarkinMaxNeed)
                    {
                        heroNum = m_GodDarkinMaxNeed;
                    }
                    if (m_DicDemigodDarkin.ContainsKey(heroNum))
                    {
                        return m_DicDemigodDarkin[heroNum].Value1 + m_DicDemigodDarkin[heroNum].Value2;
                    }
                    return 0;
                case RaceBonusType.First:
                    if (m_DicFirst.ContainsKey(heroNum))
                    {
                        return m_DicFirst[heroNum].Value1 + m_DicFirst[heroNum].Value2;
                    }
                    return 0;
            }
            return 0;
        }

        /// <summary>
        /// Collects each listed race's count from teamData.GetRaceNum, passing false as the second
        /// argument. Seven races are listed, and OtherWorld is not one of them. Each call builds a
        /// new dictionary.
        /// </summary>
        public Dictionary<UnitRace,int> GetTeamAddtitonDic(TeamData teamData)
        {
            Dictionary<UnitRace, int> additions = new Dictionary<UnitRace, int>();
            additions.Add(UnitRace.Demigod, teamData.GetRaceNum((int)UnitRace.Demigod, false));
            additions.Add(UnitRace.Human, teamData.GetRaceNum((int)UnitRace.Human, false));
            additions.Add(UnitRace.Machinery, teamData.GetRaceNum((int)UnitRace.Machinery, false));
            additions.Add(UnitRace.Demon, teamData.GetRaceNum((int)UnitRace.Demon, false));
            additions.Add(UnitRace.Elf, teamData.GetRaceNum((int)UnitRace.Elf, false));
            additions.Add(UnitRace.Darkin, teamData.GetRaceNum((int)UnitRace.Darkin, false));
            additions.Add(UnitRace.SpiritRealm, teamData.GetRaceNum((int)UnitRace.SpiritRealm, false));
            return additions;
        }

        public override System.Type ConfigType
        {
            get { return typeof(UnitRaceBonusConfig); }
        }

        public override string ConfigFile
        {
            get { return "Unit/UnitRaceBonusConfig"; }
        }

        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }

	/// <summary>
	/// One bonus row. Every getter calls Initialize first, so the fields are read from the row data
	/// lazily on first access.
	/// </summary>
	public class UnitRaceBonusConfig : IConfig
	{
		protected int m_Type;

		protected int m_Need;

		protected string m_AttrType1;

		protected int m_Value1;

		protected string m_AttrType2;

		protected int m_Value2;

		public int Type
		{ 
			get 
			{ 
				Initialize();
				return m_Type; 
			}
			protected set { m_Type = value; }
		}
		public int Need
		{ 
			get 
			{ 
				Initialize();
				return m_Need; 
			}
			protected set { m_Need = value; }
		}
		public string AttrType1
		{ 
			get 
			{ 
				Initialize();
				return m_AttrType1; 
			}
			protected set { m_AttrType1 = value; }
		}
		public int Value1
		{ 
			get 
			{ 
				Initialize();
				return m_Value1; 
			}
			protected set { m_Value1 = value; }
		}
		public string AttrType2
		{ 
			get 
			{ 
				Initialize();
				return m_AttrType2; 
			}
			protected set { m_AttrType2 = value; }
		}
		public int Value2
		{ 
			get 
			{ 
				Initialize();
				return m_Value2; 
			}
			protected set { m_Value2 = value; }
		}

		public UnitRaceBonusConfig()
		{
			this.m_HasBonus = false;
		}

		/// <summary>
		/// Once m_Initialized is set, this returns false without reading the data again. Otherwise
		/// it fills every field and then defers to the base class.
		/// </summary>
		public override bool Initialize()
		{
			if (this.m_Initialized)
			{
				return false;
			}
			this.InitializeGeneratedFields();
			return base.Initialize();
		}

		/// <summary>
		/// NoInlining and NoOptimization keep the JIT from inlining or optimizing this method.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			m_Type = base.QueryInt("Type");
			m_Need = base.QueryInt("Need");
			m_AttrType1 = base.QueryString("AttrType1");
			m_Value1 = base.QueryInt("Value1");
			m_AttrType2 = base.QueryString("AttrType2");
			m_Value2 = base.QueryInt("Value2");
		}
	}
}
