/*
 * Declares the category that loads level template rows from "Chapters/LevelTemplate" and exposes
 * itself through the static Instance after EndInit, plus the row type LevelTemplate. Each row
 * carries a wave, unit id, count, delay list, disable and team flags and an extra data bag.
 * InitializeGeneratedFields reads all of them from the row's data the first time any property
 * getter runs Initialize. GetDb returns the inherited DB member rather than a parsed field.
 */
using System;
using ETModel;

namespace ETHotfix
{
    [Config(1073742080)]
    public class LevelTemplateCategory : ACategory<LevelTemplate>
    {
        public static LevelTemplateCategory Instance;

        public override Type ConfigType
        {
            get
            {
                return typeof(LevelTemplate);
            }
        }

        public override string ConfigFile
        {
            get
            {
                return "Chapters/LevelTemplate";
            }
        }

        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }

    public class LevelTemplate : IConfig
    {
        protected int m_Wave;
        protected int m_UnitID;
        protected int m_Num;
        protected float[] m_Delay;
        protected bool m_Disable;
        protected bool m_IsTeam;
        protected DData m_Other;

        /// <summary>
        /// Unlike the properties, this does not call Initialize, so the typed fields may still be
        /// unloaded when DB is handed out.
        /// </summary>
        public DData GetDb()
        {
            return DB;
        }
        public int Wave
        {
            get
            {
                this.Initialize();
                return this.m_Wave;
            }
            protected set
            {
                this.m_Wave = value;
            }
        }
        public int UnitID
        {
            get
            {
                this.Initialize();
                return this.m_UnitID;
            }
            protected set
            {
                this.m_UnitID = value;
            }
        }
        public int Num
        {
            get
            {
                this.Initialize();
                return this.m_Num;
            }
            protected set
            {
                this.m_Num = value;
            }
        }
        public float[] Delay
        {
            get
            {
                this.Initialize();
                return this.m_Delay;
            }
            protected set
            {
                this.m_Delay = value;
            }
        }
        public bool Disable
        {
            get
            {
                this.Initialize();
                return this.m_Disable;
            }
            protected set
            {
                this.m_Disable = value;
            }
        }
        public bool IsTeam
        {
            get
            {
                this.Initialize();
                return this.m_IsTeam;
            }
            protected set
            {
                this.m_IsTeam = value;
            }
        }
        public DData Other
        {
            get
            {
                this.Initialize();
                return this.m_Other;
            }
            protected set
            {
                this.m_Other = value;
            }
        }
    
        public LevelTemplate()
        {
            this.m_HasBonus = false;
        }

        /// <summary>
        /// Whenever m_Initialized is true, getter calls stop here and the stored fields are
        /// returned as they are. Otherwise all seven columns are queried before base.Initialize
        /// runs.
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

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoOptimization | global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeGeneratedFields()
        {
            this.m_Wave = this.QueryInt("Wave");
            this.m_UnitID = this.QueryInt("UnitID");
            this.m_Num = this.QueryInt("Num");
            this.m_Delay = this.QueryFloatArrayS("Delay");
            this.m_Disable = this.QueryBoolean("Disable");
            this.m_IsTeam = this.QueryBoolean("IsTeam");
            this.m_Other = this.QueryDataS("Other");
        }
    }
}
