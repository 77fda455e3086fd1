/*
 * Tests FileSystemService's PathExists and FileExists against a folder and an empty file that
 * Setup creates anew for each test and Cleanup deletes. Each is checked with an existing path, a
 * missing path and null.
 */
using System.IO;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using PrismFactory.SoftwareFactory.Views.Services;

namespace PrismGuidancePackage.Views.Tests
{
    /// <summary>
    /// Checks the existence tests on the real disk, in a temporary folder removed afterwards.
    /// </summary>
    [TestClass]
    public class FileSystemServiceFixture
    {
        string folder;
        string file;
        FileSystemService service;

        [TestInitialize]
        public void Setup()
        {
            // A random name keeps runs from colliding with each other or with folders already in
            // the temp path.
            this.folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(this.folder);
            this.file = Path.Combine(this.folder, "a.dll");
            File.WriteAllText(this.file, "");
            this.service = new FileSystemService();
        }

        [TestCleanup]
        public void Cleanup()
        {
            // Recursive delete, since the folder still holds the file and a non-recursive delete
            // throws on a non-empty folder.
            Directory.Delete(this.folder, true);
        }

        [TestMethod]
        public void PathExistsOnlyForAnExistingFolder()
        {
            Assert.IsTrue(this.service.PathExists(this.folder));
            Assert.IsFalse(this.service.PathExists(Path.Combine(this.folder, "missing")));
            // Null must yield false rather than throw.
            Assert.IsFalse(this.service.PathExists(null));
        }

        [TestMethod]
        public void FileExistsOnlyForAnExistingFile()
        {
            Assert.IsTrue(this.service.FileExists(this.file));
            Assert.IsFalse(this.service.FileExists(Path.Combine(this.folder, "missing.dll")));
            Assert.IsFalse(this.service.FileExists(null));
        }
    }
}
