/*
 * Unit tests for GenerateViewClassesPageViewModel that use a Rhino Mocks stub of
 * IDictionaryService. Each test stubs what GetValue returns for a key. It then either reads the
 * IDataErrorInfo indexer for "ViewName", where null means valid and any non-null value is an
 * error, or sets ViewName and checks which SetValue calls followed. Setup runs before every test,
 * so each test gets a fresh stub and view model.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using PrismFactory.SoftwareFactory.Views.GenerateViewClasses;
using Rhino.Mocks;

namespace PrismGuidancePackage.Views.Tests
{
    [TestClass]
    public class GenerateViewClassesPageViewModelFixture
    {
        [TestInitialize]
        public void Setup()
        {
            stubDictionaryService = MockRepository.GenerateStub<IDictionaryService>();
            viewModel = new GenerateViewClassesPageViewModel(stubDictionaryService, null);
        }

        [TestMethod]
        public void ValidWhenViewNameIsNotNull()
        {
            stubDictionaryService.Stub(s => s.GetValue("ViewName")).Return("MyChild");
            // No ViewName is ever set on the view model here, so the stubbed GetValue alone
            // decides what the indexer reports.
            Assert.IsNull(((IDataErrorInfo)viewModel)["ViewName"]);
        }

        [TestMethod]
        public void InvalidWhenViewNameIsNull()
        {
            stubDictionaryService.Stub(s => s.GetValue("ViewName")).Return(null);
            Assert.IsNotNull(((IDataErrorInfo)viewModel)["ViewName"]);
        }

        [TestMethod]
        public void InvalidWhenViewNameIsEmpty()
        {
            stubDictionaryService.Stub(s => s.GetValue("ViewName")).Return("");
            Assert.IsNotNull(((IDataErrorInfo)viewModel)["ViewName"]);
        }

        [TestMethod]
        public void InvalidWhenViewNameIsNotProperlyFormed1()
        {
            // This test and the next three reject a space, a dot, a percent sign and a leading
            // digit in turn.
            stubDictionaryService.Stub(s => s.GetValue("ViewName")).Return("Invalid Name");
            Assert.IsNotNull(((IDataErrorInfo)viewModel)["ViewName"]);
        }
        
        [TestMethod]
        public void InvalidWhenViewNameIsNotProperlyFormed2()
        {
            stubDictionaryService.Stub(s => s.GetValue("ViewName")).Return("Invalid.Name");
            Assert.IsNotNull(((IDataErrorInfo)viewModel)["ViewName"]);
        }

        [TestMethod]
        public void InvalidWhenViewNameIsNotProperlyFormed3()
        {
        	stubDictionaryService.Stub(s => s.GetValue("ViewName")).Return("Invalid%Name");
            Assert.IsNotNull(((IDataErrorInfo)viewModel)["ViewName"]);
        }

        [TestMethod]
        public void InvalidWhenViewNameIsNotProperlyFormed4()
        {
            // Besides the leading digit, this name also contains a dot.
            stubDictionaryService.Stub(s => s.GetValue("ViewName")).Return("1Invalid.Name");
            Assert.IsNotNull(((IDataErrorInfo)viewModel)["ViewName"]);
        }
        
        [TestMethod]
        public void SetOtherClassesNamesFromViewName()
        {
            // Traced example: "MyView" gives "MyViewModel" by appending "Model", "IMyViewModel" by
            // adding an "I" prefix, and "MyViewModelFixture" by appending "Fixture".
            stubDictionaryService.Stub(s => s.GetValue("ViewName")).Return("MyView");
            stubDictionaryService.Stub(s => s.GetValue("ViewModelName")).Return("MyViewModel");
            viewModel.ViewName = "MyView";
            stubDictionaryService.AssertWasCalled(s => s.SetValue("ViewModelName", "MyViewModel"));
            stubDictionaryService.AssertWasCalled(s => s.SetValue("ViewModelInterfaceName", "IMyViewModel"));
            stubDictionaryService.AssertWasCalled(s => s.SetValue("ViewModelTestClassName", "MyViewModelFixture"));
        }

        /// <summary>
        /// The stub is handed to the view model in Setup, so the stubbing and assertions in each
        /// test act on the view model's own service.
        /// </summary>
        private IDictionaryService stubDictionaryService;
        private GenerateViewClassesPageViewModel viewModel;
    }
}
