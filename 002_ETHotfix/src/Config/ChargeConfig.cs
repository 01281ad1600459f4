using System;
using System.Collections.Generic;

namespace ETHotfix
{
    /// <summary>
    /// The table of charge products (Shop/ChargeConfig), found by product name (Product column).
    /// </summary>
    [Config(ConfigAttribute.Generated)]
    public class ChargeConfigCategory : ACategory<ChargeConfig>
    {
        public static ChargeConfigCategory Instance;

        private Dictionary<string, ChargeConfig> m_Products;

        public override Type ConfigType => typeof(ChargeConfig);

        public override string ConfigFile => "Shop/ChargeConfig";

        protected override void OnInitialized()
        {
            base.OnInitialized();
            m_Products = new Dictionary<string, ChargeConfig>();
            foreach (var kv in dict)
            {
                string product = kv.Value.Product;
                if (!string.IsNullOrEmpty(product))
                    m_Products.Add(product, kv.Value);
            }
        }

        /// <summary>
        /// The product of that name, or null (also for an empty name).
        /// </summary>
        public ChargeConfig GetProduct(string product)
        {
            if (string.IsNullOrEmpty(product))
                return null;
            m_Products.TryGetValue(product, out ChargeConfig config);
            return config;
        }

        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }

    /// <summary>
    /// A charge product: its name and price.
    /// </summary>
    public class ChargeConfig : IConfig
    {
        protected string m_Product;
        protected int m_Price;

        public string Product { get { Initialize(); return m_Product; } protected set { m_Product = value; } }
        public int Price { get { Initialize(); return m_Price; } protected set { m_Price = value; } }

        /// <summary>
        /// A product of price 0.
        /// </summary>
        public bool IsFree => Price == 0;

        /// <summary>
        /// The VIP experience a charged amount gives: the amount itself.
        /// </summary>
        public static long GetVipExp(long charged)
        {
            return charged;
        }

        public static int GetVipExp(int charged)
        {
            return charged;
        }

        public override bool Initialize()
        {
            if (m_Initialized) return false;
            m_Product = QueryString("Product");
            m_Price = QueryInt("Price");
            return base.Initialize();
        }
    }
}
