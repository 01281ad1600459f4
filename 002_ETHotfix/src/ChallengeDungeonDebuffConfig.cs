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
	/// <summary>
	/// Debuff row holding one list of Fix64 values, loaded on first access.
	/// </summary>
	public class ChallengeDungeonDebuffConfig: ETModel.IConfig
	{
		
		protected global::Fix64[] m_Values;
		
		
		/// <summary>
		/// Returns the stored array itself, so writing into it changes the row for every reader.
		/// </summary>
		public global::Fix64[] Values
		{
			get { Initialize(); return m_Values; }
			protected set { m_Values= value; }
		}

		public ChallengeDungeonDebuffConfig()
		{
			// False: this row has no bonus columns.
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
			this.m_Values= QueryFix64ArrayS("Values");
		}
	}
}
