using System.Collections.Generic;

namespace ETModel
{
    /// <summary>
    /// A file or directory of a ResourcePackage: its own name and its path from the root.
    /// </summary>
    public abstract class ResourceEntry
    {
        public ResourcePackage Package { get; }

        public string Name { get; }

        public string FullName { get; }

        protected ResourceEntry(ResourcePackage package, string name, string fullName)
        {
            Package = package;
            Name = name;
            FullName = fullName;
        }
    }

    public sealed class FileEntry : ResourceEntry
    {
        public FileEntry(ResourcePackage package, string name, string fullName) : base(package, name, fullName)
        {
        }
    }

    public sealed class DirectoryEntry : ResourceEntry
    {
        private readonly Dictionary<string, ResourceEntry> m_Children = new Dictionary<string, ResourceEntry>();

        public IEnumerable<ResourceEntry> Children => m_Children.Values;

        public DirectoryEntry(ResourcePackage package, string name, string fullName) : base(package, name, fullName)
        {
        }

        /// <summary>
        /// Adds entry under its name; an entry already there by that name stays unless replace.
        /// </summary>
        public void AddChild(ResourceEntry entry, bool replace)
        {
            if (replace || !m_Children.ContainsKey(entry.Name))
                m_Children[entry.Name] = entry;
        }

        public ResourceEntry GetChild(string name)
        {
            m_Children.TryGetValue(name, out ResourceEntry entry);
            return entry;
        }
    }
}
