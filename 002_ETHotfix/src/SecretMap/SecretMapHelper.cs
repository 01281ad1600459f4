using System.Collections.Generic;
using System.IO;

namespace ETHotfix
{
    [ObjectSystem]
    public class SecretMapHelperAwakeSystem : AwakeSystem<SecretMapHelper>
    {
        public override void Awake(SecretMapHelper self)
        {
            self.Awake();
        }
    }

    /// <summary>
    /// 秘境地图: the layouts of the secret map's maps, read once each from the data folder
    /// (SecretMap/Map_&lt;chapter&gt;_&lt;map&gt;.txt, as SecretMapLvInfo.Create reads it), and the
    /// path component of each map. InformationComponent creates it.
    /// </summary>
    public class SecretMapHelper : SingleComponent<SecretMapHelper>
    {
        private readonly Dictionary<int, SecretMapLvInfo> m_LvInfos = new Dictionary<int, SecretMapLvInfo>();

        private readonly Dictionary<int, AStarPathComponent> m_PathComponents = new Dictionary<int, AStarPathComponent>();

        public void Awake()
        {
            SecretMapInfoExtension.GetLvInfo = GetMapInfo;
        }

        private static int GetKey(int chapter, int map) => chapter * 1000 + map;

        /// <summary>
        /// The layout of the map; null for a map that has no layout file.
        /// </summary>
        public SecretMapLvInfo GetMapInfo(int chapter, int map)
        {
            int key = GetKey(chapter, map);
            if (!m_LvInfos.TryGetValue(key, out SecretMapLvInfo info))
            {
                try
                {
                    info = SecretMapLvInfo.Create(chapter, map, DData.RestoreJson(ConfigHelper.GetText($"SecretMap/Map_{chapter}_{map}", ".txt")));
                }
                catch (FileNotFoundException)
                {
                    info = null;
                }
                m_LvInfos.Add(key, info);
            }
            return info;
        }

        /// <summary>
        /// The path component of the map; null for a map that has no layout.
        /// </summary>
        public AStarPathComponent GetPathComponent(int chapter, int map)
        {
            int key = GetKey(chapter, map);
            if (!m_PathComponents.TryGetValue(key, out AStarPathComponent component) || component.IsDisposed)
            {
                SecretMapLvInfo info = GetMapInfo(chapter, map);
                if (info == null)
                    return null;
                component = ComponentFactory.CreateWithParent<AStarPathComponent, SecretMapLvInfo>(this, info);
                m_PathComponents[key] = component;
            }
            return component;
        }

        protected override void OnDisposed()
        {
            foreach (AStarPathComponent component in m_PathComponents.Values)
                component.Dispose();
            m_PathComponents.Clear();
            if (SecretMapInfoExtension.GetLvInfo == GetMapInfo)
                SecretMapInfoExtension.GetLvInfo = null;
            base.OnDisposed();
        }
    }
}
