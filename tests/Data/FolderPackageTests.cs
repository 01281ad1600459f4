/*
 * Builds a small directory tree in a temporary folder and checks FolderPackage against it: files
 * are found by slash-separated paths relative to the root, read as text, bytes or a stream, and
 * listed under Root. Lookups naming a directory or an absent file give null, and a package over a
 * folder that does not exist is empty. The finally block deletes the tree whatever the outcome.
 */
using System.IO;
using System.Linq;
using System.Text;
using ETModel;
using Xunit;

namespace ETServer.Tests
{
    public class FolderPackageTests
    {
        [Fact]
        public void FolderPackageServesItsFilesByName()
        {
            // A random folder name keeps runs from meeting each other's files.
            string root = Path.Combine(Path.GetTempPath(), "folderpackage-" + Path.GetRandomFileName());
            Directory.CreateDirectory(Path.Combine(root, "ui", "icons"));
            File.WriteAllText(Path.Combine(root, "ui", "icons", "a.txt"), "icon a");
            File.WriteAllBytes(Path.Combine(root, "b.bin"), new byte[] { 1, 2, 3 });
            try
            {
                // The root is passed with a trailing slash.
                FolderPackage package = new FolderPackage(root + "/");
                FileEntry icon = package.GetFile("ui/icons/a.txt");
                // FullName is the path relative to the root, joined with the platform separator
                // although the lookup used slashes.
                Assert.Equal(Path.Combine("ui", "icons", "a.txt"), icon.FullName);
                Assert.Equal("icon a", package.ReadAllText(icon, Encoding.UTF8));
                Assert.Equal(new byte[] { 1, 2, 3 }, package.ReadAllBytes(package.GetFile("b.bin")));
                // The stream is disposed before the folder is deleted.
                using (Stream stream = package.OpenFile(package.GetFile("b.bin")))
                    Assert.Equal(3, stream.Length);
                // The test expects the folder "ui" before the file "b.bin", not alphabetical
                // order.
                Assert.Equal(new[] { "ui", "b.bin" }, package.Root.Children.Select(c => c.Name));
                // A directory path is not a file, so the answer is null.
                Assert.Null(package.GetFile("ui/icons"));
                Assert.Null(package.GetFile("ui/none.txt"));
                // A package over a folder that does not exist has an empty root rather than
                // throwing.
                Assert.Empty(new FolderPackage(Path.Combine(root, "missing")).Root.Children);
            }
            finally
            {
                Directory.Delete(root, true);
            }
        }
    }
}
