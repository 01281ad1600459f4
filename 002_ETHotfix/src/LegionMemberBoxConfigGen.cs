/*
 * Typed view of one member box row. QueryInt reads Type, ClassId, Amount and Weight from the row
 * the first time any property getter calls Initialize.
 */
using ETModel;
using System;
namespace ETHotfix
{
	public partial class LegionMemberBoxConfig : IConfig
	{
		protected Int32 m_Type;
		protected Int32 m_ClassId;
		protected Int32 m_Amount;
		protected Int32 m_Weight;
		public Int32 Type { get { Initialize(); return m_Type; } protected set { m_Type = value; } }
		public Int32 ClassId { get { Initialize(); return m_ClassId; } protected set { m_ClassId = value; } }
		public Int32 Amount { get { Initialize(); return m_Amount; } protected set { m_Amount = value; } }
		public Int32 Weight { get { Initialize(); return m_Weight; } protected set { m_Weight = value; } }
		public LegionMemberBoxConfig()
		{
			m_HasBonus = false;
		}
	}
	public partial class LegionMemberBoxConfig
	{
		public override bool Initialize()
		{
			// Once m_Initialized is set, returns false without reading again. Otherwise it fills
			// the backing fields and then hands over to the base Initialize.
			if (m_Initialized) return false;
			InitializeGeneratedFields();
			return base.Initialize();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			m_Type = QueryInt( "Type" );
			m_ClassId = QueryInt( "ClassId" );
			m_Amount = QueryInt( "Amount" );
			m_Weight = QueryInt( "Weight" );
		}
	}
}
