using System;
using System.Collections.Generic;

namespace ETModel
{
    /// <summary>
    /// One attribute source (a group id such as VIP 13 or a skill key): a value per attribute name.
    /// </summary>
    public class AttrGroup : IDisposable
    {
        public long Id { get; private set; }

        public Dictionary<string, PropertyValue> Attrs { get; } = new Dictionary<string, PropertyValue>();

        /// <summary>
        /// Called when the group makes the value of a name it did not hold yet (the owner binds it).
        /// </summary>
        internal Action<string, PropertyValue> OnCreate;

        public static AttrGroup Create(long id)
        {
            return new AttrGroup { Id = id };
        }

        public PropertyValue GetPValue(string key)
        {
            if (!Attrs.TryGetValue(key, out PropertyValue value))
            {
                value = PropertyValue.Create(Fix64.zero, false);
                Attrs[key] = value;
                OnCreate?.Invoke(key, value);
            }
            return value;
        }

        public Fix64? GetValue(string key)
        {
            return Attrs.TryGetValue(key, out PropertyValue value) ? value.Value : null;
        }

        public void SetAttr(string key, Fix64 value)
        {
            GetPValue(key).Value = value;
        }

        public void AddAttr(string key, Fix64 value)
        {
            GetPValue(key).Value += value;
        }

        /// <summary>
        /// Sets every value of the group to zero; the bindings stay, so a later set shows again.
        /// </summary>
        public void Clear()
        {
            foreach (PropertyValue value in Attrs.Values)
            {
                value.Value = Fix64.zero;
            }
        }

        public void Dispose()
        {
            Clear();
        }
    }

    /// <summary>
    /// The attribute groups of a unit or role by id. New values are handed to the callback given at
    /// creation, which binds them to the owner's CharacterAttr.
    /// </summary>
    public class AttrGroups : Pool<AttrGroups>
    {
        private Action<string, PropertyValue> m_OnCreate;

        public Dictionary<long, AttrGroup> Groups { get; } = new Dictionary<long, AttrGroup>();

        public static AttrGroups Create(Action<string, PropertyValue> onCreate, bool isPool)
        {
            AttrGroups groups = Take(true);
            groups.Groups.Clear();
            groups.m_OnCreate = onCreate;
            return groups;
        }

        public AttrGroup GetGroup(long id, bool create)
        {
            if (!Groups.TryGetValue(id, out AttrGroup group) && create)
            {
                group = AttrGroup.Create(id);
                group.OnCreate = m_OnCreate;
                Groups[id] = group;
            }
            return group;
        }

        /// <summary>
        /// Sets one value of one group (create: make the group when it is missing).
        /// </summary>
        public void SetGroupValue(long id, string key, Fix64 value, bool create)
        {
            GetGroup(id, create)?.SetAttr(key, value);
        }

        /// <summary>
        /// Zeroes the values of one group.
        /// </summary>
        public void Clear(long id)
        {
            GetGroup(id, false)?.Clear();
        }

        public void ClearAll()
        {
            foreach (AttrGroup group in Groups.Values)
            {
                group.Clear();
            }
        }

        /// <summary>
        /// Rebuilds one group: its values are zeroed, then the action sets them again.
        /// </summary>
        public void Refresh(long id, Action<AttrGroup> action)
        {
            AttrGroup group = GetGroup(id, true);
            group.Clear();
            action(group);
        }
    }

    /// <summary>
    /// One attribute change handed to GlobalAttrHelper: the group (AttribType), the name (KeyStr),
    /// a sub key and the value.
    /// </summary>
    public class AttribCfg : IDisposable
    {
        public long AttribType;
        public bool IsEvent;
        public int SubKey;
        public Fix64 Value;
        public string KeyStr;

        public static AttribCfg Create()
        {
            return new AttribCfg();
        }

        public void Dispose()
        {
            AttribType = 0;
            IsEvent = false;
            SubKey = 0;
            Value = Fix64.zero;
            KeyStr = null;
        }
    }

    /// <summary>
    /// An attribute name with its value, as config rows list them.
    /// </summary>
    public class AttrInfo
    {
        public string Attr;
        public Fix64 Value;
        public int Type;

        public static AttrInfo New(string attr, Fix64 value, int type = 0)
        {
            return new AttrInfo { Attr = attr, Value = value, Type = type };
        }
    }
}
