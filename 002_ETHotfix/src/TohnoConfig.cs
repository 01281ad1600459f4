/*
 * Holds one row of the chapter table: the star total and pass level needed to enter, a map id,
 * three typed bonus entries and an int array read from WipeOut. Getters load the columns on first
 * access through Initialize. CheckTotalPassLevel and CheckStar are the two unlock tests
 * TohnoConfigCategory.IsUnlock runs, in that order. CheckStar reads the row of the chapter before
 * this one and the player's star count in that chapter.
 */
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
	public class TohnoConfig : ETModel.IConfig
	{
		/// <summary>
		/// Stars the player must hold in the previous chapter for CheckStar to pass.
		/// </summary>
		protected int m_NeedStar = default;
        public int NeedStar
        {
            get { Initialize(); return m_NeedStar; }
            protected set { m_NeedStar = value; }
        }
		
		/// <summary>
		/// Minimum total pass level compared in CheckTotalPassLevel.
		/// </summary>
		protected int m_NeedLevel = default;
        public int NeedLevel
        {
            get { Initialize(); return m_NeedLevel; }
            protected set { m_NeedLevel = value; }
        }
		
		protected int m_Map = default;
        public int Map
        {
            get { Initialize(); return m_Map; }
            protected set { m_Map = value; }
        }
		
		/// <summary>
		/// Each bonus entry carries an ItemType as well as an id and count. The type is read
		/// through QueryEnum rather than QueryInt.
		/// </summary>
		protected ETModel.ItemType m_BonusType1 = default;
        public ETModel.ItemType BonusType1
        {
            get { Initialize(); return m_BonusType1; }
            protected set { m_BonusType1 = value; }
        }
		
		protected int m_BonusId1 = default;
        public int BonusId1
        {
            get { Initialize(); return m_BonusId1; }
            protected set { m_BonusId1 = value; }
        }
		
		protected int m_BonusNum1 = default;
        public int BonusNum1
        {
            get { Initialize(); return m_BonusNum1; }
            protected set { m_BonusNum1 = value; }
        }
		
		protected ETModel.ItemType m_BonusType2 = default;
        public ETModel.ItemType BonusType2
        {
            get { Initialize(); return m_BonusType2; }
            protected set { m_BonusType2 = value; }
        }
		
		protected int m_BonusId2 = default;
        public int BonusId2
        {
            get { Initialize(); return m_BonusId2; }
            protected set { m_BonusId2 = value; }
        }
		
		protected int m_BonusNum2 = default;
        public int BonusNum2
        {
            get { Initialize(); return m_BonusNum2; }
            protected set { m_BonusNum2 = value; }
        }
		
		protected ETModel.ItemType m_BonusType3 = default;
        public ETModel.ItemType BonusType3
        {
            get { Initialize(); return m_BonusType3; }
            protected set { m_BonusType3 = value; }
        }
		
		protected int m_BonusId3 = default;
        public int BonusId3
        {
            get { Initialize(); return m_BonusId3; }
            protected set { m_BonusId3 = value; }
        }
		
		protected int m_BonusNum3 = default;
        public int BonusNum3
        {
            get { Initialize(); return m_BonusNum3; }
            protected set { m_BonusNum3 = value; }
        }
		
		/// <summary>
		/// Read as an int array through QueryIntArrayS, not as a single int.
		/// </summary>
		protected int[] m_WipeOut = default;
        public int[] WipeOut
        {
            get { Initialize(); return m_WipeOut; }
            protected set { m_WipeOut = value; }
        }

        /// <summary>
        /// 检查资格门槛
        /// </summary>
        public bool CheckTotalPassLevel(int levle)
        {
            // Passes when the given total is at least NeedLevel. For example, NeedLevel 30 passes
            // for 30 and fails for 29.
            return levle >= NeedLevel;
        }

        /// <summary>
        /// Treats the row whose id is one less than this one as the previous chapter. When Get
        /// returns null for that id, as for a first chapter, the star test passes. Otherwise the
        /// player's stars in that chapter must reach NeedStar.
        /// </summary>
        public bool CheckStar(Player player)
        {
            TohnoConfig tohnoConfig = TohnoConfigCategory.Instance.Get(Id - 1);
            if (tohnoConfig == null)
            {
                return true;
            }
            return player.TohnoInfo.GetTohnoStarByChapter(tohnoConfig.Id) >= NeedStar;
        }
		
		/// <summary>
		/// Chapter rows carry bonuses, so bonus handling is turned on.
		/// </summary>
		public TohnoConfig()
		{
			m_HasBonus = true;
		}
        /// <summary>
        /// Reads the row into the fields and then calls the base Initialize. It returns false with
        /// no reread once m_Initialized is set.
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
        /// Reads each column by header name. The three bonus type columns go through the enum
        /// reader and WipeOut through the int array reader.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
		    m_NeedStar = this.QueryInt("NeedStar");
		    m_NeedLevel = this.QueryInt("NeedLevel");
		    m_Map = this.QueryInt("Map");
		    m_BonusType1 = this.QueryEnum<ETModel.ItemType>("BonusType1");
		    m_BonusId1 = this.QueryInt("BonusId1");
		    m_BonusNum1 = this.QueryInt("BonusNum1");
		    m_BonusType2 = this.QueryEnum<ETModel.ItemType>("BonusType2");
		    m_BonusId2 = this.QueryInt("BonusId2");
		    m_BonusNum2 = this.QueryInt("BonusNum2");
		    m_BonusType3 = this.QueryEnum<ETModel.ItemType>("BonusType3");
		    m_BonusId3 = this.QueryInt("BonusId3");
		    m_BonusNum3 = this.QueryInt("BonusNum3");
		    m_WipeOut = this.QueryIntArrayS("WipeOut");
        }
	}
}
