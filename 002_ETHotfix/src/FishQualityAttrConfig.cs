/*
 * Binds Fish/FishQualityAttrConfig rows to FishQualityAttrConfig through IntGroupConfigCategory
 * and publishes the category as a static Instance. Each row carries a Group, a Level, an Exp value
 * and three attribute pairs, each made of a string Attr and a Fix64 AttrValue. Any getter calls
 * Initialize, which, while m_Initialized is false, reads all nine columns by name and then runs
 * IntGroupMultiAttrConfigBase.Initialize. The row sets m_HasBonus to false.
 */
using System;
using System.Runtime;
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
	[Config(AppType.Gate)]
    public class FishQualityAttrConfigCategory : IntGroupConfigCategory
    {
        /// <summary>
        /// Assigned only in EndInit, so it is null before loading finishes and afterwards refers to
        /// the last category that completed.
        /// </summary>
        public static FishQualityAttrConfigCategory Instance;

        public override Type ConfigType
        {
            get { return typeof(FishQualityAttrConfig); }
        }

        public override string ConfigFile
        {
            get { return "Fish/FishQualityAttrConfig"; }
        }

        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
	}

	public class FishQualityAttrConfig : IntGroupMultiAttrConfigBase
	{
		/// <summary>
		///  # 品质
		///  Group   
		/// </summary>
		protected int m_Group;

		/// <summary>
		///  # 等级
		///  Level   
		/// </summary>
		protected int m_Level;

		/// <summary>
		///  # 需求经验
		///  Exp   
		/// </summary>
		protected int m_Exp;

		/// <summary>
		///  # 属性ID
		///  Attr1   
		/// </summary>
		protected string m_Attr1;

		/// <summary>
		///  # 属性值
		///  AttrValue1   
		/// </summary>
		protected Fix64 m_AttrValue1;

		/// <summary>
		///  # 属性ID
		///  Attr2   
		/// </summary>
		protected string m_Attr2;

		/// <summary>
		///  # 属性值
		///  AttrValue2   
		/// </summary>
		protected Fix64 m_AttrValue2;

		/// <summary>
		///  # 属性ID
		///  Attr3   
		/// </summary>
		protected string m_Attr3;

		/// <summary>
		///  # 属性值
		///  AttrValue3   
		/// </summary>
		protected Fix64 m_AttrValue3;

		/// <summary>
		/// Group is the only property in this class marked override; the other eight are declared
		/// without it.
		/// </summary>
		public override int Group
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

		public int Level
		{
			get
			{
				Initialize();
				return m_Level;
			}
			 protected set
			{
				m_Level = value;
			}
		}

		public int Exp
		{
			get
			{
				Initialize();
				return m_Exp;
			}
			 protected set
			{
				m_Exp = value;
			}
		}

		public string Attr1
		{
			get
			{
				Initialize();
				return m_Attr1;
			}
			 protected set
			{
				m_Attr1 = value;
			}
		}

		/// <summary>
		/// AttrValue1 goes with Attr1 by number: a string attribute id beside a Fix64 value that
		/// QueryFix64 returns and that is stored without conversion.
		/// </summary>
		public Fix64 AttrValue1
		{
			get
			{
				Initialize();
				return m_AttrValue1;
			}
			 protected set
			{
				m_AttrValue1 = value;
			}
		}

		public string Attr2
		{
			get
			{
				Initialize();
				return m_Attr2;
			}
			 protected set
			{
				m_Attr2 = value;
			}
		}

		public Fix64 AttrValue2
		{
			get
			{
				Initialize();
				return m_AttrValue2;
			}
			 protected set
			{
				m_AttrValue2 = value;
			}
		}

		public string Attr3
		{
			get
			{
				Initialize();
				return m_Attr3;
			}
			 protected set
			{
				m_Attr3 = value;
			}
		}

		public Fix64 AttrValue3
		{
			get
			{
				Initialize();
				return m_AttrValue3;
			}
			 protected set
			{
				m_AttrValue3 = value;
			}
		}


		public FishQualityAttrConfig()
		{
			// Fixed to false at construction, before any column is read.
			m_HasBonus = false;
		}

		public override bool Initialize()
		{
			if( m_Initialized )
			{
				return false;
			}

			InitializeGeneratedFields();

			return base.Initialize();
		}

		[MethodImpl( MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization )]
		private void InitializeGeneratedFields()
		{
			// Group is set through its overriding setter, while the remaining eight fields are
			// written directly. Each Attr string is read just before its Fix64 value, for indexes
			// 1 to 3.
			Group = (int)QueryInt( @"Group" );
			m_Level = (int)QueryInt( @"Level" );
			m_Exp = (int)QueryInt( @"Exp" );
			m_Attr1 = (string)QueryString( @"Attr1" );
			m_AttrValue1 = (Fix64)QueryFix64( @"AttrValue1" );
			m_Attr2 = (string)QueryString( @"Attr2" );
			m_AttrValue2 = (Fix64)QueryFix64( @"AttrValue2" );
			m_Attr3 = (string)QueryString( @"Attr3" );
			m_AttrValue3 = (Fix64)QueryFix64( @"AttrValue3" );
		}
	}
}
