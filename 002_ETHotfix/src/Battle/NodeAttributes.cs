using System;

namespace NPBehave
{
    /// <summary>
    /// Where a node type sits in the skill editor's menu.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class NodeMenuLabelAttribute : Attribute
    {
        public string Label { get; }

        public NodeMenuLabelAttribute(string label)
        {
            Label = label;
        }
    }

    /// <summary>
    /// The label of a field in the skill editor.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
    public class CustomLabelAttribute : Attribute
    {
        public string Label { get; }

        public CustomLabelAttribute(string label)
        {
            Label = label;
        }
    }

    /// <summary>
    /// The skill editor shows and saves the field.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeFieldAttribute : Attribute
    {
    }

    /// <summary>
    /// The skill editor saves the field's object with its type.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeReferenceAttribute : Attribute
    {
    }

    /// <summary>
    /// The field holds another node's data.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class ReferenceAttribute : Attribute
    {
    }

    /// <summary>
    /// A list field of the skill editor: the label shown when empty and its own label.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeFieldListAttribute : Attribute
    {
        public string EmptyLabel { get; set; }

        public string CustomLabel { get; set; }
    }

    /// <summary>
    /// A dropdown field: fixed values with labels, or the name of a member giving PopupValues.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class PopupAttribute : Attribute
    {
        public object Values { get; }

        public string[] Options { get; }

        public string Member { get; }

        public bool NoneSet { get; }

        public PopupAttribute(int[] values, string[] options)
        {
            Values = values;
            Options = options;
        }

        public PopupAttribute(string[] values, string[] options)
        {
            Values = values;
            Options = options;
        }

        public PopupAttribute(string member, bool noneSet = false)
        {
            Member = member;
            NoneSet = noneSet;
        }
    }

    /// <summary>
    /// The field shows only while the named member is true (or false).
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class ConditionalAttribute : Attribute
    {
        public string Member { get; }

        public BoolTest Test { get; }

        public ConditionalAttribute(string member, BoolTest test = BoolTest.ShowIfTrue)
        {
            Member = member;
            Test = test;
        }
    }

    /// <summary>
    /// The field reads a shared value of the tree under this label.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class SharedValueReferenceAttribute : Attribute
    {
        public string Label { get; }

        public SharedValueReferenceAttribute(string label)
        {
            Label = label;
        }
    }

    /// <summary>
    /// The named method runs when the field is changed in the editor.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class ChangeTriggerAttribute : Attribute
    {
        public string Method { get; }

        public ChangeTriggerAttribute(string method)
        {
            Method = method;
        }
    }
}
