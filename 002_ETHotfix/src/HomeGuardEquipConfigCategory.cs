/*
 * Splits the equip condition rows into a list of base row Ids and, for all other rows, lists of
 * child Ids grouped by parent Id, so a caller can walk the condition tree from its roots.
 * OnInitialized builds both collections from the loaded dict in one pass, GetBaseList and
 * GetChildList read them, and EndInit publishes the category through Instance. Each row reads its
 * eleven columns with the typed Query calls when a property is read and m_Initialized is not yet
 * set.
 */
using System;
using System.Collections.Generic;
// 本代码由工具自动生成，请勿自行更改
namespace ETHotfix
{
	// 家园守卫-条件配置
	[ETModel.ConfigAttribute(-1073741568)]
	public class HomeGuardEquipConfigCategory : ETModel.ACategory<HomeGuardEquipConfig>
	{
		/// <summary>
		/// Holds the Ids of rows whose IsBaseEquip is true, in the order dict.Foreach visits them.
		/// </summary>
		List<int> m_Base;
		// key为底端条件Id
		Dictionary<int, List<int>> m_Dictionary;
		public static HomeGuardEquipConfigCategory Instance;
		
		protected override void OnInitialized()
		{
			base.OnInitialized();
		
			m_Base = new List<int>();
			m_Dictionary = new Dictionary<int, List<int>>();
		
			// Example: row 101 (base) and rows 102 and 103 (both with Parent 101) give m_Base
			// [101] and m_Dictionary {101: [102, 103]}. A base row is never added under its
			// Parent, even if its Parent is non-zero.
			dict.Foreach((k, v) =>
			{
				if (v.IsBaseEquip)
				{
					m_Base.Add(v.Id);
				}
				else
				{
					// A parent's list is created when its first child is found, so only parents
					// with at least one non-base child get a key.
					if (!m_Dictionary.ContainsKey(v.Parent))
					{
						m_Dictionary.Add(v.Parent, new List<int>());
					}
					m_Dictionary[v.Parent].Add(v.Id);
				}
            });
		}

		public List<int> GetBaseList()
		{
			// Returns the stored list itself, so a caller that changes it changes what every later
			// caller sees.
			return m_Base;
		}

		public List<int> GetChildList(int baseId)
		{
			if (m_Dictionary.TryGetValue(baseId, out List<int> ret))
			{
				return ret;
			}
			// Unknown Ids get a fresh empty list, and changes to it are not kept. A found key
			// returns the stored list instead.
			return new List<int>();
		}


#region 获取成员
		public override Type ConfigType
		{
			get { return typeof( HomeGuardEquipConfig ); }
		}	
		
		public override string ConfigFile
		{
			get { return "HomeGuardEquipConfig"; }
		}
		
		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
#endregion
	}

	// 家园守卫-条件配置
	public class HomeGuardEquipConfig : ETModel.IConfig
	{
		/// <summary>
		/// 图标类别 (-1无 0属性 1主动技能 2被动技能) ###- {"EditType":3,"Name":{"-1":"无","0":"属性","1":"主动技能","2":"被动技能"}}
		/// </summary>
		protected int m_IconType;
	
		/// <summary>
		/// 互动图标
		/// </summary>
		protected string m_Icon;
	
		/// <summary>
		/// 能否解锁条件
		/// </summary>
		protected bool m_IsBaseEquip;
	
		/// <summary>
		/// 父亲条件Id(0顶端条件)
		/// </summary>
		protected int m_Parent;
	
		/// <summary>
		/// 属性名
		/// </summary>
		protected string m_Attr;
	
		/// <summary>
		/// 拥有时的属性加成 ###- {"EditType":2,"Name":"添加属性数值1|添加属性数值2"}
		/// </summary>
		protected Fix64 m_AttrValue;
	
		/// <summary>
		/// 升级属性类型1|升级属性类型2
		/// </summary>
		protected string m_UpAttr;
	
		/// <summary>
		/// 升级属性数值 ###- {"EditType":2,"Name":"升级属性数值1|升级属性数值2"}
		/// </summary>
		protected Fix64 m_UpAttrValue;
	
		/// <summary>
		/// 是否全员属性
		/// </summary>
		protected bool m_IsAll;
	
		/// <summary>
		/// 职业(-1全部 1一号位 2二号位 3三号位 4四号位 5五号位 6六号位)###- {"EditType":3,"Name":{"-1":"全部","1":"一号位","2":"二号位","3":"三号位","4":"四号位","5":"五号位","6":"六号位"}}
		/// </summary>
		protected int m_Job;
	
		/// <summary>
		/// 技能类型
		/// </summary>
		protected string m_Behave;
	
		/// <summary>
		/// 图标类别 (-1无 0属性 1主动技能 2被动技能) ###- {"EditType":3,"Name":{"-1":"无","0":"属性","1":"主动技能","2":"被动技能"}}
		/// </summary>
		public int IconType
		{
			get
			{
				Initialize();
				return this.m_IconType;
			}
			protected set { this.m_IconType = value; }
		}
	
		/// <summary>
		/// 互动图标
		/// </summary>
		public string Icon
		{
			get
			{
				Initialize();
				return this.m_Icon;
			}
			protected set { this.m_Icon = value; }
		}
	
		/// <summary>
		/// 能否解锁条件
		/// </summary>
		public bool IsBaseEquip
		{
			get
			{
				Initialize();
				return this.m_IsBaseEquip;
			}
			protected set { this.m_IsBaseEquip = value; }
		}
	
		/// <summary>
		/// 父亲条件Id(0顶端条件)
		/// </summary>
		public int Parent
		{
			get
			{
				Initialize();
				return this.m_Parent;
			}
			protected set { this.m_Parent = value; }
		}
	
		/// <summary>
		/// 属性名
		/// </summary>
		public string Attr
		{
			get
			{
				Initialize();
				return this.m_Attr;
			}
			protected set { this.m_Attr = value; }
		}
	
		/// <summary>
		/// 拥有时的属性加成 ###- {"EditType":2,"Name":"添加属性数值1|添加属性数值2"}
		/// </summary>
		public Fix64 AttrValue
		{
			get
			{
				Initialize();
				return this.m_AttrValue;
			}
			protected set { this.m_AttrValue = value; }
		}
	
		/// <summary>
		/// 升级属性类型1|升级属性类型2
		/// </summary>
		public string UpAttr
		{
			get
			{
				Initialize();
				return this.m_UpAttr;
			}
			protected set { this.m_UpAttr = value; }
		}
	
		/// <summary>
		/// 升级属性数值 ###- {"EditType":2,"Name":"升级属性数值1|升级属性数值2"}
		/// </summary>
		public Fix64 UpAttrValue
		{
			get
			{
				Initialize();
				return this.m_UpAttrValue;
			}
			protected set { this.m_UpAttrValue = value; }
		}
	
		/// <summary>
		/// 是否全员属性
		/// </summary>
		public bool IsAll
		{
			get
			{
				Initialize();
				return this.m_IsAll;
			}
			protected set { this.m_IsAll = value; }
		}
	
		/// <summary>
		/// 职业(-1全部 1一号位 2二号位 3三号位 4四号位 5五号位 6六号位)###- {"EditType":3,"Name":{"-1":"全部","1":"一号位","2":"二号位","3":"三号位","4":"四号位","5":"五号位","6":"六号位"}}
		/// </summary>
		public int Job
		{
			get
			{
				Initialize();
				return this.m_Job;
			}
			protected set { this.m_Job = value; }
		}
	
		/// <summary>
		/// 技能类型
		/// </summary>
		public string Behave
		{
			get
			{
				Initialize();
				return this.m_Behave;
			}
			protected set { this.m_Behave = value; }
		}
	
		public HomeGuardEquipConfig()
		{
			// Sets m_HasBonus false, as the hero and enemy configs do; the level and snow surprise
			// configs set it true.
			m_HasBonus = false;
		}
	
		public override bool Initialize()
		{
			// 如果已经解析过了就不用解析了
			if (m_Initialized)
			{
				// Once m_Initialized is set, later getter calls skip the column reads and return
				// the stored fields.
				return false;
			}
		
			InitializeGeneratedFields();
		
			return base.Initialize();
		}
	
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			m_IconType = QueryInt("IconType");
			m_Icon = QueryString("Icon");
			// IsBaseEquip and Parent, read here, are what OnInitialized uses to place the row
			// either in m_Base or under its parent.
			m_IsBaseEquip = QueryBoolean("IsBaseEquip");
			m_Parent = QueryInt("Parent");
			m_Attr = QueryString("Attr");
			// AttrValue and UpAttrValue are the only Fix64 columns; the rest are int, string or
			// bool.
			m_AttrValue = QueryFix64("AttrValue");
			m_UpAttr = QueryString("UpAttr");
			m_UpAttrValue = QueryFix64("UpAttrValue");
			m_IsAll = QueryBoolean("IsAll");
			m_Job = QueryInt("Job");
			m_Behave = QueryString("Behave");
		}
	}
}
