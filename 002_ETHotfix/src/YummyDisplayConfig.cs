/*
 * Holds one row of display settings: Group, Type, ItemId, an int array and a Fix64 array, each
 * read through an inherited Query helper. Every getter calls Initialize before returning, so the
 * first read of any property loads all five fields together and later reads hand back the stored
 * values.
 */
using System;
using System.Runtime.CompilerServices;
using ETModel;


namespace ETHotfix
{
	public class YummyDisplayConfig : ThemeAssignConfig
	{
		protected int m_Group;
		public override  int Group {
			get {
				Initialize();
				return m_Group;
			}
			protected set {
				m_Group = value;
			}
		}

		protected int m_Type;
		public override  int Type {
			get {
				Initialize();
				return m_Type;
			}
			protected set {
				m_Type = value;
			}
		}

		protected int m_ItemId;
		public override  int ItemId {
			get {
				Initialize();
				return m_ItemId;
			}
			protected set {
				m_ItemId = value;
			}
		}

		protected int[] m_Output;
		public override  int[] Output {
			get {
				Initialize();
				return m_Output;
			}
			protected set {
				m_Output = value;
			}
		}

		protected global::Fix64[] m_Output2;
		public override  global::Fix64[] Output2 {
			get {
				Initialize();
				return m_Output2;
			}
			protected set {
				m_Output2 = value;
			}
		}

		public YummyDisplayConfig()
		{
			// Rows of this type report no bonus; every other row class in these files sets this
			// flag to true.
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
			Group = QueryInt("Group");
			Type = QueryInt("Type");
			ItemId = QueryInt("ItemId");
			Output = QueryIntArrayS("Output");
			Output2 = QueryFix64ArrayS("Output2");
		}
	}
}
