/*
 * Holds one row of an activity table and fills it lazily. Every public getter first calls
 * Initialize, which on its first pass copies the named columns into the protected backing fields
 * through QueryInt and QueryString, then hands over to the base Initialize. The protected setters
 * only assign their backing field and never call Initialize, so the loading helper can use them
 * without starting itself again.
 */
namespace ETHotfix
{
    
    public class ActivityFTitleConfig : ActivityConfig
    {
        public override int Loops
        {
            get
            {
                // Calling Initialize before the read means a property can be used straight after
                // construction. If the row is already loaded, the call returns false at once and
                // the stored value is returned.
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
        
        public override int Worth
        {
            get
            {
                this.Initialize();
                return this.m_Worth;
            }
            protected set
            {
                this.m_Worth = value;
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
        
        /// <summary>
        /// The backing fields keep their C# defaults, 0 for ints and null for strings, until the
        /// first Initialize pass writes them.
        /// </summary>
        protected int m_Loops;
        
        protected int m_No;
        
        protected int m_Cond;
        
        protected int m_Worth;
        
        protected string m_Product;
        
        protected string m_Name;
        
        protected string m_Desc;
        
        public ActivityFTitleConfig()
        {
            // Tells the base class that this row type carries no bonus columns. The task rows in
            // this folder set the same flag to true.
            this.m_HasBonus = false;
        }
        
        public override bool Initialize()
        {
            // Once m_Initialized is true, the column reads are skipped and false is returned. This
            // override never sets the flag itself, so it relies on the base class chain for that.
            if (this.m_Initialized)
            {
                return false;
            }
            this.InitializeGeneratedFields();
            return base.Initialize();
        }
        
        /// <summary>
        /// NoInlining and NoOptimization keep the JIT from folding this method into Initialize or
        /// optimizing its body. Use only setters in here: reading a getter would call Initialize
        /// again while m_Initialized is still false, and that would re-enter this method.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
            this.Loops = this.QueryInt("Loops");
            this.No = this.QueryInt("No");
            this.Cond = this.QueryInt("Cond");
            this.Worth = this.QueryInt("Worth");
            this.Product = this.QueryString("Product");
            this.Name = this.QueryString("Name");
            this.Desc = this.QueryString("Desc");
        }
    }
}
