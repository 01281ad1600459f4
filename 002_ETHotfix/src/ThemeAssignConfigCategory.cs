/*
 * Groups theme assignment rows by Group and, within each group, by ItemId and by Type, and derives
 * per-role production values from them. ThemeAssignConfigCategory builds one ThemeAssignCategory
 * per Group when initialized, and a lookup of an unknown group falls back to group 0. Each
 * ThemeAssignConfig turns a role's star level on the shape or throne named by ItemId into a flat
 * output and a percent output. The static CalcProduct sums flat outputs over item and throne ids,
 * then scales the sum by the throne percent total. The type listings keep only rows the item-open
 * configuration enables.
 */
using ETModel;
using System.Collections.Generic;

namespace ETHotfix
{
    public class ThemeAssignConfigCategory : ACategory<ThemeAssignConfig>
    {
        private Dictionary<int, ThemeAssignCategory> m_Groups;

        protected override void OnInitialized()
        {
            base.OnInitialized();
            // Rebuilt from dict on each initialization; every group lookup below depends on this
            // having run.
            this.m_Groups = new Dictionary<int, ThemeAssignCategory>();

            foreach (var config in this.dict.Values)
            {
                if (!this.m_Groups.TryGetValue(config.Group, out ThemeAssignCategory econfigs))
                {
                    econfigs = new ThemeAssignCategory(config.Group);
                    this.m_Groups.Add(config.Group, econfigs);
                }
                // Two rows with the same Group and ItemId make this throw, because
                // ThemeAssignCategory stores rows by ItemId with Dictionary.Add.
                econfigs.Add(config);
            }
        }
        public ThemeAssignConfig GetConfig(int group, int id)
        {
            return GetGroup(group).GetConfig(id);
        }
        public void GetConfigs(int group, int type, List<ThemeAssignConfig> configs)
        {
            // Unlike the group's own overload, this one empties the caller's list before
            // appending.
            configs.Clear();
            GetGroup(group).GetConfigs(type, configs);
        }
        public ThemeAssignCategory GetGroup(int group)
        {
            if (this.m_Groups.TryGetValue(group, out ThemeAssignCategory category))
            {
                return category;
            }
            // An unknown group falls back to the group-0 category, so group 0 acts as the default
            // set.
            return this.m_Groups.GetValue(0);
        }
    }
    public class ThemeAssignConfig : IConfig
    {
        public const int Shape = 2;
        public const int Throne = 3;
        public const int Max = 6;
        public const int MaxNormal = 6;

        public virtual int Group { get; protected set; }
        public virtual int Type { get; protected set; }
        public virtual int ItemId { get; protected set; }
        public virtual int[] Output { get; protected set; }
        public virtual Fix64[] Output2 { get; protected set; }

        public int GetOutput(int grade)
        {
            int size = this.Output.Length;
            if (size == 0) { return 0; }
            // Grades past the end are clamped to the last entry: Output {10, 20, 30} with grade 5
            // gives 30. An empty array gives 0.
            grade = System.Math.Min(grade, size - 1);
            return Output[grade];
        }
        public Fix64 GetOutputPercent(int grade)
        {
            int size = this.Output2.Length;
            if (size == 0) { return Fix64.zero; }
            grade = System.Math.Min(grade, size - 1);
            return Output2[grade];
        }

        public int GetOutput(ETModel.Role role)
        {
            // The star of the matching shape or throne selects the grade. A role without that item
            // keeps star 0 and gets the first entry, and any Type other than Shape or Throne
            // yields 0.
            int star = 0;
            switch (this.Type)
            {
                case Shape:
                    {
                        var shape = role.ShapeContainer.Get(ItemId);
                        if (shape != null) { star = shape.Star; }
                    }
                    break;
                case Throne:
                    {
                        var throne = role.Thrones.Get(ItemId);
                        if (throne != null) { star = throne.Star; }
                    }
                    break;
                default:
                    return 0;
            }
            return this.GetOutput(star);
        }
        public Fix64 GetOutputPercent(ETModel.Role role)
        {
            // Unlike the flat output, a Type other than Shape or Throne does not return early
            // here. It keeps star 0 and gets Output2[0], or zero when Output2 is empty.
            int star = 0;
            switch (this.Type)
            {
                case Shape:
                    {
                        var shape = role.ShapeContainer.Get(ItemId);
                        if (shape != null) { star = shape.Star; }
                    }
                    break;
                case Throne:
                    {
                        var throne = role.Thrones.Get(ItemId);
                        if (throne != null) { star = throne.Star; }
                    }
                    break;
            }
            return this.GetOutputPercent(star);
        }

        public static int CalcProduct(ETModel.Role role, ThemeAssignCategory group, IList<int> items, IList<int> thrones)
        {
            // Throne ids count twice: once in the flat sum and again as the source of the percent
            // bonus.
            int val = GetTotleProduct(role, group, items, thrones);
            if (val > 0 && thrones != null)
            {
                Fix64 percent = GetTotlePercent(role, group, thrones);
                if (percent > 0)
                {
                    // Applies the percent on a base of 100 and truncates through int_value: a base
                    // of 200 with 15 percent gives 115 * 200 / 100 = 230. The bonus is skipped
                    // when the base is not positive or the percent is not positive.
                    val = ((100 + percent) * val / 100).int_value;
                }
            }
            return val;
        }
        public static int GetTotleProduct(ETModel.Role role, ThemeAssignCategory group, IList<int> items, IList<int> thrones)
        {
            int total = 0;
            if (items != null)
            {
                foreach (int itemId in items)
                {
                    // Ids that are not in the group are skipped rather than failing.
                    var config = group.GetConfig(itemId);
                    if (config != null) { total += config.GetOutput(role); }
                }
            }
            if (thrones != null)
            {
                foreach (int itemId in thrones)
                {
                    var config = group.GetConfig(itemId);
                    if (config != null) { total += config.GetOutput(role); }
                }
            }
            return total;
        }
        public static Fix64 GetTotlePercent(ETModel.Role role, ThemeAssignCategory group, IList<int> thrones)
        {
            Fix64 percent = Fix64.zero;
            if (thrones == null) { return percent; }
            foreach (int itemId in thrones)
            {
                var config = group.GetConfig(itemId);
                if (config != null) { percent += config.GetOutputPercent(role); }
            }
            return percent;
        }
    }
    public class ThemeAssignCategory
    {
        public int Group { get; private set; }
        /// <summary>
        /// This group's rows, stored by ItemId; GetConfig reads by this key.
        /// </summary>
        public Dictionary<int, ThemeAssignConfig> m_Datas;
        /// <summary>
        /// This group's rows, bucketed by Type through CollectionHelper.Add; both GetConfigs
        /// overloads read from here.
        /// </summary>
        private Dictionary<int, List<ThemeAssignConfig>> m_Dict;

        public ThemeAssignCategory(int group)
        {
            Group = group;
            this.m_Datas = new Dictionary<int, ThemeAssignConfig>();
            this.m_Dict = new Dictionary<int, List<ThemeAssignConfig>>();
        }
        public void Add(ThemeAssignConfig config)
        {
            this.m_Datas.Add(config.ItemId, config);
            CollectionHelper.Add(m_Dict, config.Type, config);
        }

        public ThemeAssignConfig GetConfig(int classId)
        {
            return this.m_Datas.GetValue(classId);
        }
        
        public List<ThemeAssignConfig> GetConfigs(int type)
        {
            // Returns a new list on each call, unlike the overload below, which fills a list the
            // caller supplies.
            var configs = new List<ThemeAssignConfig>();
            if (m_Dict.TryGetValue(type, out List<ThemeAssignConfig> list))
            {
                foreach (var config in list)
                {
                    int itemId = config.ItemId;
                    bool ignoreOpenTime = false;
                    // Shape rows are checked under the item id from
                    // ShapesConfigCategory.GetShapeItem and honor ItemOpenSwitch.IgnoreOpenTime.
                    // Other types check their own ItemId with ignoreOpenTime left false.
                    if (type == ThemeAssignConfig.Shape)
                    {
                        itemId = ShapesConfigCategory.Instance.GetShapeItem(config.ItemId);
                        ignoreOpenTime = ItemOpenSwitch.IgnoreOpenTime;
                    }
                    if (ItemOpenConfigCategory.Instance.IsEnable(itemId, ignoreOpenTime))
                    {
                        configs.Add(config);
                    }
                }
            }
            return configs;
        }
        /// <summary>
        /// Appends to the caller's list without clearing it. The open check matches the other
        /// overload, including shape mapping and the ignore-open-time switch.
        /// </summary>
        public void GetConfigs(int type, List<ThemeAssignConfig> configs)
        {
            if (m_Dict.TryGetValue(type, out List<ThemeAssignConfig> list))
            {
                foreach (var config in list)
                {
                    int itemId = config.ItemId;
                    bool ignoreOpenTime = false;
                    if (type == ThemeAssignConfig.Shape)
                    {
                        itemId = ShapesConfigCategory.Instance.GetShapeItem(config.ItemId);
                        ignoreOpenTime = ItemOpenSwitch.IgnoreOpenTime;
                    }
                    if (ItemOpenConfigCategory.Instance.IsEnable(itemId, ignoreOpenTime))
                    {
                        configs.Add(config);
                    }
                }
            }
        }
    }
}
