using ETModel;
using NPBehave;
using System;

namespace ETHotfix
{
    // 清除特效
    [Serializable, NodeMenuLabel("0_表现/清除特效")]
    public class NPClearEffect : NPImpactData
    {
        // 特效名称
        [SerializeField, CustomLabel("特效名称")]
        public System.String Effect;
    }

}
