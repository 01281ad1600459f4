namespace ETHotfix
{
    /// <summary>
    /// 效果类型（对应Model中效果类型枚举）
    /// </summary>
    public static class ImpactType
    {
		/// <summary>
		/// 召唤
		/// </summary>
		public const string Summon = "Summon";
        /// <summary>
        /// 魔法效果（自身显示） 
        /// </summary>
        public const string MagicEffect = "MagicEffect";
        /// <summary>
        /// 魔法效果（目标显示）
        /// </summary>
        public const string MagicEffectTarget = "MagicEffectTarget";
		/// <summary>
		/// 伤治疗（溅射暂未体现，是角色的溅射属性） 
		/// </summary>
		public const string Damage = "Damage";
		/// <summary>
		/// 解锁技能
		/// </summary>
		public const string UnlockSkill = "UnlockSkill";
        /// <summary>
        /// 特性效果
        /// </summary>
        public const string Feature = "Feature";
        /// <summary>
        /// 攻击
        /// </summary>
        public const string ShootTarget = "ShootTarget";
        /// <summary>
        /// 重置冷却
        /// </summary>
        public const string ResetCd = "ResetCd";
        /// <summary>
        /// 摄像机震动
        /// </summary>
        public const string ShakeCamera = "ShakeCamera";
    }

}
