using System.IO;
using System.Text;

namespace ETModel
{
    /// <summary>
    /// A named set of resource files as a tree of entries under Root; a subclass builds the tree
    /// and reads the files (FolderPackage: a directory on disk).
    /// </summary>
    public abstract class ResourcePackage
    {
        public string Name { get; }

        public DirectoryEntry Root { get; }

        protected ResourcePackage(string packageName)
        {
            Name = packageName;
            Root = new DirectoryEntry(this, string.Empty, string.Empty);
        }

        protected abstract void BuildTree();

        public abstract byte[] ReadAllBytes(FileEntry entry);

        public abstract string ReadAllText(FileEntry entry, Encoding encoding);

        public abstract Stream OpenFile(FileEntry entry);

        /// <summary>
        /// The file at a path relative to the root ('/' or '\' between names), or null.
        /// </summary>
        public FileEntry GetFile(string fullName)
        {
            ResourceEntry entry = Root;
            foreach (string name in fullName.Split('/', '\\'))
                entry = (entry as DirectoryEntry)?.GetChild(name);
            return entry as FileEntry;
        }
    }
}
