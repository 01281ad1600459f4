/*
 * Defines the Halloween candy property table used by the draw. Each row holds a group, an item id,
 * a count, an integer weight, a float Prop and two boolean flags, with no bonus pairs. As in the
 * other rows, every getter calls Initialize first, which on first use reads each column by name
 * with the matching typed query and then calls the base class. The category exposes itself through
 * the static Instance once base.EndInit has returned.
 */
using System;

namespace ETHotfix
{
	/// <summary>
	///糖果属性
	/// </summary>

	[ETModel.Config(-1073741568)]
	public class HalloweenDrawPropConfigCategory : ThemeDrawPropConfigCategory
	{
		/// <summary>
		/// This is null until EndInit runs, and the last instance to finish EndInit is kept.
		/// </summary>
		public static HalloweenDrawPropConfigCategory Instance;

		public override Type ConfigType
		{
			get { return typeof(HalloweenDrawPropConfig); }
		}

		public override string ConfigFile
		{
			get { return "Theme/HalloweenDrawPropConfig"; }
		}

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}

	/// <summary>
	///糖果属性
	/// </summary>

	public class HalloweenDrawPropConfig : ThemeDrawPropConfig
	{
		protected int m_Group;
		protected int m_ItemId;
		protected int m_Num;
		protected int m_Weight;
		/// <summary>
		/// Weight and Prop are separate columns with different types. Weight is read as an int and
		/// Prop as a float.
		/// </summary>
		protected float m_Prop;
		protected bool m_IsShow;
		protected bool m_IsBroadcast;

		public override int Group
		{
			get
			{
				Initialize();
				return m_Group;
			}
			protected set => m_Group = value;
		}

		public override int ItemId
		{
			get
			{
				Initialize();
				return m_ItemId;
			}
			protected set => m_ItemId = value;
		}

		public override int Num
		{
			get
			{
				Initialize();
				return m_Num;
			}
			protected set => m_Num = value;
		}

		public override int Weight
		{
			get
			{
				Initialize();
				return m_Weight;
			}
			protected set => m_Weight = value;
		}

		public override float Prop
		{
			get
			{
				Initialize();
				return m_Prop;
			}
			protected set => m_Prop = value;
		}

		public override bool IsShow
		{
			get
			{
				Initialize();
				return m_IsShow;
			}
			protected set => m_IsShow = value;
		}

		public override bool IsBroadcast
		{
			get
			{
				Initialize();
				return m_IsBroadcast;
			}
			protected set => m_IsBroadcast = value;
		}


		public HalloweenDrawPropConfig()
		{
			// This is the one row type here that turns the bonus flag off, matching its lack of
			// bonus id and count pairs.
			m_HasBonus = false;
		}

		public override bool Initialize()
		{
			// Rows that are already initialized return false and are not read again.
			if (m_Initialized)
			{
				return false;
			}

			InitializeGeneratedFields();
			return base.Initialize();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoOptimization | System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void InitializeGeneratedFields()
		{
			Group = base.QueryInt("Group");

			ItemId = base.QueryInt("ItemId");

			Num = base.QueryInt("Num");

			Weight = base.QueryInt("Weight");

			// Prop uses QueryFloat, so it keeps any fractional part that an integer query would
			// drop.
			Prop = base.QueryFloat("Prop");

			// Both display flags are read with QueryBoolean.
			IsShow = base.QueryBoolean("IsShow");

			IsBroadcast = base.QueryBoolean("IsBroadcast");
		}
	}
}
