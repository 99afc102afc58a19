// Stand-in for Android's launcher: starts the main launcher activity of the app assembly named
// on the command line (Zalvelia's head by default) on the main looper, waits for the work it
// posted, and prints the screen its renderers made: each view with its element, text and colours.
using System;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using Xamarin.Forms.Platform.Android;

var assembly = Assembly.Load(args.Length > 0 ? args[0] : "Zalvelia.Droid");
var launcher = assembly.GetTypes().Single(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);

var activity = await OnMain(() =>
{
    var started = (Activity) Activator.CreateInstance(launcher);
    new Instrumentation().CallActivityOnCreate(started, null);
    return started;
});
await Task.Delay(500);
await OnMain(() => Print(activity.ContentView, 0));
return 0;

static Task<T> OnMain<T>(Func<T> work)
{
    var done = new TaskCompletionSource<T>();
    new Handler(Looper.MainLooper).Post(() =>
    {
        try { done.SetResult(work()); }
        catch (Exception e) { done.SetException(e); }
    });
    return done.Task;
}

static bool Print(View view, int depth)
{
    var line = new string(' ', depth * 2) + view.GetType().Name;
    if (view is IVisualElementRenderer renderer)
        line += $" [{renderer.Element.GetType().Name}]";
    if (view is TextView text)
        line += $" \"{text.Text}\" text {text.TextColor?.ToString() ?? "default"} size {text.TextSize}";
    if (view is WebView web)
        line += $" {web.Url}";
    if (view.BackgroundResource != 0)
        line += $" drawable {ResourceNames.Find("Drawable", view.BackgroundResource)}";
    if (view.BackgroundColor != null)
        line += $" background {view.BackgroundColor}";
    Console.WriteLine(line + $" {view.Width}x{view.Height}");
    for (var i = 0; view is ViewGroup group && i < group.ChildCount; i++)
        Print(group.GetChildAt(i), depth + 1);
    return true;
}
