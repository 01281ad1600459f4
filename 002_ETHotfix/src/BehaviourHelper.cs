/*
 * Supplies display text and picker data for behaviour-tree skill and buff settings. It joins
 * config lists into comma-separated strings, turns ids into short labels, and checks a node
 * condition against a runtime tree's release data. It also builds PopupValues pairs whose Values
 * and Options lists are matched by index. Most private popups start with an empty Values list that
 * their Get method clears and refills from an enum on each call, returning the same shared
 * instance. GetOption reads any popup by finding a value's index and returning the label at that
 * index. GetAttrTargets fills its list once and, while doing so, fills Attr2ExtType, which
 * GetExtAttr and GetExtAttrType load on demand before looking up names or codes.
 */
using System.Collections.Generic;
using System.Linq;
using ETModel;
using NPBehave;
using Action = System.Action;

namespace ETHotfix
{
    public static class BehaviourHelper
    {

	    /// <summary>
	    /// Joins the elements with commas and no spaces, each through its default string
	    /// conversion, so float text follows the current culture's number format. The comma is
	    /// added before every element except the first, so there is no trailing separator. A null
	    /// or empty list gives an empty string.
	    /// </summary>
	    public static string GetFloatListString(FloatList list)
	    {
		    if (list == null) return string.Empty;
		    var result = string.Empty;
		    for (var i = 0; i < list.Count; i++)
		    {
			    if (i > 0)
				    result += ",";
			    result += list[i];
		    }
		    return result;
	    }

	    /// <summary>
	    /// Same join as GetFloatListString for ints: [3, 7, 10] gives "3,7,10", a single element
	    /// gives just that number, and null or an empty list gives an empty string.
	    /// </summary>
	    public static string GetIntListString(IntList list)
	    {
		    if (list == null) return string.Empty;
		    string result = string.Empty;
		    for (int i = 0; i < list.Count; i++)
		    {
			    if(i > 0)
				    result += ",";
			    result += list[i];
		    }
		    return result;
	    }

	    /// <summary>
	    /// Joins strings the same way. Commas inside elements are not escaped, so the result can't
	    /// always be split back into the original list. A null element adds nothing, because
	    /// concatenating null yields no text.
	    /// </summary>
	    public static string GetStringListString(StringList list)
	    {
		    if (list == null) return string.Empty;
		    string result = string.Empty;
		    for (int i = 0; i < list.Count; i++)
		    {
			    if(i > 0)
				    result += ",";
			    result += list[i];
		    }
		    return result;
	    }
	    
	    /// <summary>
	    /// Finds a label by position: the first index of value in Values picks the entry at the
	    /// same index in Options. For example, with DamageLimitUnit and value 2, the index is 2 and
	    /// the third label is returned. A null popup, a missing value or an index past the end of
	    /// Options all give an empty string, so a short Options list hides its trailing values. If
	    /// a value appears twice, only its first position counts.
	    /// </summary>
	    public static string GetOption(PopupValues<int> popup, int value)
	    {
		    if (popup == null) return string.Empty;
		    var index = popup.Values.IndexOf(value);
		    if (index >= 0 && popup.Options.Count > index)
			    return popup.Options[index];
		    return string.Empty;
	    }
	    
	    /// <summary>
	    /// String-keyed twin of the int overload. With BattleCheckTypes, the empty string is found
	    /// at index 0 and maps to the first label.
	    /// </summary>
	    public static string GetOption(PopupValues<string> popup, string value)
	    {
		    if (popup == null) return string.Empty;
		    var index = popup.Values.IndexOf(value);
		    if (index >= 0 && popup.Options.Count > index)
			    return popup.Options[index];
		    return string.Empty;
	    }

	    /// <summary>
	    /// Turns an id into a short label. It tries the fixed ids and buff effect kinds in the
	    /// switch first, then the battle value component's two id lists. Otherwise it returns the
	    /// id's decimal text, so an id matched nowhere, such as 42, gives "42".
	    /// </summary>
	    public static string Id2Tip(int id)
	    {
		    switch (id)
		    {
			    case 103015:
				    return "再动纹章";
			    case 103008:
				    return "物理|魔法纹章";
			    case 103021:
				    return "护盾纹章";
			    case 103030:
				    return "复活纹章";
			    case (int)BuffEffectType.Slow:
				    return "减速";
			    case (int)BuffEffectType.Freeze:
				    return "冰冻";
			    // This effect kind and the literal 18 share one label. C# rejects duplicate case
			    // values, so the constants and the literals in this switch are all distinct.
			    case (int)BuffEffectType.Stun:
			    case 18:
				    return "眩晕";
			    case (int)BuffEffectType.Silent:
				    return "沉默";
			    case (int)BuffEffectType.Burn:
				    return "灼烧";
			    case 104:
				    return "中毒";
			    case (int)BuffEffectType.Bleeding:
				    return "流血";
			    case 9001:
				    return "感电";
		    }
		    // The lists are only consulted when a singleton instance exists; without one, ids
		    // outside the switch fall straight through to their number. GanDianList is checked
		    // before YiChangList, so an id in both lists gets the first list's label.
		    if (SingleComponent<BattleValueComponent>.Instance != null)
		    {
			    if (SingleComponent<BattleValueComponent>.Instance.GanDianList.Contains(id))
				    return "感电";
			    if (SingleComponent<BattleValueComponent>.Instance.YiChangList.Contains(id))
				    return "异常状态";
		    }
		    return id.ToString();
	    }
	    
	    /// <summary>
	    /// Tells whether a skill node may run. An unavailable tree always fails, and a cond of zero
	    /// or below means there is no condition, so it passes. Otherwise cond is cast to
	    /// SkillNodeCondition, and only ExistDamage is evaluated. It passes when the release data's
	    /// CauseSkillDamage value is above zero. Every other condition value returns false.
	    /// </summary>
	    public static bool CheckNodeCond(ETRuntimeTree runtimeTree, int cond)
	    {
		    if (runtimeTree.UnAvailable) return false;
		    if (cond <= 0) return true;
		    var condition = (SkillNodeCondition) cond;
		    // Release data is fetched only after both early returns, so unconditioned nodes and
		    // unavailable trees never query it.
		    var data = runtimeTree.GetReleaseData(false);
		    var result = false;
		    if (condition == SkillNodeCondition.ExistDamage)
		    {
			    var damage = data.QueryFix64("CauseSkillDamage");
			    result = damage > 0;
		    }
		    return result;
	    }

	    /// <summary>
	    /// Labels for SkillReleaseType, paired by position with the values GetSkillReleaseTypes
	    /// loads. Their order therefore has to follow the order Enum.GetValues returns.
	    /// </summary>
	    private readonly static PopupValues<int> s_SkillReleaseTypes = new PopupValues<int>
	    {
		    Values = new List<int>(),
		    Options = new List<string> {"被动", "主动", "主要被动", "特殊触发类型",
			    "堡垒释放技能", "普攻技能", "堡垒技能", "释放召唤使技能", "释放法师技能", "释放游侠技能", "释放守护者技能", "释放首领技能", "释放英雄技能",
			    "形态技能", "刻印技能"}
	    };
	    /// <summary>
	    /// Clears and refills Values on every call and returns the same shared object, so a caller
	    /// holding an earlier result sees the refreshed list. Enum.GetValues yields values sorted
	    /// by unsigned magnitude, and that is the order the labels must match. Every enum-backed
	    /// getter below follows this same clear-and-reload pattern.
	    /// </summary>
	    public static PopupValues<int> GetSkillReleaseTypes()
	    {
		    s_SkillReleaseTypes.Values.Clear();
		    var values = System.Enum.GetValues(typeof(SkillReleaseType));
		    foreach (int value in values)
		    {
			    s_SkillReleaseTypes.Values.Add(value);
		    }
		    return s_SkillReleaseTypes;
	    }
	    
	    /// <summary>
	    /// Labels for SkillType, loaded by GetSkillTypes.
	    /// </summary>
	    private readonly static PopupValues<int> s_SkillTypes = new PopupValues<int>
	    {
		    Values = new List<int>(),
		    Options = new List<string> { "无", "魔法", "召唤", "增益", "移动魔法", "射击", "光环", "链接", "伤害类型", "治疗类型",
				    "技能对象预指定", "纯描述", "自定义"}
	    };
	    public static PopupValues<int> GetSkillTypes()
	    {
		    s_SkillTypes.Values.Clear();
		    var values = System.Enum.GetValues(typeof(SkillType));
		    foreach (int value in values)
		    {
			    s_SkillTypes.Values.Add(value);
		    }
		    return s_SkillTypes;
	    }
	    
	    /// <summary>
	    /// Trigger keys paired with labels by index. Unlike the enum-backed popups, both lists are
	    /// written out here, so a new key needs a label at the same position.
	    /// </summary>
	    public static PopupValues<string> SkillTriggerTypes = new PopupValues<string>
	    {
		    Values = new List<string>{"Common", "SkillTarget", "FightTarget", "LowHp", "TargetLowHp", "TargetHighHp", "AtkCount"
		    ,"Dead", "UnitDie", "ExistEnemy", "ExistLandEnemy", "HeroDie", "AfterSummon", "AfterUnitInit", "ExistPhysicsHero"
		    ,"SummonDie", "RaceSkill", "Forward", "EnemyCure", "BeforeHeroHurt", "BattleCheck", "TotalHpLimit", "UnitCure"},
		    Options = new List<string>{"通用", "技能目标存在", "战斗目标距离", "自身血量低于", "目标血量低于", "目标血量高于", "攻击次数触发", "自身死亡触发",
				    "单位死亡触发", "存在敌人", "存在地面敌人", "英雄死亡", "召唤技能释放后", "单位初始化后", "存在物理英雄", "己方召唤物死亡", "同种族技能", "前方敌人距离",
				    "敌方受到治愈", "英雄即将扣血前", "战斗时机点", "队伍总血量阈值", "单位回血"}
	    };
	    
	    /// <summary>
	    /// Check names paired with labels; the empty first key stands for no check and maps to the
	    /// first label.
	    /// </summary>
	    public static PopupValues<string> BattleCheckTypes = new PopupValues<string>
	    {
		    Values = new List<string>{"", "Check_StartAttack", "Check_Hit", "Check_Hited", "Check_ShapeHited", "Check_AnyHited", "Check_AnySkillHited",
		    "Check_Damage", "Check_Kill", "Check_Bleeding", "Check_PreHeroSkillHited", "Check_AllControl", "Check_FrozenControl",
		    "Check_ChangeHp", "Check_ResistControl", "Check_HeroControlResisted", "Check_Cured", "Check_Shielded",
		    "BattleCheckStartMainSkill", "BattleCheckStartShapeSkill", "BattleCheckAfterSummon", "BattleCheckBeforeHeroDie", "AfterReleaseSkill", "AfterSummon"},
		    Options = new List<string>{"无", "发起普攻", "普攻击中", "被普攻击中", "受到形态伤害", "受到任意伤害", "受到任意主技能伤害",
				    "造成任意伤害", "击杀单位", "单位造成流血", "英雄即将被技能击中", "受到任意控制", "受到冰冻控制",
		    "单位血量变化", "触发控制免疫", "抵抗英雄来源控制", "受到治疗", "获得护盾", "主技能开始释放", "形态技能开始释放",
		    "召唤物出场后", "英雄即将扣血死亡", "主技能释放后", "召唤技能开始释放（每次释放一次）"}
	    };
	    
	    
	    /// <summary>
	    /// Only two sub-kinds: 0 for none, and 1 for the accumulated health-loss label.
	    /// </summary>
	    public static PopupValues<int> BattleCheckSubTypes = new PopupValues<int>
	    {
		    Values = new List<int>{0, 1},
		    Options = new List<string>{"无", "血量累计减少"}
	    };

	    /// <summary>
	    /// Labels for SkillSite. GetSkillSites supplies the values, and a site with no label at its
	    /// index shows as empty through GetOption.
	    /// </summary>
	    private readonly static PopupValues<int> s_SkillSites = new PopupValues<int>
	    {
		    Values = new List<int>(),
		    Options = new List<string> {"-无-", "地面", "空中", "所有", "当前目标", "自身", "城堡", "部队", "组件", "英雄", "英灵",
				    "先锋","主部队 （整体）","主部队 （局部）","堡垒上目标", "装甲", "物理英雄", "魔法英雄", "召唤物", "地面移动单位", "当前前排英灵",
				    "当前后排英灵", "物理英灵", "魔法英灵", "同层英灵", "同层神圣灵域", "同层弥亚城邦", "同层自然誓约",
				    "同层天空之屿", "同层暗影国度", "同层熔铁之盟", "同层异界来客","同层最前排 (包括自己）","同层最后排 (包括自己）",
				    "神圣灵域", "弥亚城邦", "自然誓约", "天空之屿", "暗影国度", "熔铁之盟", "异界来客", "召唤使", "法师", "游侠", "守护者",
				    "下层英灵", "中层英灵", "上层英灵", "前排英灵", "中排英灵", "后排英灵", 
				    "实际层数1的目标", "实际层数2的目标", "实际层数3的目标", "死亡英雄", "英雄+装甲", "物理单位", "魔法单位", "同种单位ID的",
				    "自身召唤者", "当前战斗单位列表", "同槽位单位", "自身召唤者当前战斗单位", "自身召唤物", "能攻击自己的敌方单位",
				    "自身和自己的召唤物","绑定英雄","自己和绑定英雄","技能绑定英雄"}
	    };
			
	    public static PopupValues<int> GetSkillSites()
	    {
		    s_SkillSites.Values.Clear();
		    var values = System.Enum.GetValues(typeof(SkillSite));
		    foreach (int value in values)
		    {
			    s_SkillSites.Values.Add(value);
		    }
		    return s_SkillSites;
	    }

	    /// <summary>
	    /// Labels for SkillReleasePos, loaded by GetSkillReleasePos.
	    /// </summary>
	    private readonly static PopupValues<int> s_SkillReleasePos = new PopupValues<int>
	    {
		    Values = new List<int>(),
		    Options = new List<string> {"无", "己方城堡", "敌方城堡", "敌人数量更多的层数（上中下）", "地面单位最多的区域 （列）",
				    "空中单位最多的区域", "所有单位最多的区域", "自己", "地面中心", "最近的敌人位置", "最远的敌人位置",
				    "最近空中敌人位置", "最远空中敌人位置", "最近地面敌人位置", "最远地面敌人位置",
				    "所有单位最多的区域 地面位置", "最近的敌人 地面位置", "己方战场边缘 地面位置", "当前目标的人位置", "屏幕中心", 
				    "缓存目标", "自定义"}
	    };
	    public static PopupValues<int> GetSkillReleasePos()
	    {
		    s_SkillReleasePos.Values.Clear();
		    var values = System.Enum.GetValues(typeof(SkillReleasePos));
		    foreach (int value in values)
		    {
			    s_SkillReleasePos.Values.Add(value);
		    }
		    return s_SkillReleasePos;
	    }

	    /// <summary>
	    /// Labels for SkillScope, loaded by GetSkillScope.
	    /// </summary>
	    private readonly static PopupValues<int> s_SkillScopes = new PopupValues<int>
	    {
		    Values = new List<int>(),
		    Options = new List<string> {"无", "单体", "范围（目标作为矩形）", "行", "列", "下方列", "地面列", "斜线", "圆形点（目标作为点）",
				    "所有", "椭圆点（目标作为点）", "范围(半径）", "行(半径）", "列(半径）", "前方区域（半圆）", "前方区域（半矩形）", 
				    "前方地面列", "单位前方扇形", "单位前方矩形", "行矩形", "列矩形"}
	    };
	    public static PopupValues<int> GetSkillScope()
	    {
		    s_SkillScopes.Values.Clear();
		    var values = System.Enum.GetValues(typeof(SkillScope));
		    foreach (int value in values)
		    {
			    s_SkillScopes.Values.Add(value);
		    }
		    return s_SkillScopes;
	    }

	    /// <summary>
	    /// Labels for SkillRequire, loaded by GetSkillRequire.
	    /// </summary>
	    private readonly static PopupValues<int> s_SkillRequire = new PopupValues<int>
	    {
		    Values = new List<int>(),
		    Options = new List<string> {"-无-", "左右法师", "左右星灵", "左右弓箭手", "所有火属性", "排除自己", "倒戈", 
		    "召唤物", "怪物（不包括Boss）", "低血量比例（Other）", "排除Boss和城墙（堡垒）", "存在主动技能（需要手动释放，一般为英雄）", 
		    "排除电属性", "排除近战", "嘲讽远程（不包括当前目标）", "在移动中", "前排英灵（进入战斗本层最前面单位）",
		    "自身召唤物", "存在主技能（怪物可用）", "物理攻击", "魔法攻击", "排除装甲", "包含Buff的优先", "包含Buff",
		    "排除英灵", "在第三层", "小怪", "能吸引Boss的", "排除炮塔+部队", "魅惑 （倒戈，包括先锋）", "非指定势力",
		    "可以复活","魅惑 （倒戈，包括英雄）", "排除高级怪物（Boss和精英怪）", "排除炮塔+部队+装甲", "排除正在复活",
		    "英雄", "英灵", "先锋", "严格低于血量百分比"}
	    };
	    public static PopupValues<int> GetSkillRequire()
	    {
		    s_SkillRequire.Values.Clear();
		    var values = System.Enum.GetValues(typeof(SkillRequire));
		    foreach (int value in values)
		    {
			    s_SkillRequire.Values.Add(value);
		    }
		    return s_SkillRequire;
	    }
	    
	    /// <summary>
	    /// Labels for UnitAI values. The getter below is named after skills but reads the UnitAI
	    /// enum.
	    /// </summary>
	    private readonly static PopupValues<int> s_SkillAIs = new PopupValues<int>
	    {
		    Values = new List<int>(),
		    Options = new List<string>{"自动", "优先近距离", "优先飞行", "优先低血量", "优先Boss", "高血量", "高攻击", "高最大血量", "堡垒", "随机",
				    "高物理攻击", "高魔法攻击", "低血量百分比", "最后才是自己", "低血量上限", "先锋>低血量比例", "远距离",
				    "死亡时间（晚的在前）", "根据自身策略", "技能冷却比例回复多的优先", "远>低血量", "低魔抗", "法师优先", "技能位置近的优先",
				    "技能总冷却短", "技能冷却比例回复少的优先", "当前累计伤害最高（同伤害比较攻击）"}
	    };
	    public static PopupValues<int> GetSkillAIs()
	    {
		    s_SkillAIs.Values.Clear();
		    var values = System.Enum.GetValues(typeof(UnitAI));
		    foreach (int value in values)
		    {
			    s_SkillAIs.Values.Add(value);
		    }
		    return s_SkillAIs;
	    }
	    
	    /// <summary>
	    /// Labels for SkillSort, loaded by GetSkillSorts.
	    /// </summary>
	    private readonly static PopupValues<int> s_SkillSorts = new PopupValues<int>
	    {
		    Values = new List<int>(),
		    Options = new List<string>{"无", "英雄优先", "英灵优先", "自己优先", "绑定优先", "先锋优先", "辅助优先"}
	    };
	    public static PopupValues<int> GetSkillSorts()
	    {
		    s_SkillSorts.Values.Clear();
		    var values = System.Enum.GetValues(typeof(SkillSort));
		    foreach (int value in values)
		    {
			    s_SkillSorts.Values.Add(value);
		    }
		    return s_SkillSorts;
	    }

	    /// <summary>
	    /// Message ids keyed by string, with an empty key for none. Despite the Get prefix, this is
	    /// a field, not a method.
	    /// </summary>
	    public static PopupValues<string> GetMsgIds = new PopupValues<string>
	    {
		    Values = new List<string>{"", "ReleaseCollectionSkill", "ReleaseThroneSkill", "ReleaseDroneSkill"},
		    Options = new List<string>{"无", "释放收藏品技能", "释放契物技能", "释放无人机技能"}
	    };

	    /// <summary>
	    /// Damage formula codes: 0 is the general case and the rest are listed by hand, paired by
	    /// position with their labels.
	    /// </summary>
	    public static PopupValues<int> DamageType = new PopupValues<int>
	    {
		    Values = new List<int>{0, 1020, 1021, 1024, 1025, 1026, 1027, 1029, 1030, 1031, 1032, 1033, 1034},
		    Options = new List<string>{"通用","血量百分比伤害", "自身血量百分比伤害", "具体值", "已损失生命比例", "记录值", "每损失生命比例增加伤害", "治疗量", "上次受到的伤害", "无视防御伤害", "处决", "触发单位的攻击伤害", "攻击百分比伤害"}
	    };

	    public static PopupValues<int> DamageLimitUnit = new PopupValues<int>
	    {
		    Values = new List<int> {0,1,2},
		    Options = new List<string>{"默认","触发单位-to", "触发来源-from"}
	    };
	    
	    /// <summary>
	    /// The values aren't in numeric order (501 precedes 500), so each label belongs to the
	    /// value at the same position, not to a sorted sequence.
	    /// </summary>
	    public static PopupValues<int> DamageKind = new PopupValues<int>
	    {
		    Values = new List<int> {0, 1, 50, 100, 
			    101, 102, 
				501, 500, 
				9999999, 998,
				12},
		    Options = new List<string>{"默认", "其它", "Buff", "反弹", "分担", "转移",
		    "初始化", "特殊", "技能", "真实", "无视护盾"}
	    };
	    
	    private readonly static PopupValues<int> s_SkillAnims = new PopupValues<int>
	    {
		    Values = new List<int>(),
		    Options = new List<string> {"无", "攻击", "技能", "技能2", "技能3", "技能4"}
	    };
	    /// <summary>
	    /// Skips Idle, Run, Die and Other and keeps the remaining UnitState values in enum order.
	    /// Those kept values must line up with the labels in s_SkillAnims.
	    /// </summary>
	    public static PopupValues<int> GetSkillAnims()
	    {
		    s_SkillAnims.Values.Clear();
		    var values = System.Enum.GetValues(typeof(UnitState));
		    foreach (UnitState value in values)
		    {
			    if (value == UnitState.Idle ||
			        value == UnitState.Run ||
			        value == UnitState.Die ||
			        value == UnitState.Other) continue;
			    s_SkillAnims.Values.Add((int)value);
		    }
		    return s_SkillAnims;
	    }
	    
	    /// <summary>
	    /// Labels for SummonPos, loaded by GetSummonPos.
	    /// </summary>
	    private readonly static PopupValues<int> s_SkillSummonPos = new PopupValues<int>
	    {
		    Values = new List<int>(),
		    Options = new List<string>
		    {
			    "默认（单个随机行，多个平均行）", 
			    "居中行", 
			    "指定行", 
			    "技能释放位置",
			    "召唤者附近", 
			    "行偏移",
			    "召唤者附近随机行",
			    "自定义"
		    }
	    };
	    public static PopupValues<int> GetSummonPos()
	    {
		    s_SkillSummonPos.Values.Clear();
		    var values = System.Enum.GetValues(typeof(SummonPos));
		    foreach (int value in values)
		    {
			    s_SkillSummonPos.Values.Add(value);
		    }
		    return s_SkillSummonPos;
	    }

	    /// <summary>
	    /// Labels for RefTriggerType, loaded by GetRefTriggerType.
	    /// </summary>
	    private readonly static PopupValues<int> s_RefTriggerType = new PopupValues<int>
	    {
		    Values = new List<int>(),
		    Options = new List<string> {"无", "开始时", "单个技能单波结束后", "单个技能最后一次结束后", "单个技能实际结束后",
		    "针对技能初始配置", "针对实施目标", "针对每次释放成功，不锁定目标", "造成技能伤害", "针对射击实施目标",
		    "针对实时更新的目标", "针对目标释放Buff","击杀目标 （单个目标指定）","击杀完目标 (全部目标伤害完后触发）",
		    "针对击中目标（造成伤害，是否暴击）", "针对技能目标（选中+实时）", "特殊", "更新技能", "召唤物技能", "倒戈结束后", "目标位置",
		    "攻击前触发", "攻击时触发", "濒死前触发", "倒戈状态变化触发", "护盾状态变化", "攻击准备前触发", "主技能释放后触发", "主技能开始释放触发",
		    "击中目标","被攻击","受到任意伤害","造成任意伤害","召唤单位后","受到任意技能伤害", "发起攻击或主技能", "暴击"
		    }
	    };
	    public static PopupValues<int> GetRefTriggerType()
	    {
		    s_RefTriggerType.Values.Clear();
		    var refTypes = System.Enum.GetValues(typeof(RefTriggerType));
		    foreach (int value in refTypes)
		    {
			    s_RefTriggerType.Values.Add(value);
		    }
		    return s_RefTriggerType;
	    }

	    /// <summary>
	    /// Labels for EffectType, loaded by GetEffectType.
	    /// </summary>
	    private readonly static PopupValues<int> s_EffectType = new PopupValues<int>
	    {
		    Values = new List<int>(),
		    Options = new List<string>
		    {
			    "未分类", "增益", "属性增加", "护盾",
			    "持续回血", "减益", "属性下降", "控制", "持续伤害"
		    }
	    };
	    public static PopupValues<int> GetEffectType()
	    {
		    s_EffectType.Values.Clear();
		    var types = System.Enum.GetValues(typeof(EffectType));
		    foreach (int value in types)
		    {
			    s_EffectType.Values.Add(value);
		    }
		    return s_EffectType;
	    }
	    
		/// <summary>
		/// Feature target codes listed out of numeric order (51 sits third), matched to labels by
		/// position.
		/// </summary>
		public static PopupValues<int> FeatureTargets = new PopupValues<int>
		{
			Values = new List<int>(){0, 1, 51, 10, 11, 31, 30, 32},
			Options = new List<string>() { "针对目标", "针对队伍", "针对敌方队伍", "针对目标 (重置)", "针对队伍 (重置)", "针对目标 (释放者存活时)", "针对队伍 (目标存活时)", "针对敌方队伍 (目标存活时)"}
		};
		
		/// <summary>
		/// Maps an attribute target name, either an enum name or a fixed key such as "Land", to its
		/// ext code. Only the AddExtAttr overloads write to it, and they run only inside the first
		/// GetAttrTargets call.
		/// </summary>
		public static Dictionary<string, int> Attr2ExtType = new Dictionary<string, int>();
		/// <summary>
		/// Option labels with section headers. GetAttrTargets builds the matching values, putting
		/// "" at the first position and "-0" to "-5" at the header positions, so headers never
		/// receive an ext code.
		/// </summary>
		private static PopupValues<string> s_AttrTargets = new PopupValues<string>
		{
			Values = new List<string>(),
			Options = new List<string>
			{
				"无",
				"--------单位类型---------",
				"英雄", "英灵", "先锋", "部队", "炮塔", "装甲", "召唤物", "堡垒",
				"--------单位势力---------",
				"弥亚城邦", "自然誓约", "天空之屿", "熔铁之盟", "神圣灵域", "暗影国度", "至高灵域",
				"--------单位职业---------",
				"召唤使", "法师", "游侠", "守护者", "先锋",
				"--------单位位置---------",
				"地面", "空中",
				"--------单位层数---------",
				"一层", "二层", "三层",
				"--------单位攻击类型---------",
				"物理", "魔法",
			}
		};
		/// <summary>
		/// Builds the attribute target list once: if Values is already non-empty it returns
		/// straight away, so later calls neither rebuild the list nor touch Attr2ExtType. The
		/// AddExtAttr calls must run in label order, section by section: unit types, races, jobs,
		/// position, floor and attack kind.
		/// </summary>
		public static PopupValues<string> GetAttrTargets()
		{
			if (s_AttrTargets.Values.Count > 0) return s_AttrTargets;
			s_AttrTargets.Values.Clear();
			s_AttrTargets.Values.Add("");
			s_AttrTargets.Values.Add("-0");
			AddExtAttr(s_AttrTargets.Values, UnitType.Hero);
			AddExtAttr(s_AttrTargets.Values, UnitType.Guard);
			AddExtAttr(s_AttrTargets.Values, UnitType.Charger);
			AddExtAttr(s_AttrTargets.Values, UnitType.Army);
			AddExtAttr(s_AttrTargets.Values, UnitType.Turret);
			AddExtAttr(s_AttrTargets.Values, UnitType.Armor);
			AddExtAttr(s_AttrTargets.Values, "Summon", 109001);
			AddExtAttr(s_AttrTargets.Values, UnitType.Castle);
			s_AttrTargets.Values.Add("-1");
			AddExtAttr(s_AttrTargets.Values, UnitRace.Human);
			AddExtAttr(s_AttrTargets.Values, UnitRace.Demon);
			AddExtAttr(s_AttrTargets.Values, UnitRace.Elf);
			AddExtAttr(s_AttrTargets.Values, UnitRace.Machinery);
			AddExtAttr(s_AttrTargets.Values, UnitRace.Demigod);
			AddExtAttr(s_AttrTargets.Values, UnitRace.Darkin);
			AddExtAttr(s_AttrTargets.Values, UnitRace.SpiritRealm);
			s_AttrTargets.Values.Add("-2");
			var types = System.Enum.GetValues(typeof(UnitJob));
			foreach (UnitJob value in types)
			{
				// Only UnitJob values above zero and below 6 are added under the job header.
				if (value <= 0 || value >= (UnitJob)6) continue;
				AddExtAttr(s_AttrTargets.Values, value);
			}
			s_AttrTargets.Values.Add("-3");
			AddExtAttr(s_AttrTargets.Values, "Land", 100501);
			AddExtAttr(s_AttrTargets.Values, "Air", 100502);
			s_AttrTargets.Values.Add("-4");
			AddExtAttr(s_AttrTargets.Values, UnitFloor.Floor1);
			AddExtAttr(s_AttrTargets.Values, UnitFloor.Floor2);
			AddExtAttr(s_AttrTargets.Values, UnitFloor.Floor3);
			s_AttrTargets.Values.Add("-5");
			AddExtAttr(s_AttrTargets.Values, "Physics", 100601);
			AddExtAttr(s_AttrTargets.Values, "Magic", 100602);
			return s_AttrTargets;
		}

		/// <summary>
		/// Returns the ext code stored for key, or 0 when the map is null or lacks the key. An
		/// empty map first triggers GetAttrTargets to populate it. For example, GetExtAttr("Land")
		/// gives 100501 once that has run.
		/// </summary>
		public static int GetExtAttr(string key)
		{
			if (BehaviourHelper.Attr2ExtType == null) return 0;
			if (BehaviourHelper.Attr2ExtType.Count <= 0) BehaviourHelper.GetAttrTargets();
			if (BehaviourHelper.Attr2ExtType.TryGetValue(key, out var ext)) return ext;
			return 0;
		}

		/// <summary>
		/// Reverse lookup: scans the map for an entry whose code equals attr and returns its key.
		/// It returns an empty string when none matches, and after the same lazy population as
		/// GetExtAttr.
		/// </summary>
		public static string GetExtAttrType(int attr)
		{
			if (BehaviourHelper.Attr2ExtType == null) return string.Empty;
			if (BehaviourHelper.Attr2ExtType.Count <= 0) BehaviourHelper.GetAttrTargets();
			string type = string.Empty;
			// The callback records the key and returns true on a match, and returns false for
			// every other entry.
			BehaviourHelper.Attr2ExtType.Foreach((key, value) =>
			{
				if (value == attr)
				{
					type = key;
					return true;
				}
				return false;
			});
			return type;
		}

		/// <summary>
		/// Each overload appends the enum's name to the list and stores that name in Attr2ExtType
		/// with the code from ETHotfix.AttrType.GetEnumType. The namespace is spelled out because
		/// this class also declares a field named AttrType, which a bare name would resolve to. A
		/// repeated name overwrites the earlier code through the indexer instead of throwing.
		/// </summary>
		static void AddExtAttr(List<string> list, UnitType type)
		{
			var type1 = type.ToString();
			list.Add(type.ToString());
			BehaviourHelper.Attr2ExtType[type1] = ETHotfix.AttrType.GetEnumType(type);
		}
		
		static void AddExtAttr(List<string> list, UnitRace type)
		{
			var type1 = type.ToString();
			list.Add(type.ToString());
			BehaviourHelper.Attr2ExtType[type1] = ETHotfix.AttrType.GetEnumType(type);
		}
		
		static void AddExtAttr(List<string> list, UnitJob type)
		{
			var type1 = type.ToString();
			list.Add(type.ToString());
			BehaviourHelper.Attr2ExtType[type1] = ETHotfix.AttrType.GetEnumType(type);
		}
		
		/// <summary>
		/// For keys with no enum behind them; the caller passes the ext code directly.
		/// </summary>
		static void AddExtAttr(List<string> list, string type, int extType)
		{
			var type1 = type;
			list.Add(type);
			BehaviourHelper.Attr2ExtType[type1] = extType;
		}
		
		static void AddExtAttr(List<string> list, UnitFloor type)
		{
			var type1 = type.ToString();
			list.Add(type.ToString());
			BehaviourHelper.Attr2ExtType[type1] = ETHotfix.AttrType.GetEnumType(type);
		}
		
		/// <summary>
		/// Labels for MethodTriggerType, loaded by GetMethodTriggerTypes.
		/// </summary>
		private static PopupValues<int> s_MethodTriggerTypes = new PopupValues<int>
		{
			Values = new List<int>(),
			Options = new List<string> { "激活", "攻击", "击中（普攻）", "受击", "濒死", "死亡", "击杀", "血量变化", "存活变化", "射击时", "攻击前", "濒死 （实际扣血前）", "暴击",
			"护盾变化", "释放主技能", "受到治疗", "召唤使血量变化", "造成任意伤害(普攻|技能）", "召唤", "无暴击", "受击(所有|不包括反弹伤害）", "攻击物理", "攻击魔法",
			"受到物理攻击", "受到魔法攻击", "攻击近战", "攻击远程", "主技能击中", "增加护盾时触发", "改变锁定目标", "己方作为主技能目标", "敌方作为主技能目标",
			"移除护盾时触发", "治疗目标时", "释放主技能后","受到物理普攻","受到魔法普攻","造成物理攻击","造成魔法攻击", "召唤物死亡", "受击(普攻|技能）",
			"眩晕", "计算伤害时触发", "计算Buff持续时间触发", "添加buff前", "激活Buff后", "即将被击中", "发起攻击或主技能", "释放主技能前", "闪避", "被暴击", "任意敌人死亡" ,
			"守护者释放的护盾移除时", "进入战斗"}
		};
		public static PopupValues<int>  GetMethodTriggerTypes()
		{
			s_MethodTriggerTypes.Values.Clear();
			var values = System.Enum.GetValues(typeof(MethodTriggerType));
			foreach (int value in values)
			{
				s_MethodTriggerTypes.Values.Add(value);
			}
			return s_MethodTriggerTypes;
		}
		
		/// <summary>
		/// Attribute picker built from ATTR_TYPE constants, with 0 for none.
		/// </summary>
		public static PopupValues<int> GetUnitAttribute = new PopupValues<int>
		{
			Values = new List<int>{ 0, 
				ATTR_TYPE.DAMAGE, ATTR_TYPE.ATTACK_BASE_VALUE, ATTR_TYPE.ATTACK,
				ATTR_TYPE.MAX_HP, ATTR_TYPE.DEFENSE_MELEE, ATTR_TYPE.DEFENSE_MAGIC, ATTR_TYPE.ATTACK_SPEED
			},
			Options = new List<string>{ "无", "伤害", "基础攻击", "攻击",
				"最大血量", "物防", "法防", "攻速"
			}
		};

		/// <summary>
		/// Hand-written attribute codes matched to labels by position.
		/// </summary>
		public static PopupValues<int> GetUnitAttrTypes = new PopupValues<int>
		{
			Values = new List<int>{ 0, 99056, 
				99002, 
				99001, 99006, 99007, 99060, 
				99904, 99901, 99902, 
				99903, 99905, 99906,
			},
			Options = new List<string>{ "无", "伤害", "攻击", "最大血量", "物防",
				"法防", "攻速", "每损失5%血量", "每损失10%血量", "当前技能目标数量", "记录值", "攻击乘暴击伤害", "目标最大血量"}
		};
		
		/// <summary>
		/// Buff kinds: plain codes first, then the BuffEffectType kinds that Id2Tip also names,
		/// then two more codes.
		/// </summary>
		public static PopupValues<int> BuffTypes = new PopupValues<int>
		{
			Values = new List<int> {0, 201, 206, 205,
				663, 
				(int)BuffEffectType.Stun, (int)BuffEffectType.Freeze, (int)BuffEffectType.Slow, 
				(int)BuffEffectType.Silent, (int)BuffEffectType.Burn, (int)BuffEffectType.Bleeding,
				10001,
				10099
				},
			Options = new List<string>{"自定义", "治疗", "治疗值", "护盾治疗",
				"过量治疗", 
				"眩晕", "冰冻", "减速", "沉默","灼烧", "流血", "感电", "异常状态"}
		};
		
		/// <summary>
		/// Values and labels match by position. The values -1 to -5 sit at the section header
		/// labels, while -99 is not a header and pairs with an ordinary entry in the fourth
		/// section. Inserting an entry means adding to both lists at the same place.
		/// </summary>
		public static PopupValues<int> BuffSelectTypes = new PopupValues<int>
		{
			Values = new List<int> {
				0, -1, 
				60, 
				3, 100, 101,
				102, 103, 104, 
				105, 9, 106, 
				107, 13,
				-2, 
				6,
				71, 110, 111,
				112, 113, 114, 
				115, 10, 116, 
				117, 12, 
				48, 
				-3, 
				120, 426,
				-4, 8, 
				85, 86, 87, 88,
				73, 96, 97,
				57, 
				420,
				-99,
				-5,
				301,
				302,
				303,
				304,
				305,
				306,
				307,
				308,
				309,
				310,
				311,
				312,
				313,
				314,
				315,
				316,
				317,
				339,
				},
			Options = new List<string> {
				"自定义", 
				"----增益属性----", "移动速度提升",
				"攻速上升", "物攻提升百分比", "法攻提升百分比",
				"物防提升百分比", "法防提升百分比", "攻击力加成百分比",
				"防御加成百分比", "伤害加成百分比", "物攻减免百分比", 
				"法伤减免百分比", "伤害减免百分比",

				"----减益属性----", "移动速度下降", 
				"攻速下降", "物攻下降百分比", "法攻下降百分比",
				"物防下降百分比", "法防下降百分比", "攻击下降百分比",
				"防御下降百分比", "伤害下降百分比", "受到物攻伤害加深百分比",
				"受到法攻伤害加深百分比", "承受伤害加深", "重伤", 

				"----持续效果----", "灼烧", "流血", 
				
				"----其它----", "眩晕",
				"对血量低于界限的敌人时，伤害提升", "对血量高于界限的敌人时，伤害提升",
				"对距离近于界限的敌人时，伤害提升", "对距离远于界限的敌人时，伤害提升",
				"免疫控制", "触发技能", "印记|特效", 
				"护盾值", "自定义方法", "自定义类型", 
				
				"----关联----",
				"血量高于X%，添加子buff", "血量低于X%，添加子buff",
				"绑定Buff （有持续时间LastTime，持续时间刷新重置子buff， 结束后连同绑定Buff一起销毁）", "给来源者(有召唤者算主人)加Buff",
				"血量每降低X%，给自己添加Buff", "累积次数给自己添加Buff", "累积次数给目标添加Buff", 
				"同种单位添加Buff", "给自己加Buff", "给目标添加Buff",
				"召唤者血量每下降X%，给召唤物添加Buff", "首次血量下降到X%，给自己添加Buff",
				"召唤者血量高于X%，给自己添加Buff", "召唤者血量低于X%，给自己添加Buff",
				"每经过X秒，给自己增加子buff", "连续攻击同一目标X次，给目标添加Buff", "累计受到X伤害，给自己增加Buff",
				"累计扣除x%最大血量，给自己增加Buff"
			}
		};

		/// <summary>
		/// Race labels whose values GetUnitRaces writes out by hand.
		/// </summary>
		private static PopupValues<int> s_UnitRaces = new PopupValues<int>
		{
			Values = new List<int>(),
			Options = new List<string>
			{
				"弥亚城邦", "自然誓约", "天空之屿",
				"熔铁之盟", "神圣灵域", "暗影国度",
				"至高灵域"
			}
		};
		/// <summary>
		/// Type labels for GetUnitTypes: the enum values it keeps come first, then the nine values
		/// 10001 to 10009.
		/// </summary>
		private static PopupValues<int> s_UnitTypes = new PopupValues<int>
		{
			Values = new List<int>(),
			Options = new List<string>
			{
				"怪物", "先锋", "英灵", "堡垒",
				"召唤物", "部队", "部队个体", "炮塔",
				"装甲", "援军", "英雄", "Boss",
				"主部队","小怪","精英","可倒戈", "物理攻击", "魔法攻击", "精英和Boss", "可攻击目标"
			}
		};

		/// <summary>
		/// Loads race codes in a fixed, non-numeric order that pairs with the labels. The order and
		/// labels are the same as the first seven entries of s_UnitRaceType.
		/// </summary>
		public static PopupValues<int> GetUnitRaces()
		{
			s_UnitRaces.Values.Clear();
			s_UnitRaces.Values.Add(2);
			s_UnitRaces.Values.Add(3);
			s_UnitRaces.Values.Add(4);
			s_UnitRaces.Values.Add(6);
			s_UnitRaces.Values.Add(1);
			s_UnitRaces.Values.Add(5);
			s_UnitRaces.Values.Add(31);
			return s_UnitRaces;
		}

		/// <summary>
		/// Keeps UnitType values of 51 or below, except Amplifier, in Enum.GetValues order, then
		/// appends 10001 to 10009. The labels must cover both parts in that order.
		/// </summary>
		public static PopupValues<int> GetUnitTypes()
		{
			s_UnitTypes.Values.Clear();
			var types = System.Enum.GetValues(typeof(UnitType));
			foreach (UnitType value in types)
			{
				if ((int)value > 51 || value == UnitType.Amplifier) continue;
				s_UnitTypes.Values.Add((int)value);
			}
			for (int i = 10001; i <= 10009; i++)
			{
				s_UnitTypes.Values.Add(i);
			}
			return s_UnitTypes;
		}

		/// <summary>
		/// Effect anchor places numbered 0 to 13 in order, so each value also equals its label's
		/// index.
		/// </summary>
		public static PopupValues<int> EffectPlaces = new PopupValues<int>
		{
			Values = new List<int>{0, 1, 2,3,4,5,6,7,8,9,
				10,11,12,13},
			Options = new List<string>{"脚底", "中心点", "头部",
				"堡垒组件", "受击点", "地面位置", "斜线位置2X",
				"仅位置", "射击偏移", "地图中心点", "所在层", "挂载堡垒", "相邻层", "所在层前方"}
		};
		
		/// <summary>
		/// Position correction kinds 0 to 5, each equal to its label's index.
		/// </summary>
		public static PopupValues<int> SkillPosCheckType = new PopupValues<int>
		{
			Values = new List<int>{0, 1, 2,3,4,5,},
			Options = new List<string>{"无修正","地图中心点", "己方地图限制",
				"敌方地图限制", "己方战场限制", "敌方战场限制"}
		};
		/// <summary>
		/// Attribute names keyed by string, with "" for none. This field's name is the reason
		/// AddExtAttr has to write ETHotfix.AttrType in full.
		/// </summary>
		public static PopupValues<string> AttrType = new PopupValues<string>
		{
			Values = new List<string>{ "",  "Hp",  "Atk",  "Atn",  "Int",  "Def",  "Res",  "Crit"},
			Options = new List<string>{ "无", "生命值", "攻击力", "物理攻击",
				"魔法攻击", "物理防御", "魔法防御", "暴击"}
		};
		/// <summary>
		/// Job codes 1 to 5 with their labels.
		/// </summary>
		public static PopupValues<int> s_UnitJobType = new PopupValues<int>()
		{
			Values = new List<int>{ 1, 2, 3, 4, 5 },
			Options = new List<string>{ "召唤师", "法师", "游侠", "辅助", "先锋" }
		};
		
		/// <summary>
		/// Race codes for any unit, paired by position; the first seven match what GetUnitRaces
		/// loads.
		/// </summary>
		public static PopupValues<int> s_UnitRaceType = new PopupValues<int>()
		{
			Values = new List<int>{ 2, 3, 4, 6, 1, 5, 31, 50,
				51, 52, 53, 101, 102, 103, 104, 105,
				106, 107, 108, 109, 200, 700,},
			Options = new List<string>{ "弥亚城邦", "自然誓约", "天空之屿", "熔铁之盟", "神圣灵域", "暗影国度", "至高灵域", "召唤物",
				"巨人", "天使", "尘魔", "魔兽", "兽人", "地精", "精灵", "元素", "魔族", "龙族", "机械", "蜘蛛", "深渊图腾", "城墙"}
		};

		/// <summary>
		/// Comparison operator keys with labels, ending with two counting modes.
		/// </summary>
		public static PopupValues<string> ConditionOpTypes = new PopupValues<string>
		{
			Values = new List<string>{ "Equal", "NoEqual", "Greater", "Smaller", "GreaterEqual", "SmallerEqual", "EveryN", "EveryNNext"},
			Options = new List<string>{ "等于", "不等于", "大于", "小于"
				, "大于等于", "小于等于", "每N次", "每N次的下一次"}
		};
    }
}
