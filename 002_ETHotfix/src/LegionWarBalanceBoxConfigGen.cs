/*
 * Typed view of one war balance box row. QueryInt reads Type, ClassId, Amount and Weight when a
 * getter first calls Initialize. Weight feeds the group's weighted pick.
 */
using ETModel;
using System;
namespace ETHotfix
{
	public partial class LegionWarBalanceBoxConfig : IConfig
	{
		protected Int32 m_Type;
		protected Int32 m_ClassId;
		protected Int32 m_Amount;
		protected Int32 m_Weight;
		public Int32 Type { get { Initialize(); return m_Type; } protected set { m_Type = value; } }
		public Int32 ClassId { get { Initialize(); return m_ClassId; } protected set { m_ClassId = value; } }
		public Int32 Amount { get { Initialize(); return m_Amount; } protected set { m_Amount = value; } }
		public Int32 Weight { get { Initialize(); return m_Weight; } protected set { m_Weight = value; } }
		public LegionWarBalanceBoxConfig()
		{
			m_HasBonus = false;
		}
	}
	public partial class LegionWarBalanceBoxConfig
	{
		public const Int32 Win = 1;
		public const Int32 Lose = 2;
		public override bool Initialize()
		{
			// Once m_Initialized is set, further calls return false and leave the fields as they
			// are.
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
