/*
 * Applies the attribute check to the unit's defend-state value.
 */
namespace ETHotfix
{
    public class CustomAttr_DefendTrigger : CustomAttrTrigger
    {
        protected override string AttrName { get { return "防御状态"; } }
    }
}
