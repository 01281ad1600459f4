/*
 * Fights a single theme boss across several steps. The boss spawns at level 120 in the middle row
 * and is moved toward the player side if it can move. Each time it dies before the last step, it
 * is refilled with the next step's HP and stronger attack and attack speed. Step and ThemeId
 * select the per-step boss config, and Step is exported in full quick data and read back in
 * CopyBattleResult. Theme weaknesses and the VIP damage bonus are applied to the player camp on
 * entering, and the battle always counts as won.
 */
using System;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 主题圣域Boss的战斗
    /// </summary>
    public class ThemeBossBattleField : BaseBattleField
    {
        public int ThemeId;

        /// <summary>
        /// Current boss step. It starts at 1 on load, never passes GetMaxStep, and picks the config
        /// in GetBossConfig.
        /// </summary>
        public int Step;

        /// <summary>
        /// Running totals of each step's AtkUp and AtkSpeedUp, written into buff 2119 on every step
        /// change.
        /// </summary>
        private Fix64 m_AtkUp = Fix64.zero;

        private Fix64 m_AtkSpeedUp = Fix64.zero;
        public int ThemeDay;

        public int BossId;

        public bool IsVip;

        public Fix64 VipBossDamage;

        public override BattleType BattleType => BattleType.ThemeBoss;

        public override TeamType TeamType => TeamType.Tower;

        public override bool AlwaysWin => true;

        public override bool BeforeBattleResult => true;

        public override bool PreJumpBeforeFight => true;

        public override bool IsBossDamage => true;

        public override bool CloseTacticsSet => true;

        public override bool CantExit => true;

        protected override void OnAwake()
        {
            base.OnAwake();
        }

        protected override void OnDisposed()
        {
            base.OnDisposed();
            // Resets state so a reused field starts again at step 1, with no boss and no
            // accumulated bonuses.
            this.Step = 1;
            this.Boss = null;
            this.m_AtkUp = Fix64.zero;
            this.m_AtkSpeedUp = Fix64.zero;
        }

        protected override void OnEnterBattle()
        {
            BattleTime = 90;
            RefreshWeaks();
            FillLogDb.SetInt("tId", ThemeId);
            FillLogDb.SetInt("tDay", ThemeDay);
            FillLogDb.SetInt("boss", BossId);
            FillLogDb.SetBoolean("tVip", IsVip);
            FillLogDb.SetFix64("tDam", VipBossDamage);

            base.OnEnterBattle();
        }

        private void RefreshWeaks()
        {
            var cfg = ThemeBossWeakConfigCategory.Instance.GetConfig(ThemeId, ThemeDay);
            var weaks = cfg?.AddArray;
            if (weaks != null && weaks.Length > 0)
            {
                for (int i = 0; i < weaks.Length; i++)
                {
                    var item = weaks[i];
                    // Each weak race in the config gives the player camp that race's
                    // FinalDamagePlus at 100 plus BuffValue; for example, BuffValue 20 gives 120.
                    RefreshCampAttr(BattleCamp.Player, $"{(UnitRace)item}FinalDamagePlus", Fix64.hundred + cfg.BuffValue, 37);
                }
            }
            if (this.IsVip)
            {
                RefreshCampAttr(BattleCamp.Player, "Damage", this.VipBossDamage, 37);
            }
        }

        public override void FillData(DData data)
        {

            this.ThemeId = data.QueryInt("tId", 0);
            this.ThemeDay = data.QueryInt("tDay", 0);
            if (this.ThemeDay <= 0)
            {
                // Falls back to the lower-case key when tDay is missing or not positive.
                this.ThemeDay = data.QueryInt("tday", 0);
            }
            this.BossId = data.QueryInt("boss", 0);
            this.IsVip = data.QueryBoolean("tVip", false);
            this.VipBossDamage = data.QueryFix64("tDam");

        }

        protected override void OnConfig(object args)
        {
            if (args != null)
            {
                // args is an object array in the order ThemeId, ThemeDay, BossId, IsVip,
                // VipBossDamage, and each element must have exactly the type its cast expects.
                var data = (object[])args;
                this.ThemeId = (int)data[0];
                this.ThemeDay = (int)data[1];
                this.BossId = (int)data[2];
                this.IsVip = (bool)data[3];
                this.VipBossDamage = (Fix64)data[4];
            }
        }

        public override DData ExportQuickData(bool isFull = true)
        {
            DData data = base.ExportQuickData(isFull);
            if (isFull)
            {
                data.SetInt("step", this.Step);
            }
            return data;
        }

        public override void CopyBattleResult(DData db)
        {
            base.CopyBattleResult(db);
            this.Step = db.QueryInt("step", 0);
        }

        protected override void OnLoad()
        {
            LoadLevel().Coroutine();
        }

        private async ETVoid LoadLevel()
        {
            try
            {
                // Reset first so GetBossConfig reads step 1.
                this.Step = 1;
                var cfg = GetBossConfig();
                this.SetEnemyMaxHp(cfg.Hp);
                var unitcfg = UnitConfigCategory.Instance.Get(this.BossId);
                int lv = 120;
                var data = BattleUnit.CreateEnemyUnitData(unitcfg.Id, lv);
                // Overrides the unit's HP with the step's max HP, truncated to int.
                data.BattleData.SetSpecialAttr("Hp", (Fix64)(int)GetEnemyMaxHp(), false);
                //强制中间开始
                int maxRow = SingleComponent<MapComponent>.Instance.GetMaxRow(data.Site);
                int row = maxRow / 2;
                Boss = BattleUnit.LoadEnemy(row, data, LevelBirthDirect.None, default(Fix64));

                this.DamageUnit = this.Boss.Id;
                //强制靠近己方
                if (data.IsCanMoveUnit)
                {
                    // A close-range boss is placed at the map limit plus its attack range minus
                    // its body width plus 2. Any other boss stands one castle body width plus its
                    // attack range past the castle's x.
                    Fix3 pos = this.Boss.Position;
                    if (this.Boss.RefData.IsClose)
                    {
                        Fix64 limit = this.Boss.GetMapLimit(true, true);
                        pos.x = limit + this.Boss.UnitData.AtkArea - this.Boss.FullBodyWidth + 2;
                    }
                    else
                    {
                        Fix64 offset = BattleUnit.Castle.FullBodyWidth;
                        offset += this.Boss.UnitData.AtkArea;
                        pos.x = this.BattleUnit.Castle.Position.x + offset;
                    }
                    this.Boss.Position = pos;
                    this.Boss.RefreshPos();
                }
                // Every death of the boss runs OnBossDying, which advances the step.
                this.Boss.OnDying += this.OnBossDying;
                MsgManager.Publish("MonsterAppear", unitcfg.Id, lv);
                // Preload runs after the boss is placed, with the reset turned off; if it fails,
                // RefreshLoadState is skipped.
                bool success = await this.BattleInfo.PreloadBattle(false);
                if (!success) return;
                RefreshLoadState();
            }
            catch (System.Exception e)
            {
                Log.Error(e);
            }

        }

        /// <summary>
        /// At the last step nothing happens. Otherwise Step advances, a box event fires at the
        /// boss's centre, and the boss is rebuilt for the new step. Its max HP is set and filled,
        /// and its attack and attack speed percentages are set from the step config divided by 100.
        /// The running totals also grow; for example, steps with AtkUp 10 then 15 leave m_AtkUp at
        /// 25.
        /// </summary>
        private void OnBossDying()
        {
            int max = this.GetMaxStep();
            if (Step >= max) return;
            Step++;
            var pos = this.Boss.CenterPos;
            BattleField.MsgManager.Publish("DailyBossCreateBox", pos);
            if (Step <= max)
            {
                var cfg = this.GetBossConfig();
                this.SetEnemyMaxHp(cfg.Hp);
                Fix64 atkUp = cfg.AtkUp / Fix64.hundred;
                Fix64 atkSpeedUp = cfg.AtkSpeedUp / Fix64.hundred;
                this.Boss.UnitAttr.Refresh("AtnPercent", PropertyValue.Create(atkUp, true));
                this.Boss.UnitAttr.Refresh("IntPercent", PropertyValue.Create(atkUp, true));
                this.Boss.UnitAttr.Refresh("AtkSpeed", PropertyValue.Create(atkSpeedUp, true));
                this.m_AtkUp += cfg.AtkUp;
                this.m_AtkSpeedUp += cfg.AtkSpeedUp;
                int buffId = 2119;
                if (Step == 2)
                {
                    // The buff is added only on reaching step 2; later steps just update its
                    // values.
                    SingleComponent<BuffHelper>.Instance.AddBuff(buffId, this.Boss, this.Boss, (long)0);
                }
                var buff = this.Boss.BuffComponent?.GetBuff(buffId);
                if (buff != null)
                {
                    buff.Value = this.m_AtkUp;
                    buff.DamagePercent = this.m_AtkSpeedUp;
                }
                this.Boss.UnitData.BattleData.SetSpecialAttr("Hp", (Fix64)cfg.Hp, false);
                var hp = this.Boss.LifeComponent;
                hp.FillHp();
                // Refreshes the team's HP after the refill.
                this.BattleField.RefreshTeamHp(this.Boss.TeamData, 0, false);
            }
        }

        private ADailyBossConfig GetBossConfig()
        {
            return ThemeBossConfigCategory.Instance.GetConfig(this.ThemeId, Step);
        }

        private int GetMaxStep()
        {
            return ThemeBossConfigCategory.Instance.GetMaxStep(this.ThemeId);
        }

        public override int GetFirstEnemy()
        {
            return this.BossId;
        }
    }
}
