/*
 * Describes one buff type read lazily from a config row. Each public property calls Initialize
 * before returning its backing field, and the first call copies every column into those fields:
 * effect and trigger kinds, numeric strength and timing values, and visual and audio settings.
 * Probability, area, damage percent, value and the various times are read as Fix64, while
 * MagicScale, MagicOffset and MeshColor are floats. The constructor marks the type as having no
 * bonus columns. UnitBuffConfigCategory can also build instances from a DData outside the loaded
 * table.
 */
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
	public class UnitBuffConfig : IConfig
	{
        /// <summary>
        /// 护盾增益BUFF
        /// </summary>
        public const int FloorShield = 323;

        /// <summary>
        /// 裂脉
        /// </summary>
        public const int Mutiny = 341;

        /// <summary>
        /// Backing fields are assigned only in InitializeGeneratedFields or through the protected
        /// setters; until then they keep their type defaults.
        /// </summary>
        protected EffectType m_EffectType;
        protected BuffType m_BuffType;
        protected MethodTriggerType m_MethodTriggerType;
        protected int m_SonBuff;
        protected int m_BindBuff;
        /// <summary>
        /// Other is kept as a DData instead of a typed value, so reading entries from it is left to
        /// whoever uses this property.
        /// </summary>
        protected DData m_Other;
        protected Fix64 m_Prob;
        protected Fix64 m_Area;
        protected Fix64 m_DamagePercent;
        protected Fix64 m_Value;
        protected Fix64 m_LastTime;
        protected Fix64 m_TriggerInteval;
        protected int m_OnceCount;
        protected int m_MaxCount;
        protected Fix64 m_CheckTime;
        protected Fix64 m_DelayTime;
        protected int m_Share;
        protected int m_Attr;
        protected bool m_Multiple;
        protected bool m_LastSkillDisable;
        protected bool m_CustomSon;
        /// <summary>
        /// Each of the five int fields ending in UB is read as its own column through QueryInt.
        /// </summary>
        protected int m_PropUB;
        protected int m_AreaUB;
        protected int m_DamagePercentUB;
        protected int m_ValueUB;
        protected int m_LastTimeUB;
        protected bool m_CustomMagic;
        protected bool m_OnceMagic;
        protected string m_Magic;
        protected int m_MagicPlace;
        protected float m_MagicScale;
        /// <summary>
        /// MagicOffset, MeshColor and BaseColor take their lengths from the row; this class checks
        /// no required size.
        /// </summary>
        protected float[] m_MagicOffset;
        protected Fix64 m_Delay;
        protected float[] m_MeshColor;
        protected int[] m_BaseColor;
        protected int m_Audio;
        protected int m_Icon;

        public EffectType EffectType
        {
            // Like every property here, this getter triggers Initialize, so reading any one value
            // loads the whole row at once.
            get { Initialize(); return m_EffectType; }
            protected set { m_EffectType = value; }
        }

        public BuffType BuffType
        {
            get { Initialize(); return m_BuffType; }
            protected set { m_BuffType = value; }
        }

        public MethodTriggerType MethodTriggerType
        {
            get { Initialize(); return m_MethodTriggerType; }
            protected set { m_MethodTriggerType = value; }
        }

        public int SonBuff
        {
            get { Initialize(); return m_SonBuff; }
            protected set { m_SonBuff = value; }
        }

        public int BindBuff
        {
            get { Initialize(); return m_BindBuff; }
            protected set { m_BindBuff = value; }
        }

        public DData Other
        {
            get { Initialize(); return m_Other; }
            protected set { m_Other = value; }
        }

        /// <summary>
        /// Prob and the other Fix64 properties return exactly what QueryFix64 produced; this class
        /// applies no scaling or range check.
        /// </summary>
        public Fix64 Prob
        {
            get { Initialize(); return m_Prob; }
            protected set { m_Prob = value; }
        }

        public Fix64 Area
        {
            get { Initialize(); return m_Area; }
            protected set { m_Area = value; }
        }

        public Fix64 DamagePercent
        {
            get { Initialize(); return m_DamagePercent; }
            protected set { m_DamagePercent = value; }
        }

        public Fix64 Value
        {
            get { Initialize(); return m_Value; }
            protected set { m_Value = value; }
        }

        public Fix64 LastTime
        {
            get { Initialize(); return m_LastTime; }
            protected set { m_LastTime = value; }
        }

        public Fix64 TriggerInteval
        {
            get { Initialize(); return m_TriggerInteval; }
            protected set { m_TriggerInteval = value; }
        }

        public int OnceCount
        {
            get { Initialize(); return m_OnceCount; }
            protected set { m_OnceCount = value; }
        }

        /// <summary>
        /// OnceCount and MaxCount are returned as read, with no bounds enforced in this class.
        /// </summary>
        public int MaxCount
        {
            get { Initialize(); return m_MaxCount; }
            protected set { m_MaxCount = value; }
        }

        public Fix64 CheckTime
        {
            get { Initialize(); return m_CheckTime; }
            protected set { m_CheckTime = value; }
        }

        public Fix64 DelayTime
        {
            get { Initialize(); return m_DelayTime; }
            protected set { m_DelayTime = value; }
        }

        public int Share
        {
            get { Initialize(); return m_Share; }
            protected set { m_Share = value; }
        }

        public int Attr
        {
            get { Initialize(); return m_Attr; }
            protected set { m_Attr = value; }
        }

        /// <summary>
        /// Multiple, LastSkillDisable, CustomSon, CustomMagic and OnceMagic are the boolean
        /// columns, all read with QueryBoolean.
        /// </summary>
        public bool Multiple
        {
            get { Initialize(); return m_Multiple; }
            protected set { m_Multiple = value; }
        }

        public bool LastSkillDisable
        {
            get { Initialize(); return m_LastSkillDisable; }
            protected set { m_LastSkillDisable = value; }
        }

        public bool CustomSon
        {
            get { Initialize(); return m_CustomSon; }
            protected set { m_CustomSon = value; }
        }

        public int PropUB
        {
            get { Initialize(); return m_PropUB; }
            protected set { m_PropUB = value; }
        }

        public int AreaUB
        {
            get { Initialize(); return m_AreaUB; }
            protected set { m_AreaUB = value; }
        }

        public int DamagePercentUB
        {
            get { Initialize(); return m_DamagePercentUB; }
            protected set { m_DamagePercentUB = value; }
        }

        public int ValueUB
        {
            get { Initialize(); return m_ValueUB; }
            protected set { m_ValueUB = value; }
        }

        public int LastTimeUB
        {
            get { Initialize(); return m_LastTimeUB; }
            protected set { m_LastTimeUB = value; }
        }

        public bool CustomMagic
        {
            get { Initialize(); return m_CustomMagic; }
            protected set { m_CustomMagic = value; }
        }

        public bool OnceMagic
        {
            get { Initialize(); return m_OnceMagic; }
            protected set { m_OnceMagic = value; }
        }

        public string Magic
        {
            get { Initialize(); return m_Magic; }
            protected set { m_Magic = value; }
        }

        public int MagicPlace
        {
            get { Initialize(); return m_MagicPlace; }
            protected set { m_MagicPlace = value; }
        }

        public float MagicScale
        {
            get { Initialize(); return m_MagicScale; }
            protected set { m_MagicScale = value; }
        }

        public float[] MagicOffset
        {
            // Arrays are reference types, and this getter returns the field itself. Writing one of
            // its elements therefore changes the value that every other reader of this config
            // sees; MeshColor and BaseColor behave the same way.
            get { Initialize(); return m_MagicOffset; }
            protected set { m_MagicOffset = value; }
        }

        public Fix64 Delay
        {
            get { Initialize(); return m_Delay; }
            protected set { m_Delay = value; }
        }

        public float[] MeshColor
        {
            get { Initialize(); return m_MeshColor; }
            protected set { m_MeshColor = value; }
        }

        public int[] BaseColor
        {
            get { Initialize(); return m_BaseColor; }
            protected set { m_BaseColor = value; }
        }

        public int Audio
        {
            get { Initialize(); return m_Audio; }
            protected set { m_Audio = value; }
        }

        public int Icon
        {
            get { Initialize(); return m_Icon; }
            protected set { m_Icon = value; }
        }

        public UnitBuffConfig()
        {
            // Buff rows carry no bonus columns, so the flag is cleared; UnitBiographyConfig sets
            // it to true.
            m_HasBonus = false;
        }

        public override bool Initialize()
        {
            // Once the config is loaded this returns false without touching the fields; only the
            // first call copies the row.
            if (m_Initialized)
            {
                return false;
            }
            // The fields are filled before base.Initialize, in the same order UnitBiographyConfig
            // uses.
            InitializeGeneratedFields();
            return base.Initialize();
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
            // Each call reads the column whose name matches the property. Enum columns go through
            // QueryEnum, the single DData column through QueryDataS, and the three array columns
            // through the ArrayS readers.
            m_EffectType = QueryEnum<EffectType>("EffectType");
            m_BuffType = QueryEnum<BuffType>("BuffType");
            m_MethodTriggerType = QueryEnum<MethodTriggerType>("MethodTriggerType");
            m_SonBuff = QueryInt("SonBuff");
            m_BindBuff = QueryInt("BindBuff");
            m_Other = QueryDataS("Other");
            m_Prob = QueryFix64("Prob");
            m_Area = QueryFix64("Area");
            m_DamagePercent = QueryFix64("DamagePercent");
            m_Value = QueryFix64("Value");
            m_LastTime = QueryFix64("LastTime");
            // The key string is matched as written, so the column must be named TriggerInteval
            // exactly.
            m_TriggerInteval = QueryFix64("TriggerInteval");
            m_OnceCount = QueryInt("OnceCount");
            m_MaxCount = QueryInt("MaxCount");
            m_CheckTime = QueryFix64("CheckTime");
            m_DelayTime = QueryFix64("DelayTime");
            m_Share = QueryInt("Share");
            m_Attr = QueryInt("Attr");
            m_Multiple = QueryBoolean("Multiple");
            m_LastSkillDisable = QueryBoolean("LastSkillDisable");
            m_CustomSon = QueryBoolean("CustomSon");
            m_PropUB = QueryInt("PropUB");
            m_AreaUB = QueryInt("AreaUB");
            m_DamagePercentUB = QueryInt("DamagePercentUB");
            m_ValueUB = QueryInt("ValueUB");
            m_LastTimeUB = QueryInt("LastTimeUB");
            m_CustomMagic = QueryBoolean("CustomMagic");
            m_OnceMagic = QueryBoolean("OnceMagic");
            m_Magic = QueryString("Magic");
            m_MagicPlace = QueryInt("MagicPlace");
            // MagicScale is the only single float column; the other non-integer numbers read here
            // are Fix64.
            m_MagicScale = QueryFloat("MagicScale");
            m_MagicOffset = QueryFloatArrayS("MagicOffset");
            m_Delay = QueryFix64("Delay");
            m_MeshColor = QueryFloatArrayS("MeshColor");
            m_BaseColor = QueryIntArrayS("BaseColor");
            m_Audio = QueryInt("Audio");
            m_Icon = QueryInt("Icon");
        }
    }
}
