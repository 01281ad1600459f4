/*
 * Describes one camp-war city buff: an integer buff type and target type, a list of attribute keys
 * with a matching list of Fix64 values, and a description key. On the first getter call,
 * Initialize reads these with QueryInt, QueryString and the array queries, then calls the base.
 */
using System.Runtime.CompilerServices;
using MongoDB.Bson.Serialization.Attributes;

namespace ETHotfix
{
	public class CampWarCityBuffConfig : ETModel.IConfig
	{
		// buff类型（1：城市 2：城守  3：城主 4：世界）
		protected int m_BuffType;
		public int BuffType { get { Initialize(); return m_BuffType; } protected set { m_BuffType = value; } }

		// 目标勾主阵营类型
		protected int m_TargetType;
		public int TargetType { get { Initialize(); return m_TargetType; } protected set { m_TargetType = value; } }

		// 属性
		protected string[] m_AttrKeys;
		/// <summary>
		/// The getter returns the stored array itself, so changing its elements changes what later
		/// reads see.
		/// </summary>
		public string[] AttrKeys { get { Initialize(); return m_AttrKeys; } protected set { m_AttrKeys = value; } }

		// 属性值
		protected Fix64[] m_AttrValues;
		public Fix64[] AttrValues { get { Initialize(); return m_AttrValues; } protected set { m_AttrValues = value; } }

		// 描述key
		protected string m_DescKey;
		public string DescKey { get { Initialize(); return m_DescKey; } protected set { m_DescKey = value; } }

		public CampWarCityBuffConfig()
		{
			m_HasBonus = false;
		}

		public override bool Initialize()
		{
			if (m_Initialized)
			{
				return false;
			}
			InitializeGeneratedFields();
			return base.Initialize();
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
		m_BuffType = QueryInt("BuffType");
		m_TargetType = QueryInt("TargetType");
		// Keys and values come from two separate columns, and nothing here checks that the two
		// arrays have the same length.
		m_AttrKeys = QueryStringArrayS("AttrKeys");
		m_AttrValues = QueryFix64ArrayS("AttrValues");
		m_DescKey = QueryString("DescKey");
		}
	}
}
