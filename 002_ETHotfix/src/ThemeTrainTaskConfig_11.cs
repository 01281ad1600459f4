/*
 * Maps rows of the Theme/ThemeTrainTaskConfig_11 table onto typed objects. The category supplies
 * the row type and table path. On first access, any public getter calls Initialize, which fills
 * ten integer fields from QueryInt through protected setters and then calls base.Initialize. Once
 * EndInit is done, the category is available through the static Instance.
 */
using System;
using ETModel;
namespace ETHotfix
{
	[Config(-1073741568)]
	public class ThemeTrainTaskConfig_11Category : ThemeTaskConfigCategory {
		
		/// <summary>
		/// Null before EndInit. A later category object's EndInit overwrites it.
		/// </summary>
		public static ThemeTrainTaskConfig_11Category Instance;
		
		public override Type ConfigType {
			get { return typeof(ThemeTrainTaskConfig_11); }
		}
		
		public override string ConfigFile {
			get { return "Theme/ThemeTrainTaskConfig_11"; }
		}

		/// <summary>
		/// Publishing Instance after base.EndInit means readers never get a category whose base
		/// setup has not returned. If base.EndInit throws, Instance keeps its old value.
		/// </summary>
		public override void EndInit()
		{
			base.EndInit();	
			Instance = this;
		}
	}

	public class ThemeTrainTaskConfig_11: ThemeTaskConfig {

        /// <summary>
        /// Backing fields written by InitializeGeneratedFields. They hold 0 until a getter triggers
        /// Initialize.
        /// </summary>
        protected int m_Group;
        protected int m_TaskId;
        protected int m_Cond;
        protected int m_TaskArg;
        protected int m_BonusId1;
        protected int m_BonusNum1;
        protected int m_BonusId2;
        protected int m_BonusNum2;
        protected int m_BonusId3;
        protected int m_BonusNum3;

        /// <summary>
        ///组标识 
        /// </summary>
        public override int Group {
            // The getter calls Initialize, so data is loaded on the first read. The setter does
            // not, so the loader can assign values without recursion.
            get { Initialize(); return m_Group; }
            protected set { m_Group = value; }
        }

        /// <summary>
        ///任务ID 
        /// </summary>
        public override int TaskId {
            get { Initialize(); return m_TaskId; }
            protected set { m_TaskId = value; }
        }

        /// <summary>
        ///条件 
        /// </summary>
        public override int Cond {
            get { Initialize(); return m_Cond; }
            protected set { m_Cond = value; }
        }

        /// <summary>
        ///条件数量 
        /// </summary>
        public override int TaskArg {
            get { Initialize(); return m_TaskArg; }
            protected set { m_TaskArg = value; }
        }

        /// <summary>
        ///奖励1 
        /// </summary>
        public int BonusId1 {
            get { Initialize(); return m_BonusId1; }
            protected set { m_BonusId1 = value; }
        }

        /// <summary>
        ///奖励1数量 
        /// </summary>
        public int BonusNum1 {
            get { Initialize(); return m_BonusNum1; }
            protected set { m_BonusNum1 = value; }
        }

        /// <summary>
        ///奖励2 
        /// </summary>
        public int BonusId2 {
            get { Initialize(); return m_BonusId2; }
            protected set { m_BonusId2 = value; }
        }

        /// <summary>
        ///奖励2数量 
        /// </summary>
        public int BonusNum2 {
            get { Initialize(); return m_BonusNum2; }
            protected set { m_BonusNum2 = value; }
        }

        /// <summary>
        ///奖励3 
        /// </summary>
        public int BonusId3 {
            get { Initialize(); return m_BonusId3; }
            protected set { m_BonusId3 = value; }
        }

        /// <summary>
        ///奖励3数量 
        /// </summary>
        public int BonusNum3 {
            get { Initialize(); return m_BonusNum3; }
            protected set { m_BonusNum3 = value; }
        }

        public ThemeTrainTaskConfig_11() {
        	// Sets the base flag m_HasBonus, because this row carries three BonusId/BonusNum
        	// pairs.
        	m_HasBonus = true;
        }

		public override bool Initialize() 
		{
			// If m_Initialized is true, the method returns false and skips all column reads.
			if (m_Initialized) {
				return false;
			}
			// Generated fields are filled before base.Initialize, and its result is returned as
			// this method's result.
			InitializeGeneratedFields();
			return base.Initialize();
		}

		/// <summary>
		/// These options stop the JIT from inlining or optimizing this method.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields() {
            // Column keys match the property names. The assignments are independent of each other.
            Group = QueryInt("Group");
            TaskId = QueryInt("TaskId");
            Cond = QueryInt("Cond");
            TaskArg = QueryInt("TaskArg");
            BonusId1 = QueryInt("BonusId1");
            BonusNum1 = QueryInt("BonusNum1");
            BonusId2 = QueryInt("BonusId2");
            BonusNum2 = QueryInt("BonusNum2");
            BonusId3 = QueryInt("BonusId3");
            BonusNum3 = QueryInt("BonusNum3");
		}
		
	}
}
