namespace ETHotfix
{
    public static class AttrGroupExtension
    {
        /// <summary>
        /// Sets (with add: adds to) an attribute of the group as its source gives it. neutral is
        /// the attribute's no-change value (1 for an IsPlus attribute, else 0) that readers take
        /// for a key a group lacks; the value is kept as given, so the part bonus cache
        /// (ExtTeamAttrHelper.CheckPartExAdditionCache) reads back what was built.
        /// </summary>
        public static void SetAttrModifier(this AttrGroup self, string key, Fix64 value, bool add, Fix64 neutral)
        {
            if (add)
            {
                self.AddAttr(key, value);
            }
            else
            {
                self.SetAttr(key, value);
            }
        }
    }
}
