using System;
using System.Collections.Generic;
using System.IO;
using ETModel;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace ETHotfix
{
    /// <summary>
    /// The battle data that is no config table: the skills' behaviour trees, one JSON file per
    /// BehaviorId under Data/Behaviour (nodes with their "$type", e.g. "ETHotfix.NPBloodArmor,
    /// ETHotfix"). Each release gets its own copy of a tree.
    /// </summary>
    public static class BattleDataSystem
    {
        private static readonly Dictionary<string, string> s_Trees = new Dictionary<string, string>();

        private static readonly JsonSerializerSettings s_Settings = new JsonSerializerSettings
        {
            TypeNameHandling = TypeNameHandling.Auto,
            SerializationBinder = new HotfixBinder(),
        };

        public static string BehaviourPath => Path.Combine(App.DataPath, "Behaviour");

        /// <summary>
        /// Reads every tree file (again on reload).
        /// </summary>
        public static void Init()
        {
            s_Trees.Clear();
            if (!Directory.Exists(BehaviourPath))
            {
                return;
            }
            foreach (string file in Directory.GetFiles(BehaviourPath, "*.json"))
            {
                s_Trees[Path.GetFileNameWithoutExtension(file)] = File.ReadAllText(file);
            }
            Log.Info($"behaviour trees: {s_Trees.Count}");
        }

        /// <summary>
        /// A new copy of the tree behaviorId; null when there is none.
        /// </summary>
        public static NPBehave.NPBehaveData GetBehaveData(string behaviorId)
        {
            if (string.IsNullOrEmpty(behaviorId) || !s_Trees.TryGetValue(behaviorId, out string json))
            {
                return null;
            }
            return JsonConvert.DeserializeObject<NPBehave.NPBehaveData>(json, s_Settings);
        }

        /// <summary>
        /// Only node types of this assembly (and the framework's own) are made from tree files.
        /// </summary>
        private class HotfixBinder : DefaultSerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                Type type = typeof(BattleDataSystem).Assembly.GetType(typeName);
                if (type == null)
                {
                    throw new JsonSerializationException($"unknown node type {typeName}");
                }
                return type;
            }
        }
    }
}
