/*
 * Checks that Execute runs the command's action once and passes it null instead of the given
 * parameter.
 */
using XmlViewer.ViewModels;
using Xunit;

namespace XmlViewer.Tests
{
    public class ActionCommandTests
    {
        [Fact]
        public void ExecuteRunsTheActionWithNullWhateverTheParameter()
        {
            int runs = 0;
            // Starts non-null, so Assert.Null proves the action overwrote it.
            string received = "unset";
            ActionCommand command = new ActionCommand(x => { runs++; received = x; });

            command.Execute("parameter");

            Assert.Equal(1, runs);
            Assert.Null(received);
        }
    }
}
