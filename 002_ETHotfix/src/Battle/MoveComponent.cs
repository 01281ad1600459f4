namespace ETHotfix
{
    /// <summary>
    /// Moves a unit along the field each frame: toward a target until it stands in attack range,
    /// or away (escape) for a time. Knock-backs and knock-ups move it at once. Positions stay
    /// inside the field.
    /// </summary>
    public class MoveComponent : BattleComponent
    {
        private long m_TargetId;
        private Fix64 m_Speed;
        private int m_EscapeDir;
        private Fix64 m_EscapeTime;

        private SubUnit SubUnit => GetParent<BasicUnit>()?.Unit as SubUnit;

        public bool IsMoving => m_TargetId != 0 || m_EscapeTime > Fix64.zero;

        protected override void OnAwake()
        {
            BattleField.FrameTimer.BattleFrameUpdate += OnBattleUpdate;
        }

        protected override void OnDisposed()
        {
            if (BattleField?.FrameTimer != null)
            {
                BattleField.FrameTimer.BattleFrameUpdate -= OnBattleUpdate;
            }
            m_TargetId = 0;
            m_EscapeTime = Fix64.zero;
        }

        /// <summary>
        /// Walks toward the unit targetId at speed (per second); 0 stops.
        /// </summary>
        public void SetMoveTarget(long targetId, Fix64 speed)
        {
            m_TargetId = targetId;
            m_Speed = speed;
            SubUnit?.SetUnitState(targetId != 0 ? UnitState.Run : UnitState.Idle);
        }

        public void PlayHitBack(Fix64 distance, int dir, long srcId)
        {
            Shift(distance * dir);
        }

        /// <summary>
        /// Pushed away from pos.
        /// </summary>
        public void PlayHitBack(Fix64 distance, Fix3 pos, long srcId)
        {
            Shift(SubUnit.Position.x >= pos.x ? distance : -distance);
        }

        public void PlayHitFly(Fix64 distance, Fix64 high, int dir, long srcId)
        {
            Shift(distance * dir);
        }

        /// <summary>
        /// Runs in direction dir for time seconds, doing nothing else.
        /// </summary>
        public void PlayEscape(Fix64 time, int dir, long srcId)
        {
            m_TargetId = 0;
            m_EscapeDir = dir;
            m_EscapeTime = time;
            SubUnit?.SetUnitState(UnitState.Run);
        }

        /// <summary>
        /// Runs away from pos for time seconds.
        /// </summary>
        public void PlayEscape(Fix64 time, Fix3 pos, long srcId)
        {
            PlayEscape(time, SubUnit.Position.x >= pos.x ? 1 : -1, srcId);
        }

        private void Shift(Fix64 dx)
        {
            SubUnit unit = SubUnit;
            if (unit == null || unit.IsDie || !unit.UnitData.IsCanMoveUnit)
            {
                return;
            }
            Fix3 pos = unit.Position;
            pos.x = BattleField.ClampX(pos.x + dx, unit.FullBodyWidth);
            unit.Position = pos;
        }

        private void OnBattleUpdate()
        {
            SubUnit unit = SubUnit;
            if (unit == null || unit.IsDie || !BattleField.InBattle)
            {
                return;
            }
            Fix64 step = Fix64.New(BattleFrameTimerComponent.FrameMs) / 1000;
            if (m_EscapeTime > Fix64.zero)
            {
                m_EscapeTime -= step;
                if (!unit.BuffComponent.IsControlled)
                {
                    Shift(unit.UnitData.Speed * step * m_EscapeDir);
                }
                if (m_EscapeTime <= Fix64.zero)
                {
                    unit.SetUnitState(UnitState.Idle);
                }
                return;
            }
            if (m_TargetId == 0)
            {
                return;
            }
            SubUnit target = BattleField.GetUnit(m_TargetId, true);
            if (target == null || target.IsDie || BattleField.FightComponent.InRange(unit, target))
            {
                SetMoveTarget(0, Fix64.zero);
                return;
            }
            if (unit.IsUnAbleMove)
            {
                return;
            }
            Fix64 dx = m_Speed * step;
            Shift(target.Position.x > unit.Position.x ? dx : -dx);
        }
    }
}
