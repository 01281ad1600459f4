using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// A battle of the player's team against what the check names: another player's team or a
    /// robot team ("eteam"), the level of its chapter and level ("cpt", "lv": a theme stage), and
    /// a boss ("boss" at unit level "level": BossRise, BossRelay). All come onto the field at load.
    /// </summary>
    public class PlayerBattleField : NormalBattleField
    {
        private int m_BossId;

        private int m_BossLv;

        public override void FillData(DData data)
        {
            base.FillData(data);
            m_BossId = data.QueryInt("boss");
            m_BossLv = data.QueryInt("level");
        }

        protected override void OnEnterBattle()
        {
            base.OnEnterBattle();
            // These keys match the ones FillData reads.
            if (m_BossId > 0)
            {
                FillLogDb.SetInt("boss", m_BossId);
                FillLogDb.SetInt("level", m_BossLv);
            }
        }

        /// <summary>
        /// The boss stands in the middle row; the damage it takes is the battle's boss damage.
        /// </summary>
        protected override void OnLoad()
        {
            UnitData data = m_BossId > 0 ? BattleUnit.CreateEnemyUnitData(m_BossId, m_BossLv) : null;
            if (data != null)
            {
                Boss = BattleUnit.LoadEnemy(SingleComponent<MapComponent>.Instance.GetMaxRow(data.Site) / 2, data, LevelBirthDirect.None, default(Fix64));
                DamageUnit = Boss.Id;
                MsgManager.Publish("MonsterAppear", m_BossId, m_BossLv);
            }
            base.OnLoad();
        }
    }
}
