/*
 * Loads unit rollback rows and indexes them by unit force and then by quality, so a unit and
 * quality resolve to one row. GetConfig reads the unit's force from UnitConfigCategory.Instance,
 * which must already be loaded. It folds that force into one of three tables and looks up the
 * quality there. GetConfigs hands out a whole force's table, and Instance is set in EndInit.
 */
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    [Config(-1073741568)]
    public class UnitRollbackConfigCategory : ACategory<UnitRollbackConfig>
    {
        public static UnitRollbackConfigCategory Instance;

        /// <summary>
        /// Maps force to quality to row. The inner Dictionary.Add throws if two rows share both
        /// force and quality, so each pair must be unique.
        /// </summary>
        private Dictionary<UnitForce, Dictionary<int, UnitRollbackConfig>> m_Sort2Force;

        protected override void OnInitialized()
        {
            base.OnInitialized();
            m_Sort2Force = new Dictionary<UnitForce, Dictionary<int, UnitRollbackConfig>>();
            dict.Foreach((key, value) =>
            {
                // The inner table for a force is created the first time a row of that force
                // appears.
                if (!m_Sort2Force.ContainsKey(value.Force))
                {
                    m_Sort2Force.Add(value.Force, new Dictionary<int, UnitRollbackConfig>());
                }
                m_Sort2Force[value.Force].Add(value.Quality, value);
            });
        }

        public UnitRollbackConfig GetConfig(int unitId,int quality)
        {
            var cofnig = UnitConfigCategory.Instance.Get(unitId);
            // An unknown unit id falls back to the row with key 1, whatever its force or quality.
            if (cofnig == null)
            {
                return Get(1);
            }

            // Only Dimming and SpiritRealm keep their own tables. Any other force is read from the
            // Common table, so that lookup relies on Common rows being present.
            UnitForce uf = UnitForce.Common;
            if (cofnig.GetUnitForce() == UnitForce.Dimming)
            {
                uf = UnitForce.Dimming;
            }
            else if (cofnig.GetUnitForce() == UnitForce.SpiritRealm)
            {
                uf = UnitForce.SpiritRealm;
            }
            return m_Sort2Force.Get(uf, quality);
        }

        /// <summary>
        /// Returns the live inner table, not a copy, or null when no row has that force.
        /// </summary>
        public Dictionary<int,UnitRollbackConfig> GetConfigs(UnitForce force)
        {
            if (m_Sort2Force.TryGetValue(force,out Dictionary<int,UnitRollbackConfig> dic2))
            {
                return dic2;
            }
            return null;
        }

        public override System.Type ConfigType
        {
            get { return typeof(UnitRollbackConfig); }
        }

        public override string ConfigFile
        {
            get { return "Unit/UnitRollbackConfig"; }
        }

        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }

	/// <summary>
	/// One rollback row keyed by Quality and Force. The array columns come from QueryIntArrayS and
	/// RecordAny from QueryBoolean, all read lazily when a getter first calls Initialize.
	/// </summary>
	public class UnitRollbackConfig : IConfig
	{
		protected int m_Quality;

		protected UnitForce m_Force;

		protected int[] m_Self;

		protected int[] m_Race;

		protected int[] m_Dimming;

		protected int[] m_Any;

		protected bool m_RecordAny;

		protected int[] m_Appoint;

		protected int m_Dust;

		protected int m_CostItem;

		protected int m_RollbackCost;

		public int Quality
		{ 
			get 
			{ 
				Initialize();
				return m_Quality; 
			}
			protected set { m_Quality = value; }
		}
		public UnitForce Force
		{ 
			get 
			{ 
				Initialize();
				return m_Force; 
			}
			protected set { m_Force = value; }
		}
		public int[] Self
		{ 
			get 
			{ 
				Initialize();
				return m_Self; 
			}
			protected set { m_Self = value; }
		}
		public int[] Race
		{ 
			get 
			{ 
				Initialize();
				return m_Race; 
			}
			protected set { m_Race = value; }
		}
		public int[] Dimming
		{ 
			get 
			{ 
				Initialize();
				return m_Dimming; 
			}
			protected set { m_Dimming = value; }
		}
		public int[] Any
		{ 
			get 
			{ 
				Initialize();
				return m_Any; 
			}
			protected set { m_Any = value; }
		}
		public bool RecordAny
		{ 
			get 
			{ 
				Initialize();
				return m_RecordAny; 
			}
			protected set { m_RecordAny = value; }
		}
		public int[] Appoint
		{ 
			get 
			{ 
				Initialize();
				return m_Appoint; 
			}
			protected set { m_Appoint = value; }
		}
		public int Dust
		{ 
			get 
			{ 
				Initialize();
				return m_Dust; 
			}
			protected set { m_Dust = value; }
		}
		public int CostItem
		{ 
			get 
			{ 
				Initialize();
				return m_CostItem; 
			}
			protected set { m_CostItem = value; }
		}
		public int RollbackCost
		{ 
			get 
			{ 
				Initialize();
				return m_RollbackCost; 
			}
			protected set { m_RollbackCost = value; }
		}

		public UnitRollbackConfig()
		{
			this.m_HasBonus = false;
		}

		/// <summary>
		/// After the first read, m_Initialized makes later calls return false at once.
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

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			m_Quality = base.QueryInt("Quality");
			m_Force = base.QueryEnum<UnitForce>("Force");
			m_Self = base.QueryIntArrayS("Self");
			m_Race = base.QueryIntArrayS("Race");
			m_Dimming = base.QueryIntArrayS("Dimming");
			m_Any = base.QueryIntArrayS("Any");
			m_RecordAny = base.QueryBoolean("RecordAny");
			m_Appoint = base.QueryIntArrayS("Appoint");
			m_Dust = base.QueryInt("Dust");
			m_CostItem = base.QueryInt("CostItem");
			m_RollbackCost = base.QueryInt("RollbackCost");
		}
	}
}
