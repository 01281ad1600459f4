/*
 * Provides a GM command that appends abyss attribute or spell ids to a player's AbyssInfo lists,
 * chosen by the "type" string. A positive "id" adds one entry, and an id of zero or less adds
 * every eligible entry from the matching config table. Validation failures are only logged, and
 * the command answers success in every case.
 */
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    public class abyss_oper : IGMCommand
    {
        public override async ETTask<DData> Handle(Player player, DData args)
        {
            switch (args.QueryString("type"))
            {
                case "abyss_attr":
                    // The tens digit of id is the career and the units digit is the config id; for
                    // example, id 23 gives career 2 and AbyssAttrConfig 3.
                    var id = args.QueryInt("id");
                    var career = id / 10;
                    // Integer division truncates toward zero, so any id from -9 to 59 passes this
                    // check.
                    if (career < 0 || career >= 6)
                    {
                        Log.Error($"设置了错误的职业: {career}");
                        break;
                    }
                    // For id 0, entry 0 is looked up, but a missing config is only rejected when
                    // id is positive.
                    var config = AbyssAttrConfigCategory.Instance.Get(id % 10);

                    if (id > 0 && config == null)
                    {
                        Log.Error($"不存在AbyssAttrConfig配置: {id % 10}");
                        break;
                    }
                    if (player.AbyssInfo.AttrList == null)
                    {
                        player.AbyssInfo.AttrList = new List<int>();
                    }
                    if (id > 0)
                    {
                        // The full id, career digit included, is stored. The loop below stores
                        // bare config ids instead.
                        player.AbyssInfo.AttrList.Add(id);
                    }
                    else
                    {
                        // Config entries are added when IsAll is set. Nothing checks for existing
                        // entries, so repeating the command lists the same ids again.
                        foreach (var item in AbyssAttrConfigCategory.Instance.GetAll())
                        {
                            config = (AbyssAttrConfig)item;
                            if (config.IsAll)
                            {
                                player.AbyssInfo.AttrList.Add(config.Id);
                            }
                        }
                    }
                    // Assigns the list back to itself after the in-place Add calls, so any logic
                    // in the AttrList setter runs; Add on the list alone would not run it.
                    player.AbyssInfo.AttrList = player.AbyssInfo.AttrList;
                    break;
                case "abyss_spell":
                    var spellId = args.QueryInt("id");
                    var spellConfig = AbyssSpellConfigCategory.Instance.Get(spellId);
                    if (spellId > 0 && spellConfig == null)
                    {
                        Log.Error($"不存在AbyssSpellConfig配置: {spellId}");
                        break;
                    }
                    if (player.AbyssInfo.SpellList == null)
                    {
                        player.AbyssInfo.SpellList = new List<int>();
                    }
                    if (spellId > 0)
                    {
                        // Spell ids are stored offset by 104300; for example, spellId 5 is stored
                        // as 104305.
                        player.AbyssInfo.SpellList.Add(104300 + spellId);
                    }
                    else
                    {
                        foreach (var item in AbyssSpellConfigCategory.Instance.GetAll())
                        {
                            spellConfig = (AbyssSpellConfig)item;
                            if (spellConfig.IsDisable == false)
                            {
                                player.AbyssInfo.SpellList.Add(104300 + spellConfig.Id);
                            }
                        }
                    }
                    // Same write-back as for AttrList, for the same reason.
                    player.AbyssInfo.SpellList = player.AbyssInfo.SpellList;
                    break;
            }
            // Success is returned even for an unknown type or a branch that logged an error and
            // broke out.
            return (await ResponseUtil.SuccessTask());
        }
    }
}
