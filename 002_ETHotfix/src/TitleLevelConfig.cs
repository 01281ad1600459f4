/*
 * Holds one row of the title level table: star, icon, a bonus id and count, animation id, tutorial
 * text, slot, an unlock value and up to eight name/value attribute pairs. It derives from
 * MultiAttrConfigBase and loads its columns lazily, like the other config rows: each getter calls
 * Initialize, which reads every column once and then hands on to the base. Unlike the throne rows,
 * it turns bonus handling on. GetChannelBonusInfos returns copies of the bonus list from
 * GetBonusInfos, with each class id mapped through UnitConfigCategory.GetChannelPartId. GetName
 * builds the text key for a title id without needing an instance.
 */
using System;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    public class TitleLevelConfig : MultiAttrConfigBase
	{
		protected int m_Star = default;
        public int Star
        {
            get { Initialize(); return m_Star; }
            protected set { m_Star = value; }
        }
		
		protected int m_Icon = default;
        public int Icon
        {
            get { Initialize(); return m_Icon; }
            protected set { m_Icon = value; }
        }
		
		/// <summary>
		/// BonusId1 and BonusNum1 are the only bonus id and count columns this row reads.
		/// </summary>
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
		
		protected int m_AnimId = default;
        public int AnimId
        {
            get { Initialize(); return m_AnimId; }
            protected set { m_AnimId = value; }
        }
		
		/// <summary>
		/// Read as a string column, unlike the surrounding int columns.
		/// </summary>
		protected string m_Tutorial = default;
        public string Tutorial
        {
            get { Initialize(); return m_Tutorial; }
            protected set { m_Tutorial = value; }
        }
		
		protected int m_Slot = default;
        public int Slot
        {
            get { Initialize(); return m_Slot; }
            protected set { m_Slot = value; }
        }
		
		protected int m_Unlock = default;
        public int Unlock
        {
            get { Initialize(); return m_Unlock; }
            protected set { m_Unlock = value; }
        }
		
		/// <summary>
		/// Attr1 to Attr8 hold attribute names as strings, and AttrValue1 to AttrValue8 hold their
		/// fixed-point values. The shared number pairs them, so Attr3 goes with AttrValue3.
		/// </summary>
		protected string m_Attr1 = default;
        public string Attr1
        {
            get { Initialize(); return m_Attr1; }
            protected set { m_Attr1 = value; }
        }
		
		protected Fix64 m_AttrValue1 = default;
        public Fix64 AttrValue1
        {
            get { Initialize(); return m_AttrValue1; }
            protected set { m_AttrValue1 = value; }
        }
		
		protected string m_Attr2 = default;
        public string Attr2
        {
            get { Initialize(); return m_Attr2; }
            protected set { m_Attr2 = value; }
        }
		
		protected Fix64 m_AttrValue2 = default;
        public Fix64 AttrValue2
        {
            get { Initialize(); return m_AttrValue2; }
            protected set { m_AttrValue2 = value; }
        }
		
		protected string m_Attr3 = default;
        public string Attr3
        {
            get { Initialize(); return m_Attr3; }
            protected set { m_Attr3 = value; }
        }
		
		protected Fix64 m_AttrValue3 = default;
        public Fix64 AttrValue3
        {
            get { Initialize(); return m_AttrValue3; }
            protected set { m_AttrValue3 = value; }
        }

        /// <summary>
        /// Pairs 4 to 8 follow the same pattern. A ninth pair would need its own field, property
        /// and read in InitializeGeneratedFields, or it stays at its default.
        /// </summary>
        protected string m_Attr4 = default;
        public string Attr4
        {
            get { Initialize(); return m_Attr4; }
            protected set { m_Attr4 = value; }
        }

        protected Fix64 m_AttrValue4 = default;
        public Fix64 AttrValue4
        {
            get { Initialize(); return m_AttrValue4; }
            protected set { m_AttrValue4 = value; }
        }

        protected string m_Attr5 = default;
        public string Attr5
        {
            get { Initialize(); return m_Attr5; }
            protected set { m_Attr5 = value; }
        }

        protected Fix64 m_AttrValue5 = default;
        public Fix64 AttrValue5
        {
            get { Initialize(); return m_AttrValue5; }
            protected set { m_AttrValue5 = value; }
        }

        protected string m_Attr6 = default;
        public string Attr6
        {
            get { Initialize(); return m_Attr6; }
            protected set { m_Attr6 = value; }
        }

        protected Fix64 m_AttrValue6 = default;
        public Fix64 AttrValue6
        {
            get { Initialize(); return m_AttrValue6; }
            protected set { m_AttrValue6 = value; }
        }

        protected string m_Attr7 = default;
        public string Attr7
        {
            get { Initialize(); return m_Attr7; }
            protected set { m_Attr7 = value; }
        }

        protected Fix64 m_AttrValue7 = default;
        public Fix64 AttrValue7
        {
            get { Initialize(); return m_AttrValue7; }
            protected set { m_AttrValue7 = value; }
        }

        protected string m_Attr8 = default;
        public string Attr8
        {
            get { Initialize(); return m_Attr8; }
            protected set { m_Attr8 = value; }
        }

        protected Fix64 m_AttrValue8 = default;
        public Fix64 AttrValue8
        {
            get { Initialize(); return m_AttrValue8; }
            protected set { m_AttrValue8 = value; }
        }

		
		/// <summary>
		/// Turns bonus handling on for title rows, where the throne rows turn it off.
		/// </summary>
		public TitleLevelConfig()
		{
			m_HasBonus = true;
		}
        /// <summary>
        /// Builds a new list sized to the bonus count. Each entry is cloned before its ClassId is
        /// rewritten, so the mapping to the channel part id is applied to the copies and not to the
        /// entries GetBonusInfos returned.
        /// </summary>
        public List<BonusInfo> GetChannelBonusInfos()
        {
            List<BonusInfo> infos = GetBonusInfos();
            List<BonusInfo> retVal = new List<BonusInfo>(infos.Count);

            foreach (var info in infos)
            {
                var newInfo = info.Clone();
                newInfo.ClassId = UnitConfigCategory.GetChannelPartId(newInfo.ClassId);
                retVal.Add(newInfo);
            }
            return retVal;
        }
        public static string GetName(int id)
        {
            // For example, id 12 gives the key Title_12.
            return $"Title_{id}";
        }
        /// <summary>
        /// Reads the row into the fields before calling the base Initialize. It returns false,
        /// skipping both steps, once m_Initialized is set.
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
        /// Reads the eight scalar columns and the sixteen attribute columns by header name. A
        /// column added to the class must also be read here, because this is the only place its
        /// backing field is filled.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
		    m_Star = this.QueryInt("Star");
		    m_Icon = this.QueryInt("Icon");
		    m_BonusId1 = this.QueryInt("BonusId1");
		    m_BonusNum1 = this.QueryInt("BonusNum1");
		    m_AnimId = this.QueryInt("AnimId");
		    m_Tutorial = this.QueryString("Tutorial");
		    m_Slot = this.QueryInt("Slot");
		    m_Unlock = this.QueryInt("Unlock");
		    m_Attr1 = this.QueryString("Attr1");
		    m_AttrValue1 = this.QueryFix64("AttrValue1");
		    m_Attr2 = this.QueryString("Attr2");
		    m_AttrValue2 = this.QueryFix64("AttrValue2");
		    m_Attr3 = this.QueryString("Attr3");
		    m_AttrValue3 = this.QueryFix64("AttrValue3");
            m_Attr4 = this.QueryString("Attr4");
            m_AttrValue4 = this.QueryFix64("AttrValue4");
            m_Attr5 = this.QueryString("Attr5");
            m_AttrValue5 = this.QueryFix64("AttrValue5");
            m_Attr6 = this.QueryString("Attr6");
            m_AttrValue6 = this.QueryFix64("AttrValue6");
            m_Attr7 = this.QueryString("Attr7");
            m_AttrValue7 = this.QueryFix64("AttrValue7");
            m_Attr8 = this.QueryString("Attr8");
            m_AttrValue8 = this.QueryFix64("AttrValue8");
        }
	}
}
