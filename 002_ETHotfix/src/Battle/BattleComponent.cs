using System;
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// Base of everything inside a battle: it belongs to one battle field and keeps its own child
    /// components. A child is found by its type or any base type of it, so a ServerLogicUnit added
    /// under its own type is also the LogicUnit.
    /// </summary>
    public abstract class BattleComponent : Component
    {
        private List<BattleComponent> m_Children;

        public virtual BaseBattleField BattleField { get; set; }

        /// <summary>
        /// Creates T in the battle under parent and runs its OnAwake.
        /// </summary>
        public static T Create<T>(BaseBattleField battleField, Component parent = null) where T : BattleComponent, new()
        {
            T component = new T();
            component.Parent = parent;
            component.SetBattle(battleField);
            component.OnAwake();
            return component;
        }

        /// <summary>
        /// Creates a battle component of a type known at run time (a mode's battle field).
        /// </summary>
        public static BattleComponent Create(Type type, BaseBattleField battleField, Component parent = null)
        {
            BattleComponent component = (BattleComponent)Activator.CreateInstance(type);
            component.Parent = parent;
            component.SetBattle(battleField);
            component.OnAwake();
            return component;
        }

        public void SetBattle(BaseBattleField battleField)
        {
            BattleField = battleField;
        }

        public new T AddComponent<T>() where T : BattleComponent, new()
        {
            T component = new T();
            component.Parent = this;
            component.SetBattle(BattleField);
            m_Children ??= new List<BattleComponent>();
            m_Children.Add(component);
            component.OnAwake();
            return component;
        }

        public new T GetComponent<T>() where T : class
        {
            if (m_Children == null)
            {
                return null;
            }
            for (int i = 0; i < m_Children.Count; i++)
            {
                if (m_Children[i] is T t)
                {
                    return t;
                }
            }
            return null;
        }

        public new void RemoveComponent<T>() where T : class
        {
            if (GetComponent<T>() is BattleComponent component)
            {
                m_Children.Remove(component);
                component.Dispose();
            }
        }

        protected virtual void OnAwake()
        {
        }

        protected virtual void OnInit()
        {
        }

        /// <summary>
        /// Disposes the children; Dispose calls it before OnDisposed (a unit overrides it to keep
        /// them until its own teardown).
        /// </summary>
        protected virtual void ClearComponents()
        {
            if (m_Children == null)
            {
                return;
            }
            List<BattleComponent> children = m_Children;
            m_Children = null;
            for (int i = children.Count - 1; i >= 0; i--)
            {
                children[i].Dispose();
            }
        }

        public override void Dispose()
        {
            if (IsDisposed)
            {
                return;
            }
            ClearComponents();
            (Parent as BattleComponent)?.m_Children?.Remove(this);
            // Handlers this component subscribed for itself go with it.
            BattleField?.MsgManager?.Clear(InstanceId);
            base.Dispose();
        }
    }
}
