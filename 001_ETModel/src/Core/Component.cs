using System;
using System.Collections.Generic;

namespace ETModel
{
    /// <summary>
    /// Base of everything that lives under Game.Scene: it holds child components by type, runs the
    /// Awake/Load systems through the event system and is disposed with its parent.
    /// </summary>
    public abstract class Component : IDisposable
    {
        private static long s_NextInstanceId;

        private Dictionary<Type, Component> m_Components;

        public long InstanceId { get; private set; }

        public long Id { get; set; }

        public Component Parent { get; set; }

        public bool IsDisposed => InstanceId == 0;

        protected Component()
        {
            InstanceId = ++s_NextInstanceId;
            Id = InstanceId;
        }

        public T GetParent<T>() where T : class => Parent as T;

        public IEnumerable<Component> GetComponents() => (IEnumerable<Component>)m_Components?.Values ?? Array.Empty<Component>();

        public T GetComponent<T>() where T : Component
        {
            if (m_Components != null && m_Components.TryGetValue(typeof(T), out Component component))
                return (T)component;
            return null;
        }

        public Component GetComponent(Type type)
        {
            if (m_Components != null && m_Components.TryGetValue(type, out Component component))
                return component;
            return null;
        }

        public T AddComponent<T>() where T : Component
        {
            T component = ComponentFactory.CreateWithParent<T>(this, false);
            AddChild(component);
            Game.EventSystem.Awake(component);
            return component;
        }

        public T AddComponent<T, A>(A a) where T : Component
        {
            T component = ComponentFactory.CreateWithParent<T>(this, false);
            AddChild(component);
            Game.EventSystem.Awake(component, a);
            return component;
        }

        /// <summary>
        /// Adds a component of a type found at run time (the start adds ETHotfix's components so).
        /// </summary>
        public Component AddComponent(Type type)
        {
            Component component = (Component)Activator.CreateInstance(type, true);
            component.Parent = this;
            if (component is Entity entity && this is Entity parentEntity)
                entity.Domain = parentEntity.Domain ?? parentEntity;
            Game.EventSystem.Add(component);
            AddChild(component);
            Game.EventSystem.Awake(component);
            return component;
        }

        /// <summary>
        /// Puts a component made elsewhere in the place of one of this component's children (a
        /// hotfix reload moves ETHotfix's components to the reloaded types so); the old one is
        /// disposed, the new one is not awoken again.
        /// </summary>
        public void ReplaceComponent(Component old, Component component)
        {
            // The component takes the old one's ids, so it keeps its place in the order the Load
            // systems run in (EventSystem.Load).
            long instanceId = old.InstanceId;
            long id = old.Id;
            old.Dispose();
            component.InstanceId = instanceId;
            component.Id = id;
            component.Parent = this;
            if (component is Entity entity && this is Entity parentEntity)
                entity.Domain = parentEntity.Domain ?? parentEntity;
            Game.EventSystem.Add(component);
            AddChild(component);
        }

        private void AddChild(Component component)
        {
            m_Components ??= new Dictionary<Type, Component>();
            if (m_Components.ContainsKey(component.GetType()))
                throw new Exception($"AddComponent, component already exist, {GetType().Name} component: {component.GetType().Name}");
            m_Components.Add(component.GetType(), component);
        }

        public void RemoveComponent<T>() where T : Component
        {
            RemoveComponent(typeof(T));
        }

        public void RemoveComponent(Type type)
        {
            if (m_Components == null || !m_Components.Remove(type, out Component component))
                return;
            component.Dispose();
        }

        public virtual void Dispose()
        {
            if (IsDisposed)
                return;

            if (m_Components != null)
            {
                foreach (Component component in new List<Component>(m_Components.Values))
                    component.Dispose();
                m_Components.Clear();
            }

            if (Parent != null && !Parent.IsDisposed && Parent.m_Components != null
                && Parent.m_Components.TryGetValue(GetType(), out Component self) && self == this)
                Parent.m_Components.Remove(GetType());

            Game.EventSystem.Remove(this);
            InstanceId = 0;
            OnDisposed();
        }

        protected virtual void OnDisposed()
        {
        }
    }

    /// <summary>
    /// A component that may hold components of its own and belongs to a domain.
    /// </summary>
    public abstract class Entity : Component
    {
        public Entity Domain { get; set; }
    }

    public sealed class Scene : Entity
    {
        public string Name { get; set; }
    }

    public enum SceneType
    {
        Process,
        Zone,
    }

    /// <summary>
    /// A component of which one instance exists per process: Instance is set when it is added and
    /// cleared when it is disposed.
    /// </summary>
    public abstract class SingleComponent<T> : Component where T : SingleComponent<T>
    {
        public static T Instance { get; private set; }

        protected SingleComponent()
        {
            Instance = (T)this;
        }

        public override void Dispose()
        {
            if (IsDisposed)
                return;
            base.Dispose();
            if (Instance == this)
                Instance = null;
        }
    }

    /// <summary>
    /// An entity of which one instance exists per process: Instance is set when it is added and
    /// cleared when it is disposed.
    /// </summary>
    public abstract class SingleEntity<T> : Entity where T : SingleEntity<T>
    {
        public static T Instance { get; private set; }

        protected SingleEntity()
        {
            Instance = (T)this;
        }

        public override void Dispose()
        {
            if (IsDisposed)
                return;
            base.Dispose();
            if (Instance == this)
                Instance = null;
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class HideInHierarchyAttribute : Attribute
    {
    }

    public static class ComponentFactory
    {
        /// <summary>
        /// Creates T as a child of parent (not kept in the parent's table) and runs its Awake system.
        /// </summary>
        public static T CreateWithParent<T>(Component parent) where T : Component
        {
            T component = CreateWithParent<T>(parent, false);
            Game.EventSystem.Awake(component);
            return component;
        }

        public static T CreateWithParent<T, A>(Component parent, A a) where T : Component
        {
            T component = CreateWithParent<T>(parent, false);
            Game.EventSystem.Awake(component, a);
            return component;
        }

        internal static T CreateWithParent<T>(Component parent, bool _) where T : Component
        {
            T component = (T)Activator.CreateInstance(typeof(T), true);
            component.Parent = parent;
            if (component is Entity entity && parent is Entity parentEntity)
                entity.Domain = parentEntity.Domain ?? parentEntity;
            Game.EventSystem.Add(component);
            return component;
        }
    }
}
