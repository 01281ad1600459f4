/*
 * Enum of artifact attribute kinds. The values are 0 and 2, and no member has the value 1.
 */
namespace ETHotfix
{
    public enum ArtifactAttrType
    {
        Common = 0,
        Condition = 2,
    }
}
