/*
 * Tests for EnsureEntlibAssembliesPathPageViewModel, checking the "EntlibAssembliesPath" entry
 * through the IDataErrorInfo indexer. The dictionary stub supplies the path, and the file system
 * stub decides whether that path exists, so no test touches the real disk. The path is valid only
 * when PathExists returns true.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using PrismFactory.SoftwareFactory.Views.CreateSolution;
using PrismGuidancePackage.Views.Services;
using Rhino.Mocks;

namespace PrismGuidancePackage.Views.Tests
{
    [TestClass]
    public class EnsureEntlibAssembliesPathPageViewModelFixture
    {
        EnsureEntlibAssembliesPathPageViewModel viewModel;
        IDictionaryService stubDictionaryService;
        IFileSystemService stubFileSystemService;

        [TestInitialize]
        public void Setup()
        {
            this.stubDictionaryService = MockRepository.GenerateStub<IDictionaryService>();
            // Stubbing IFileSystemService lets each test set the PathExists answer directly
            // instead of depending on the machine's folders.
            this.stubFileSystemService = MockRepository.GenerateStub<IFileSystemService>();

            this.viewModel = new EnsureEntlibAssembliesPathPageViewModel(this.stubDictionaryService, this.stubFileSystemService);
        }

        [TestMethod]
        public void ValidWhenEntlibAssembliesPathExist()
        {
            this.stubDictionaryService.Stub(s => s.GetValue("EntlibAssembliesPath")).Return("myPath");
            // Both tests use the same "myPath" value, so the PathExists result is the only thing
            // that decides whether there is an error.
            this.stubFileSystemService.Stub(s => s.PathExists("myPath")).Return(true);
            Assert.IsNull(((IDataErrorInfo)this.viewModel)["EntlibAssembliesPath"]);
        }
        [TestMethod]
        public void InvalidWhenEntlibAssembliesPathDoesNotExist()
        {
            this.stubDictionaryService.Stub(s => s.GetValue("EntlibAssembliesPath")).Return("myPath");
            // When the path does not exist, the indexer must return an error message.
            this.stubFileSystemService.Stub(s => s.PathExists("myPath")).Return(false);
            Assert.IsNotNull(((IDataErrorInfo)this.viewModel)["EntlibAssembliesPath"]);
        }
    }
}
