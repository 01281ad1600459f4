/*
 * Base types for the systems that run on a component: each system reports the component type it
 * serves through Type(), and its untyped Run casts the object to T before calling the typed Awake
 * or Load. The second Awake form also passes one extra argument of type A.
 */
using System;

namespace ETModel
{
    public abstract class BaseAttribute : Attribute
    {
        public Type AttributeType { get; }

        protected BaseAttribute()
        {
            // GetType() returns the runtime type, so a subclass such as ObjectSystemAttribute
            // records its own type rather than BaseAttribute.
            AttributeType = GetType();
        }
    }

    /// <summary>
    /// Marks an Awake or Load system that the event system creates and runs for its component type.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class ObjectSystemAttribute : BaseAttribute
    {
    }

    public interface IObjectSystem
    {
        Type Type();
    }

    public interface IAwakeSystem : IObjectSystem
    {
        void Run(object o);
    }

    public interface IAwakeSystem<A> : IObjectSystem
    {
        void Run(object o, A a);
    }

    public interface ILoadSystem : IObjectSystem
    {
        void Run(object o);
    }

    public abstract class AwakeSystem<T> : IAwakeSystem
    {
        public Type Type() => typeof(T);

        /// <summary>
        /// The cast throws when o is not a T, so callers must pick the system by the type it
        /// reports.
        /// </summary>
        public void Run(object o) => Awake((T)o);

        public abstract void Awake(T self);
    }

    public abstract class AwakeSystem<T, A> : IAwakeSystem<A>
    {
        public Type Type() => typeof(T);

        public void Run(object o, A a) => Awake((T)o, a);

        public abstract void Awake(T self, A a);
    }

    public abstract class LoadSystem<T> : ILoadSystem
    {
        public Type Type() => typeof(T);

        public void Run(object o) => Load((T)o);

        public abstract void Load(T self);
    }
}
