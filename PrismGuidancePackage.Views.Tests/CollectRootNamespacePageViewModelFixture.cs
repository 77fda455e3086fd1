/*
 * Tests for CollectRootNamespacePageViewModel, built on a Rhino Mocks stub of IDictionaryService
 * so each test picks what the "RootNamespace" key returns. The validation tests read the result
 * through the IDataErrorInfo indexer, where null means valid and any non-null string is an error.
 * The last test goes the other way: it sets RootNamespace and checks which project names are
 * written back into the dictionary.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using PrismFactory.SoftwareFactory.Views.CreateSolution;
using Rhino.Mocks;

namespace PrismGuidancePackage.Views.Tests
{
    [TestClass]
    public class CollectRootNamespacePageViewModelFixture
    {
        CollectRootNamespacePageViewModel viewModel;
        IDictionaryService stubDictionaryService;

        [TestInitialize]
        public void Setup()
        {
            // A new stub and view model are built before every test, so values stubbed in one test
            // never reach another.
            this.stubDictionaryService = MockRepository.GenerateStub<IDictionaryService>();
            this.viewModel = new CollectRootNamespacePageViewModel(this.stubDictionaryService);
        }

        [TestMethod]
        public void ValidWhenRootNamespaceIsNotNull()
        {
            this.stubDictionaryService.Stub(s => s.GetValue("RootNamespace")).Return("MyRoot.MyChild");
            // A dotted name whose parts are valid identifiers, such as "MyRoot.MyChild", must
            // produce no error, so the indexer returns null.
            Assert.IsNull(((IDataErrorInfo)this.viewModel)["RootNamespace"]);
        }

        [TestMethod]
        public void InvalidWhenRootNamespaceIsNull()
        {
            this.stubDictionaryService.Stub(s => s.GetValue("RootNamespace")).Return(null);
            // A missing value must be reported as an error, not pass or throw.
            Assert.IsNotNull(((IDataErrorInfo)this.viewModel)["RootNamespace"]);
        }
        [TestMethod]
        public void InvalidWhenRootNamespaceIsEmpty()
        {
            this.stubDictionaryService.Stub(s => s.GetValue("RootNamespace")).Return("");
            // An empty string fails the same way as null.
            Assert.IsNotNull(((IDataErrorInfo)this.viewModel)["RootNamespace"]);
        }

        [TestMethod]
        public void InvalidWhenRootNamespaceIsNotProperlyFormed1()
        {
            // A space inside the name makes it invalid.
            this.stubDictionaryService.Stub(s => s.GetValue("RootNamespace")).Return("Invalid Name");
            Assert.IsNotNull(((IDataErrorInfo)this.viewModel)["RootNamespace"]);
        }
        [TestMethod]
        public void InvalidWhenRootNamespaceIsNotProperlyFormed3()
        {
            this.stubDictionaryService.Stub(s => s.GetValue("RootNamespace")).Return("Invalid%Name");
            // A symbol such as '%' is not allowed in a namespace.
            Assert.IsNotNull(((IDataErrorInfo)this.viewModel)["RootNamespace"]);
        }
        [TestMethod]
        public void InvalidWhenRootNamespaceIsNotProperlyFormed4()
        {
            this.stubDictionaryService.Stub(s => s.GetValue("RootNamespace")).Return("1Invalid.Name");
            // A part that starts with a digit, like "1Invalid", is rejected even though it is
            // followed by a valid dotted part.
            Assert.IsNotNull(((IDataErrorInfo)this.viewModel)["RootNamespace"]);
        }

        [TestMethod]
        public void SetsProjectNamesBasedOnRootNamespaceValue()
        {
            this.stubDictionaryService.Stub(s => s.GetValue("RootNamespace")).Return("MyRoot");
            // Setting the property is what triggers the dictionary writes. For "MyRoot" it should
            // write MyRoot.Shell, MyRoot.Infrastructure and both names again with ".Tests"
            // appended.
            this.viewModel.RootNamespace = "MyRoot";

            this.stubDictionaryService.AssertWasCalled(s => s.SetValue("ShellProjectName", "MyRoot.Shell"));
            this.stubDictionaryService.AssertWasCalled(s => s.SetValue("InfrastructureProjectName", "MyRoot.Infrastructure"));
            this.stubDictionaryService.AssertWasCalled(s => s.SetValue("ShellTestProjectName", "MyRoot.Shell.Tests"));
            this.stubDictionaryService.AssertWasCalled(s => s.SetValue("InfrastructureTestProjectName", "MyRoot.Infrastructure.Tests"));
        }

    }
}
