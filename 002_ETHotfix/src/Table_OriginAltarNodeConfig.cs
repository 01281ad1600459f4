/*
 * Loads "OriginAltar/OriginAltarNodeConfig" into a category of rows derived from
 * MultiAttrConfigBase. Each row holds a map number, an icon, a Begin flag, a cost and a score. It
 * also holds three attribute slots, where each string name is paired with an FP (Fix64) value of
 * the same number. Every getter calls Initialize, which reads all eleven columns in one pass
 * before calling the base Initialize. The category stores itself in Instance at the end of
 * EndInit.
 */
using System;
using ETModel;
using SVector3 = ETModel.SVector3;
using SQuaternion = ETModel.SQuaternion;
using FP = Fix64;

namespace ETHotfix
{
	[Config(-1073741568)]
	public class OriginAltarNodeConfigCategory : ACategory<OriginAltarNodeConfig>
	{
		public static OriginAltarNodeConfigCategory Instance;

		public override Type ConfigType { get { return typeof(OriginAltarNodeConfig); } }
		public override string ConfigFile { get { return "OriginAltar/OriginAltarNodeConfig"; } }

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}

	public class OriginAltarNodeConfig: MultiAttrConfigBase
	{
		/// <summary>
		/// A public constant with the value 11. Being const, its value is compiled into any code
		/// that uses it.
		/// </summary>
		public const int UnlockNode = 11;
		protected int m_Map;
		protected int m_Icon;
		protected bool m_Begin;
		protected int m_CostNum;
		protected int m_Score;
		/// <summary>
		/// Attr1 is paired with AttrValue1, and slots 2 and 3 pair the same way by number.
		/// </summary>
		protected string m_Attr1;
		/// <summary>
		/// The values use the FP alias of Fix64 rather than float, and QueryFix64 reads them.
		/// </summary>
		protected FP m_AttrValue1;
		protected string m_Attr2;
		protected FP m_AttrValue2;
		protected string m_Attr3;
		protected FP m_AttrValue3;

		public int Map
		{
			get
			{
				Initialize();
				return this.m_Map;
			}
			protected set
			{
				this.m_Map = value;
			}
		}

		public int Icon
		{
			get
			{
				Initialize();
				return this.m_Icon;
			}
			protected set
			{
				this.m_Icon = value;
			}
		}

		public bool Begin
		{
			get
			{
				Initialize();
				return this.m_Begin;
			}
			protected set
			{
				this.m_Begin = value;
			}
		}

		public int CostNum
		{
			get
			{
				Initialize();
				return this.m_CostNum;
			}
			protected set
			{
				this.m_CostNum = value;
			}
		}

		public int Score
		{
			get
			{
				Initialize();
				return this.m_Score;
			}
			protected set
			{
				this.m_Score = value;
			}
		}

		public string Attr1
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

		public FP AttrValue1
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

		public string Attr2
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

		public FP AttrValue2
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

		public string Attr3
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

		public FP AttrValue3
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

		public OriginAltarNodeConfig() 
		{
			m_HasBonus = false;
		}

		public override bool Initialize()
		{
			// A repeat call returns false and leaves all eleven fields as loaded.
			if(m_Initialized)
				return false;

			InitializeGeneratedFields();

			// Runs only after all eleven fields have been stored.
			return base.Initialize();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoOptimization
			| System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		void InitializeGeneratedFields()
		{
			m_Map = QueryInt("Map");
			m_Icon = QueryInt("Icon");
			// Begin is the only boolean column and is read with QueryBoolean.
			m_Begin = QueryBoolean("Begin");
			m_CostNum = QueryInt("CostNum");
			m_Score = QueryInt("Score");
			// Each slot's name and value are read one after the other, so the slots are always
			// filled as matched pairs.
			m_Attr1 = QueryString("Attr1");
			m_AttrValue1 = QueryFix64("AttrValue1");
			m_Attr2 = QueryString("Attr2");
			m_AttrValue2 = QueryFix64("AttrValue2");
			m_Attr3 = QueryString("Attr3");
			m_AttrValue3 = QueryFix64("AttrValue3");
		}
	}
}
