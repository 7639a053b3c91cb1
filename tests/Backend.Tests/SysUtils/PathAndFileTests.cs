/*
 * Covers the file-system helpers: relative paths, blocked directories, temp folders that are
 * created and removed, copying with retry, searching by name up and down a tree, lock detection
 * and zip creation. Most tests work inside a folder from TempLocationUtils.CreateTempLocation and
 * remove it with CleanupTemp at the end.
 */
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using Clarity.SysUtils;
using Xunit;

namespace Backend.Tests.SysUtils
{
    public class PathAndFileTests
    {
        [Fact]
        public void GetRelativePath_GoesFromFolderToFile()
        {
            var root = Path.Combine(Path.GetTempPath(), "rel");

            // Going from root/b to root/c/d.txt climbs one level first, which gives ../c/d.txt.
            Assert.Equal(Path.Combine("..", "c", "d.txt"), Utilities.GetRelativePath(Path.Combine(root, "b"), PathExtension.CombinePathWithCatch(root, "c", "d.txt")));
        }

        [Fact]
        public void IsBlockedDir_BlocksSystemAreasOnly()
        {
            // The discarded delegate would receive log messages; the system web root is blocked,
            // while the temp folder is not.
            Assert.True(SecDefinition.IsBlockedDir(@"c:\inetpub\wwwroot", _ => { }));
            Assert.False(SecDefinition.IsBlockedDir(Path.GetTempPath(), _ => { }));
        }

        [Fact]
        public void TempLocation_CreateCopyAndCleanUp()
        {
            var tmp = TempLocationUtils.CreateTempLocation();
            var sub = tmp.CombineAndCreate("out");
            // An existing absolute folder passes, while a relative name such as "out" throws
            // ApplicationException.
            Assert.Null(Record.Exception(() => sub.IsWriteableTarget()));
            Assert.Throws<System.ApplicationException>(() => "out".IsWriteableTarget());
            var file = Path.Combine(sub, "a.txt");
            File.WriteAllText(file, "alpha");

            file.CopyFileWithRetry(Path.Combine(sub, "b.txt"), 1, 10);

            // Searching from tmp finds b.txt one level down, inside out.
            Assert.True(SysIOExtension.FileExistsRecursive(tmp, "b.txt"));
            var deep = sub.CombineAndCreate("x").CombineAndCreate("y").CombineAndCreate("z");
            // deep is out/x/y/z, so a.txt in out is three parents up. A depth of 3 finds it, a
            // depth of 0 finds nothing, and a missing name returns an empty string even with a
            // depth of 100.
            Assert.Equal(file, SysIOExtension.LookThroughParentsForFilename(deep, "a.txt", 3));
            Assert.Equal("", SysIOExtension.LookThroughParentsForFilename(deep, "a.txt", 0));
            Assert.Equal("", SysIOExtension.LookThroughParentsForFilename(deep, "no-such-file.txt", 100));
            // Only the extension changes; the folder and base name stay the same.
            Assert.Equal(Path.Combine(sub, "a.pdf"), SysIOExtension.GetFileWithNewExtension(file, ".pdf"));
            TempLocationUtils.CleanupTemp(tmp);
            Assert.False(Directory.Exists(tmp));
        }

        [Fact]
        public void IsFileLocked_ReportsLockedMissingAndFreeFiles()
        {
            var file = Path.GetTempFileName();
            using (File.Open(file, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
            {
                // Item1 flags the lock, and Item2 holds a message saying the file is in use.
                var locked = SysIOExtension.IsFileLocked(file);
                Assert.True(locked.Item1);
                Assert.Contains("in use", locked.Item2);
            }

            // Once the handle closes, the same file reads as unlocked.
            Assert.False(SysIOExtension.IsFileLocked(file).Item1);
            file.DeleteIfExists();
            // After deletion, TestFilesLocked still returns the file.
            Assert.Equal(new[] { file }, SysIOExtension.TestFilesLocked(new[] { file }, null));
        }

        [Fact]
        public void ZipArchiveCreator_ZipsFolderAndFileListOrWritesEmptyFile()
        {
            var tmp = TempLocationUtils.CreateTempLocation();
            try
            {
                var src = tmp.CombineAndCreate("src");
                File.WriteAllText(Path.Combine(src, "a.txt"), "alpha");
                var b = Path.Combine(src.CombineAndCreate("sub"), "b.txt");
                File.WriteAllText(b, "beta");
                var logs = new List<string>();

                // Entry names are relative to src, so sub/b.txt keeps its folder.
                ZipArchiveCreator.ZipFolder(src, Path.Combine(tmp, "folder.zip"), (m, _) => logs.Add(m));
                ZipArchiveCreator.ZipFiles(new[] { Path.Combine(src, "a.txt") }, Path.Combine(tmp, "list.zip"), null);
                // Zipping to list.zip a second time replaces the archive rather than appending to
                // it: the archive holds only b.txt, stored without its folder.
                ZipArchiveCreator.ZipFiles(new[] { b }, Path.Combine(tmp, "list.zip"), null);
                // An empty source folder yields a zero-length file, not an empty archive.
                ZipArchiveCreator.ZipFolder(tmp.CombineAndCreate("none"), Path.Combine(tmp, "empty.zip"), null);

                using (var zip = ZipFile.OpenRead(Path.Combine(tmp, "folder.zip")))
                    Assert.Equal(new[] { "a.txt", "sub/b.txt" }, zip.Entries.Select(e => e.FullName.Replace('\\', '/')).OrderBy(n => n));
                using (var zip = ZipFile.OpenRead(Path.Combine(tmp, "list.zip")))
                    Assert.Equal("b.txt", Assert.Single(zip.Entries).FullName);
                Assert.Equal(0, new FileInfo(Path.Combine(tmp, "empty.zip")).Length);
                // The log delegate receives the number of files found, 2 here.
                Assert.Contains("Found 2 file(s).", logs);
            }
            finally
            {
                TempLocationUtils.CleanupTemp(tmp);
            }
        }
    }
}
