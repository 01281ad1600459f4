/*
 * Holds one shape row: model, item, skill, quality, star group, decomposition item and base
 * attribute arrays, each loaded the first time it is read. Its helpers join the row to other
 * tables. Chip costs are looked up by item quality through ItemConfigCategory and
 * ShapeChipConfigCategory. Star rows come from ShapesStarConfigCategory by Group, and open state
 * from ItemOpenConfigCategory. GetAttrs writes base attributes, scaled by a percentage and a star
 * multiplier, into a dictionary the caller supplies.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
	public class ShapesConfig : DecomposeConfig
	{
		#region Function
		public const int ShapeDefault = 100;
		public const int ShapeShip    = 101;
		public const int ShapeLion    = 102;
		public const int ShapeTank    = 103;
		public const int ShapeDream   = 104;
		public const int ShapeElephant    = 105;
		public const int ShapeTooth   = 106;
		public const int ShapeDemon   = 107;
		public const int ShapeMachinery = 108;
		public const int ShapeElf       = 109;
		
		public const int ShapeHuman      = 110;
		public const int ShapeViolence   = 111;
		public const int ShapeSanctuary  = 112;
		public const int ShapeDragon     = 113;
		public const int ShapeFrozen     = 114;
		public const int ShapeGhostShark = 115;
		public const int ShapeCruiseShip = 116;

		/// <summary>
		/// A shape counts as disabled when its own Disable flag is set or when its item is not
		/// open, with open time ignored.
		/// </summary>
		public bool IsDisable() => Disable || ItemOpenConfigCategory.Instance.IsEnable(Item, ItemOpenSwitch.IgnoreOpenTime) == false;

		/// <summary>
		/// The cost depends on the item's quality, not on the shape, so shapes of the same quality
		/// share it. The result is 0 when no chip row exists.
		/// </summary>
		public int GetComposeChip()
		{
			var itemCfg = ItemConfigCategory.Instance.GetItemQuality(Item);
			var cfg = ShapeChipConfigCategory.Instance.Get((int) itemCfg);
			return cfg?.GetComposeNum() ?? 0;
		}

		// star从0开始, 消耗升到star+1的碎片
		public int GetUpgradeStarChip(int star)
		{
			var itemCfg = ItemConfigCategory.Instance.GetItemQuality(Item);
			var cfg = ShapeChipConfigCategory.Instance.Get((int) itemCfg);
			return cfg?.GetStarChipNum(star + 1) ?? 0;
		}
		
		/// <summary>
		/// This is the number of star rows for the group minus one, or 0 for a group with no rows.
		/// </summary>
		public int GetMaxStar()
		{
			return ShapesStarConfigCategory.Instance.GetMaxStar(Group); 
		}

		/// <summary>
		/// Star is used as a list position inside the group, not matched against
		/// ShapesStarConfig.Star. The result is null when it is out of range.
		/// </summary>
		public ShapesStarConfig GetStarConfig(int star)
		{
			var cfg = ShapesStarConfigCategory.Instance.GetConfig(Group, star);
			return cfg;
		}

		public void GetAttrsOfMax(Dictionary<string, Fix64> attrs)
		{
			GetAttrs(attrs, ShapesStarConfigCategory.Instance.GetMaxStar(Group)); 
		}
		
		/// <summary>
		/// An exchange of 100 means 100%, so values are added unscaled.
		/// </summary>
		public void GetAttrs(Dictionary<string, Fix64> attrs, int star)
		{
			GetAttrs(attrs, star, Fix64.hundred);
		}
		
		/// <summary>
		/// Example: exchange 150 becomes 1.5; with BaseValue[i] = 20 and a star multiplier of 1.2,
		/// the value for prefix + BaseAttr[i] is 36. A missing star row uses a multiplier of 1. The
		/// star row's BaseValue must have at least as many entries as BaseAttr.
		/// </summary>
		public void GetAttrs(Dictionary<string, Fix64> attrs, int star, Fix64 exchange, string prefix = "")
		{
			var group = Group;
			var starCfg = ShapesStarConfigCategory.Instance.GetConfig(group, star);
			if (attrs != null) {
				exchange /= 100f;
				for (int i = 0, len = BaseAttr.Length; i < len; i++) {
					attrs.AddValue(prefix + BaseAttr[i], exchange * BaseValue[i] * (starCfg?.BaseValue[i] ?? 1f));
				}
			}
		}
		#endregion
		#region Field
		
		protected bool    m_SS;

		public bool SS
		{
			get
			{
				Initialize();
				return m_SS;
			}
			protected set { m_SS = value; }
		}

		/// <summary>
		/// Kept as a string, but ShapesConfigCategory parses it as an int when it builds its model
		/// index.
		/// </summary>
		protected string  m_Model;

		public string Model
		{
			get
			{
				Initialize();
				return m_Model;
			}
			protected set { m_Model = value; }
		}

		protected int     m_Item;

		public int Item
		{
			get
			{
				Initialize();
				return m_Item;
			}
			protected set { m_Item = value; }
		}

		protected int     m_Skill;

		public int Skill
		{
			get
			{
				Initialize();
				return m_Skill;
			}
			protected set { m_Skill = value; }
		}

		protected int     m_Sort;
		public int Sort
		{
			get
			{
				Initialize();
				return m_Sort;
			}
			protected set { m_Sort = value; }
		}

		protected ETModel.AtkType m_AtkType;
		public ETModel.AtkType AtkType
		{
			get
			{
				Initialize();
				return m_AtkType;
			}
			protected set { m_AtkType = value; }
		}

		protected float   m_Scale;

		public float Scale
		{
			get
			{
				Initialize();
				return m_Scale;
			}
			protected set { m_Scale = value; }
		}
		
		protected int     m_Quality;
		public int Quality
		{
			get
			{
				Initialize();
				return m_Quality;
			}
			protected set { m_Quality = value; }
		}

		protected int     m_Group;
		public int Group
		{
			get
			{
				Initialize();
				return m_Group;
			}
	        protected set { m_Group = value; }
		}

		#region Decompose

		protected int    m_DItem;
		public override int DItem
		{
			get
			{
				Initialize();
				return m_DItem;
			}
			protected set { m_DItem = value; }
		}

		protected int    m_DItemNum;
		public override int DItemNum
		{
			get
			{
				Initialize();
				return m_DItemNum;
			}
			protected set { m_DItemNum = value; }
		}
		#endregion

		/// <summary>
		/// BaseAttr and BaseValue pair up by index, and GetAttrs loops over BaseAttr's length.
		/// </summary>
		protected string[] m_BaseAttr;
		public string[] BaseAttr
		{
			get
			{
				Initialize();
				return m_BaseAttr;
			}
			protected set { m_BaseAttr = value; }
		}

		protected float[]  m_BaseValue;
		public float[] BaseValue
		{
			get
			{
				Initialize();
				return m_BaseValue;
			}
			protected set { m_BaseValue = value; }
		}

		protected bool     m_IsLimit;

		public bool IsLimit
		{
			get
			{
				Initialize();
				return m_IsLimit;
			}
			protected set { m_IsLimit = value; }
		}

		protected bool     m_Disable;

		public bool Disable
		{
			get
			{
				Initialize();
				return m_Disable;
			}
			protected set { m_Disable = value; }
		}

		#endregion

		public ShapesConfig()
		{
			m_HasBonus = false;
		}

		/// <summary>
		/// Same lazy pattern as the other configs: load the fields once, then defer to the base.
		/// </summary>
		public override bool Initialize()
		{
			if(m_Initialized)
			{
				return false;
			}

			InitializeGeneratedFields();

			return base.Initialize();
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			m_SS = QueryBoolean("SS");
			m_Model = QueryString("Model");
			m_Item = QueryInt("Item");
			m_Skill = QueryInt("Skill");
			m_Sort = QueryInt("Sort");
			m_AtkType = QueryEnum<ETModel.AtkType>("AtkType");
			m_Scale = QueryFloat("Scale");
			m_Quality = QueryInt("Quality");
			m_Group = QueryInt("Group");
			// These two go through their property setters instead of the fields; the setters only
			// assign the field, so the effect is the same.
			DItem = QueryInt("DItem");
			DItemNum = QueryInt("DItemNum");
			m_BaseAttr = QueryStringArrayS("BaseAttr");
			m_BaseValue = QueryFloatArrayS("BaseValue");
			m_IsLimit = QueryBoolean("IsLimit");
			m_Disable = QueryBoolean("Disable");
		}
	}
}
