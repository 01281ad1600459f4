using System;
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// The data a battle unit is made from: its config, level and slot, its side, and its
    /// attributes. Base values (config value plus the grow value per level above 1) sit in the base
    /// group of BattleData; buffs, skills and modes add their own groups. Percent attributes are
    /// fractions (0.2 = +20%).
    /// </summary>
    public class UnitData : IDisposable
    {
        public static readonly string[] BaseAttrs = { "Hp", "Atn", "Int", "Def", "Res", "Speed", "AtkSpeed", "AtkArea", "Crit", "LifeTime" };

        private readonly Dictionary<EffectType, int> m_EffectTypes = new Dictionary<EffectType, int>();

        /// <summary>
        /// The id of the unit made from this data (set when it enters the field).
        /// </summary>
        public long Id;

        public int UnitId { get; private set; }

        public int Level { get; private set; }

        public int Quality { get; private set; }

        public int Slot { get; private set; }

        public int Floor { get; private set; }

        public BattleCamp RealCamp { get; set; }

        public bool IsEnemy => RealCamp == BattleCamp.Enemy;

        public TeamData TeamData;

        public SubUnit SubUnit;

        public int TempCostHp;

        public bool IsSummon { get; set; }

        public bool InTeam { get; set; }

        public bool InLadderBattle { get; set; }

        public bool IsDomain => false;

        public bool IsDisposed { get; private set; }

        public CharacterAttr UnitAttr { get; private set; }

        public BattleData BattleData { get; private set; }

        public DisplayCfg DisplayCfg { get; } = new DisplayCfg();

        public UnitShield Shield { get; } = new UnitShield();

        public UnitConfig Config => UnitConfigCategory.Instance.Get(UnitId);

        public static T Create<T>(int unitId, int level, int quality = 0, int slot = 0, int floor = 0) where T : UnitData, new()
        {
            UnitConfig config = UnitConfigCategory.Instance.Get(unitId);
            if (config == null)
            {
                Log.Error($"unit config {unitId} not found");
                return null;
            }
            T data = new T();
            data.UnitId = unitId;
            data.Level = Math.Max(1, level);
            data.Quality = quality;
            data.Slot = slot;
            data.Floor = floor;
            data.IsSummon = config.IsSummon;
            data.UnitAttr = new CharacterAttr();
            data.BattleData = new BattleData(data.UnitAttr);
            data.DisplayCfg.BodyWidth = config.BodyWidth;
            UnitGrowConfig grow = UnitGrowConfigCategory.Instance?.Get(config.GrowConfig);
            AttrGroup baseGroup = data.BattleData.Groups.GetGroup(BattleData.BaseGroup, true);
            foreach (string attr in BaseAttrs)
            {
                Fix64 value = attr switch
                {
                    "Speed" => config.Speed,
                    "AtkSpeed" => config.AtkSpeed,
                    "AtkArea" => config.AtkArea,
                    "Crit" => Fix64.New(config.Crit) / Fix64.hundred,
                    "LifeTime" => config.Other.QueryFix64("LifeTime"),
                    _ => config.GetValue(attr),
                };
                if (grow != null)
                {
                    value += grow.GetValue(attr) * (data.Level - 1);
                }
                baseGroup.SetAttr(attr, value);
            }
            return data;
        }

        public string Model => Config?.Model;

        public UnitRace Race => Config?.UnitRace ?? UnitRace.None;

        public int Site => Config?.UnitSite ?? UnitSite.Land;

        public ETModel.AtkType AtkType => Config?.AtkType ?? ETModel.AtkType.Physics;

        public bool IsBoss => Config?.MonsterType == MonsterType.Boss;

        public bool IsHero => Config?.IsHero ?? false;

        public bool IsCharger => Config?.UnitType == UnitType.Charger;

        public bool IsCastle => Config?.IsCastle ?? false;

        public bool IsMainArmy => Config?.UnitType == UnitType.Army;

        public bool IsSingle => Config?.UnitType == UnitType.Single;

        /// <summary>
        /// Units that stand on the castle (castle, guards, turret, armor, army) and do not walk.
        /// </summary>
        public bool IsCastleUnit
        {
            get
            {
                UnitType type = Config?.UnitType ?? UnitType.Monster;
                return type == UnitType.Castle || type == UnitType.Guard || type == UnitType.Turret || type == UnitType.Armor || type == UnitType.Army;
            }
        }

        /// <summary>
        /// Units whose HP is the castle's: the castle and its armor.
        /// </summary>
        public bool IsCastleTarget
        {
            get
            {
                UnitType type = Config?.UnitType ?? UnitType.Monster;
                return type == UnitType.Castle || type == UnitType.Armor;
            }
        }

        public bool IsInvincible => Config?.Other.QueryBoolean("Invincible") ?? false;

        public bool CantRelive => Config?.Other.QueryBoolean("CantRelive") ?? false;

        public bool IsCanMoveUnit => !IsCastleUnit && Speed > Fix64.zero;

        public int Hp => (UnitAttr.Get("Hp") * (Fix64.one + UnitAttr.Get("HpPercent"))).int_value - UnitAttr.Get("HpDec").int_value;

        public bool ExistHp => Hp > 0;

        public int Attack => GetAttack(AtkType);

        public Fix64 Crit => UnitAttr.Get("Crit");

        /// <summary>
        /// Damage multiplier of a crit: 1.5 plus the CritDamage attribute.
        /// </summary>
        public Fix64 CritDamage => Fix64.New(1.5f) + UnitAttr.Get("CritDamage");

        public Fix64 AtkArea => UnitAttr.Get("AtkArea");

        public Fix64 AtkSpeed => UnitAttr.Get("AtkSpeed");

        public Fix64 Speed
        {
            get
            {
                Fix64 speed = UnitAttr.Get("Speed") * (Fix64.one + UnitAttr.Get("SpeedPercent") - GetBuffValue((int)BuffType.Slow));
                return speed > Fix64.zero ? speed : Fix64.zero;
            }
        }

        public Fix64 LifeTime => UnitAttr.Get("LifeTime");

        public bool ExistLiveTime => LifeTime > Fix64.zero;

        public Fix64 CurePercent => Fix64.one + UnitAttr.Get("Cure");

        public Fix64 CureDec => Fix64.one + UnitAttr.Get("CureDec");

        public Fix64 CureTarget => UnitAttr.Get("CureTarget");

        public Fix64 CureTargetDec => UnitAttr.Get("CureTargetDec");

        public Fix64 AbnormalDamageReduce => UnitAttr.Get("AbnormalDamageReduce");

        public Fix64 ToAbnormalDamage => UnitAttr.Get("ToAbnormalDamage");

        public Fix64 LadderCritedDamageDec => UnitAttr.Get("LadderCritedDamageDec");

        /// <summary>
        /// Physical attack is Atn, magic attack Int, each raised by its percent and AtkPercent, plus
        /// the flat Atk.
        /// </summary>
        public int GetAttack(ETModel.AtkType atkType)
        {
            bool magic = atkType == ETModel.AtkType.Magic;
            Fix64 value = UnitAttr.Get(magic ? "Int" : "Atn");
            value *= Fix64.one + UnitAttr.Get(magic ? "IntPercent" : "AtnPercent") + UnitAttr.Get("AtkPercent");
            value += UnitAttr.Get("Atk");
            return value > Fix64.zero ? value.int_value : 0;
        }

        /// <summary>
        /// Physical defence is Def, magic defence Res (fractions of damage taken off), raised by
        /// DefPercent.
        /// </summary>
        public Fix64 GetDefend(ETModel.AtkType atkType)
        {
            bool magic = atkType == ETModel.AtkType.Magic;
            return UnitAttr.Get(magic ? "Res" : "Def") * (Fix64.one + UnitAttr.Get("DefPercent"));
        }

        /// <summary>
        /// The active buffs of a type on the unit.
        /// </summary>
        private IEnumerable<BuffData> ActiveBuffs(int buffType)
        {
            List<BuffData> buffs = SubUnit?.BuffComponent?.GetBuffs();
            if (buffs == null)
            {
                yield break;
            }
            for (int i = 0; i < buffs.Count; i++)
            {
                if (buffs[i].IsActive && (int)buffs[i].Config.BuffType == buffType)
                {
                    yield return buffs[i];
                }
            }
        }

        /// <summary>
        /// Sum of the values (in percent, read as fractions) of the active buffs of that type on the
        /// unit.
        /// </summary>
        public Fix64 GetBuffValue(int buffType)
        {
            Fix64 value = Fix64.zero;
            foreach (BuffData buff in ActiveBuffs(buffType))
            {
                value += buff.Value / Fix64.hundred;
            }
            return value;
        }

        /// <summary>
        /// Sum of the whole values of the active buffs of that type on the unit.
        /// </summary>
        public int GetBuffIntValue(int buffType)
        {
            int value = 0;
            foreach (BuffData buff in ActiveBuffs(buffType))
            {
                value += buff.Value.int_value;
            }
            return value;
        }

        public long GetLong(UnitAttribute attr)
        {
            return GetDouble(attr).int_value;
        }

        public Fix64 GetDouble(UnitAttribute attr)
        {
            switch (attr)
            {
                case UnitAttribute.Hp:
                    return Hp;
                case UnitAttribute.Atk:
                    return Attack;
                default:
                    return UnitAttr.Get(attr.ToString());
            }
        }

        /// <summary>
        /// An attribute the unit has against a target (ExtCureTarget …).
        /// </summary>
        public Fix64 GetExtAttrValue(CharacterAttr attr, string key, UnitData target)
        {
            return attr?.Get(key) ?? Fix64.zero;
        }

        public bool MathUnitType(UnitType unitType)
        {
            return Config?.UnitType == unitType;
        }

        /// <summary>
        /// Counts the effects on the unit by kind (shown by a client).
        /// </summary>
        public void SetEffectType(EffectType effectType, bool isAdd)
        {
            m_EffectTypes.TryGetValue(effectType, out int count);
            m_EffectTypes[effectType] = Math.Max(0, count + (isAdd ? 1 : -1));
        }

        public bool HasEffectType(EffectType effectType)
        {
            return m_EffectTypes.TryGetValue(effectType, out int count) && count > 0;
        }

        /// <summary>
        /// Puts a level entry's extra values on the unit: each goes into BattleData; with isAttr the
        /// numeric ones also replace the base value of the attribute of that name.
        /// </summary>
        public void SetSpecialValue(DData other, bool isAttr)
        {
            if (other == null)
            {
                return;
            }
            foreach (KeyValuePair<string, object> pair in other)
            {
                BattleData.SetOther(pair.Key, pair.Value);
                bool isNumber = pair.Value is int || pair.Value is long || pair.Value is double || pair.Value is Fix64;
                if (isAttr && isNumber && UnitAttr.CheckAttr(pair.Key))
                {
                    BattleData.SetSpecialAttr(pair.Key, other.QueryFix64(pair.Key), false);
                }
            }
        }

        public void Dispose()
        {
            if (IsDisposed)
            {
                return;
            }
            IsDisposed = true;
            SubUnit = null;
            TeamData = null;
        }
    }

    /// <summary>
    /// The data of a unit fighting on the field (what BattleUnit makes for teams and spawns).
    /// </summary>
    public class BattleUnitData : UnitData
    {
    }
}
