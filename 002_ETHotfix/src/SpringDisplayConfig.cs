/*
 * Theme assignment row giving a group, type, item id and two output arrays, one of ints and one of
 * Fix64 values. Every property overrides a ThemeAssignConfig member and loads lazily: a read calls
 * Initialize, which fills all five fields the first time.
 */
using System;
using ETModel;
namespace ETHotfix
{
	public class SpringDisplayConfig: ThemeAssignConfig
	{
		protected int m_Group;
		public override int Group { get { Initialize(); return m_Group;} protected set{ m_Group = value;} }
		protected int m_Type;
		public override int Type { get { Initialize(); return m_Type;} protected set{ m_Type = value;} }
		protected int m_ItemId;
		public override int ItemId { get { Initialize(); return m_ItemId;} protected set{ m_ItemId = value;} }
		protected int[] m_Output;
		public override int[] Output { get { Initialize(); return m_Output;} protected set{ m_Output = value;} }
		protected Fix64[] m_Output2;
		public override Fix64[] Output2 { get { Initialize(); return m_Output2;} protected set{ m_Output2 = value;} }
		/// <summary>
		/// No bonus columns are read here, so the inherited m_HasBonus is set to false.
		/// </summary>
		public SpringDisplayConfig() { m_HasBonus = false; }
		public override bool Initialize()
		{
			if(m_Initialized)
			{
				return false;
			}

			InitializeGeneratedFields();
			return base.Initialize();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]/// <summary>
		/// This is a generated function. The data of fields are initialized field by field.
		/// </summary>
		private void InitializeGeneratedFields()
		{
			Group = QueryInt("Group");
			Type = QueryInt("Type");
			ItemId = QueryInt("ItemId");
			Output = QueryIntArrayS("Output");
			// Output2 is read with the Fix64 array query, not the int array query used for Output
			// on the line before.
			Output2 = QueryFix64ArrayS("Output2");
		}
	}
}
