// Stand-in for Acr.UserDialogs: an alert shows its message on the console and completes when its
// button is pressed or its token is cancelled. The button is a settable value, as a person would
// press it.
using System;
using System.Threading;
using System.Threading.Tasks;
using Android.App;

namespace Acr.UserDialogs
{
    public interface IUserDialogs
    {
        Task AlertAsync(string message, string title = null, string okText = null, CancellationToken? cancelToken = null);
    }

    public static class UserDialogs
    {
        public static IUserDialogs Instance { get; private set; }

        /// <summary>Whether the person presses the button of the next alerts.</summary>
        public static bool ButtonPressed { get; set; }

        public static void Init(Activity activity) => Instance = new UserDialogsImplementation();

        private sealed class UserDialogsImplementation : IUserDialogs
        {
            public Task AlertAsync(string message, string title = null, string okText = null, CancellationToken? cancelToken = null)
            {
                Console.WriteLine($"dialog: {message} [{okText}]");
                if (ButtonPressed) return Task.CompletedTask;
                var closed = new TaskCompletionSource<bool>();
                cancelToken?.Register(() => closed.TrySetResult(true));
                return closed.Task;
            }
        }
    }
}
