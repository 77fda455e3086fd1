/*
 * Tests that RelayCommand hands its Execute parameter to the action, and that CanExecute is true
 * without a predicate and otherwise returns the predicate's answer.
 */
using Microsoft.VisualStudio.TestTools.UnitTesting;
using PrismFactory.SoftwareFactory.Views;

namespace PrismGuidancePackage.Views.Tests
{
    [TestClass]
    public class RelayCommandFixture
    {
        [TestMethod]
        public void ExecuteRunsTheActionWithItsParameter()
        {
            object received = null;
            var command = new RelayCommand(p => received = p);

            command.Execute("parameter");

            Assert.AreEqual("parameter", received);
        }

        [TestMethod]
        public void CanExecuteIsTrueWithoutPredicateAndFollowsThePredicate()
        {
            // No predicate given, so even a null parameter must be executable.
            Assert.IsTrue(new RelayCommand(p => { }).CanExecute(null));

            var command = new RelayCommand(p => { }, p => "yes".Equals(p));
            Assert.IsTrue(command.CanExecute("yes"));
            Assert.IsFalse(command.CanExecute("no"));
        }
    }
}
