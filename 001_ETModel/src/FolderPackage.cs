/*
 * Exposes a directory on disk as a resource package by walking it once at construction into a tree
 * of directory and file entries under Root. Each entry's full name is its path relative to the
 * package folder. The read methods join that relative name back onto the folder path to reach the
 * file on disk.
 */
using System.IO;
using System.Text;

namespace ETModel
{
	public class FolderPackage : ResourcePackage
	{
		public FolderPackage(string packageName) : base(packageName)
		{
			BuildTree();
		}

		protected override void BuildTree()
		{
			// A missing folder leaves the tree empty. This also covers an empty Name, so the index
			// below never reads before the first character.
			if (!Directory.Exists(Name)) return;

			int prefixLength = Name.Length;
			// prefixLength skips the folder path plus one separator. For "Res/Ui" (length 6) it
			// becomes 7, so "Res/Ui/Icons" yields "Icons"; for "Res/Ui/" it stays 7.
			switch (Name[prefixLength - 1])
			{
				case '/':
				case '\\':
					break;
				default:
					prefixLength++;
					break;
			}

			BuildTree(Root, Name, prefixLength);
		}

		private void BuildTree(DirectoryEntry parent, string path, int prefixLength)
		{
			// Subdirectories are added and recursed before the files of the same level, so each
			// directory's children list folders first.
			foreach (var directoryPath in Directory.EnumerateDirectories(path))
			{
				string name = Path.GetFileName(directoryPath);
				string fullName = directoryPath.Substring(prefixLength);
				var directoryEntry = new DirectoryEntry(this, name, fullName);
				parent.AddChild(directoryEntry, false);
				BuildTree(directoryEntry, directoryPath, prefixLength);
			}

			foreach (var filePath in Directory.EnumerateFiles(path))
			{
				string name = Path.GetFileName(filePath);
				string fullName = filePath.Substring(prefixLength);
				parent.AddChild(new FileEntry(this, name, fullName), false);
			}
		}

		public override byte[] ReadAllBytes(FileEntry entry)
		{
			return File.ReadAllBytes(Path.Combine(Name, entry.FullName));
		}

		public override string ReadAllText(FileEntry entry, Encoding encoding)
		{
			return File.ReadAllText(Path.Combine(Name, entry.FullName), encoding);
		}

		public override Stream OpenFile(FileEntry entry)
		{
			return File.OpenRead(Path.Combine(Name, entry.FullName));
		}
	}
}
