/*
 * Lazily loads one time-memory record entry. Only Loops and No override ThemeConfig. The others
 * add ordering, a text key, a background, stat types, an effect key, a Fix64 speed, a text box
 * (TextW, TextH, TextX, TextY and FontSize) and five bonus id/count pairs. Any getter calls
 * Initialize. The first call fills every field by column name through typed Query helpers, then
 * runs the base Initialize; later calls stop at the m_Initialized check.
 */
#pragma warning disable ID0001
namespace ETHotfix
{
    public class TimeMemoryRecordConfig: ThemeConfig
    {
		/// <summary>
		/// Sets the inherited m_HasBonus flag to true.
		/// </summary>
		public TimeMemoryRecordConfig()
		{
		    m_HasBonus = true;
		}
		
        protected int m_Loops;
        protected int m_No;
        protected int m_Order;
        protected string m_TextKey;
        protected string m_Bg;
        /// <summary>
        /// StatTypes is a string array, and Speed uses the Fix64 type instead of float.
        /// </summary>
        protected string[] m_StatTypes;
        protected string m_EffectKey;
        protected Fix64 m_Speed;
        protected int m_TextW;
        protected int m_TextH;
        protected int m_TextX;
        protected int m_TextY;
        protected int m_FontSize;
        protected int m_BonusId1;
        protected int m_BonusNum1;
        protected int m_BonusId2;
        protected int m_BonusNum2;
        protected int m_BonusId3;
        protected int m_BonusNum3;
        protected int m_BonusId4;
        protected int m_BonusNum4;
        protected int m_BonusId5;
        protected int m_BonusNum5;
        /// <summary>
        /// Only these two properties override ThemeConfig members. Every property below is declared
        /// here.
        /// </summary>
        public override int Loops { get { Initialize(); return m_Loops; } protected set => m_Loops = value; }
        public override int No { get { Initialize(); return m_No; } protected set => m_No = value; }
        public int Order { get { Initialize(); return m_Order; } protected set => m_Order = value; }
        public string TextKey { get { Initialize(); return m_TextKey; } protected set => m_TextKey = value; }
        public string Bg { get { Initialize(); return m_Bg; } protected set => m_Bg = value; }
        /// <summary>
        /// The getter returns the stored array itself, so changing its elements changes the loaded
        /// record.
        /// </summary>
        public string[] StatTypes { get { Initialize(); return m_StatTypes; } protected set => m_StatTypes = value; }
        public string EffectKey { get { Initialize(); return m_EffectKey; } protected set => m_EffectKey = value; }
        public Fix64 Speed { get { Initialize(); return m_Speed; } protected set => m_Speed = value; }
        /// <summary>
        /// The text box placement and font size are plain integers read from their own columns.
        /// </summary>
        public int TextW { get { Initialize(); return m_TextW; } protected set => m_TextW = value; }
        public int TextH { get { Initialize(); return m_TextH; } protected set => m_TextH = value; }
        public int TextX { get { Initialize(); return m_TextX; } protected set => m_TextX = value; }
        public int TextY { get { Initialize(); return m_TextY; } protected set => m_TextY = value; }
        public int FontSize { get { Initialize(); return m_FontSize; } protected set => m_FontSize = value; }
        public int BonusId1 { get { Initialize(); return m_BonusId1; } protected set => m_BonusId1 = value; }
        public int BonusNum1 { get { Initialize(); return m_BonusNum1; } protected set => m_BonusNum1 = value; }
        public int BonusId2 { get { Initialize(); return m_BonusId2; } protected set => m_BonusId2 = value; }
        public int BonusNum2 { get { Initialize(); return m_BonusNum2; } protected set => m_BonusNum2 = value; }
        public int BonusId3 { get { Initialize(); return m_BonusId3; } protected set => m_BonusId3 = value; }
        public int BonusNum3 { get { Initialize(); return m_BonusNum3; } protected set => m_BonusNum3 = value; }
        public int BonusId4 { get { Initialize(); return m_BonusId4; } protected set => m_BonusId4 = value; }
        public int BonusNum4 { get { Initialize(); return m_BonusNum4; } protected set => m_BonusNum4 = value; }
        public int BonusId5 { get { Initialize(); return m_BonusId5; } protected set => m_BonusId5 = value; }
        public int BonusNum5 { get { Initialize(); return m_BonusNum5; } protected set => m_BonusNum5 = value; }
	
        /// <summary>
        /// Returns false with no queries once m_Initialized is true. Otherwise it loads the fields
        /// and returns the base Initialize result.
        /// </summary>
        public override bool Initialize()
        {
            if (m_Initialized)
            {
                return false;
            }
			InitializeGeneratedFields();
            return base.Initialize();
        }
    	
        /// <summary>
        /// NoInlining and NoOptimization apply to this loader.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining|System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
			// Loops and No go through their protected setters, which do not call Initialize. The
			// other fields are written directly.
			Loops = QueryInt("Loops");
			No = QueryInt("No");
			m_Order = QueryInt("Order");
			m_TextKey = QueryString("TextKey");
			m_Bg = QueryString("Bg");
			// QueryStringArrayS parses the StatTypes column into a string array.
			m_StatTypes = QueryStringArrayS("StatTypes");
			m_EffectKey = QueryString("EffectKey");
			// QueryFix64 reads Speed as a Fix64 value.
			m_Speed = QueryFix64("Speed");
			m_TextW = QueryInt("TextW");
			m_TextH = QueryInt("TextH");
			m_TextX = QueryInt("TextX");
			m_TextY = QueryInt("TextY");
			m_FontSize = QueryInt("FontSize");
            // The five bonus pairs follow, and each key must match its column name.
            m_BonusId1 = QueryInt("BonusId1");
            m_BonusNum1 = QueryInt("BonusNum1");
            m_BonusId2 = QueryInt("BonusId2");
            m_BonusNum2 = QueryInt("BonusNum2");
            m_BonusId3 = QueryInt("BonusId3");
            m_BonusNum3 = QueryInt("BonusNum3");
            m_BonusId4 = QueryInt("BonusId4");
            m_BonusNum4 = QueryInt("BonusNum4");
            m_BonusId5 = QueryInt("BonusId5");
            m_BonusNum5 = QueryInt("BonusNum5");
        }
    }
}
