/*
 * Unit tests for a view model that checks the folders holding Prism assemblies for WPF and
 * Silverlight and lists the assemblies expected in each folder. Setup builds fresh Rhino Mocks
 * stubs for a dictionary service and a file-system service before every test, and hands both to a
 * new view model. Each test then tells the dictionary stub what to return for keys such as
 * "PrismAssembliesPathWpf" or "PrismAssembliesWpf", and tells the file-system stub which paths and
 * files exist. Results are read through the IDataErrorInfo indexer, the two assembly collections
 * and IsValid.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.IO;
using System.Linq;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using PrismFactory.SoftwareFactory.Views.CreateSolution;
using PrismGuidancePackage.Views.Services;
using Rhino.Mocks;
using System.Collections.ObjectModel;

namespace PrismGuidancePackage.Views.Tests
{
    [TestClass]
    public class EnsurePrismAssembliesPageViewModelFixture
    {
        private EnsurePrismAssembliesPageViewModel viewModel;
        /// <summary>
        /// Supplies stored settings by key: the assembly folder paths and the semicolon-separated
        /// assembly name lists.
        /// </summary>
        private IDictionaryService stubDictionaryService;
        /// <summary>
        /// Answers PathExists for folders and FileExists for individual assembly files.
        /// </summary>
        private IFileSystemService stubFileSystemService;

        [TestInitialize]
        public void Setup()
        {
            this.stubDictionaryService = MockRepository.GenerateStub<IDictionaryService>();
            this.stubFileSystemService = MockRepository.GenerateStub<IFileSystemService>();
            // Every test stubs values only after this constructor has run. The tests can therefore
            // pass only if the view model queries both services when a property or the indexer is
            // read, and not while it is being built.
            this.viewModel = new EnsurePrismAssembliesPageViewModel(this.stubDictionaryService, this.stubFileSystemService);
        }

        [TestMethod]
        public void ValidWhenPrismAssembliesPathForWpfExist()
        {
            this.stubDictionaryService.Stub(s => s.GetValue("PrismAssembliesPathWpf")).Return("myPath");
            this.stubFileSystemService.Stub(s => s.PathExists("myPath")).Return(true);

            // Indexing IDataErrorInfo by property name returns that property's validation message.
            // Null means the folder returned by the dictionary passed the PathExists check.
            Assert.IsNull(((IDataErrorInfo)this.viewModel)["PrismAssembliesPathWpf"]);
        }

        [TestMethod]
        public void ValidWhenPrismAssembliesPathForSilverlighExist()
        {
            this.stubDictionaryService.Stub(s => s.GetValue("PrismAssembliesPathSilverlight")).Return("myPath");
            this.stubFileSystemService.Stub(s => s.PathExists("myPath")).Return(true);

            Assert.IsNull(((IDataErrorInfo)this.viewModel)["PrismAssembliesPathSilverlight"]);
        }

        [TestMethod]
        public void InvalidWhenPrismAssembliesPathForWpfDoesNotExist()
        {
            this.stubDictionaryService.Stub(s => s.GetValue("PrismAssembliesPathWpf")).Return("myPath");
            this.stubFileSystemService.Stub(s => s.PathExists("myPath")).Return(false);

            // The test only checks that some message comes back when PathExists is false. The
            // wording of the message is not checked.
            Assert.IsNotNull(((IDataErrorInfo)this.viewModel)["PrismAssembliesPathWpf"]);
        }

        [TestMethod]
        public void InvalidWhenPrismAssembliesPathForSilverlightDoesNotExist()
        {
            this.stubDictionaryService.Stub(s => s.GetValue("PrismAssembliesPathSilverlight")).Return("myPath");
            this.stubFileSystemService.Stub(s => s.PathExists("myPath")).Return(false);
            
            Assert.IsNotNull(((IDataErrorInfo)this.viewModel)["PrismAssembliesPathSilverlight"]);
        }

        [TestMethod]
        public void SetsPrismAssembliesListForDesktop()
        {
            // The list is stored as one semicolon-separated string. "a1;a2;a3" must split into
            // three items, in that order, with each name kept exactly as written.
            this.stubDictionaryService.Stub(s => s.GetValue("PrismAssembliesWpf")).Return("a1;a2;a3");
            
            var assemblies = this.viewModel.PrismAssembliesWpf;

            Assert.AreEqual(3, assemblies.Count);
            Assert.AreEqual("a1", assemblies[0].Name);
            Assert.AreEqual("a2", assemblies[1].Name);
            Assert.AreEqual("a3", assemblies[2].Name);
        }

        [TestMethod]
        public void SetsPrismAssembliesListForSilverlight()
        {
            this.stubDictionaryService.Stub(s => s.GetValue("PrismAssembliesSilverlight")).Return("a1;a2;a3");
            
            var assemblies = this.viewModel.PrismAssembliesSilverlight;

            Assert.AreEqual(3, assemblies.Count);
            Assert.AreEqual("a1", assemblies[0].Name);
            Assert.AreEqual("a2", assemblies[1].Name);
            Assert.AreEqual("a3", assemblies[2].Name);
        }
        
        [TestMethod]
        public void SetsPrismAssembliesForDesktopExistenceBasedOnSpecifiedPath()
        {
            this.stubDictionaryService.Stub(s => s.GetValue("PrismAssembliesWpf")).Return("a1;a2;a3");
            this.stubDictionaryService.Stub(s => s.GetValue("PrismAssembliesPathWpf")).Return("NewPath");
            // FileExists is stubbed on Path.Combine of folder and name, such as NewPath plus a1.
            // The view model must build its file paths the same way, or the stub gets no match and
            // answers false.
            this.stubFileSystemService.Stub(s => s.FileExists(Path.Combine("NewPath", "a1"))).Return(true);
            this.stubFileSystemService.Stub(s => s.FileExists(Path.Combine("NewPath", "a2"))).Return(false);
            this.stubFileSystemService.Stub(s => s.FileExists(Path.Combine("NewPath", "a3"))).Return(true);

            // The collection reference is taken before the path is set. The asserts below read
            // those same items, so setting the path must refresh Exists on the existing items
            // rather than swap in a new collection.
            var assemblies = this.viewModel.PrismAssembliesWpf;
            this.viewModel.PrismAssembliesPathWpf = "NewPath";

            Assert.IsTrue(assemblies[0].Exists);
            Assert.IsFalse(assemblies[1].Exists);
            Assert.IsTrue(assemblies[2].Exists);
        }

        [TestMethod]
        public void SetsPrismAssembliesForSilverlighExistenceBasedOnSpecifiedPath()
        {
            this.stubDictionaryService.Stub(s => s.GetValue("PrismAssembliesSilverlight")).Return("a1;a2;a3");
            this.stubDictionaryService.Stub(s => s.GetValue("PrismAssembliesPathSilverlight")).Return("NewPath");
            this.stubFileSystemService.Stub(s => s.FileExists(Path.Combine("NewPath", "a1"))).Return(false);
            this.stubFileSystemService.Stub(s => s.FileExists(Path.Combine("NewPath", "a2"))).Return(true);
            this.stubFileSystemService.Stub(s => s.FileExists(Path.Combine("NewPath", "a3"))).Return(false);

            // Same check for Silverlight with the results flipped, so only a2 exists. This rules
            // out an Exists flag that ignores the stubbed FileExists answers.
            ObservableCollection<AssemblyItem> assemblies = this.viewModel.PrismAssembliesSilverlight;
            this.viewModel.PrismAssembliesPathSilverlight = "NewPath";

            Assert.IsFalse(assemblies[0].Exists);
            Assert.IsTrue(assemblies[1].Exists);
            Assert.IsFalse(assemblies[2].Exists);
        }
        
        [TestMethod]
        public void IsValidIsFalseWhenAtLeastOnePrimsAssemblyForDesktopIsNotFound()
        {
            // Both folder paths are stubbed to exist, so the folder checks pass. Any failure of
            // IsValid must then come from the per-file checks that follow.
            this.stubDictionaryService.Stub(s => s.GetValue("PrismAssembliesPathWpf")).Return("NewPath");
            this.stubDictionaryService.Stub(s => s.GetValue("PrismAssembliesPathSilverlight")).Return("NewPath");
            this.stubFileSystemService.Stub(s => s.PathExists("NewPath")).Return(true);
            this.stubDictionaryService.Stub(s => s.GetValue("PrismAssembliesWpf")).Return("a1;a2;a3");
            this.stubDictionaryService.Stub(s => s.GetValue("PrismAssembliesPathWpf")).Return("NewPath");
            this.stubFileSystemService.Stub(s => s.FileExists(Path.Combine("NewPath", "a1"))).Return(true);
            this.stubFileSystemService.Stub(s => s.FileExists(Path.Combine("NewPath", "a2"))).Return(false);
            this.stubFileSystemService.Stub(s => s.FileExists(Path.Combine("NewPath", "a3"))).Return(true);

            // a1 and a3 are found but a2 is not. One missing file is enough to make the whole page
            // invalid.
            Assert.IsFalse(this.viewModel.IsValid);
        }

        [TestMethod]
        public void IsValidIsFalseWhenAtLeastOnePrimsAssemblyForSilverlightIsNotFound()
        {
            this.stubDictionaryService.Stub(s => s.GetValue("PrismAssembliesPathWpf")).Return("NewPath");
            this.stubDictionaryService.Stub(s => s.GetValue("PrismAssembliesPathSilverlight")).Return("NewPath");
            this.stubFileSystemService.Stub(s => s.PathExists("NewPath")).Return(true);
            // The WPF list is left unstubbed here, so only the Silverlight assemblies are checked
            // against the files.
            this.stubDictionaryService.Stub(s => s.GetValue("PrismAssembliesSilverlight")).Return("a1;a2;a3");
            this.stubDictionaryService.Stub(s => s.GetValue("PrismAssembliesPathSilverlight")).Return("NewPath");
            this.stubFileSystemService.Stub(s => s.FileExists(Path.Combine("NewPath", "a1"))).Return(true);
            this.stubFileSystemService.Stub(s => s.FileExists(Path.Combine("NewPath", "a2"))).Return(false);
            this.stubFileSystemService.Stub(s => s.FileExists(Path.Combine("NewPath", "a3"))).Return(true);

            // As in the WPF case, a2 alone being missing turns IsValid false, even though both
            // folders exist.
            Assert.IsFalse(this.viewModel.IsValid);
        }
    }
}
