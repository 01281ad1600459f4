/*
 * Describes one row of an ActivityConfig subtype. It holds an ActivityAdsKind, the Group, No, Cond
 * and Worth numbers, the Tips, Desc and Icon strings, and two bonus id and count pairs. Loops, No,
 * Cond, Worth, Tips, Desc and Icon override ActivityConfig members, so code holding the base type
 * reads these lazily filled fields. Every getter calls Initialize, and the first call reads all
 * thirteen columns.
 */
using System;
using ETModel;

namespace ETHotfix
{
	/// <summary>
	/// ¹ã¸æ»î¶¯
	/// </summary>
	public class ActivityAdsConfig : ActivityConfig
	{
		#region FieldProtoBuf
		protected Int32 m_Loops;
		/// <summary>
		/// Kind is typed as the ActivityAdsKind enum and read with QueryEnum, unlike the other
		/// integer columns.
		/// </summary>
		protected ActivityAdsKind m_Kind;
		protected Int32 m_Group;
		protected Int32 m_No;
		protected Int32 m_Cond;
		protected Int32 m_Worth;
		protected String m_Tips;
		protected String m_Desc;
		protected String m_Icon;
		/// <summary>
		/// Bonus columns here are only id and count pairs, with no ItemType column as in the abyss
		/// tables.
		/// </summary>
		protected Int32 m_BonusId1; /// ½±Àø
		protected Int32 m_BonusNum1;
		protected Int32 m_BonusId2;
		protected Int32 m_BonusNum2;
		#endregion

		#region PropertyProtoBuf
		public override Int32 Loops
		{
			get
			{
				Initialize();
				return m_Loops;
			}
			protected set
			{
				m_Loops = value;
			}
		}

		public ActivityAdsKind Kind
		{
			get
			{
				Initialize();
				return m_Kind;
			}
			protected set
			{
				m_Kind = value;
			}
		}

		public Int32 Group
		{
			get
			{
				Initialize();
				return m_Group;
			}
			protected set
			{
				m_Group = value;
			}
		}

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

		public override Int32 Cond
		{
			get
			{
				Initialize();
				return m_Cond;
			}
			protected set
			{
				m_Cond = value;
			}
		}

		public override Int32 Worth
		{
			get
			{
				Initialize();
				return m_Worth;
			}
			protected set
			{
				m_Worth = value;
			}
		}

		public override String Tips
		{
			get
			{
				Initialize();
				return m_Tips;
			}
			protected set
			{
				m_Tips = value;
			}
		}

		public override String Desc
		{
			get
			{
				Initialize();
				return m_Desc;
			}
			protected set
			{
				m_Desc = value;
			}
		}

		public override String Icon
		{
			get
			{
				Initialize();
				return m_Icon;
			}
			protected set
			{
				m_Icon = value;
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

		#endregion

		public ActivityAdsConfig()
		{
			// Sets the inherited m_HasBonus flag to true for this row type.
			m_HasBonus = true;
		}

		/// <summary>
		/// A second call finds m_Initialized set and returns false. The first call fills the fields
		/// before handing off to base.Initialize.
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
		/// The JIT is told not to inline or optimize this method. Overridden columns such as Loops
		/// and No are assigned through their protected setters, which store the field directly,
		/// while the others write their m_ fields. Neither path calls Initialize.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			this.Loops = this.QueryInt("Loops");
			this.m_Kind = this.QueryEnum<ActivityAdsKind>("Kind");
			this.m_Group = this.QueryInt("Group");
			this.No = this.QueryInt("No");
			this.Cond = this.QueryInt("Cond");
			this.Worth = this.QueryInt("Worth");
			this.Tips = this.QueryString("Tips");
			this.Desc = this.QueryString("Desc");
			this.Icon = this.QueryString("Icon");
			this.m_BonusId1 = this.QueryInt("BonusId1");
			this.m_BonusNum1 = this.QueryInt("BonusNum1");
			this.m_BonusId2 = this.QueryInt("BonusId2");
			this.m_BonusNum2 = this.QueryInt("BonusNum2");
		}

		#endregion
	}
}
