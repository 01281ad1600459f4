/*
 * Engine talent node rows describe stat bonuses that grow linearly with level, along with their
 * unlock prerequisites and per-level costs. AppendAttrs and GetAttrInfos compute the same
 * per-level value, the base plus (level - 1) times the increment: AppendAttrs adds it to a running
 * total, and GetAttrInfos puts it into a list. CheckUp and CheckMaterial return a text key on
 * failure and null when the player may proceed. Columns are read on first property access.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
	public class EngineTalentConfig : IConfig
	{
		public const int StartPoint = 1;

		protected int m_Icon;
        protected int m_Arrange;
        protected int[] m_FrontPoint;
        protected int m_FrontLevel;
        protected int m_AllLevel;
        protected int m_MaxLevel;
        protected int[] m_Cost;
        protected string[] m_Attrs;
        protected Fix64[] m_AttrValues;
        protected Fix64[] m_AddValues;

        /// <summary>
        /// 追加属性
        /// </summary>
        /// <param name="level"></param>
        /// <param name="attrs"></param>
        public void AppendAttrs(int level, Dictionary<string, Fix64> attrs)
		{
			// A level of 0 or below adds nothing to attrs.
			if (level <= 0) return;
			// Attrs, AttrValues and AddValues are parallel arrays, and both value arrays must be
			// at least as long as Attrs. With base 10, increment 2 and level 3, the attribute
			// gains 10 + 2 * 2 = 14.
			for (int i = 0; i < Attrs.Length; i++)
				CollectionHelper.AddValue(attrs,Attrs[i], AttrValues[i] + (level - 1) * AddValues[i]);
		}
		/// <summary>
		/// 获取本等级属性列表
		/// </summary>
		/// <param name="level"></param>
		/// <returns></returns>
		public List<AttrInfo> GetAttrInfos(int level)
        {
			List<AttrInfo> list = new List<AttrInfo>();
			// Level 0 or below returns an empty list; GetAttrInfosZero is the call that lists the
			// attributes at value zero.
			if (level > 0)
			{
				for (int i = 0; i < Attrs.Length; i++)
				{
					string type = Attrs[i];
					Fix64 value = AttrValues[i] + (level - 1) * AddValues[i];
					list.Add(AttrInfo.New(type, value));
				}
			}
			return list;
		}
		/// <summary>
		/// 获取Lv0属性列表
		/// </summary>
		/// <returns></returns>
		public List<AttrInfo> GetAttrInfosZero()
        {
			List<AttrInfo> list = new List<AttrInfo>();
			for (int i = 0; i < Attrs.Length; i++)
			{
				string type = Attrs[i];
				list.Add(AttrInfo.New(type, (Fix64)0));
			}
			return list;
		}
		/// <summary>
		/// 检查升级条件
		/// </summary>
		/// <param name="player"></param>
		/// <returns></returns>
		public string CheckUp(Player player)
        {
            // The prerequisite check applies only when FrontLevel is positive and FrontPoint is
            // non-empty, and reaching FrontLevel on any one listed node is enough.
            if(FrontLevel > 0 && FrontPoint != null && FrontPoint.Length != 0)
            {
				bool passed = false;
				foreach (int id in FrontPoint)
				{
					if(player.EngineTalentInfo.GetLevel(id)>=FrontLevel)
						passed = true;
				}
				if (!passed)
					return "EngineTalent_NoFrontLevel";
			}
			// AllLevel is compared against the player's total talent level.
			if(AllLevel > 0 && player.EngineTalentInfo.Level < AllLevel)
				return "EngineTalent_NoAllLevel";
            // The node counts as maxed only when its level equals MaxLevel exactly.
            if(MaxLevel == player.EngineTalentInfo.GetLevel(Id))
                return "EngineTalent_MaxLevel";
            return null;
        }
		/// <summary>
		/// 检查材料
		/// </summary>
		/// <param name="player"></param>
		/// <returns></returns>
		public string CheckMaterial(Player player, int lv)
		{
			// lv indexes Cost directly, so it must be inside the array; the amount is checked
			// against the player's EngineTalent resource item count.
			if (player.GetItemNum((int)(ResType.EngineTalent)) < Cost[lv])
				return "NotEnough_Item";
			return null;
		}

		public int Icon
		{
			get
			{
				Initialize();
				return m_Icon;
			}
			protected set
			{
				m_Icon = value;
			}
		}
		public int Arrange
		{
			get
			{
				Initialize();
				return m_Arrange;
			}
			protected set
			{
				m_Arrange = value;
			}
		}
		public int[] FrontPoint
		{
			get
			{
				Initialize();
				return m_FrontPoint;
			}
			protected set
			{
				m_FrontPoint = value;
			}
		}
		public int FrontLevel
		{
			get
			{
				Initialize();
				return m_FrontLevel;
			}
			protected set
			{
				m_FrontLevel = value;
			}
		}
		public int AllLevel
		{
			get
			{
				Initialize();
				return m_AllLevel;
			}
			protected set
			{
				m_AllLevel = value;
			}
		}
		public int MaxLevel
		{
			get
			{
				Initialize();
				return m_MaxLevel;
			}
			protected set
			{
				m_MaxLevel = value;
			}
		}
		public int[] Cost
		{
			get
			{
				Initialize();
				return m_Cost;
			}
			protected set
			{
				m_Cost = value;
			}
		}
		public string[] Attrs
		{
			get
			{
				Initialize();
				return m_Attrs;
			}
			protected set
			{
				m_Attrs = value;
			}
		}
		public Fix64[] AttrValues
		{
			get
			{
				Initialize();
				return m_AttrValues;
			}
			protected set
			{
				m_AttrValues = value;
			}
		}
		public Fix64[] AddValues
		{
			get
			{
				Initialize();
				return m_AddValues;
			}
			protected set
			{
				m_AddValues = value;
			}
		}

		public EngineTalentConfig()
		{
			m_HasBonus = false;
		}

		public override bool Initialize()
		{
			if (m_Initialized)
				return false;
			InitializeGeneratedFields();
			return base.Initialize();
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			m_Icon = QueryInt("Icon");
			m_Arrange = QueryInt("Arrange");
			m_FrontPoint = QueryIntArrayS("FrontPoint");
			m_FrontLevel = QueryInt("FrontLevel");
			m_AllLevel = QueryInt("AllLevel");
			m_MaxLevel = QueryInt("MaxLevel");
			m_Cost = QueryIntArrayS("Cost");
			m_Attrs = QueryStringArrayS("Attrs");
			m_AttrValues = QueryFix64ArrayS("AttrValues");
			m_AddValues = QueryFix64ArrayS("AddValues");
		}
	}
}
