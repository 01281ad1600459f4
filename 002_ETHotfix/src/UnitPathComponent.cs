/*
 * Drives a battle unit's automatic chasing. On each battle frame it checks whether the owning unit
 * may move, then hands its current enemy's id and speed to the unit's move component. Awake
 * subscribes to the field's frame timer and dispose unsubscribes, except in Test battles, where no
 * per-frame update is hooked.
 */
using ETModel;

namespace ETHotfix
{
    [HideInHierarchy]
    public class UnitPathComponent : BattleComponent
    {
        /// <summary>
        /// Last enemy id handed to the move component; reset to 0 on awake and kept when no enemy
        /// is found.
        /// </summary>
        public long TargetId;

        private SubUnit m_Unit;

        /// <summary>
        /// UnitPathComponent组件添加回调函数
        /// </summary>
        protected override void OnAwake()
        {
            m_Unit = (this.GetParent<BasicUnit>().Unit as SubUnit);
            TargetId = 0;
            if (m_Unit.BattleType != BattleType.Test)
            {
                m_Unit.BattleField.FrameTimer.BattleFrameUpdate += OnBattleUpdate;
            }
        }

        protected override void OnDisposed()
        {
            if (m_Unit.BattleType != BattleType.Test)
            {
                m_Unit.BattleField.FrameTimer.BattleFrameUpdate -= OnBattleUpdate;
            }
            base.OnDisposed();
            m_Unit = null;
        }

        public void OnBattleUpdate()
        {
            OnBattleUpdateCore();
        }

        private void OnBattleUpdateCore()
        {
            if (!m_Unit.BattleField.InBattle || m_Unit.IsDie)
            {
                return;
            }

            // Movement is gated on RefData.Speed, while the speed actually passed to SetMoveTarget
            // comes from UnitData.Speed.
            if (m_Unit.RefData.Speed <= 0)
            {
                return;
            }

            if (m_Unit.InCustomAI)
            {
                return;
            }

            if (m_Unit.IsUnAbleMove)
            {
                return;
            }

            // A new target is set only once the previous move has finished and the unit is not
            // attacking.
            if (m_Unit.UnitState == UnitState.Attack || m_Unit.MoveComponent.IsMoving)
            {
                return;
            }

            if (m_Unit.BattleField.OutBattleField(m_Unit.Position, m_Unit.FullBodyWidth))
            {//评过了必须返回
                // Outside the field, the move is given target id 0 instead of an enemy.
                m_Unit.MoveComponent.SetMoveTarget(0, m_Unit.UnitData.Speed);
                return;
            }

            SubUnit target = BattleField.FightComponent.GetEnemyUnit(m_Unit.Id, false);
            if (target == null || target.IsDie)
            {
                // In Explore battles a running unit keeps its Run state when no enemy is found.
                if (m_Unit.UnitState == UnitState.Run && BattleField.BattleType != BattleType.Explore)
                {
                    m_Unit.SetUnitState(UnitState.Idle, null, true, 1f);
                }
                //探索模式需要找到攻击目标 否则会发呆
                return;
            }
            TargetId = target.Id;
            m_Unit.MoveComponent.SetMoveTarget(TargetId, m_Unit.UnitData.Speed);

        }
    }
}
