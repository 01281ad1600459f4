namespace ETModel
{
    /// <summary>
    /// One contribution to an attribute. A group keeps it and changes Value in place; every
    /// CharacterAttr it was bound to (Refresh) sees the change at once.
    /// </summary>
    public class PropertyValue : Pool<PropertyValue>
    {
        public Fix64 Value;

        public static PropertyValue Create(Fix64 value, bool isPool)
        {
            PropertyValue propertyValue = Take(true);
            propertyValue.Value = value;
            return propertyValue;
        }
    }
}
