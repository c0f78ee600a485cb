/*
 * Checks through xUnit that RelayCommand's CanExecute returns its predicate's answer, or true when
 * built without a predicate, and that Execute passes its argument on to the action.
 */
using Initialization.Command;
using Xunit;

namespace Initialization.Tests
{
    public class RelayCommandTests
    {
        [Fact]
        public void CanExecuteFollowsThePredicateAndIsTrueWithoutOne()
        {
            RelayCommand guarded = new RelayCommand(param => { }, param => (string)param == "yes");
            Assert.True(guarded.CanExecute("yes"));
            Assert.False(guarded.CanExecute("no"));
            // A command built without a predicate reports true even for a null parameter.
            Assert.True(new RelayCommand(param => { }).CanExecute(null));
        }

        [Fact]
        public void ExecuteHandsTheParameterToTheAction()
        {
            object received = null;
            new RelayCommand(param => received = param).Execute("parameter");
            Assert.Equal("parameter", received);
        }
    }
}
