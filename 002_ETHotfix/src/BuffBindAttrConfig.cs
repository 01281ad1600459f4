/*
 * Maps one buff entry to an attribute name and an ability tag, read lazily from a config row. The
 * first getter call runs Initialize, which parses Buff and Ability as enums and Attr as a string
 * before calling the base.
 */
using System.Runtime.CompilerServices;
using MongoDB.Bson.Serialization.Attributes;

namespace ETHotfix
{
	public class BuffBindAttrConfig : ETModel.IConfig
	{
		// BUFF属性
		protected BuffType m_Buff;
		public BuffType Buff { get { Initialize(); return m_Buff; } protected set { m_Buff = value; } }

		// 属性
		protected string m_Attr;
		public string Attr { get { Initialize(); return m_Attr; } protected set { m_Attr = value; } }

		// 效果
		protected ETModel.AbilityTag m_Ability;
		public ETModel.AbilityTag Ability { get { Initialize(); return m_Ability; } protected set { m_Ability = value; } }

		public BuffBindAttrConfig()
		{
			// Sets the inherited m_HasBonus flag to false for this row type.
			m_HasBonus = false;
		}

		public override bool Initialize()
		{
			// Once the inherited m_Initialized flag is set, this returns false without reading the
			// row again.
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
		// QueryEnum converts the column into BuffType or ETModel.AbilityTag, while Attr is kept as
		// the plain string from QueryString.
		m_Buff = QueryEnum<BuffType>("Buff");
		m_Attr = QueryString("Attr");
		m_Ability = QueryEnum<ETModel.AbilityTag>("Ability");
		}
	}
}
