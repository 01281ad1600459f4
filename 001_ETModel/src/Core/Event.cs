using System;

namespace ETModel
{
    /// <summary>
    /// Marks a synchronous handler of the named event: [Event("ReloadCluster")].
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class EventAttribute : BaseAttribute
    {
        public string Type { get; }

        public EventAttribute(string type)
        {
            Type = type;
        }
    }

    public interface IEvent
    {
        void Handle(object[] args);
    }

    public abstract class AEvent : IEvent
    {
        public void Handle(object[] args) => Run();

        public abstract void Run();
    }

    public abstract class AEvent<A> : IEvent
    {
        public void Handle(object[] args) => Run((A)args[0]);

        public abstract void Run(A a);
    }

    public abstract class AEvent<A, B> : IEvent
    {
        public void Handle(object[] args) => Run((A)args[0], (B)args[1]);

        public abstract void Run(A a, B b);
    }

    /// <summary>
    /// Marks a handler of an AsyncEvent type; the handled type is the argument of AAsyncEvent&lt;T&gt;.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class AsyncEventAttribute : BaseAttribute
    {
    }

    public interface IAsyncEvent
    {
        Type EventType { get; }

        ETTask Handle(object arg);
    }

    public abstract class AAsyncEvent<T> : IAsyncEvent
    {
        public Type EventType => typeof(T);

        public ETTask Handle(object arg) => Run((T)arg);

        protected abstract ETTask Run(T arg);
    }
}
