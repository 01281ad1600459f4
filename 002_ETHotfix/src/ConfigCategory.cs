/*
 * Loads the attribute-related config tables and builds lookups over their rows. AttrConfigCategory
 * indexes rows by key and by UnitAttrKind. Keys it lacks are resolved through GlobalAttrHelper's
 * extension-key mapping. AttrPowerConfigCategory groups power coefficients by unit type, and
 * AttrPowerJPConfigCategory combines a character's base attributes into a multiplier. Row classes
 * read their columns lazily on first property access through Initialize. Each category publishes
 * itself in the static Instance only when EndInit runs, so Instance stays null before that.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
    [Config(CodeRange.HotfixInit)]
    public class AttrConfigCategory : ACategory<AttrConfig>
    {
        /// <summary>
        /// Key prefixes: names such as G_HpPercent and ExtG_AtnPercent, handled in GetNameKey,
        /// carry them.
        /// </summary>
        public const string GKey = "G_";
        public const string ExtGKey = "ExtG_";
        
        #region 视图
        
        /// <summary>
        /// Keyed by each row's Key. TryAdd keeps the first row when two rows share a key.
        /// </summary>
        Dictionary<string, AttrConfig> m_Configs;
        
        /// <summary>
        /// One list per UnitAttrKind, filled in dict iteration order. Rows skipped by m_Configs for
        /// a duplicate key are still added here.
        /// </summary>
        Dictionary<UnitAttrKind, List<AttrConfig>> m_KindConfigs;
        
        public static AttrConfigCategory Instance;
        
        protected override void OnInitialized()
        {
            base.OnInitialized();
            m_Configs = new Dictionary<string, AttrConfig>();
            m_KindConfigs = new Dictionary<UnitAttrKind, List<AttrConfig>>();
            dict.Foreach((key, value) =>
            {
                m_Configs.TryAdd(value.Key, value);
                if (!m_KindConfigs.ContainsKey(value.UnitAttrKind))
                {
                    m_KindConfigs.Add(value.UnitAttrKind, new List<AttrConfig>());
                }
                m_KindConfigs[value.UnitAttrKind].Add(value);
            });
        }
        
        /// <summary>
        /// Direct lookup only, with no extension fallback. Returns null for an unknown key.
        /// </summary>
        public AttrConfig GetConfig(string key) => m_Configs.GetValueOrDefault(key);

        /// <summary>
        /// isExt is true only when the key was resolved through GlobalAttrHelper. The config
        /// returned is then the final target of the extension chain. If no helper instance exists,
        /// the ?. yields null and the result is (null, false).
        /// </summary>
        public (AttrConfig attrConfig, bool isExt) GetFullConfig(string key)
        {
            if (m_Configs.TryGetValue(key, out AttrConfig attrConfig))
            {
                return (attrConfig, false);
            }
            var ext = SingleComponent<GlobalAttrHelper>.Instance?.GetExtKey(key);
            if (!string.IsNullOrEmpty(ext))
            {
                return (GetFinalConfig(ext), true);
            }
            return (null, false);
        }
        
        /// <summary>
        /// Follows extension keys recursively until a key is found directly in m_Configs. Returns
        /// null when a key has neither a row nor an extension.
        /// </summary>
        public AttrConfig GetFinalConfig(string key)
        {
            if (m_Configs.TryGetValue(key, out AttrConfig attrConfig))
            {
                return attrConfig;
            }
            var ext = SingleComponent<GlobalAttrHelper>.Instance?.GetExtKey(key);
            if (!string.IsNullOrEmpty(ext))
            {
                return GetFinalConfig(ext);
            }
            return null;
        }

        public Dictionary<string, AttrConfig> GetConfigs() => m_Configs;

        /// <summary>
        /// Returns null, not an empty list, for a kind that has no rows. The list returned is the
        /// shared index instance.
        /// </summary>
        public List<AttrConfig> GetConfigsByKind(UnitAttrKind kind)
        {
            if (m_KindConfigs.TryGetValue(kind, out List<AttrConfig> configs))
            {
                return configs;
            }

            return null;
        }
        
        /// <summary>
        /// Falls back to GlobalAttrHelper's extension config when the key has no direct row.
        /// Returns false when neither exists.
        /// </summary>
        public bool GetIsValue(string key)
        {
            bool ret = false;
            var config = GetConfig(key);
            if (config != null)
            {
                ret = config.IsValue;
            }
            else
            {
                config = SingleComponent<GlobalAttrHelper>.Instance.GetExtConfig(key);
                if (config != null)
                {
                    ret = config.IsValue;
                }
            }
            return ret;
        }
        
        /// <summary>
        /// SummonStrengthen is always a percent. Any other key is a percent exactly when GetIsValue
        /// is false, so unknown keys count as percents.
        /// </summary>
        public bool GetIsPercent(string key)
        {
            if (key == "SummonStrengthen")
            {
                return true;
            }
            bool ret = !GetIsValue(key);
            return ret;
        }
        
        /// <summary>
        /// An empty type prints the raw Fix64. A type whose final config is a plain value prints
        /// only int_value, and anything else prints the full Fix64 text. This goes through the
        /// static Instance rather than this.
        /// </summary>
        public string GetAttrValue(string type, Fix64 value)
        {
            if (string.IsNullOrEmpty(type))
            {
                return value.ToString();
            }
            var attrConfig = Instance.GetFinalConfig(type);
            if (attrConfig != null && attrConfig.IsValue)
            {
                return $"{value.int_value}";
            }
            else
            {
                return value.ToString();
            }
        }
        
        #endregion
        
        #region 父类实现
        
        public override Type ConfigType => typeof(AttrConfig);
        
        public override string ConfigFile => "AttrConfig";
        
        /// <summary>
        /// Instance is assigned after base.EndInit, so code that reads Instance during the base
        /// call still sees the previous value.
        /// </summary>
        public override void EndInit()
        {
            base.EndInit(); 
            Instance = this;
        }
        
        #endregion
    }

    /// <summary>
    /// One attribute row. Every property getter calls Initialize first, so columns are read from
    /// the row on the first access.
    /// </summary>
    public class AttrConfig : IConfig
    {
        protected string m_Key;
        
        protected bool m_IsValue;
        
        protected bool m_IsPlus;
        
        protected bool m_IsSpecial;
        
        protected bool m_Debuff;
        
        protected string m_Name;
        
        protected int m_Kind;
        
        protected UnitAttrKind m_UnitAttrKind;
        
        protected string m_BindAttr;
        
        protected bool m_IsPrint;
        
        /// <summary>
        /// 是否可以加入战斗属性存储
        /// </summary>
        public static bool CheckFixBattle(string attr)
        {
            // A direct row qualifies when its BindAttr is in s_FixBattleAttrs. Otherwise
            // ExtAttrConfig maps the name to another key and the check repeats on that key. A name
            // found in neither table returns false.
            var config = AttrConfigCategory.Instance.GetConfig(attr);
            if (config != null)
            {
                return s_FixBattleAttrs.Contains(config.BindAttr);
            }

            var extConfig = ExtAttrConfigCategory.Instance.GetConfig(attr);
            return extConfig != null && CheckFixBattle(extConfig.KeyStr);
        }
        public static bool CheckFixBattle(int attr)
        {
            // The id-based form checks only the direct row and does not fall back to
            // ExtAttrConfig.
            var config = AttrConfigCategory.Instance.Get(attr);
            return config != null && s_FixBattleAttrs.Contains(config.BindAttr);
        }
        
        /// <summary>
        /// Bind-attribute names grouped for summons. The set uses the default case-sensitive string
        /// comparison.
        /// </summary>
        public static HashSet<string> SummonBindAttrs = new HashSet<string>
        { 
            "Hp", 
            "Atn", 
            "Def", 
            "Int", 
            "Res", 
            "AtkSpeed", 
            "Crit", 
            "CritResist", 
            "CritDamage",
            "HitValue",
            "DodgeValue",
            "AtnReduce",
            "IntReduce",
            "Damage",
            "ToAirDamage",
            "ToLandDamage",
            "BossDamage",
            "LadderDamage",
            "Cure",
            "CureDec",
            "ShieldPercent",
            "ShieldDec",
            "DefThrough",
            "ResThrough",
            "DefendThrough",
            "ToLandDamageReduce",
            "ToAirDamageReduce",
            "BossDamageDec",
        };
        
        public static HashSet<string> SummonExtAttrs = new HashSet<string>
        {
            "Floor3TargetDamage",
        };
        
        /// <summary>
        /// The BindAttr values that CheckFixBattle accepts.
        /// </summary>
        private static readonly HashSet<string> s_FixBattleAttrs = new HashSet<string> { "Hp", "Atn", "Def", "Int", "Res", "Atk", "Defend", "AtkPercent", "DefendPercent" };
        /// <summary>
        /// The air and land damage names have fixed icons. Any other name becomes uattr_ plus its
        /// lowercased name key; for example, HpPercent maps to Hp, giving uattr_hp.
        /// </summary>
        public static string GetIcon(string arrt)
        {
            switch (arrt)
            {
                case "ToAirDamage":
                    return "uattr_airdamage";
                case "ToLandDamage":
                    return "uattr_landdamage";
                case "ToAirDamageReduce":
                case "ToLandDamageReduce":
                    return "uattr_damagereduce";
                default:
                    return $"uattr_{GetNameKey(arrt).ToLower()}";
            }
        }

        /// <summary>
        /// Collapses percent, global (G_) and extension (Ext) variants onto a base stat name. For
        /// example, G_DefendPercent gives Def. Names not listed come back unchanged.
        /// </summary>
        public static string GetNameKey(string name)
        {
            string ret = name;
            switch (name)
            {
                case "SlotNum":
                case "ArmyNum":
                    ret = "Num";
                    break;
                case "HpPercent":
                case "G_HpPercent":
                case "ExtHpPercent":
                case "ExtHp":
                    ret = "Hp";
                    break;
                case "AtkPercent":
                case "G_AtkPercent":
                case "ExtAtkPercent":
                case "ExtAtk":
                case "AtnPercent":
                case "G_AtnPercent":
                case "ExtAtnPercent":
                case "ExtG_AtnPercent":
                case "IntPercent":
                case "G_IntPercent":
                case "ExtIntPercent":
                case "ExtG_IntPercent":
                case "ArmyAttack":
                    ret = "Atk";
                    break;
                case "DefPercent":
                case "G_DefPercent":
                case "ExtDefPercent":
                case "ExtDef":
                case "G_DefendPercent":
                    ret = "Def";
                    break;
                case "ResPercent":
                case "G_ResPercent":
                case "ExtResPercent":
                case "ExtRes":
                    ret = "Res";
                    break;
            }
            return ret;
        }
        
        /// <summary>
        /// 具体显示的名称，和UI里面的名称统一
        /// </summary>
        public static string GetNameKeyEx(string name)
        {
            string ret = name;
            switch (name)
            {
                case "SlotNum":
                case "ArmyNum":
                    ret = "Num";
                    break;
                case "HpPercent":
                case "G_HpPercent":
                case "ExtHpPercent":
                case "ExtHp":
                    ret = "Hp";
                    break;
                case "AtkPercent":
                case "G_AtkPercent":
                case "ExtAtkPercent":
                case "ExtAtk":
                case "ArmyAttack":
                case "Atn":
                case "Int":
                    ret = "Atk";
                    break;
                case "DefPercent":
                case "G_DefPercent":
                case "ExtDefPercent":
                case "ExtDef":
                    ret = "Def";
                    break;
                case "ResPercent":
                case "G_ResPercent":
                case "ExtResPercent":
                case "ExtRes":
                    ret = "Res";
                    break;
                case "G_DefendPercent":
                    ret = "Defend";
                    break;
            }
            return ret;
        }
        
        public string Key
        {
            get
            {
                // Initialize returns early once the row has been read, so repeated getter calls
                // are cheap.
                Initialize();
                return m_Key;
            }
            protected set
            {
                m_Key = value;
            }
        }
        
        public bool IsValue
        {
            get
            {
                Initialize();
                return m_IsValue;
            }
            protected set
            {
                m_IsValue = value;
            }
        }
        
        public bool IsPlus
        {
            get
            {
                Initialize();
                return m_IsPlus;
            }
            protected set
            {
                m_IsPlus = value;
            }
        }
        
        public bool IsSpecial
        {
            get
            {
                Initialize();
                return m_IsSpecial;
            }
            protected set
            {
                m_IsSpecial = value;
            }
        }
        
        public bool Debuff
        {
            get
            {
                Initialize();
                return m_Debuff;
            }
            protected set
            {
                m_Debuff = value;
            }
        }
        
        public string Name
        {
            get
            {
                Initialize();
                return m_Name;
            }
            protected set
            {
                m_Name = value;
            }
        }
        
        public int Kind
        {
            get
            {
                Initialize();
                return m_Kind;
            }
            protected set
            {
                m_Kind = value;
            }
        }
        
        public UnitAttrKind UnitAttrKind
        {
            get
            {
                Initialize();
                return m_UnitAttrKind;
            }
            protected set
            {
                m_UnitAttrKind = value;
            }
        }
        
        public string BindAttr
        {
            get
            {
                Initialize();
                return m_BindAttr;
            }
            protected set
            {
                m_BindAttr = value;
            }
        }
        
        public bool IsPrint
        {
            get
            {
                Initialize();
                return m_IsPrint;
            }
            protected set
            {
                m_IsPrint = value;
            }
        }
        
        public AttrConfig()
        {
            m_HasBonus = false;
        }
        
        /// <summary>
        /// Returns false without reading when already initialized. Otherwise it reads every column,
        /// then returns the base result.
        /// </summary>
        public override bool Initialize()
        {
            if (m_Initialized)
            {
                return false;
            }
            InitializeGeneratedFields();
            return base.Initialize();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
            // Column names must match the table headers exactly. QueryEnum parses UnitAttrKind
            // from its column.
            m_Key = QueryString("Key");
            m_IsValue = QueryBoolean("IsValue");
            m_IsPlus = QueryBoolean("IsPlus");
            m_IsSpecial = QueryBoolean("IsSpecial");
            m_Debuff = QueryBoolean("Debuff");
            m_Name = QueryString("Name");
            m_Kind = QueryInt("Kind");
            m_UnitAttrKind = QueryEnum<UnitAttrKind>("UnitAttrKind");
            m_BindAttr = QueryString("BindAttr");
            m_IsPrint = QueryBoolean("IsPrint");
        }
    }
    
    ///<summary>
    ///属性系数
    ///</summary>
    [Config(CodeRange.HotfixInit)]
    public class AttrPowerConfigCategory : ACategory<AttrPowerConfig>
    {
        #region 视图
        
        /// <summary>
        /// Attr name to power coefficient. Rows with the same Attr overwrite earlier ones, so the
        /// last row read wins.
        /// </summary>
        Dictionary<string, Fix64> m_AttrPowers;
        
        /// <summary>
        /// Per unit type, the (attr, power) pairs that count toward that type's power.
        /// </summary>
        Dictionary<UnitType, List<(string attr, Fix64 power)>> m_Attrs;
        
        public static AttrPowerConfigCategory Instance;
        
        protected override void OnInitialized()
        {
            base.OnInitialized();
            // All four lists are created up front, so the indexing inside the Foreach below never
            // misses a key.
            m_Attrs = new Dictionary<UnitType, List<(string attr, Fix64 power)>>()
            {
                { UnitType.Armor, new List<(string attr, Fix64 power)>() },
                { UnitType.Army, new List<(string attr, Fix64 power)>() },
                { UnitType.Turret, new List<(string attr, Fix64 power)>() },
                { UnitType.Hero, new List<(string attr, Fix64 power)>() },
            };
            m_AttrPowers = new Dictionary<string, Fix64>();
            // One row can feed several unit-type lists when more than one of its flags is set.
            dict.Foreach(key =>
            {
                var config = dict[key];
                if (config.Armor)
                {
                    m_Attrs[UnitType.Armor].Add((config.Attr, config.Power));
                }
                if (config.Army)
                {
                    m_Attrs[UnitType.Army].Add((config.Attr, config.Power));
                }
                if (config.Turret)
                {
                    m_Attrs[UnitType.Turret].Add((config.Attr, config.Power));
                }
                if (config.Hero)
                {
                    m_Attrs[UnitType.Hero].Add((config.Attr, config.Power));
                }
                m_AttrPowers[config.Attr] = config.Power;
            });
        }
        
        /// <summary>
        /// Hero types are checked first through IsHero. Single shares the Army list, and any other
        /// type returns null. Callers receive the internal list itself.
        /// </summary>
        public List<(string attr, Fix64 power)> GetAttrs(UnitType unitType)
        {
            if (unitType.IsHero()) return m_Attrs[UnitType.Hero];
            if (unitType == UnitType.Armor) return m_Attrs[UnitType.Armor];
            if (unitType == UnitType.Turret) return m_Attrs[UnitType.Turret];
            if (unitType == UnitType.Army || unitType == UnitType.Single) return m_Attrs[UnitType.Army];
            return null;
        }
        
        /// <summary>
        /// An attribute with no row has power 0.
        /// </summary>
        public Fix64 GetAttrPower(string attr)
        {
            if (m_AttrPowers.TryGetValue(attr, out var power))
            {
                return power;
            }
            return 0;
        }
        
        #endregion
        
        #region 父类实现

        public override Type ConfigType => typeof(AttrPowerConfig);
        
        public override string ConfigFile => "Attr/AttrPowerConfig";
        
        public override void EndInit()
        {
            base.EndInit(); 
            Instance = this;
        }

        #endregion
    }

    ///<summary>
    ///AttrPowerConfig
    ///</summary>
    public class AttrPowerConfig : IConfig
    {
        protected string m_Attr;
        
        protected Fix64 m_Power;
        
        protected bool m_Armor;
        
        protected bool m_Army;
        
        protected bool m_Turret;
        
        protected bool m_Hero;
        
        public string Attr
        {
            get
            {
                Initialize();
                return m_Attr;
            }
            protected set
            {
                m_Attr = value;
            }
        }
        
        public Fix64 Power
        {
            get
            {
                Initialize();
                return m_Power;
            }
            protected set
            {
                m_Power = value;
            }
        }
        
        public bool Armor
        {
            get
            {
                Initialize();
                return m_Armor;
            }
            protected set
            {
                m_Armor = value;
            }
        }
        
        public bool Army
        {
            get
            {
                Initialize();
                return m_Army;
            }
            protected set
            {
                m_Army = value;
            }
        }
        
        public bool Turret
        {
            get
            {
                Initialize();
                return m_Turret;
            }
            protected set
            {
                m_Turret = value;
            }
        }
        
        public bool Hero
        {
            get
            {
                Initialize();
                return m_Hero;
            }
            protected set
            {
                m_Hero = value;
            }
        }
        
        public AttrPowerConfig()
        {
            m_HasBonus = false;
        }
        
        public override bool Initialize()
        {
            if (m_Initialized)
            {
                return false;
            }
            InitializeGeneratedFields();
            return base.Initialize();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
            m_Attr = QueryString("Attr");
            m_Power = QueryFix64("Power");
            m_Armor = QueryBoolean("Armor");
            m_Army = QueryBoolean("Army");
            m_Turret = QueryBoolean("Turret");
            m_Hero = QueryBoolean("Hero");
        }
    }
    
    ///<summary>
    ///属性系数
    ///</summary>
    [Config(CodeRange.HotfixInit)]
    public class AttrPowerJPConfigCategory : ACategory<AttrPowerJPConfig>
    {
        #region 视图
        
        /// <summary>
        /// Set by EndInit. CreatePowerFactor reads the rows of this table.
        /// </summary>
        public static AttrPowerJPConfigCategory Instance;
        #endregion
        
        #region 战力
        
        /// <summary>
        /// True for the listed names and for any name in HeroDataExtensions.SpiritPowerAttrs.
        /// </summary>
        public static bool IsMultiplierAttr(string attr)
        {
            switch (attr)
            {
                case "Damage":
                case "DamageReduce":
                case "AtnReduce":
                case "IntReduce":
                case "Crit":
                case "CritDamage":
                case "CritResist":
                case "PlayerDamage":
                case "PlayerDamageDec":
                case "SummonStrengthen":
                case "ToAbnormalDamage":
                case "AbnormalDamageReduce":
                case "HitValue":
                case "DodgeValue":
                    return true;
            }

            foreach (var kindName in HeroDataExtensions.SpiritPowerAttrs)
            {
                if (attr == kindName) return true;
            }
            return false;
        }
        
        /// <summary>
        /// For each row with a nonzero coefficient, the method takes the character's matching base
        /// attribute, adjusts it and scales it by the coefficient. It sums these element-wise
        /// through Zip and returns 1 plus the sum. It returns null when no row found an attribute.
        /// For example, a single Damage row with coefficient 0.5 and base Damage 0.2 gives 0.1, so
        /// the factor is 1.1.
        /// </summary>
        public IReadOnlyValue CreatePowerFactor(Charater character)
        {
            IReadOnlyValue ret = null;
            foreach (var config in dict.Values)
            {
                var coefficient = config.Power;
                if (coefficient == 0) continue;
                
                IReadOnlyValue attr;
                // This pseudo-attribute sums the base values of every spirit-power attribute the
                // character has. If none is present, attr stays null and the row adds nothing.
                if (config.Attr == "HeroSpiritPower")
                {
                    attr = null;
                    foreach (var s in HeroDataExtensions.SpiritPowerAttrs)
                    {
                        var value = character.GetBaseAttr(s);
                        if (value != null)
                        {
                            attr = attr != null ? attr.Zip(value, (a, b) => a + b) : value;
                        }
                    }
                }
                else
                {
                    attr = character.GetBaseAttr(config.Attr);
                    if (attr != null && config.Attr == "Crit")
                    {
                        var damage = character.GetBaseAttr("CritDamage");
                        if (damage != null)
                        {
                            // Only crit above 0.05 counts, weighted by 2 plus crit damage. For
                            // example, crit 0.25 with crit damage 0.5 gives 0.20 × 2.5 = 0.5.
                            attr = attr.Zip(damage, (crit, damage) => (crit > 0.05f ? crit - 0.05f : 0) * (1f + 1f + damage));
                        }
                        else
                        {
                            // Without crit damage, the weight is a flat 2.
                            attr = attr.Select(crit => (crit > 0.05f ? crit - 0.05f : 0) * (1f + 1f));
                        }
                    }
                    else if (attr != null && config.Attr == "SummonStrengthen")
                    {
                        // SummonStrengthen is divided by 100 before weighting.
                        attr = attr.Select(v => v / 100);
                    }
                    else if (attr != null)
                    {
                        if (config.Attr == "HitValue" || config.Attr == "DodgeValue")
                        {
                            // HitValue and DodgeValue are divided by 1000 before weighting.
                            attr = attr.Select(v => v / 1000);
                        }
                    }
                }
                
                if (attr != null)
                {
                    var attr1 = attr.Select(v => v * coefficient);
                    // The first contributing row starts the total, and each later one is added
                    // element-wise.
                    ret = ret == null ? attr1 : ret.Zip(attr1, (a, b) => a + b);
                }
            }

            if (ret == null)
            {
                return null;
            }

            return ret.Select(v => 1 + v);
        }
        
        #endregion
        
        #region 父类实现
        
        public override Type ConfigType => typeof(AttrPowerJPConfig);
        
        public override string ConfigFile => "Attr/AttrPowerJPConfig";
        
        public override void EndInit()
        {
            base.EndInit(); 
            Instance = this;
        }
        
        #endregion
    }

    
    ///<summary>
    ///初始属性表
    ///</summary>
    public abstract class BaseAttrConfigCategory : ACategory<BaseAttrConfig>
    {
        #region 视图
        #endregion
        
        #region 父类实现
        /// <summary>
        /// Adds no indexes of its own beyond the base initialization.
        /// </summary>
        protected override void OnInitialized()
        {
            base.OnInitialized();
        }
        #endregion
    }

    ///<summary>
    ///属性
    ///</summary>
    public class BaseAttrConfig : IConfig
    {
        ///<summary>
        ///属性
        ///</summary>
        public virtual string Attr
        {
            get;
            protected set;
        }
        
        ///<summary>
        ///初始值
        ///</summary>
        public virtual Fix64 Value
        {
            get;
            protected set;
        }
        
        ///<summary>
        ///成长值
        ///</summary>
        public virtual Fix64 Grow
        {
            get;
            protected set;
        }
        
        ///<summary>
        ///等级成长道具
        ///</summary>
        public virtual int Item
        {
            get;
            protected set;
        }
        
        /// <summary>
        /// A linear level curve. For example, Value 100 and Grow 5 at level 3 give 100 + 5 × 3 =
        /// 115, and the default level 0 gives Value.
        /// </summary>
        public virtual Fix64 GetValue(int level = 0)
        {
            return Value + Grow * level;
        }
    }
}
