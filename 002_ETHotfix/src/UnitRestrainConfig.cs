/*
 * Loads race counter rows and builds two lookups from them: which race a given race restrains, and
 * which race restrains a given race. OnInitialized fills both maps in one pass. GetRestrain,
 * GetRestrained and IsRestrain only read the maps, answering None or false for races with no row.
 * Instance is set in EndInit.
 */
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    [Config(-1073741568)]
    public class UnitRestrainConfigCategory : ACategory<UnitRestrainConfig>
    {
        /// <summary>
        /// Maps a race to the race it restrains. Dictionary.Add throws on a duplicate key, so each
        /// race may restrain at most one other.
        /// </summary>
        protected Dictionary<UnitRace, UnitRace> m_Restrain;
        /// <summary>
        /// The reverse of m_Restrain, so each race may also be restrained by at most one race.
        /// </summary>
        protected Dictionary<UnitRace, UnitRace> m_Restrained;

        public static UnitRestrainConfigCategory Instance;

        protected override void OnInitialized()
        {
            base.OnInitialized();
            m_Restrain = new Dictionary<UnitRace, UnitRace>();
            m_Restrained = new Dictionary<UnitRace, UnitRace>();

            var enumer = dict.Values.GetEnumerator();
            while (enumer.MoveNext())
            {
                var current = enumer.Current;
                // Rows whose Restrain is None set no relation and are left out of both maps.
                if (current.Restrain != UnitRace.None)
                {
                    m_Restrain.Add(current.Race, current.Restrain);
                    m_Restrained.Add(current.Restrain, current.Race);
                }
            }
        }

        public UnitRace GetRestrain(UnitRace race)
        {
            if (m_Restrain.TryGetValue(race, out UnitRace restrain))
            {
                return restrain;
            }
            return UnitRace.None;
        }

        public UnitRace GetRestrained(UnitRace race)
        {
            if (m_Restrained.TryGetValue(race, out UnitRace restrained))
            {
                return restrained;
            }
            return UnitRace.None;
        }

        /// <summary>
        /// True only when race has a row and the race it restrains equals target. For example,
        /// IsRestrain(A, B) is false when only B restrains A.
        /// </summary>
        public bool IsRestrain(UnitRace race,UnitRace target)
        {
            if (!m_Restrain.TryGetValue(race,out UnitRace restrain))
            {
                return false;
            }
            return restrain == target;
        }

        public override System.Type ConfigType
        {
            get { return typeof(UnitRestrainConfig); }
        }

        public override string ConfigFile
        {
            get { return "Unit/UnitRestrainConfig"; }
        }

        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }

    /// <summary>
    /// One row holding a race and the race it restrains, read lazily from the row data on first
    /// getter access.
    /// </summary>
    public class UnitRestrainConfig : IConfig
	{
		protected UnitRace m_Race;

		protected UnitRace m_Restrain;

		public UnitRace Race
		{ 
			get 
			{ 
				Initialize();
				return m_Race; 
			}
			protected set { m_Race = value; }
		}
		public UnitRace Restrain
		{ 
			get 
			{ 
				Initialize();
				return m_Restrain; 
			}
			protected set { m_Restrain = value; }
		}

		public UnitRestrainConfig()
		{
			this.m_HasBonus = false;
		}

		public override bool Initialize()
		{
			if (this.m_Initialized)
			{
				return false;
			}
			this.InitializeGeneratedFields();
			return base.Initialize();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			m_Race = base.QueryEnum<UnitRace>("Race");
			m_Restrain = base.QueryEnum<UnitRace>("Restrain");
		}
	}
}
