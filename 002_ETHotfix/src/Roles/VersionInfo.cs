using System;

namespace ETHotfix
{
    /// <summary>
    /// A version "a.b.c…", compared part by part as numbers (a missing or unreadable part is 0).
    /// </summary>
    public class VersionInfo : IDisposable
    {
        public readonly string Version;

        private readonly int[] m_Parts;

        public VersionInfo(string version)
        {
            Version = version ?? string.Empty;
            string[] texts = Version.Split('.', StringSplitOptions.RemoveEmptyEntries);
            m_Parts = new int[texts.Length];
            for (int i = 0; i < texts.Length; i++)
                int.TryParse(texts[i], out m_Parts[i]);
        }

        public static VersionInfo Create(string version)
        {
            return new VersionInfo(version);
        }

        public int CompareTo(VersionInfo other)
        {
            int count = Math.Max(m_Parts.Length, other.m_Parts.Length);
            for (int i = 0; i < count; i++)
            {
                int a = i < m_Parts.Length ? m_Parts[i] : 0;
                int b = i < other.m_Parts.Length ? other.m_Parts[i] : 0;
                if (a != b)
                    return a < b ? -1 : 1;
            }
            return 0;
        }

        /// <summary>
        /// True when the remote version is newer than this one (an update is due).
        /// </summary>
        public bool CheckUpdate(VersionInfo remote)
        {
            return CompareTo(remote) < 0;
        }

        /// <summary>
        /// True when this (a client's) version is not older than the server's version.
        /// </summary>
        public bool Verify(VersionInfo server)
        {
            return CompareTo(server) >= 0;
        }

        public void Dispose()
        {
        }

        public override string ToString() => Version;
    }
}
