/*
 * Holds one charge buff row of five integer columns (No, Level, Value, Upper, Init) and a
 * fixed-point Grow value. The first read of any property runs Initialize, which loads all six
 * fields and then calls base.Initialize. Once m_Initialized is set, the method returns false
 * without reloading.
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
	public class ChargeBuff2Config: ETModel.IConfig
	{
		
		protected int m_No;
		protected int m_Level;
		protected int m_Value;
		protected int m_Upper;
		protected int m_Init;
		protected global::Fix64 m_Grow;
		
		
		public int No
		{
			get { Initialize(); return m_No; }
			protected set { m_No= value; }
		}

		public int Level
		{
			get { Initialize(); return m_Level; }
			protected set { m_Level= value; }
		}

		public int Value
		{
			get { Initialize(); return m_Value; }
			protected set { m_Value= value; }
		}

		public int Upper
		{
			get { Initialize(); return m_Upper; }
			protected set { m_Upper= value; }
		}

		public int Init
		{
			get { Initialize(); return m_Init; }
			protected set { m_Init= value; }
		}

		public global::Fix64 Grow
		{
			get { Initialize(); return m_Grow; }
			protected set { m_Grow= value; }
		}

		public ChargeBuff2Config()
		{
			// This row has no bonus columns, so m_HasBonus is false.
			this.m_HasBonus = false;
		}

		public override bool Initialize()
		{
			// Every call after the flag is set returns false, so the result says only whether this
			// call did the loading.
			if (m_Initialized) return false;
			InitializeGeneratedFields();
			return base.Initialize();
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		void InitializeGeneratedFields()
		{
			this.m_No= QueryInt("No");
			this.m_Level= QueryInt("Level");
			this.m_Value= QueryInt("Value");
			this.m_Upper= QueryInt("Upper");
			this.m_Init= QueryInt("Init");
			// Grow is the only column read with QueryFix64; the other five go through QueryInt.
			this.m_Grow= QueryFix64("Grow");
		}
	}
}
