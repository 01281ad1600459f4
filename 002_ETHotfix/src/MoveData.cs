using NPBehave;

namespace ETHotfix
{
    /// <summary>
    /// 移动数据
    /// </summary>
    [System.Serializable]
    public class MoveData
    {
        /// <summary>
        /// 伤害比例
        /// </summary>
        [CustomLabel("伤害比例")]
        public float DamagePercent;
        /// <summary>
        /// 范围
        /// </summary>
        [CustomLabel("范围")]
        public float Area;
        /// <summary>
        /// 持续时间
        /// </summary>
        [CustomLabel("持续时间")]
        public float LastTime;
        /// <summary>
        /// 速度
        /// </summary>
        [CustomLabel("速度")]
        public float Speed;
        /// <summary>
        /// 加速度
        /// </summary>
        [CustomLabel("加速度")]
        public float Acceleration;
        /// <summary>
        /// 移动特效
        /// </summary>
        [CustomLabel("移动特效")]
        public string Effect;
        /// <summary>
        /// 特效绑定位置
        /// </summary>
        [Popup(nameof(GetEffectPlaces), true)]
        [CustomLabel("特效绑定位置")]
        public int EffectPlace;
        /// <summary>
        /// 击中特效
        /// </summary>
        [CustomLabel("击中特效")]
        public string HitEffect;

        /// <summary>
        /// 重复检测间隔
        /// </summary>
        [CustomLabel("重复检测间隔")]
        public float CheckInteval;
        /// <summary>
        /// 检测宽度
        /// </summary>
        [CustomLabel("检测宽度")]
        public float CheckWeight;
        /// <summary>
        /// 检测高度
        /// </summary>
        [CustomLabel("检测高度")]
        public float CheckHeight;
        /// <summary>
        /// 击退距离
        /// </summary>
        [CustomLabel("击退距离")]
        public float HitBack;
        /// <summary>
        /// 终点停留时间
        /// </summary>
        [CustomLabel("终点停留时间")]
        public float StayTime;
        /// <summary>
        /// 冲锋动画
        /// </summary>
        [CustomLabel("冲锋动画")]
        public string AnimName;
        /// <summary>
        /// 动画延迟时长
        /// </summary>
        [CustomLabel("动画延迟时长")]
        public float DelayTime;

        /// <summary>
        /// 皮肤支持
        /// </summary>
        [SerializeFieldList(EmptyLabel = "无", CustomLabel = "皮肤支持")]
        public StringList Skins = new StringList();

        /// <summary>
        /// 增益
        /// </summary>
        [SerializeFieldList(EmptyLabel = "无", CustomLabel = "增益")]
        public SingleBuffDataList BuffList;
        /// <summary>
        /// 是否返回
        /// </summary>
        [CustomLabel("是否返回")]
        public bool IsBack;
        /// <summary>
        /// 固定方向
        /// </summary>
        [CustomLabel("固定方向")]
        public bool IsFixDir;

        /// <summary>
        /// Shown in the editor only while IsBack is checked, through GetIsBack.
        /// </summary>
        [Conditional(nameof(GetIsBack), BoolTest.ShowIfTrue)]
        [CustomLabel("返回伤害比例")]
        public float BackDamagePercent;
        /// <summary>
        /// Same condition as BackDamagePercent. It has no initializer, so it can be null; NPCharge
        /// checks for that before use.
        /// </summary>
        [Conditional(nameof(GetIsBack), BoolTest.ShowIfTrue)]
        [SerializeFieldList(EmptyLabel = "无", CustomLabel = "返回增益")]
        public SingleBuffDataList BackBuffList;

        /// <summary>
        /// Editor hooks referenced by nameof from the Popup and Conditional attributes above; they
        /// carry no battle data.
        /// </summary>
        public PopupValues<int> GetEffectPlaces => BehaviourHelper.EffectPlaces;
        public bool GetIsBack => this.IsBack;
    }
}
