/*
 * Defines the ice snow draw item table: a ThemeDrawPropConfigCategory subclass published through
 * Instance, plus its row type. Every row property overrides ThemeDrawPropConfig. Shared theme draw
 * code can therefore read group, item, amount, weight, a float Prop and two display flags without
 * knowing this type. The seven columns are read through the override setters on the first property
 * access; after that, Initialize returns false.
 */
using System;

namespace ETHotfix
{
	[ETModel.ConfigAttribute(-1073741568)]
	public class IceSnowDrawPropConfigCategory: ThemeDrawPropConfigCategory
	{
		public static IceSnowDrawPropConfigCategory Instance;

		public override Type ConfigType => typeof(IceSnowDrawPropConfig);

		public override string ConfigFile => "Theme/IceSnowDrawPropConfig";
		public override void EndInit()
		{
			base.EndInit();

			Instance = this;
		}
	}

	public class IceSnowDrawPropConfig: ThemeDrawPropConfig
	{
		protected int m_Group;
		public override int Group {
			get {
				Initialize();
				return m_Group;
			}
			protected set {
				m_Group = value;
			}
		}

		protected int m_ItemId;
		public override int ItemId {
			get {
				Initialize();
				return m_ItemId;
			}
			protected set {
				m_ItemId = value;
			}
		}

		protected int m_Num;
		public override int Num {
			get {
				Initialize();
				return m_Num;
			}
			protected set {
				m_Num = value;
			}
		}

		protected int m_Weight;
		public override int Weight {
			get {
				Initialize();
				return m_Weight;
			}
			protected set {
				m_Weight = value;
			}
		}

		protected float m_Prop;
		/// <summary>
		/// Read with QueryFloat as a float, not Fix64, unlike the debuff and home guard values.
		/// </summary>
		public override float Prop {
			get {
				Initialize();
				return m_Prop;
			}
			protected set {
				m_Prop = value;
			}
		}

		protected bool m_IsShow;
		public override bool IsShow {
			get {
				Initialize();
				return m_IsShow;
			}
			protected set {
				m_IsShow = value;
			}
		}

		protected bool m_IsBroadcast;
		public override bool IsBroadcast {
			get {
				Initialize();
				return m_IsBroadcast;
			}
			protected set {
				m_IsBroadcast = value;
			}
		}

		public IceSnowDrawPropConfig()
		{
			// There are no bonus columns here; the item and amount are ordinary overrides, so the
			// flag stays false.
			m_HasBonus = false;
		}

		public override bool Initialize()
		{
			if (m_Initialized)
				return false;

			InitializeGeneratedFields();

			return base.Initialize();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			// Every assignment goes through a setter that only stores the value, so filling the
			// row does not call back into Initialize.
			Group = QueryInt("Group");
			ItemId = QueryInt("ItemId");
			Num = QueryInt("Num");
			Weight = QueryInt("Weight");
			Prop = QueryFloat("Prop");
			IsShow = QueryBoolean("IsShow");
			IsBroadcast = QueryBoolean("IsBroadcast");
		}
	}
}
