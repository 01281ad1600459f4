using System;
using System.Collections.Generic;

namespace ETHotfix
{
    /// <summary>
    /// A list field of node data as the skill editor saves it; List is the list itself.
    /// </summary>
    [Serializable]
    public class SerializedFieldList<T> : List<T>
    {
        public List<T> List => this;
    }

    [Serializable]
    public class StringList : SerializedFieldList<string>
    {
    }

    [Serializable]
    public class IntList : SerializedFieldList<int>
    {
    }

    [Serializable]
    public class FloatList : SerializedFieldList<float>
    {
    }

    /// <summary>
    /// A buff a node puts on the units it hits (a charge's buffs): the buff config and, once the
    /// tree has taken it, the id it gets on the unit.
    /// </summary>
    [Serializable]
    public class SingleBuffData
    {
        public int BuffId;

        [NonSerialized]
        public long Id;

        public List<string> GetAllModels()
        {
            List<string> list = new List<string>();
            string magic = UnitBuffConfigCategory.Instance?.Get(BuffId)?.Magic;
            if (!string.IsNullOrEmpty(magic))
            {
                list.Add(magic);
            }
            return list;
        }

        public List<string> GetSkins()
        {
            return new List<string>();
        }
    }

    [Serializable]
    public class SingleBuffDataList : SerializedFieldList<SingleBuffData>
    {
    }

    /// <summary>
    /// A position a node reads from its tree (an offset set in the skill editor).
    /// </summary>
    [Serializable]
    public class SharedFix3 : NPBehave.ASharedValue
    {
        public Fix3 Value;
    }

    /// <summary>
    /// The choices of an editor dropdown: Values[i] is shown as Options[i].
    /// </summary>
    public class PopupValues<T>
    {
        public List<T> Values;

        public List<string> Options;
    }
}
