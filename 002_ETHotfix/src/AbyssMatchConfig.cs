/*
 * Holds one row with an Int32 Start and End. Both getters run Initialize, which reads the two
 * columns on first use and skips reading once m_Initialized is set.
 */
using System;
using ETModel;

namespace ETHotfix
{
	public class AbyssMatchConfig : IConfig
	{
		#region FieldProtoBuf
		protected Int32 m_Start;
		protected Int32 m_End;
		#endregion

		#region PropertyProtoBuf
		public Int32 Start
		{
			get
			{
				Initialize();
				return m_Start;
			}
			protected set
			{
				m_Start = value;
			}
		}

		public Int32 End
		{
			get
			{
				Initialize();
				return m_End;
			}
			protected set
			{
				m_End = value;
			}
		}

		#endregion

		public AbyssMatchConfig()
		{
			// This row type sets the inherited m_HasBonus flag to false.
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

		#region Proto
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			// Start is read before End, and neither is checked against the other here.
			this.m_Start = this.QueryInt("Start");
			this.m_End = this.QueryInt("End");
		}

		#endregion
	}
}
