using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.Loader;

namespace ETModel
{
    /// <summary>
    /// Hot reload while the server runs (from the console: <c>await App.Reload();</c> and
    /// <c>App.ReloadCluster();</c>).
    /// </summary>
    public static partial class App
    {
        private static int s_Reloads;

        /// <summary>
        /// Loads ETHotfix.dll again from its file into a collectible load context and registers it
        /// in the place of the running one; ETHotfix's components on Game.Scene move to the
        /// reloaded types with the values of their fields, carried over to the reloaded types where
        /// they are objects of the old assembly (HotfixMover). Then the Load systems run and
        /// AsyncEvent.AppReload is published.
        /// </summary>
        public static async ETTask Reload()
        {
            Assembly old = Game.EventSystem.Get("ETHotfix");
            AssemblyLoadContext context = new AssemblyLoadContext($"ETHotfix#{++s_Reloads}", true);
            Assembly hotfix;
            string pdbPath = Path.ChangeExtension(Program.HotfixPath, ".pdb");
            using (FileStream dll = File.OpenRead(Program.HotfixPath))
            using (FileStream pdb = File.Exists(pdbPath) ? File.OpenRead(pdbPath) : null)
                hotfix = context.LoadFromStream(dll, pdb);
            Game.EventSystem.Add("ETHotfix", hotfix);
            Log.Event($"reloaded ETHotfix.dll from {Program.HotfixPath} ({context.Name})");

            HotfixMover mover = new HotfixMover(old, hotfix);
            foreach (Component component in Game.Scene.GetComponents().ToList())
            {
                if (component.GetType().Assembly != old)
                    continue;
                Type type = hotfix.GetType(component.GetType().FullName);
                if (type == null)
                {
                    Game.Scene.RemoveComponent(component.GetType());
                    continue;
                }
                mover.Moved[component] = (Component)Activator.CreateInstance(type, true);
            }
            // The fields are copied once every component has its new instance, so references
            // between them go to the new ones, and before any old one is disposed.
            List<KeyValuePair<object, object>> components = mover.Moved.ToList();
            foreach ((object component, object moved) in components)
                mover.CopyFields(component, moved, false);
            foreach ((object component, object moved) in components)
                Game.Scene.ReplaceComponent((Component)component, (Component)moved);

            Game.EventSystem.Load();
            await AsyncEvent.AppReload.Publish(new AppProgress());
            AssemblyLoadContext oldContext = AssemblyLoadContext.GetLoadContext(old);
            if (oldContext != null && oldContext.IsCollectible)
                oldContext.Unload();
        }

        /// <summary>
        /// Carries the values of the old ETHotfix's objects over to the reloaded types: an object of
        /// an old type (or a collection, array or generic over old types) becomes an instance of the
        /// reloaded type with its fields carried over in turn, each object once (so shared and
        /// circular references stay so); a model object or collection the moved values hold keeps
        /// its identity and has its fields and elements carried over in place; a delegate to an old
        /// method calls the reloaded one. Components other than the moved ones and outside objects
        /// are kept as they are.
        /// </summary>
        private sealed class HotfixMover
        {
            private const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            private readonly Assembly m_Old;
            private readonly Assembly m_Hotfix;
            private readonly Dictionary<Type, Type> m_Types = new Dictionary<Type, Type>();
            public readonly Dictionary<object, object> Moved = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);

            public HotfixMover(Assembly old, Assembly hotfix)
            {
                m_Old = old;
                m_Hotfix = hotfix;
            }

            /// <summary>
            /// The fields the old type declares (and, with bases, those of its model base classes);
            /// a field gone or of another type in the new one keeps its default.
            /// </summary>
            public void CopyFields(object from, object to, bool bases)
            {
                for (Type type = from.GetType(); type != null && (bases || type.Assembly == m_Old); type = type.BaseType)
                {
                    Type target = MapType(type);
                    foreach (FieldInfo field in type.GetFields(Flags))
                    {
                        FieldInfo targetField = target == type ? field : target?.GetField(field.Name, Flags);
                        object value = Move(field.GetValue(from));
                        if (targetField != null && (value == null || targetField.FieldType.IsInstanceOfType(value)))
                            targetField.SetValue(to, value);
                    }
                }
            }

            private Type MapType(Type type)
            {
                if (m_Types.TryGetValue(type, out Type mapped))
                    return mapped;
                if (type.IsArray)
                {
                    Type element = MapType(type.GetElementType());
                    mapped = element == null ? null : type.IsSZArray ? element.MakeArrayType() : element.MakeArrayType(type.GetArrayRank());
                }
                else if (type.IsGenericType && !type.IsGenericTypeDefinition)
                {
                    Type definition = MapType(type.GetGenericTypeDefinition());
                    Type[] arguments = type.GetGenericArguments().Select(MapType).ToArray();
                    mapped = definition == null || arguments.Contains(null) ? null : definition.MakeGenericType(arguments);
                }
                else
                    mapped = type.Assembly == m_Old ? m_Hotfix.GetType(type.FullName) : type;
                return m_Types[type] = mapped;
            }

            private object Move(object value)
            {
                if (value == null || value is string)
                    return value;
                if (Moved.TryGetValue(value, out object moved))
                    return moved;
                if (value is Delegate handler)
                    return Moved[value] = MoveDelegate(handler) ?? handler;
                if (value is Type oldType)
                    return MapType(oldType) ?? value;
                Type type = value.GetType();
                if (type.IsPrimitive)
                    return value;
                Type target = MapType(type);
                if (target == null)
                    return null;
                if (target == type)
                {
                    // An outside array or collection of plain values (a buffer) holds nothing to move.
                    bool plain = type.Assembly != typeof(App).Assembly && (type.HasElementType || type.IsGenericType)
                        && (type.HasElementType ? new[] { type.GetElementType() } : type.GetGenericArguments())
                        .All(argument => argument.IsPrimitive || argument.IsEnum || argument == typeof(string));
                    if (!type.IsValueType && !(value is Component) && !plain)
                        MoveInPlace(value);
                    return value;
                }
                if (type.IsEnum)
                    return Enum.ToObject(target, value);
                if (value is Array array)
                {
                    Array copy = Array.CreateInstance(target.GetElementType(), array.Length);
                    Moved[value] = copy;
                    for (int i = 0; i < array.Length; i++)
                        copy.SetValue(Move(array.GetValue(i)), i);
                    return copy;
                }
                // A collection is filled anew (a key may hash otherwise in the new type); any other
                // object gets its fields.
                MethodInfo add = value is IDictionary || !target.IsGenericType ? null : target.GetMethod("Add", new[] { target.GetGenericArguments()[0] });
                object result = (value is IDictionary || add != null && value is IEnumerable) && target.GetConstructor(Type.EmptyTypes) != null
                    ? Activator.CreateInstance(target) : RuntimeHelpers.GetUninitializedObject(target);
                Moved[value] = result;
                if (value is IDictionary dictionary && result is IDictionary resultDictionary)
                {
                    foreach (DictionaryEntry entry in dictionary)
                        resultDictionary.Add(Move(entry.Key), Move(entry.Value));
                }
                else if (value is IEnumerable enumerable && add != null)
                {
                    foreach (object item in enumerable)
                        add.Invoke(result, new[] { Move(item) });
                }
                else
                    CopyFields(value, result, true);
                return result;
            }

            /// <summary>
            /// A delegate to a method of the old ETHotfix (a timer's handler, a lambda) calls the same
            /// method of the reloaded type on the carried-over target; null where that method is gone
            /// (the old delegate stays).
            /// </summary>
            private Delegate MoveDelegate(Delegate handler)
            {
                MethodInfo method = handler.Method;
                if (method.DeclaringType?.Assembly != m_Old || method.IsGenericMethod || handler.GetInvocationList().Length != 1)
                    return null;
                Type type = MapType(handler.GetType());
                Type[] parameters = method.GetParameters().Select(parameter => MapType(parameter.ParameterType)).ToArray();
                MethodInfo target = parameters.Contains(null) ? null : MapType(method.DeclaringType)?.GetMethod(method.Name,
                    BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, parameters, null);
                if (type == null || target == null)
                    return null;
                return target.IsStatic ? Delegate.CreateDelegate(type, target, false) : Delegate.CreateDelegate(type, Move(handler.Target), target, false);
            }

            /// <summary>
            /// A model object or a collection of model objects keeps its identity (others may hold
            /// it); what it holds is carried over.
            /// </summary>
            private void MoveInPlace(object value)
            {
                Moved[value] = value;
                if (value is IDictionary dictionary && !dictionary.IsReadOnly)
                {
                    List<DictionaryEntry> entries = new List<DictionaryEntry>();
                    foreach (DictionaryEntry entry in dictionary)
                        entries.Add(entry);
                    foreach (DictionaryEntry entry in entries)
                    {
                        object key = Move(entry.Key), item = Move(entry.Value);
                        if (key != entry.Key)
                            dictionary.Remove(entry.Key);
                        if (key != entry.Key || item != entry.Value)
                            dictionary[key] = item;
                    }
                }
                else if (value is IList list && !list.IsReadOnly)
                {
                    for (int i = 0; i < list.Count; i++)
                    {
                        object item = list[i], movedItem = Move(item);
                        if (movedItem != item)
                            list[i] = movedItem;
                    }
                }
                else if (value.GetType().Assembly == typeof(App).Assembly)
                {
                    for (Type type = value.GetType(); type != null && type.Assembly == typeof(App).Assembly; type = type.BaseType)
                    {
                        foreach (FieldInfo field in type.GetFields(Flags))
                        {
                            object item = field.GetValue(value), movedItem = Move(item);
                            if (movedItem != item && (movedItem == null || field.FieldType.IsInstanceOfType(movedItem)))
                                field.SetValue(value, movedItem);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reads the cluster settings (Data/Cluster/Cluster.json) again and runs the
        /// "ReloadCluster" handlers.
        /// </summary>
        public static void ReloadCluster()
        {
            LoadConfig();
            Log.Event($"reloaded {ClusterPath}");
            Game.EventSystem.Run("ReloadCluster");
        }
    }
}
