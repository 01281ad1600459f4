/*
 * Loads "Chapters/LadderRobot" rows, each holding three integer quality values named for army,
 * turret and armor. The category sets its static Instance after EndInit. Each row fills its fields
 * the first time any getter runs Initialize, which reads them with QueryInt.
 */
using ETModel;

namespace ETHotfix{
    
    [Config(-1073741568)]
    public class LadderRobotCategory: ACategory<LadderRobot> {
        public static LadderRobotCategory Instance;
        public override System.Type ConfigType {
            get {
                return typeof(LadderRobot);
            }
        }
        public override string ConfigFile {
            get {
                return "Chapters/LadderRobot";
            }
        }
        public override void EndInit() {
            base.EndInit();
            // Assigned after base.EndInit, so it is null until the table is loaded.
            Instance = this;
        }
    }
    public class LadderRobot: IConfig {
        
        protected int m_ArmyQuality;
        protected int m_TurretQuality;
        protected int m_ArmorQuality;
        public int ArmyQuality {
            get {
                Initialize();
                return m_ArmyQuality;
            }
            protected set {
                m_ArmyQuality = value;
            }
        }
        public int TurretQuality {
            get {
                Initialize();
                return m_TurretQuality;
            }
            protected set {
                m_TurretQuality = value;
            }
        }
        public int ArmorQuality {
            get {
                Initialize();
                return m_ArmorQuality;
            }
            protected set {
                m_ArmorQuality = value;
            }
        }
        
        /// <summary>
        /// Clears the inherited m_HasBonus flag; this row type has no bonus columns.
        /// </summary>
        public LadderRobot() {
            m_HasBonus = false;
        }
        /// <summary>
        /// Returns false right away when m_Initialized is set; otherwise it reads the three
        /// qualities before deferring to the base Initialize and returning its result.
        /// </summary>
        public override bool Initialize() { 
            if (m_Initialized) {
                return false;
            }
            InitializeGeneratedFields();
            return base.Initialize();
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields() {
            m_ArmyQuality = QueryInt("ArmyQuality");
            m_TurretQuality = QueryInt("TurretQuality");
            m_ArmorQuality = QueryInt("ArmorQuality");
        }
    }
}
