/*
 * Holds one row of the FTower activity table: Loops, No, Cond and the Product, Name and Desc
 * strings. Every getter calls Initialize first. That first pass reads the columns by name with
 * QueryInt and QueryString, assigns them through the protected setters, and then calls the base
 * Initialize. The setters only assign and never trigger loading, which keeps the fill from
 * re-entering itself.
 */
namespace ETHotfix
{
    
    public class ActivityFTowerConfig : ActivityConfig
    {
        public override int Loops
        {
            get
            {
                // The first read of any property loads the whole row. Later reads see
                // m_Initialized as true and return the stored field.
                this.Initialize();
                return this.m_Loops;
            }
            protected set
            {
                this.m_Loops = value;
            }
        }
        
        public override int No
        {
            get
            {
                this.Initialize();
                return this.m_No;
            }
            protected set
            {
                this.m_No = value;
            }
        }
        
        public override int Cond
        {
            get
            {
                this.Initialize();
                return this.m_Cond;
            }
            protected set
            {
                this.m_Cond = value;
            }
        }
        
        public override string Product
        {
            get
            {
                this.Initialize();
                return this.m_Product;
            }
            protected set
            {
                this.m_Product = value;
            }
        }
        
        public override string Name
        {
            get
            {
                this.Initialize();
                return this.m_Name;
            }
            protected set
            {
                this.m_Name = value;
            }
        }
        
        public override string Desc
        {
            get
            {
                this.Initialize();
                return this.m_Desc;
            }
            protected set
            {
                this.m_Desc = value;
            }
        }
        
        protected int m_Loops;
        
        protected int m_No;
        
        protected int m_Cond;
        
        /// <summary>
        /// The string fields stay null until loaded, and QueryString supplies whatever the row
        /// holds for each column.
        /// </summary>
        protected string m_Product;
        
        protected string m_Name;
        
        protected string m_Desc;
        
        public ActivityFTowerConfig()
        {
            // This row type reads no bonus columns and tells the base class so. The FTower task
            // rows set the flag to true.
            this.m_HasBonus = false;
        }
        
        public override bool Initialize()
        {
            // Repeat calls return false without reading again. The flag is never set in this
            // class.
            if (this.m_Initialized)
            {
                return false;
            }
            this.InitializeGeneratedFields();
            return base.Initialize();
        }
        
        /// <summary>
        /// This method is kept from being inlined or optimized. Reading a getter in here would call
        /// Initialize while m_Initialized is still false and recurse, so it must use setters only.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
            this.Loops = this.QueryInt("Loops");
            this.No = this.QueryInt("No");
            this.Cond = this.QueryInt("Cond");
            this.Product = this.QueryString("Product");
            this.Name = this.QueryString("Name");
            this.Desc = this.QueryString("Desc");
        }
    }
}
