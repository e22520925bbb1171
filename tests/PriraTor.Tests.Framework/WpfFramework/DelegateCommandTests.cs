/*
 * Unit tests for three delegate-backed commands: the plain command with an optional predicate, the
 * generic one that receives the bound item, and the async one. Each test builds a command over
 * local flags and checks CanExecute and Execute; the plain command's test also checks its
 * CanExecuteChanged event.
 */
namespace PriraTor.Tests.Framework.WpfFramework
{
    using System.Threading.Tasks;
    using PriraTor.UI.Wpf.Framework;
    using Xunit;

    /// <summary>
    /// The commands the connector dialogs bind their buttons to. Only the command types are touched:
    /// the WPF assemblies the rest of the framework needs do not exist under Mono.
    /// </summary>
    public class DelegateCommandTests
    {
        [Fact]
        public void DelegateCommand_follows_its_predicate_and_announces_when_to_ask_again()
        {
            bool permitted = false, executed = false;
            int announced = 0;
            var command = new DelegateCommand(() => executed = true, () => permitted);
            command.CanExecuteChanged += (sender, e) => announced++;

            Assert.False(command.CanExecute(null));
            permitted = true;
            // The predicate is read on each CanExecute call, and raising the event is what tells a
            // bound button to ask again, so announced goes from 0 to 1.
            command.RaiseCanExecuteChanged();
            Assert.Equal(1, announced);
            Assert.True(command.CanExecute(null));

            command.Execute(null);
            Assert.True(executed);
            // Without a predicate the command can always execute.
            Assert.True(new DelegateCommand(() => { }).CanExecute(null));
        }

        [Fact]
        public void DelegateCommand_of_T_hands_the_bound_item_to_both_delegates()
        {
            string asked = null, run = null;
            // The predicate stores the item it was given in asked and allows only "folder", so
            // "file" is refused.
            var command = new DelegateCommand<string>(item => run = item, item => (asked = item) == "folder");

            Assert.False(command.CanExecute("file"));
            Assert.True(command.CanExecute("folder"));
            command.Execute("folder");

            Assert.Equal("folder", asked);
            Assert.Equal("folder", run);
        }

        [Fact]
        public async Task AsyncDelegateCommand_returns_at_once_while_its_task_runs_on()
        {
            var running = new TaskCompletionSource<bool>();
            var finished = new TaskCompletionSource<bool>();
            bool started = false;
            // The async lambda runs synchronously up to its first await, so started is already
            // true when Execute returns, while finished still waits on running.
            var command = new AsyncDelegateCommand(async () => { started = true; await running.Task; finished.SetResult(true); }, null);

            Assert.True(command.CanExecute(null));
            command.Execute(null);
            Assert.True(started);
            Assert.False(finished.Task.IsCompleted);

            running.SetResult(true);
            // The 5 second delay bounds the wait: if the continuation never completes, WhenAny
            // returns the delay task and Assert.Same fails instead of hanging.
            Assert.Same(finished.Task, await Task.WhenAny(finished.Task, Task.Delay(5000)));
        }
    }
}
