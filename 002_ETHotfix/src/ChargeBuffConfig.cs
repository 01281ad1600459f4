/*
 * Holds one charge buff row: three integer columns, Pay, Times and TowerTimes, and a Fix64 Value.
 * Getters call Initialize before returning, and its first run reads all four columns and then runs
 * base.Initialize. Once m_Initialized is set, it returns false immediately.
 */
using System.Runtime.CompilerServices;

// ReSharper disable EmptyConstructor
// ReSharper disable ConvertToAutoProperty
// ReSharper disable InconsistentNaming
// ReSharper disable ConvertToAutoPropertyWhenPossible
// ReSharper disable UnusedMember.Global
// ReSharper disable RedundantNameQualifier
// ReSharper disable RedundantOverridenMember
// ReSharper disable RedundantUsingDirective
namespace ETHotfix
{
	public class ChargeBuffConfig: ETModel.IConfig
	{
		
		protected int m_Pay;
		protected int m_Times;
		protected int m_TowerTimes;
		protected global::Fix64 m_Value;
		
		
		public int Pay
		{
			get { Initialize(); return m_Pay; }
			protected set { m_Pay= value; }
		}

		public int Times
		{
			get { Initialize(); return m_Times; }
			protected set { m_Times= value; }
		}

		public int TowerTimes
		{
			get { Initialize(); return m_TowerTimes; }
			protected set { m_TowerTimes= value; }
		}

		public global::Fix64 Value
		{
			get { Initialize(); return m_Value; }
			protected set { m_Value= value; }
		}

		public ChargeBuffConfig()
		{
			// m_HasBonus is false because the row declares no bonus columns.
			this.m_HasBonus = false;
		}

		public override bool Initialize()
		{
			if (m_Initialized) return false;
			InitializeGeneratedFields();
			return base.Initialize();
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		void InitializeGeneratedFields()
		{
			this.m_Pay= QueryInt("Pay");
			this.m_Times= QueryInt("Times");
			this.m_TowerTimes= QueryInt("TowerTimes");
			// Value is the only column read as Fix64; the three before it are plain integers.
			this.m_Value= QueryFix64("Value");
		}
	}
}
