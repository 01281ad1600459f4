using System.Collections.Generic;
using System.IO;
using ETModel;
using Newtonsoft.Json;

namespace ETHotfix
{
    [ObjectSystem]
    public class BehaviourComponentAwakeSystem : AwakeSystem<BehaviourComponent>
    {
        public override void Awake(BehaviourComponent self)
        {
            self.Awake();
        }
    }

    /// <summary>
    /// The skill editor's exports a watcher process serves: one BehaveInfo per behaviour key
    /// (Data/Behaviour/Info/{key}.json), from which a skill that has no table row is made.
    /// </summary>
    public class BehaviourComponent : SingleComponent<BehaviourComponent>
    {
        private readonly Dictionary<string, BehaveInfo> m_Infos = new Dictionary<string, BehaveInfo>();

        public void Awake()
        {
            m_Infos.Clear();
            string path = Path.Combine(BattleDataSystem.BehaviourPath, "Info");
            if (!Directory.Exists(path))
            {
                return;
            }
            foreach (string file in Directory.GetFiles(path, "*.json"))
            {
                m_Infos[Path.GetFileNameWithoutExtension(file)] = JsonConvert.DeserializeObject<BehaveInfo>(File.ReadAllText(file));
            }
        }

        /// <summary>
        /// The skill config exported for a behaviour key (null when there is none, or it is no
        /// skill).
        /// </summary>
        public UnitSkillConfig ExportSkillConfig(string key, bool isClone)
        {
            if (!m_Infos.TryGetValue(key, out BehaveInfo info))
            {
                return null;
            }
            DData skill = info.ExportSkill(key);
            return skill == null ? null : UnitSkillConfigCategory.Instance.Create(skill);
        }
    }
}
