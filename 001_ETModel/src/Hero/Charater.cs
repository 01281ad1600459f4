namespace ETModel
{
    /// <summary>
    /// A unit's attributes as the hero and power code read them (CharacterAttr is the one kind).
    /// </summary>
    public interface Charater
    {
        void Init(bool isPool);

        bool CheckAttr(string key);

        BaseAttr GetBaseAttr(string key);

        void Refresh(string key, PropertyValue value);
    }
}
