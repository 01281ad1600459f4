/*
 * Defines an activity table read from "Activity/ActivityCardConfig", with a category derived from
 * ActivityConfigCategory and rows derived from ActivityConfig. Each row overrides No, Name, Sort,
 * UnlockType, UnlockValue, Product and Price from the base and adds four bonus id and count pairs,
 * fifteen columns in all. All getters call Initialize, so the first read of any property loads the
 * whole row and later reads use the stored fields. The category makes itself available through the
 * static Instance after EndInit.
 */
using System;
using ETModel;

namespace ETHotfix
{
	/// <summary>
	/// ¹ºÂò¿¨Æ¬»î¶¯
	/// </summary>
	[Config(-1073741568)]
	public class ActivityCardConfigCategory : ActivityConfigCategory
	{
		public static ActivityCardConfigCategory Instance;
		public override Type ConfigType
		{
			get
			{
				return typeof(ActivityCardConfig);
			}
		}

		public override string ConfigFile
		{
			get
			{
				return "Activity/ActivityCardConfig";
			}
		}

		public override void EndInit()
		{
			base.EndInit();
			// This is assigned after base.EndInit completes. Before that Instance is null, and a
			// later EndInit replaces it with the newer table.
			ActivityCardConfigCategory.Instance = this;
		}
	}

	public class ActivityCardConfig : ActivityConfig
	{
		#region FieldProtoBuf
		protected Int32 m_No;
		protected String m_Name;
		protected Int32 m_Sort;
		/// <summary>
		/// UnlockType and UnlockValue are kept as plain Int32 values, and nothing in this row
		/// interprets them.
		/// </summary>
		protected Int32 m_UnlockType;
		protected Int32 m_UnlockValue;
		protected String m_Product;
		/// <summary>
		/// Price is an Int32 read from the Price column, separate from the string Product column.
		/// </summary>
		protected Int32 m_Price;
		protected Int32 m_BonusId1; /// ½±Àø
		protected Int32 m_BonusNum1;
		protected Int32 m_BonusId2;
		protected Int32 m_BonusNum2;
		protected Int32 m_BonusId3;
		protected Int32 m_BonusNum3;
		protected Int32 m_BonusId4;
		protected Int32 m_BonusNum4;
		#endregion

		#region PropertyProtoBuf
		/// <summary>
		/// Overrides the ActivityConfig member, so code holding the base type also triggers this
		/// row's lazy load.
		/// </summary>
		public override Int32 No
		{
			get
			{
				Initialize();
				return m_No;
			}
			protected set
			{
				m_No = value;
			}
		}

		public override String Name
		{
			get
			{
				Initialize();
				return m_Name;
			}
			protected set
			{
				m_Name = value;
			}
		}

		public override Int32 Sort
		{
			get
			{
				Initialize();
				return m_Sort;
			}
			protected set
			{
				m_Sort = value;
			}
		}

		public override Int32 UnlockType
		{
			get
			{
				Initialize();
				return m_UnlockType;
			}
			protected set
			{
				m_UnlockType = value;
			}
		}

		public override Int32 UnlockValue
		{
			get
			{
				Initialize();
				return m_UnlockValue;
			}
			protected set
			{
				m_UnlockValue = value;
			}
		}

		public override String Product
		{
			get
			{
				Initialize();
				return m_Product;
			}
			protected set
			{
				m_Product = value;
			}
		}

		public override Int32 Price
		{
			get
			{
				Initialize();
				return m_Price;
			}
			protected set
			{
				m_Price = value;
			}
		}

		public Int32 BonusId1
		{
			get
			{
				Initialize();
				return m_BonusId1;
			}
			protected set
			{
				m_BonusId1 = value;
			}
		}

		public Int32 BonusNum1
		{
			get
			{
				Initialize();
				return m_BonusNum1;
			}
			protected set
			{
				m_BonusNum1 = value;
			}
		}

		public Int32 BonusId2
		{
			get
			{
				Initialize();
				return m_BonusId2;
			}
			protected set
			{
				m_BonusId2 = value;
			}
		}

		public Int32 BonusNum2
		{
			get
			{
				Initialize();
				return m_BonusNum2;
			}
			protected set
			{
				m_BonusNum2 = value;
			}
		}

		public Int32 BonusId3
		{
			get
			{
				Initialize();
				return m_BonusId3;
			}
			protected set
			{
				m_BonusId3 = value;
			}
		}

		public Int32 BonusNum3
		{
			get
			{
				Initialize();
				return m_BonusNum3;
			}
			protected set
			{
				m_BonusNum3 = value;
			}
		}

		public Int32 BonusId4
		{
			get
			{
				Initialize();
				return m_BonusId4;
			}
			protected set
			{
				m_BonusId4 = value;
			}
		}

		public Int32 BonusNum4
		{
			get
			{
				Initialize();
				return m_BonusNum4;
			}
			protected set
			{
				m_BonusNum4 = value;
			}
		}

		#endregion

		public ActivityCardConfig()
		{
			// Sets the inherited m_HasBonus flag to true, since the row carries four bonus pairs.
			m_HasBonus = true;
		}

		/// <summary>
		/// Returns false on any call after m_Initialized is set. The first call reads the fifteen
		/// columns and then returns base.Initialize's result.
		/// </summary>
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
		/// <summary>
		/// The JIT may not inline or optimize this method. The seven overridden columns are written
		/// through protected setters and the eight bonus columns straight to their fields. No
		/// getter is read here, because a getter would call Initialize again before this call
		/// returned.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			this.No = this.QueryInt("No");
			this.Name = this.QueryString("Name");
			this.Sort = this.QueryInt("Sort");
			this.UnlockType = this.QueryInt("UnlockType");
			this.UnlockValue = this.QueryInt("UnlockValue");
			this.Product = this.QueryString("Product");
			this.Price = this.QueryInt("Price");
			this.m_BonusId1 = this.QueryInt("BonusId1");
			this.m_BonusNum1 = this.QueryInt("BonusNum1");
			this.m_BonusId2 = this.QueryInt("BonusId2");
			this.m_BonusNum2 = this.QueryInt("BonusNum2");
			this.m_BonusId3 = this.QueryInt("BonusId3");
			this.m_BonusNum3 = this.QueryInt("BonusNum3");
			this.m_BonusId4 = this.QueryInt("BonusId4");
			this.m_BonusNum4 = this.QueryInt("BonusNum4");
		}

		#endregion
	}
}
