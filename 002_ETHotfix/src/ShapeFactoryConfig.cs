/*
 * Loads factory rows from Shape/ShapeFactoryConfig, each with integer columns such as Gold, Exp
 * and Slot plus Fix64 columns. After loading, the category builds a map from zero-based slot to
 * the first row key found for it, which GetSlotCount and GetSlotUnlockLevel read. Instance is set
 * in EndInit, and row fields fill lazily on first property access, as in the other config types.
 */
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
	[ConfigAttribute((int)AppType.Share)]
	public class ShapeFactoryConfigCategory : ACategory<ShapeFactoryConfig>
	{
		/// <summary>
		/// The key is Slot minus 1 and the value is a row key, with one entry per distinct slot.
		/// </summary>
		private Dictionary<int, int> m_Slot2Level;
		public static new ShapeFactoryConfigCategory Instance;

		protected override void OnInitialized()
		{
			base.OnInitialized();
			this.m_Slot2Level = new System.Collections.Generic.Dictionary<int, int>();
			// Only the first key the iteration reaches for a slot is kept. If rows 1 and 2 both
			// have Slot 1 and row 5 has Slot 2, visiting them in that order gives {0: 1, 1: 5}.
			dict.Foreach(key =>
			{
				int slot = dict[key].Slot - 1;
				if (!this.m_Slot2Level.ContainsKey(slot))
				{
					this.m_Slot2Level.Add(slot, key);
				}
			});
		}
		/// <summary>
		/// Counts distinct slots, not rows.
		/// </summary>
		public int GetSlotCount()
		{
			return this.m_Slot2Level.Count;
		}

		/// <summary>
		/// slot is zero-based, and a slot that no row names returns 0.
		/// </summary>
		public int GetSlotUnlockLevel(int slot)
		{
			if (this.m_Slot2Level.TryGetValue(slot, out int lv))
			{
				return lv;
			}
			return 0;
		}
		
		public override System.Type ConfigType
		{
			get { return typeof(ShapeFactoryConfig); }
		}

		public override string ConfigFile
		{
			get { return "Shape/ShapeFactoryConfig"; }
		}

		/// <summary>
		/// Instance is assigned only after base.EndInit has completed.
		/// </summary>
		public override void EndInit()
		{
			base.EndInit();
			ShapeFactoryConfigCategory.Instance = this;
		}
	}

	public class ShapeFactoryConfig: IConfig
	{
		protected int m_Gold;
		protected int m_Diamond;
		protected int m_Exp;
		protected int m_Exchange;
		protected int m_Hp;
		protected int m_Atk;
		protected int m_Def;
		protected int m_Res;
		protected int m_Slot;
		/// <summary>
		/// These columns hold fixed-point values and are read with QueryFix64.
		/// </summary>
		protected global::Fix64 m_InitCd;
		protected global::Fix64 m_ShapeCd;
		protected global::Fix64 m_AttrPercent;

		public int Gold { get { this.Initialize(); return this.m_Gold; } protected set { this.m_Gold = value; } }
		public int Diamond { get { this.Initialize(); return this.m_Diamond; } protected set { this.m_Diamond = value; } }
		public int Exp { get { this.Initialize(); return this.m_Exp; } protected set { this.m_Exp = value; } }
		public int Exchange { get { this.Initialize(); return this.m_Exchange; } protected set { this.m_Exchange = value; } }
		public int Hp { get { this.Initialize(); return this.m_Hp; } protected set { this.m_Hp = value; } }
		public int Atk { get { this.Initialize(); return this.m_Atk; } protected set { this.m_Atk = value; } }
		public int Def { get { this.Initialize(); return this.m_Def; } protected set { this.m_Def = value; } }
		public int Res { get { this.Initialize(); return this.m_Res; } protected set { this.m_Res = value; } }
		public int Slot { get { this.Initialize(); return this.m_Slot; } protected set { this.m_Slot = value; } }
		public global::Fix64 InitCd { get { this.Initialize(); return this.m_InitCd; } protected set { this.m_InitCd = value; } }
		public global::Fix64 ShapeCd { get { this.Initialize(); return this.m_ShapeCd; } protected set { this.m_ShapeCd = value; } }
		public global::Fix64 AttrPercent { get { this.Initialize(); return this.m_AttrPercent; } protected set { this.m_AttrPercent = value; } }

		public ShapeFactoryConfig()
		{
			this.m_HasBonus = false;
		}

		/// <summary>
		/// Uses the same once-only guard as the other configs: a repeat call returns false and
		/// leaves the fields unchanged.
		/// </summary>
		public override bool Initialize()
		{
			if (this.m_Initialized)
			{
				return false;
			}
			this.InitializeGeneratedFields();
			return base.Initialize();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			this.m_Gold = this.QueryInt("Gold");
			this.m_Diamond = this.QueryInt("Diamond");
			this.m_Exp = this.QueryInt("Exp");
			this.m_Exchange = this.QueryInt("Exchange");
			this.m_Hp = this.QueryInt("Hp");
			this.m_Atk = this.QueryInt("Atk");
			this.m_Def = this.QueryInt("Def");
			this.m_Res = this.QueryInt("Res");
			this.m_Slot = this.QueryInt("Slot");
			this.m_InitCd = this.QueryFix64("InitCd");
			this.m_ShapeCd = this.QueryFix64("ShapeCd");
			this.m_AttrPercent = this.QueryFix64("AttrPercent");
		}
	}
}
