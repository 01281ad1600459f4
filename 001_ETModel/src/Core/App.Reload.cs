using System;
using System.IO;
using System.Linq;
using System.Reflection;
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
        /// reloaded types with the values of their fields (those the new fields can hold and that
        /// are no object of the old assembly). Then the Load systems run and AsyncEvent.AppReload
        /// is published.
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
                Component moved = (Component)Activator.CreateInstance(type, true);
                CopyFields(component, moved, old);
                Game.Scene.ReplaceComponent(component, moved);
            }

            Game.EventSystem.Load();
            await AsyncEvent.AppReload.Publish(new AppProgress());
            AssemblyLoadContext oldContext = AssemblyLoadContext.GetLoadContext(old);
            if (oldContext != null && oldContext.IsCollectible)
                oldContext.Unload();
        }

        private static void CopyFields(object from, object to, Assembly old)
        {
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            for (Type type = from.GetType(), target = to.GetType(); type != null && type.Assembly == old; type = type.BaseType, target = target.BaseType)
            {
                foreach (FieldInfo field in type.GetFields(flags))
                {
                    FieldInfo targetField = target.GetField(field.Name, flags);
                    object value = field.GetValue(from);
                    if (targetField == null || (value != null && (value.GetType().Assembly == old || !targetField.FieldType.IsInstanceOfType(value))))
                        continue;
                    targetField.SetValue(to, value);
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
