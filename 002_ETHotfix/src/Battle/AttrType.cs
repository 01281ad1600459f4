namespace ETHotfix
{
    /// <summary>
    /// Attribute group keys and the codes of extended attribute targets: unit types are 100000 +
    /// the type, races 101000 + the race, jobs 102000 + the job, floors 103000 + the floor.
    /// </summary>
    public static class AttrType
    {
        /// <summary>
        /// The group key of a source kind and its id (kind 100 with a skill's MainID: that skill's
        /// stolen or converted attributes).
        /// </summary>
        public static long BuildKey(int kind, int id)
        {
            return ((long)kind << 32) | (uint)id;
        }

        public static int GetEnumType(UnitType type)
        {
            return 100000 + (int)type;
        }

        public static int GetEnumType(UnitRace race)
        {
            return 101000 + (int)race;
        }

        public static int GetEnumType(UnitJob job)
        {
            return 102000 + (int)job;
        }

        public static int GetEnumType(UnitFloor floor)
        {
            return 103000 + (int)floor;
        }
    }

    /// <summary>
    /// Unit attributes a node can read, by their UnitAttribute number.
    /// </summary>
    public static class ATTR_TYPE
    {
        public const int MAX_HP = (int)UnitAttribute.Hp;
        public const int ATTACK = (int)UnitAttribute.Atk;
        public const int ATTACK_BASE_VALUE = (int)UnitAttribute.BaseAtk;
        public const int DEFENSE_MELEE = (int)UnitAttribute.Def;
        public const int DEFENSE_MAGIC = (int)UnitAttribute.Res;
        public const int DAMAGE = (int)UnitAttribute.Damage;
        public const int ATTACK_SPEED = (int)UnitAttribute.AtkSpeed;
    }
}
