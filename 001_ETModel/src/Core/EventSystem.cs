/*
 * Keeps per-type tables built by reflection over the registered assemblies. The tables map
 * attribute types to classes, component types to their Awake and Load systems, event names to
 * handlers and event argument types to async handlers. Each call to Add(name, assembly) rebuilds
 * all of these from scratch. The component registry and the numeric-event table are left untouched
 * by a rebuild, so live components and registered delegates survive a reload. Load then walks the
 * live components and runs the freshly indexed Load systems. Handler failures in Load, Run and
 * Publish are logged per handler so the rest still run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace ETModel
{
    /// <summary>
    /// Indexes the registered assemblies ("ETModel", "ETHotfix") by attribute and base class and runs
    /// what it finds there: [ObjectSystem] Awake/Load systems, [Event] handlers, [AsyncEvent]
    /// handlers and the numeric events that code registers at run time.
    /// </summary>
    public sealed class EventSystem
    {
        private readonly Dictionary<string, Assembly> m_Assemblies = new Dictionary<string, Assembly>();

        /// <summary>
        /// Maps the AttributeType that each BaseAttribute reports to the concrete types carrying
        /// it.
        /// </summary>
        private readonly Dictionary<Type, List<Type>> m_Types = new Dictionary<Type, List<Type>>();

        private List<Type> m_AllTypes = new List<Type>();

        /// <summary>
        /// Values are kept as object because awake systems implement different generic interfaces.
        /// Awake and Awake&lt;A&gt; pick the matching one by type test.
        /// </summary>
        private readonly Dictionary<Type, List<object>> m_AwakeSystems = new Dictionary<Type, List<object>>();

        private readonly Dictionary<Type, List<ILoadSystem>> m_LoadSystems = new Dictionary<Type, List<ILoadSystem>>();

        private readonly Dictionary<string, List<IEvent>> m_Events = new Dictionary<string, List<IEvent>>();

        private readonly Dictionary<Type, List<IAsyncEvent>> m_AsyncEvents = new Dictionary<Type, List<IAsyncEvent>>();

        /// <summary>
        /// Holds delegates of differing signatures under one id. Publish matches them to calls by
        /// argument count.
        /// </summary>
        private readonly Dictionary<int, List<Delegate>> m_NumericEvents = new Dictionary<int, List<Delegate>>();

        /// <summary>
        /// Keyed by InstanceId; Add with an id already present replaces the earlier component.
        /// </summary>
        private readonly Dictionary<long, Component> m_Components = new Dictionary<long, Component>();

        /// <summary>
        /// Registers an assembly under its name (a later one of the same name replaces it, as a
        /// hotfix reload does) and indexes all registered assemblies again.
        /// </summary>
        public void Add(string dllType, Assembly assembly)
        {
            m_Assemblies[dllType] = assembly;
            Index();
        }

        public Assembly Get(string dllType)
        {
            if (!m_Assemblies.TryGetValue(dllType, out Assembly assembly))
                throw new KeyNotFoundException($"assembly not registered: {dllType}");
            return assembly;
        }

        public IEnumerable<Assembly> GetAssemblies() => m_Assemblies.Values;

        /// <summary>
        /// Handler and system objects are created anew on every rebuild, so any state kept in them
        /// is lost on reload.
        /// </summary>
        private void Index()
        {
            m_Types.Clear();
            m_AwakeSystems.Clear();
            m_LoadSystems.Clear();
            m_Events.Clear();
            m_AsyncEvents.Clear();

            m_AllTypes = new List<Type>();
            foreach (Assembly assembly in m_Assemblies.Values)
            {
                Type[] types;
                try
                {
                    types = assembly.GetTypes();
                }
                catch (ReflectionTypeLoadException e)
                {
                    // When some types fail to load, the ones that did load are still indexed; the
                    // failed entries come back null and are dropped.
                    types = e.Types.Where(t => t != null).ToArray();
                }

                foreach (Type type in types)
                {
                    m_AllTypes.Add(type);
                    // Abstract types still go into m_AllTypes but get no attribute entries and are
                    // never instantiated.
                    if (type.IsAbstract)
                        continue;
                    foreach (BaseAttribute attribute in type.GetCustomAttributes<BaseAttribute>(true))
                    {
                        if (!m_Types.TryGetValue(attribute.AttributeType, out List<Type> list))
                            m_Types[attribute.AttributeType] = list = new List<Type>();
                        // One type can carry several attributes that report the same
                        // AttributeType. This check keeps it in the list once.
                        if (!list.Contains(type))
                            list.Add(type);
                    }
                }
            }

            foreach (Type type in GetTypes(typeof(ObjectSystemAttribute)))
            {
                // Each system type needs a public parameterless constructor. A system that
                // implements ILoadSystem is filed only as a load system, because of the else-if.
                object system = Activator.CreateInstance(type);
                if (system is ILoadSystem loadSystem)
                    AddTo(m_LoadSystems, loadSystem.Type(), loadSystem);
                else if (system is IObjectSystem objectSystem)
                    AddTo(m_AwakeSystems, objectSystem.Type(), system);
            }

            foreach (Type type in GetTypes(typeof(EventAttribute)))
            {
                // One handler instance serves every event name listed on the class, since
                // EventAttribute allows multiple uses.
                IEvent handler = (IEvent)Activator.CreateInstance(type);
                foreach (EventAttribute attribute in type.GetCustomAttributes<EventAttribute>(false))
                    AddTo(m_Events, attribute.Type, handler);
            }

            foreach (Type type in GetTypes(typeof(AsyncEventAttribute)))
            {
                IAsyncEvent handler = (IAsyncEvent)Activator.CreateInstance(type);
                // Handlers are keyed by the T of AAsyncEvent<T>, not by anything on the attribute.
                AddTo(m_AsyncEvents, handler.EventType, handler);
            }
        }

        private static void AddTo<K, V>(Dictionary<K, List<V>> dict, K key, V value)
        {
            if (!dict.TryGetValue(key, out List<V> list))
                dict[key] = list = new List<V>();
            list.Add(value);
        }

        /// <summary>
        /// The concrete types that carry the attribute (or a subclass of it).
        /// </summary>
        public List<Type> GetTypes(Type attributeType)
        {
            List<Type> result = new List<Type>();
            // Matches keys by IsAssignableFrom, so asking for a base attribute type also returns
            // types marked with its subclasses. A type found under several keys appears once.
            foreach (KeyValuePair<Type, List<Type>> pair in m_Types)
                if (attributeType.IsAssignableFrom(pair.Key))
                    foreach (Type type in pair.Value)
                        if (!result.Contains(type))
                            result.Add(type);
            return result;
        }

        /// <summary>
        /// The concrete types of the registered assemblies that derive from baseType.
        /// </summary>
        public HashSet<Type> GetSubclass(Type baseType)
        {
            HashSet<Type> result = new HashSet<Type>();
            // Uses IsAssignableFrom, so an interface as baseType yields its concrete implementers.
            // The base type itself and abstract types are left out.
            foreach (Type type in m_AllTypes)
                if (!type.IsAbstract && type != baseType && baseType.IsAssignableFrom(type))
                    result.Add(type);
            return result;
        }

        public void Add(Component component)
        {
            m_Components[component.InstanceId] = component;
        }

        public void Remove(Component component)
        {
            m_Components.Remove(component.InstanceId);
        }

        public Component GetComponent(long instanceId)
        {
            // Returns null when no component has that id, for example after Remove.
            m_Components.TryGetValue(instanceId, out Component component);
            return component;
        }

        public void Awake(Component component)
        {
            // Looks up only the component's exact runtime type; systems registered for a base
            // class do not run for subclasses.
            if (!m_AwakeSystems.TryGetValue(component.GetType(), out List<object> systems))
                return;
            foreach (object system in systems)
                if (system is IAwakeSystem awakeSystem)
                    awakeSystem.Run(component);
        }

        public void Awake<A>(Component component, A a)
        {
            if (!m_AwakeSystems.TryGetValue(component.GetType(), out List<object> systems))
                return;
            foreach (object system in systems)
                if (system is IAwakeSystem<A> awakeSystem)
                    awakeSystem.Run(component, a);
        }

        /// <summary>
        /// Runs the Load system of every live component that has one (after a hotfix reload), in the
        /// order the components were made.
        /// </summary>
        public void Load()
        {
            // Takes a sorted snapshot, so a Load system that adds or removes components does not
            // disturb the loop. A component disposed by an earlier system in the same pass is
            // skipped.
            foreach (Component component in m_Components.Values.OrderBy(c => c.InstanceId).ToList())
            {
                if (component.IsDisposed || !m_LoadSystems.TryGetValue(component.GetType(), out List<ILoadSystem> systems))
                    continue;
                foreach (ILoadSystem system in systems)
                {
                    try
                    {
                        // A throwing system is logged and the remaining systems and components
                        // still load.
                        system.Run(component);
                    }
                    catch (Exception e)
                    {
                        Log.Error(e);
                    }
                }
            }
        }

        /// <summary>
        /// Runs every [Event(type)] handler with the given arguments.
        /// </summary>
        public void Run(string type, params object[] args)
        {
            if (!m_Events.TryGetValue(type, out List<IEvent> handlers))
                return;
            foreach (IEvent handler in handlers)
            {
                try
                {
                    // A wrong argument count or type fails inside the handler's cast. It is logged
                    // like any other handler error.
                    handler.Handle(args);
                }
                catch (Exception e)
                {
                    Log.Error(e);
                }
            }
        }

        /// <summary>
        /// Awaits every handler of the argument's type in turn.
        /// </summary>
        public async ETTask PublishAsync<T>(T arg)
        {
            if (!m_AsyncEvents.TryGetValue(typeof(T), out List<IAsyncEvent> handlers))
                return;
            // Runs the handlers one after another over a snapshot of the list. A handler that
            // faults stops the remaining ones and faults the returned task.
            foreach (IAsyncEvent handler in handlers.ToArray())
                await handler.Handle(arg);
        }

        /// <summary>
        /// Registering the same delegate twice makes it run twice per Publish. UnRegister removes
        /// one equal delegate per call.
        /// </summary>
        public void Register<A>(int id, Action<A> action) => AddTo(m_NumericEvents, id, action);

        public void Register<A, B>(int id, Action<A, B> action) => AddTo(m_NumericEvents, id, action);

        public void UnRegister(int id, Delegate action)
        {
            if (m_NumericEvents.TryGetValue(id, out List<Delegate> list))
                list.Remove(action);
        }

        /// <summary>
        /// Calls every delegate registered for the numeric event that takes these arguments.
        /// </summary>
        public void Publish(int id, params object[] args)
        {
            if (!m_NumericEvents.TryGetValue(id, out List<Delegate> list))
                return;
            // Snapshots the list so a handler may register or unregister during the publish.
            foreach (Delegate action in list.ToArray())
            {
                // Filters only by parameter count. With Register<int>(5, a) and Register<int,
                // string>(5, b), Publish(5, 1) calls only a. A count match with wrong types makes
                // DynamicInvoke throw, which is logged.
                if (action.Method.GetParameters().Length != args.Length)
                    continue;
                try
                {
                    action.DynamicInvoke(args);
                }
                catch (Exception e)
                {
                    Log.Error(e);
                }
            }
        }
    }
}
