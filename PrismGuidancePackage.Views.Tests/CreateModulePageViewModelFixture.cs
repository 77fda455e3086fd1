/*
 * Checks that the module page model reports, through its IDataErrorInfo indexer, whether the
 * ModuleNamespace value held in a stubbed dictionary service is well formed. A null error means
 * valid; any text means invalid.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using PrismFactory.SoftwareFactory.Views.CreateModule;
using Rhino.Mocks;

namespace PrismGuidancePackage.Views.Tests
{
    [TestClass]
    public class CreateModulePageViewModelFixture
    {
        CreateModulePageViewModel viewModel;
        IDictionaryService stubDictionaryService;

        [TestInitialize]
        public void Setup()
        {
            this.stubDictionaryService = MockRepository.GenerateStub<IDictionaryService>();
            this.viewModel = new CreateModulePageViewModel(this.stubDictionaryService);
        }

        [TestMethod]
        public void ValidWhenModuleNamespaceIsProperlyFormed()
        {
            // Stubbed only after Setup has built the view model, so the test passes only if the
            // value is read when the error is asked for.
            this.stubDictionaryService.Stub(s => s.GetValue("ModuleNamespace")).Return("My.Module");
            Assert.IsNull(((IDataErrorInfo)this.viewModel)["ModuleNamespace"]);
        }

        [TestMethod]
        public void InvalidWhenModuleNamespaceHasAnEmptyPartOrIsEmpty()
        {
            // A fresh stub for each value, so no earlier stub of the same call can answer.
            foreach (var moduleNamespace in new[] { "My..Module", "" })
            {
                var stubDictionary = MockRepository.GenerateStub<IDictionaryService>();
                stubDictionary.Stub(s => s.GetValue("ModuleNamespace")).Return(moduleNamespace);
                // The value is passed as the assert message, so a failure names which input was
                // wrongly accepted.
                Assert.IsNotNull(((IDataErrorInfo)new CreateModulePageViewModel(stubDictionary))["ModuleNamespace"], moduleNamespace);
            }
        }
    }
}
