/*
 * Runs C# script text through Roslyn scripting as a persistent REPL session. The first call
 * compiles against the global object's type and the model and hotfix assemblies. Later calls
 * continue from the stored script state, so earlier variables stay visible. Return values are
 * printed, and an ETTask return is awaited through the context. Disposal drops the state and
 * empties the assembly loader's internal caches through reflection before disposing it.
 */
using System;
using System.IO;
using System.Reflection;
using System.Threading.Tasks;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp.Scripting;
using Microsoft.CodeAnalysis.Scripting;
using Microsoft.CodeAnalysis.Scripting.Hosting;

namespace ETModel
{
    public sealed class RoslynReplScriptRuntime : IReplScriptRuntime, IDisposable
    {
        private readonly ReplContext m_Context;
        private readonly object m_Global;
        private readonly object m_Options;
        private object m_AssemblyLoader;
        /// <summary>
        /// Null until the first successful run, then the latest ScriptState that each following
        /// submission continues from.
        /// </summary>
        private object m_State;

        public RoslynReplScriptRuntime(ReplContext context, object global, Assembly modelAssembly, Assembly hotfixAssembly, string hotfixFile)
        {
            m_Context = context ?? throw new ArgumentNullException(nameof(context));
            m_Global = global ?? throw new ArgumentNullException(nameof(global));

            InteractiveAssemblyLoader assemblyLoader = new InteractiveAssemblyLoader();
            // Registering the loaded hotfix assembly lets submissions bind to that instance, while
            // the hotfix file below supplies its metadata for compiling.
            assemblyLoader.RegisterDependency(hotfixAssembly ?? throw new ArgumentNullException(nameof(hotfixAssembly)));
            m_AssemblyLoader = assemblyLoader;
            // Relative #r references resolve against the current working directory.
            m_Options = ScriptOptions.Default
                .WithMetadataResolver(ScriptMetadataResolver.Default.WithBaseDirectory(Environment.CurrentDirectory))
                .AddReferences(modelAssembly ?? throw new ArgumentNullException(nameof(modelAssembly)))
                .AddReferences(MetadataReference.CreateFromFile(hotfixFile))
                .AddImports("System", "System.Collections.Generic", "System.IO", "System.Linq", "ETModel", "ETHotfix");
        }

        public async ETTask Run(ReplOptions options, string script)
        {
            Task task = m_State == null ? StartScript(script, options) : ContinueScript(script, options);
            // The token stops the wait at the command's time limit; the script itself runs on.
            await task.WaitAsync(options.CancellationToken);
            // The task is typed as Task, so the completed ScriptState is read through the Result
            // property by reflection. WaitAsync has already finished, so this read does not block.
            object result = task.GetType().GetProperty("Result")?.GetValue(task);
            if (result == null)
                throw new InvalidOperationException("Roslyn脚本任务没有返回ScriptState。");
            m_State = result;
            // Statements such as declarations have no return value and print nothing.
            if (!HasReturnValue)
                return;
            object returnValue = GetReturnValue();
            if (returnValue is ETTask returnTask)
                await m_Context.Print(options.Writer, returnTask);
            else
                m_Context.Print(options.Writer, returnValue);
        }

        private Task StartScript(string script, ReplOptions options)
        {
            return CSharpScript.Create(script, (ScriptOptions)m_Options, m_Global.GetType(), (InteractiveAssemblyLoader)m_AssemblyLoader)
                .RunAsync(m_Global, options.CancellationToken);
        }

        private Task ContinueScript(string script, ReplOptions options)
        {
            return ((ScriptState)m_State).ContinueWithAsync(script, cancellationToken: options.CancellationToken);
        }

        private bool HasReturnValue
        {
            get
            {
                // Calls a non-public Script method found by reflection; false before any run
                // because m_State is null.
                return m_State != null &&
                    (bool)s_HasReturnValueMethod.Invoke(((ScriptState)m_State).Script, null);
            }
        }

        private object GetReturnValue()
        {
            return ((ScriptState)m_State).ReturnValue;
        }

        public void Dispose()
        {
            m_State = null;
            ClearAssemblyLoaderReferences(m_AssemblyLoader);
            (m_AssemblyLoader as IDisposable)?.Dispose();
            m_AssemblyLoader = null;
        }

        private static void ClearAssemblyLoaderReferences(object assemblyLoader)
        {
            if (assemblyLoader == null)
                return;
            // Private collections of the interactive loader; a name that is absent or lacks a
            // public Clear is skipped through the null-conditional calls.
            string[] fieldNames =
            {
                "_assembliesLoadedFromLocation",
                "_assembliesLoadedFromLocationByFullPath",
                "_loadedAssembliesBySimpleName",
                "_dependenciesWithLocationBySimpleName"
            };
            Type type = assemblyLoader.GetType();
            foreach (string fieldName in fieldNames)
            {
                object field = type
                    .GetField(fieldName, BindingFlags.Instance | BindingFlags.NonPublic)
                    ?.GetValue(assemblyLoader);
                field?.GetType()
                    .GetMethod("Clear", BindingFlags.Instance | BindingFlags.Public)
                    ?.Invoke(field, null);
            }
        }

        private static readonly MethodInfo s_HasReturnValueMethod = typeof(Script)
            .GetMethod("HasReturnValue", BindingFlags.Instance | BindingFlags.NonPublic);
    }
}
