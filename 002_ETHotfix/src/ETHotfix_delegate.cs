/*
 * Callback signatures for applying an attribute config and adding or removing a buff.
 */
namespace ETHotfix
{
    public delegate void ExecuteAttr(BattleData data, AttribCfg cfg);

    public delegate void ExecuteBuff(BuffData buffData, bool isAdd);
}
