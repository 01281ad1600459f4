/*
 * Typed view of one red packet row: Total and ten numbered R_ values, all read by QueryInt the
 * first time any property getter calls Initialize. GetRandomList and GetCount read the same R_
 * keys by building each key name, not through these fields.
 */
using ETModel;
using System;
namespace ETHotfix
{
	public partial class LegionRedPacketRandomConfig : IConfig
	{
		/// <summary>
		/// InitializeGeneratedFields fills these from the row. The protected setters also let code
		/// in derived types write them.
		/// </summary>
		protected Int32 m_Total;
		protected Int32 m_R_1;
		protected Int32 m_R_2;
		protected Int32 m_R_3;
		protected Int32 m_R_4;
		protected Int32 m_R_5;
		protected Int32 m_R_6;
		protected Int32 m_R_7;
		protected Int32 m_R_8;
		protected Int32 m_R_9;
		protected Int32 m_R_10;
		/// <summary>
		/// Each getter runs Initialize before returning, so the first read of any property loads
		/// every field of the row.
		/// </summary>
		public Int32 Total { get { Initialize(); return m_Total; } protected set { m_Total = value; } }
		public Int32 R_1 { get { Initialize(); return m_R_1; } protected set { m_R_1 = value; } }
		public Int32 R_2 { get { Initialize(); return m_R_2; } protected set { m_R_2 = value; } }
		public Int32 R_3 { get { Initialize(); return m_R_3; } protected set { m_R_3 = value; } }
		public Int32 R_4 { get { Initialize(); return m_R_4; } protected set { m_R_4 = value; } }
		public Int32 R_5 { get { Initialize(); return m_R_5; } protected set { m_R_5 = value; } }
		public Int32 R_6 { get { Initialize(); return m_R_6; } protected set { m_R_6 = value; } }
		public Int32 R_7 { get { Initialize(); return m_R_7; } protected set { m_R_7 = value; } }
		public Int32 R_8 { get { Initialize(); return m_R_8; } protected set { m_R_8 = value; } }
		public Int32 R_9 { get { Initialize(); return m_R_9; } protected set { m_R_9 = value; } }
		public Int32 R_10 { get { Initialize(); return m_R_10; } protected set { m_R_10 = value; } }
		public LegionRedPacketRandomConfig()
		{
			// Sets the inherited m_HasBonus flag to false. The star config sets it to true.
			m_HasBonus = false;
		}
	}
	public partial class LegionRedPacketRandomConfig
	{
		public override bool Initialize()
		{
			// Once m_Initialized is set, repeated calls return false and skip reading again.
			if (m_Initialized) return false;
			InitializeGeneratedFields();
			return base.Initialize();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			// Covers only R_1 through R_10. When all ten are positive, GetRandomList goes on to
			// ask QueryInt for R_11.
			m_Total = QueryInt( "Total" );
			m_R_1 = QueryInt( "R_1" );
			m_R_2 = QueryInt( "R_2" );
			m_R_3 = QueryInt( "R_3" );
			m_R_4 = QueryInt( "R_4" );
			m_R_5 = QueryInt( "R_5" );
			m_R_6 = QueryInt( "R_6" );
			m_R_7 = QueryInt( "R_7" );
			m_R_8 = QueryInt( "R_8" );
			m_R_9 = QueryInt( "R_9" );
			m_R_10 = QueryInt( "R_10" );
		}
	}
}
