/*
 * Holds the state shared by every battle unit: identity, config lookup, attributes, facing, and a
 * position whose z is recomputed from the map on each assignment. FlipX mirrors the x of the head
 * and centre offsets, so HeadPos and CenterPos follow the facing. RefreshBefore merges several
 * position changes made before the next timer tick into one pending change. It keeps the first old
 * position, collects callbacks, and runs them once through a zero-delay frame timer. OnDisposed
 * resets the fields so the instance can be reused, and BasicUnit gives child components a cached
 * reference to their parent unit.
 */
using System;
using ETModel;
namespace ETHotfix
{
    /// <summary>
    /// 基础的战斗单位
    /// </summary>
    public abstract class BaseUnit : BattleComponent
    {
        /// <summary>
        /// 单位ID
        /// </summary>
        public long Id { get; private set; }

        /// <summary>
        /// Cache of Id as text. It is rebuilt when empty or when Id is 0, so after disposal the key
        /// reads "0".
        /// </summary>
        string m_Id2Key;
        /// <summary>
        /// 单位ID，如果是英雄 是玩家ID
        /// </summary>
        public string Id2Key
        {
            get
            {
                if (string.IsNullOrEmpty(m_Id2Key) || Id == 0)
                {
                    m_Id2Key = Id.ToString();
                }
                return m_Id2Key;
            }
        }
        public int UnitId { get; protected set; }
        /// <summary>
        /// 逻辑组件
        /// </summary>
        public LogicUnit Logic;
        /// <summary>
        /// 单位数据
        /// </summary>
        public UnitData UnitData;
        /// <summary>
        /// 战斗类型
        /// </summary>
        public BattleType BattleType;
        /// <summary>
        /// 战斗数据
        /// </summary>
        public BattleUnitData BattleUnitData
        {
            get
            {
                return UnitData as BattleUnitData;
            }
        }

        /// <summary>
        /// 单位配置
        /// </summary>
        public UnitConfig RefData
        {
            get
            {
                return UnitConfigCategory.Instance.Get(UnitId);
            }
        }

        /// <summary>
        /// Falls back to DData.Empty when the config or its extra data is missing, so callers can
        /// query it without a null check.
        /// </summary>
        public DData Other
        {
            get
            {
                DData dData = null;
                if (RefData != null)
                {
                    dData = RefData.Other;
                }
                return dData ?? DData.Empty;
            }
        }
        /// <summary>
        /// Draws from the battle's FightRandom. When no battle info is attached, it logs an error
        /// and returns RandomX.I instead.
        /// </summary>
        public RandomX Random
        {
            get
            {
                if (BattleField != null && BattleField.BattleInfo != null)
                {
                    return BattleField.BattleInfo.FightRandom;
                }
                Log.Error($"获取不到战斗中的随机值： {BattleType}");
                return RandomX.I;
            }
        }
        /// <summary>
        /// 单位属性
        /// </summary>
        public CharacterAttr UnitAttr { get; protected set; }
        /// <summary>
        /// 战斗临时数据
        /// </summary>
        public BattleData BattleData { get; protected set; }
        /// <summary>
        /// 单位状态
        /// </summary>
        protected UnitState m_UnitState;
        public UnitState UnitState
        {
            get
            {
                return m_UnitState;
            }
            set
            {
                m_UnitState = value;
            }
        }
        /// <summary>
        /// 面相的方向
        /// </summary>
        public bool FlipX = false;

        /// <summary>
        /// 资源编号
        /// </summary>
        public string ModelId;
        /// <summary>
        /// 英雄位置
        /// </summary>
        Fix3 m_Pos;
        /// <summary>
        /// The setter lets CheckPosZ overwrite z before storing the value. BeforePos is synced only
        /// when CheckPosZ reports a refresh, which it does for castle units and non-SubUnits but
        /// not for SubUnits.
        /// </summary>
        public Fix3 Position
        {
            get
            {
                return m_Pos;
            }
            set
            {
                bool refresh = CheckPosZ(ref value);
                m_Pos = value;
                if (refresh)
                {
                    RefreshPos();
                }
            }
        }

        /// <summary>
        /// 中心点位置偏移量
        ///遮挡判断影响中心点
        /// </summary>
        protected Fix3 m_CenterOffset;
        /// <summary>
        /// x is multiplied by Forward, so an offset of (2,5,0) becomes (-2,5,0) when FlipX is true.
        /// </summary>
        public Fix3 CenterOffset
        {
            get
            {
                Fix3 centerOffset = m_CenterOffset;
                centerOffset.x *= Forward;
                return centerOffset;
            }
        }

        /// <summary>
        /// 中心位置
        /// </summary>
        public Fix3 CenterPos
        {
            get
            {
                return Position + CenterOffset;
            }
        }
        /// <summary>
        /// head位置
        /// </summary>
        protected Fix3 m_HeadOffset;
        public Fix3 HeadOffset
        {
            get
            {
                Fix3 headOffset = m_HeadOffset;
                headOffset.x *= Forward;
                return headOffset;
            }
            set
            {
                m_HeadOffset = value;
            }
        }
        public Fix3 HeadPos
        {
            get
            {
                return Position + HeadOffset;
            }
        }
        /// <summary>
        /// 真正的本地缩放
        /// </summary>
        Fix3 m_LocalScale;
        /// <summary>
        /// Setting the scale pushes it to the logic component right away. Without Logic, the value
        /// is only stored.
        /// </summary>
        public Fix3 LocalScale
        {
            get
            {
                return m_LocalScale;
            }
            set
            {
                m_LocalScale = value;
                Logic?.RefreshScale();
            }
        }

        public int Forward
        {
            get
            {
                if (!FlipX)
                {
                    return 1;
                }
                return -1;
            }
        }
        protected override void OnAwake()
        {
            Id = InstanceId;
        }
        /// <summary>
        /// Logic is only created when BattleField.IsLogic is true. Otherwise it stays null, which
        /// the null-conditional calls in PreDispose and LocalScale allow for.
        /// </summary>
        protected void Awake()
        {
            if (BattleField.IsLogic)
            {
                Logic = AddComponent<ServerLogicUnit>();
            }
        }

        /// <summary>
        /// Left empty, so components are cleared only where OnDisposed calls base.ClearComponents
        /// after the unit's own teardown.
        /// </summary>
        protected override void ClearComponents()
        {

        }

        protected override void OnDisposed()
        {
            // PreDispose runs before any field is reset, so Logic still sees the unit's data.
            PreDispose();
            if (Logic != null)
            {
                RemoveComponent<LogicUnit>();
                Logic = null;
            }
            OnDying = null;
            OnDead = null;
            FlipX = false;
            UnitState = UnitState.None;
            m_HeadOffset = Fix3.zero;
            m_CenterOffset = Fix3.zero;
            ExistNext = false;
            NextAction = null;
            base.ClearComponents();
            UnitAttr = null;
            BattleData = null;
            // True only when UnitData exists and is not yet disposed.
            if (!(UnitData?.IsDisposed ?? true))
            {
                // The data is disposed only when it belongs to this unit alone: not domain data,
                // same Id, and not held by a team. Otherwise it is just detached from this unit.
                if (!UnitData.IsDomain && UnitData.Id == Id && !UnitData.InTeam)
                {
                    UnitData.Dispose();
                }
                UnitData.SubUnit = null;
                UnitData = null;
            }
            Id = 0;
            m_Id2Key = string.Empty;
        }

        public virtual void PreDispose()
        {
            Logic?.PreDispose();
        }

        public virtual void LoadGameObject(SpawnType spawnType)
        {
            Logic.LoadGameObject(spawnType);
        }

        /// <summary>
        /// Sets z from the unit kind and writes it into value. For castle units, the castle sits at
        /// the map z for battle height plus 4, single units keep their z, and the main army gets 70
        /// because z starts at 0. Other castle units use the map's castle-unit z. SubUnits take z
        /// from their y through the map; chargers get one less, and immobile bosses get the z for
        /// battle height plus 4.1. Returns true only for castle units and non-SubUnits.
        /// </summary>
        public bool CheckPosZ(ref Fix3 value)
        {
            Fix64 z = Fix64.zero;
            bool refresh = false;
            if (UnitData != null && UnitData.IsCastleUnit)
            {

                if (UnitData.IsCastle)
                {
                    int type = (int)BattleType;
                    z = SingleComponent<MapComponent>.Instance.GetWorldZ((Fix64)(4 + SingleComponent<MapComponent>.Instance.GetBattleHeight(type)), type);
                }
                else
                if (UnitData.IsSingle)
                {
                    z = value.z;
                }
                else
                if (UnitData.IsMainArmy)
                {
                    z = z + 70;
                }
                else
                {

                    z = SingleComponent<MapComponent>.Instance.GetCastleUnitZ(BattleType);
                }
                refresh = true;
            }
            else
            {
                var subUnit = this as SubUnit;
                if (subUnit != null)
                {
                    z = SingleComponent<MapComponent>.Instance.GetWorldZ(value.y, (int)BattleType);
                    if (subUnit.IsCharger)
                    {
                        z = z - 1f;
                    }
                    else
                    if (subUnit.IsBoss)
                    {
                        if (subUnit.UnitData != null && !subUnit.UnitData.IsCanMoveUnit)
                        {
                            int type = (int)BattleType;
                            z = SingleComponent<MapComponent>.Instance.GetWorldZ((Fix64)(4.1f + SingleComponent<MapComponent>.Instance.GetBattleHeight(type)), type);
                        }
                    }
                }
                else
                {
                    z = value.z;
                    refresh = true;
                }
            }

            value.z = z;
            return refresh;
        }

        public void RefreshPos()
        {
            BeforePos = m_Pos;
        }
        /// <summary>
        /// 更改位置
        /// </summary>
        /// <param name="pos"></param>
        /// <param name="isRefresh"></param>
        public void RefreshCustomPosition(Fix3 pos, bool isRefresh)
        {
            // Assigns the field directly and skips CheckPosZ, so the given z is kept as is.
            m_Pos = pos;
            if (isRefresh)
                RefreshPos();
        }


        /// <summary>
        /// 是否有下一次改变
        /// </summary>
        public bool ExistNext { get; protected set; }
        /// <summary>
        /// 设置新位置前的旧位置
        /// </summary>
        public Fix3 BeforePos { get; protected set; }

        /// <summary>
        /// 本次需要执行的操作
        /// </summary>
        private Action NextAction;

        /// <summary>
        /// 修改操作并刷新（临时的2次位置修改，合并到下次修改）
        /// </summary>
        /// <param name="pos"></param>
        /// <param name="action"></param>
        public void RefreshBefore(Fix3 pos, Action action = null)
        {
            // Only the first change before OnNext saves BeforePos, so several moves read as one
            // move from the original spot. For a SubUnit, whose setter leaves BeforePos alone,
            // moving from (0,0,0) to (1,0,0) and then (2,0,0) leaves BeforePos at (0,0,0) until
            // OnNext runs.
            if (!ExistNext)//当前没有变化
            {//保存刷新前位置
                BeforePos = m_Pos;
            }
            Position = pos;
            if (action != null)
            {
                NextAction += action;
            }
            // Only the first call schedules OnNext; later calls just add their position and
            // action.
            if (ExistNext)
            {//已经存在变化，则不再创建下一次
                return;
            }
            ExistNext = true;
            //可以根据情况处理其他的
            OnRefreshBefore();
            // The OnNext delegate is created once and reused for every schedule.
            if (m_OnNextAction == null)
            {
                m_OnNextAction = OnNext;
            }
            BattleField.FrameTimer.Delay(0, m_OnNextAction);
        }

        protected virtual void OnRefreshBefore()
        {
        }

        private Action m_OnNextAction;
        private void OnNext()
        {
            // Returns if the pending change was cleared, as OnDisposed does by resetting
            // ExistNext.
            if (!ExistNext) return;
            BeforePos = m_Pos;
            ExistNext = false;
            // The action list is detached and ExistNext cleared before invoking, so an action that
            // calls RefreshBefore starts a new batch instead of joining the running one.
            Action action = NextAction;
            NextAction = null;
            action?.Invoke();
        }

        public Action OnDying;

        public Action OnDead;
    }

    /// <summary>
    /// 基础的战斗组件
    /// </summary>
    public class BasicUnit : BattleComponent
    {
        protected BaseUnit m_Unit;
        /// <summary>
        /// 战斗单位
        /// </summary>
        public BaseUnit Unit
        {
            get
            {
                return m_Unit;
            }
        }
        /// <summary>
        /// The parent unit is read once on awake and cached; Unit is not updated afterwards.
        /// </summary>
        protected override void OnAwake()
        {
            m_Unit = GetParent<BaseUnit>();
        }
    }
}
