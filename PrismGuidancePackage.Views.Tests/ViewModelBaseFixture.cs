/*
 * Tests that two page models built over one dictionary service do not interfere: creating a second
 * page model must leave the first still validating its own RootNamespace property.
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
    public class ViewModelBaseFixture
    {
        [TestMethod]
        public void EachPageModelKeepsItsOwnValidatedPropertiesWhenAnotherIsCreated()
        {
            // The wizard holds its page models at the same time, over one dictionary.
            var stubDictionaryService = MockRepository.GenerateStub<IDictionaryService>();
            var rootNamespacePage = new CollectRootNamespacePageViewModel(stubDictionaryService);
            // Created and dropped at once; only its construction matters here.
            new EnsureEntlibAssembliesPathPageViewModel(stubDictionaryService, MockRepository.GenerateStub<IFileSystemService>());
            // Set after both models exist, and the leading digit makes the value invalid, so the
            // first page must report the error and be invalid.
            stubDictionaryService.Stub(s => s.GetValue("RootNamespace")).Return("1bad");

            Assert.IsNotNull(((IDataErrorInfo)rootNamespacePage)["RootNamespace"]);
            Assert.IsFalse(rootNamespacePage.IsValid);
        }
    }
}
