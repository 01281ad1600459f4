/*
 * Holds one theme config row that is filled lazily from the inherited config data. Any public
 * getter calls Initialize before returning its field, so the first property read queries every
 * key, using the property's own name, and stores all results at once. Later reads just return the
 * stored values while m_Initialized, which this class reads but never assigns, marks the row as
 * loaded. The constructor sets the inherited bonus flag, and only this class and subclasses can
 * write fields, through protected setters.
 */
using ETModel;


// 配置 CarnivalHero_活动嘉年华主题;1100 , 
namespace ETHotfix
{
    public class CarnivalHeroConfig_1100 : ThemeConfig
    {
	    // 循环
        protected int m_Loops;
        /// <summary>
        /// On a fresh object, reading this overridden property triggers the whole fill, so the
        /// result reflects the "Loops" key rather than the int default of 0.
        /// </summary>
        public override int Loops
        {
            get
            {
				this.Initialize();
				return m_Loops;
            }
            protected set
            {
				m_Loops = value;
            }
        }
        
	    // 序号
        protected int m_No;
        public override int No
        {
            get
            {
				this.Initialize();
				return m_No;
            }
            protected set
            {
				m_No = value;
            }
        }
        
	    // 类型名称
        protected string m_Name;
        public override string Name
        {
            get
            {
				this.Initialize();
				return m_Name;
            }
            protected set
            {
				m_Name = value;
            }
        }
        
	    // 主题名
        protected string m_Title;
        /// <summary>
        /// Title is new on this class rather than an override, so it is reached only through a
        /// reference typed as this class or a subclass.
        /// </summary>
        public string Title
        {
            get
            {
				this.Initialize();
				return m_Title;
            }
            protected set
            {
				m_Title = value;
            }
        }
        
	    // 重置时间
        protected int m_Reset;
        public override int Reset
        {
            get
            {
				this.Initialize();
				return m_Reset;
            }
            protected set
            {
				m_Reset = value;
            }
        }
        
	    // 条件
        protected int m_Cond;
        public override int Cond
        {
            get
            {
				this.Initialize();
				return m_Cond;
            }
            protected set
            {
				m_Cond = value;
            }
        }
        
	    // 引导标注
        protected bool m_FlipY;
        /// <summary>
        /// Read with QueryBoolean from the "FlipY" key; it holds false until the first property
        /// read runs the fill.
        /// </summary>
        public bool FlipY
        {
            get
            {
				this.Initialize();
				return m_FlipY;
            }
            protected set
            {
				m_FlipY = value;
            }
        }
        
	    // 偏移量
        protected int[] m_Offset;
        /// <summary>
        /// The stored array is handed out by reference, so element changes made by one caller are
        /// seen by every later reader of this row.
        /// </summary>
        public int[] Offset
        {
            get
            {
				this.Initialize();
				return m_Offset;
            }
            protected set
            {
				m_Offset = value;
            }
        }
        
	    // 购买产品ID
        protected string m_Product;
        public override string Product
        {
            get
            {
				this.Initialize();
				return m_Product;
            }
            protected set
            {
				m_Product = value;
            }
        }
        
	    // 售价（人民币）
        protected int m_Price;
        public override int Price
        {
            get
            {
				this.Initialize();
				return m_Price;
            }
            protected set
            {
				m_Price = value;
            }
        }
        
	    // 图标
        protected string m_Icon;
        public override string Icon
        {
            get
            {
				this.Initialize();
				return m_Icon;
            }
            protected set
            {
				m_Icon = value;
            }
        }
        
	    // 基础奖励-物品
        protected int m_BonusId1;
        /// <summary>
        /// The five bonus slots each pair an item id with a count of the same index. Both are
        /// separate int keys, so one can be set in the data without the other.
        /// </summary>
        public int BonusId1
        {
            get
            {
				this.Initialize();
				return m_BonusId1;
            }
            protected set
            {
				m_BonusId1 = value;
            }
        }
        
	    // 基础奖励-数量
        protected int m_BonusNum1;
        public int BonusNum1
        {
            get
            {
				this.Initialize();
				return m_BonusNum1;
            }
            protected set
            {
				m_BonusNum1 = value;
            }
        }
        
	    // 基础奖励-物品
        protected int m_BonusId2;
        public int BonusId2
        {
            get
            {
				this.Initialize();
				return m_BonusId2;
            }
            protected set
            {
				m_BonusId2 = value;
            }
        }
        
	    // 基础奖励-数量
        protected int m_BonusNum2;
        public int BonusNum2
        {
            get
            {
				this.Initialize();
				return m_BonusNum2;
            }
            protected set
            {
				m_BonusNum2 = value;
            }
        }
        
	    // 基础奖励-物品
        protected int m_BonusId3;
        public int BonusId3
        {
            get
            {
				this.Initialize();
				return m_BonusId3;
            }
            protected set
            {
				m_BonusId3 = value;
            }
        }
        
	    // 基础奖励-数量
        protected int m_BonusNum3;
        public int BonusNum3
        {
            get
            {
				this.Initialize();
				return m_BonusNum3;
            }
            protected set
            {
				m_BonusNum3 = value;
            }
        }
        
	    // 基础奖励-物品
        protected int m_BonusId4;
        public int BonusId4
        {
            get
            {
				this.Initialize();
				return m_BonusId4;
            }
            protected set
            {
				m_BonusId4 = value;
            }
        }
        
	    // 基础奖励-数量
        protected int m_BonusNum4;
        public int BonusNum4
        {
            get
            {
				this.Initialize();
				return m_BonusNum4;
            }
            protected set
            {
				m_BonusNum4 = value;
            }
        }
        
	    // 基础奖励-物品
        protected int m_BonusId5;
        public int BonusId5
        {
            get
            {
				this.Initialize();
				return m_BonusId5;
            }
            protected set
            {
				m_BonusId5 = value;
            }
        }
        
	    // 基础奖励-数量
        protected int m_BonusNum5;
        public int BonusNum5
        {
            get
            {
				this.Initialize();
				return m_BonusNum5;
            }
            protected set
            {
				m_BonusNum5 = value;
            }
        }
        

        /// <summary>
        /// Sets only the inherited m_HasBonus flag and reads no config, so every query is deferred
        /// to the first property access.
        /// </summary>
        public CarnivalHeroConfig_1100()
        {
			m_HasBonus = true;
		}
                  
        /// <summary>
        /// When m_Initialized is already set, this returns false and skips the fill. Otherwise the
        /// generated fields are filled first, and the result of base.Initialize is returned, so the
        /// base step works on populated fields.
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

	    /// <summary>
	    /// These MethodImpl flags keep the runtime from inlining this method or optimizing its
	    /// body, so it runs as its own call.
	    /// </summary>
	    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
	        // Values are stored through the setters only. Using a getter here would call
	        // Initialize again before m_Initialized is set, which would recurse into this method.
	        // Key names are literals, so renaming a property leaves its key unchanged.
	        this.Loops = this.QueryInt("Loops");
	        this.No = this.QueryInt("No");
	        this.Name = this.QueryString("Name");
	        this.Title = this.QueryString("Title");
	        this.Reset = this.QueryInt("Reset");
	        this.Cond = this.QueryInt("Cond");
	        // FlipY uses the boolean query and Offset the int-array query, while the rest are int
	        // or string queries.
	        this.FlipY = this.QueryBoolean("FlipY");
	        this.Offset = this.QueryIntArrayS("Offset");
	        this.Product = this.QueryString("Product");
	        this.Price = this.QueryInt("Price");
	        this.Icon = this.QueryString("Icon");
	        // The slots are read from 1 up to 5, with each id fetched before its count.
	        this.BonusId1 = this.QueryInt("BonusId1");
	        this.BonusNum1 = this.QueryInt("BonusNum1");
	        this.BonusId2 = this.QueryInt("BonusId2");
	        this.BonusNum2 = this.QueryInt("BonusNum2");
	        this.BonusId3 = this.QueryInt("BonusId3");
	        this.BonusNum3 = this.QueryInt("BonusNum3");
	        this.BonusId4 = this.QueryInt("BonusId4");
	        this.BonusNum4 = this.QueryInt("BonusNum4");
	        this.BonusId5 = this.QueryInt("BonusId5");
	        this.BonusNum5 = this.QueryInt("BonusNum5");
        }
    }
}
