/*
 * Describes one row of an equipment star table: a star level, a base attribute, up to four
 * attribute names each paired with a Fix64 amount, a chip count and a limit star. Loading is lazy.
 * Every property getter first calls Initialize, which, while m_Initialized is unset, copies every
 * column out of the row through the Query helpers and then hands over to the base class's
 * Initialize.
 */
namespace ETHotfix
{
	using ETModel;
	using MongoDB.Bson.Serialization;
	using System;
	using System.Runtime;
	using System.Runtime.CompilerServices;
	
	
	public class EquipStarConfig : MultiAttrConfigBase
	{
		protected System.Int32 m_Star;
		
		protected Fix64 m_BaseAttr;
		
		/// <summary>
		/// Attr1 to Attr4 hold attribute names, and each pairs with the AttrValue field of the same
		/// number.
		/// </summary>
		protected System.String m_Attr1;
		
		protected Fix64 m_AttrValue1;
		
		protected System.String m_Attr2;
		
		protected Fix64 m_AttrValue2;
		
		protected System.String m_Attr3;
		
		protected Fix64 m_AttrValue3;
		
		protected System.String m_Attr4;
		
		protected Fix64 m_AttrValue4;
		
		protected System.Int32 m_Chip;
		
		protected System.Int32 m_LimitStar;
		
		public System.Int32 Star
		{
			get
			{
				// Calling Initialize before the read means the first access of any property loads
				// all columns, not just this one.
				Initialize();
				return this.m_Star;
			}

			protected set
			{
				this.m_Star = value;
			}
		}
		
		public Fix64 BaseAttr
		{
			get
			{
				Initialize();
				return this.m_BaseAttr;
			}

			protected set
			{
				this.m_BaseAttr = value;
			}
		}
		
		public System.String Attr1
		{
			get
			{
				Initialize();
				return this.m_Attr1;
			}

			protected set
			{
				this.m_Attr1 = value;
			}
		}
		
		public Fix64 AttrValue1
		{
			get
			{
				Initialize();
				return this.m_AttrValue1;
			}

			protected set
			{
				this.m_AttrValue1 = value;
			}
		}
		
		public System.String Attr2
		{
			get
			{
				Initialize();
				return this.m_Attr2;
			}

			protected set
			{
				this.m_Attr2 = value;
			}
		}
		
		public Fix64 AttrValue2
		{
			get
			{
				Initialize();
				return this.m_AttrValue2;
			}

			protected set
			{
				this.m_AttrValue2 = value;
			}
		}
		
		public System.String Attr3
		{
			get
			{
				Initialize();
				return this.m_Attr3;
			}

			protected set
			{
				this.m_Attr3 = value;
			}
		}
		
		public Fix64 AttrValue3
		{
			get
			{
				Initialize();
				return this.m_AttrValue3;
			}

			protected set
			{
				this.m_AttrValue3 = value;
			}
		}
		
		public System.String Attr4
		{
			get
			{
				Initialize();
				return this.m_Attr4;
			}

			protected set
			{
				this.m_Attr4 = value;
			}
		}
		
		public Fix64 AttrValue4
		{
			get
			{
				Initialize();
				return this.m_AttrValue4;
			}

			protected set
			{
				this.m_AttrValue4 = value;
			}
		}
		
		public System.Int32 Chip
		{
			get
			{
				Initialize();
				return this.m_Chip;
			}

			protected set
			{
				this.m_Chip = value;
			}
		}
		
		public System.Int32 LimitStar
		{
			get
			{
				Initialize();
				return this.m_LimitStar;
			}

			protected set
			{
				this.m_LimitStar = value;
			}
		}
		
		public EquipStarConfig()
		{
			// Rows of this table set the inherited m_HasBonus flag to false.
			this.m_HasBonus = false;
		}
		
		public override bool Initialize()
		{
			// Once m_Initialized is set, this returns false and leaves the fields as they are.
			// Otherwise the result is whatever base.Initialize returns after the columns are
			// copied.
			if (m_Initialized)
			{
				return false;
			}
			this.InitializeGeneratedFields();
			return base.Initialize();
		}

		//此接口为代码生成，如有手动改动，可能会被自动代码生成覆盖。
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			// Each column is found by its literal name, so a renamed table column needs the
			// matching string changed here.
			m_Star = QueryInt("Star");
			m_BaseAttr = QueryFix64("BaseAttr");
			m_Attr1 = QueryString("Attr1");
			m_AttrValue1 = QueryFix64("AttrValue1");
			m_Attr2 = QueryString("Attr2");
			m_AttrValue2 = QueryFix64("AttrValue2");
			m_Attr3 = QueryString("Attr3");
			m_AttrValue3 = QueryFix64("AttrValue3");
			m_Attr4 = QueryString("Attr4");
			m_AttrValue4 = QueryFix64("AttrValue4");
			m_Chip = QueryInt("Chip");
			m_LimitStar = QueryInt("LimitStar");
		}
	}
}
