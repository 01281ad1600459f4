using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Reflection;

namespace ETModel
{
    /// <summary>
    /// One console session: typed variables (with tuple element names), imported namespaces,
    /// static imports and type aliases, the shared global object whose members are called
    /// unqualified, and the script runtime. ETModel, ETHotfix and the System namespaces are always
    /// imported.
    /// </summary>
    public sealed class ReplContext
    {
        private static readonly string[] s_DefaultImportedNamespaces =
        {
            "System", "System.Collections.Generic", "System.Linq", "ETModel", "ETHotfix"
        };

        public static ReplContext Shared { get; } = new ReplContext(new ReplGlobal());

        private readonly Dictionary<string, Variable> m_Variables = new Dictionary<string, Variable>(StringComparer.Ordinal);
        private readonly Dictionary<string, Type> m_TypeAliases = new Dictionary<string, Type>(StringComparer.Ordinal);
        private readonly List<string> m_ImportedNamespaces = new List<string>(s_DefaultImportedNamespaces);
        private readonly List<Type> m_ImportedStaticTypes = new List<Type>();

        public ReplContext(object global)
        {
            Global = global;
            ImportedNamespaceSet = ImmutableHashSet.CreateRange(StringComparer.Ordinal, m_ImportedNamespaces);
        }

        public static bool IsDefaultImportedNamespace(string namespaceName)
        {
            return Array.IndexOf(s_DefaultImportedNamespaces, namespaceName) >= 0;
        }

        /// <summary>
        /// The object whose members expressions and scripts call without a qualifier.
        /// </summary>
        public object Global { get; }

        public Type GlobalType => Global?.GetType();

        public IReadOnlyDictionary<string, Variable> Variables => m_Variables;

        public IReadOnlyDictionary<string, Type> TypeAliases => m_TypeAliases;

        public IEnumerable<string> ImportedNamespaces => m_ImportedNamespaces;

        /// <summary>
        /// A new set instance after every change, so caches keyed by it never see another import
        /// set.
        /// </summary>
        public IReadOnlySet<string> ImportedNamespaceSet { get; private set; }

        public IReadOnlyList<Type> ImportedStaticTypes => m_ImportedStaticTypes;

        /// <summary>
        /// Binding data the expression evaluator keeps for this session.
        /// </summary>
        public object ExpressionBindingCache { get; set; }

        /// <summary>
        /// Runs the lines of the console's default mode as C# scripts; made on first use.
        /// </summary>
        public IReplScriptRuntime ScriptRuntime { get; set; }

        public bool TryGetVariable(string name, out object value)
        {
            return TryGetVariable(name, out value, out _, out _);
        }

        public bool TryGetVariable(string name, out object value, out Type declaredType)
        {
            return TryGetVariable(name, out value, out declaredType, out _);
        }

        public bool TryGetVariable(string name, out object value, out Type declaredType, out IReadOnlyDictionary<string, int> tupleNames)
        {
            if (m_Variables.TryGetValue(name, out Variable variable))
            {
                value = variable.Value;
                declaredType = variable.DeclaredType;
                tupleNames = variable.TupleNames;
                return true;
            }
            value = null;
            declaredType = null;
            tupleNames = null;
            return false;
        }

        public void SetVariable(string name, object value, Type declaredType, IReadOnlyDictionary<string, int> tupleNames = null)
        {
            m_Variables[name] = new Variable(value, declaredType, tupleNames);
        }

        public bool DelVariable(string name)
        {
            return m_Variables.Remove(name);
        }

        public bool TryGetTypeAlias(string name, out Type type)
        {
            return m_TypeAliases.TryGetValue(name, out type);
        }

        public void SetTypeAlias(string name, Type type)
        {
            m_TypeAliases[name] = type;
        }

        public void ImportStaticType(Type type)
        {
            if (!m_ImportedStaticTypes.Contains(type))
                m_ImportedStaticTypes.Add(type);
        }

        /// <summary>
        /// False when the namespace is already imported.
        /// </summary>
        public bool ImportNamespace(string namespaceName)
        {
            if (m_ImportedNamespaces.Contains(namespaceName))
                return false;
            m_ImportedNamespaces.Add(namespaceName);
            ImportedNamespaceSet = ImmutableHashSet.CreateRange(StringComparer.Ordinal, m_ImportedNamespaces);
            return true;
        }

        /// <summary>
        /// False when the namespace was not imported.
        /// </summary>
        public bool RemoveImportedNamespace(string namespaceName)
        {
            if (!m_ImportedNamespaces.Remove(namespaceName))
                return false;
            ImportedNamespaceSet = ImmutableHashSet.CreateRange(StringComparer.Ordinal, m_ImportedNamespaces);
            return true;
        }

        public void Print(IReplWriter writer, string text)
        {
            writer.WriteLine(text);
        }

        /// <summary>
        /// A result value, formatted as the expression results are.
        /// </summary>
        public void Print(IReplWriter writer, object value)
        {
            writer.WriteLine(PrettyPrinter.Format(value, ReplOptions.DefaultMaxOutputLength,
                ReplOptions.DefaultMaxOutputCollectionElements, ReplOptions.DefaultMaxOutputDepth));
        }

        /// <summary>
        /// Waits for the task and prints its result; a task without a result prints nothing.
        /// </summary>
        public async ETTask Print(IReplWriter writer, ETTask task)
        {
            await task;
            for (Type type = task.GetType(); type != null; type = type.BaseType)
            {
                if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(ETTask<>))
                {
                    Print(writer, type.GetMethod(nameof(ETTask<object>.GetResult), BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly).Invoke(task, null));
                    return;
                }
            }
        }

        /// <summary>
        /// The options a console lambda runs under when server code calls it later: those of the
        /// command that made it.
        /// </summary>
        public ReplOptions GetLambdaInvocationOptions(ReplOptions options)
        {
            return options;
        }

        public sealed class Variable
        {
            public readonly object Value;
            public readonly Type DeclaredType;
            public readonly IReadOnlyDictionary<string, int> TupleNames;

            public Variable(object value, Type declaredType, IReadOnlyDictionary<string, int> tupleNames)
            {
                Value = value;
                DeclaredType = declaredType;
                TupleNames = tupleNames;
            }
        }
    }
}
