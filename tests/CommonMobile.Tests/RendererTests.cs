/*
 * Exercises the Android renderers of the shared controls by creating each renderer for a Forms
 * element on the main thread, driving either the element or the native view, and asserting on the
 * native state that results. Each change that touches a view goes through Platform.OnMain and is
 * awaited before assertions read the outcome. The web view test uses a helper that loads generated
 * temporary HTML pages and turns page loads and script-to-app messages into awaitable signals, so
 * each step waits for its event instead of sleeping.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Android.Graphics;
using Android.OS;
using Android.Webkit;
using RadioButton = Android.Widget.RadioButton;
using Common.Mobile.Android.Renderers;
using Common.Mobile.Controls.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;
using Color = Xamarin.Forms.Color;
using Resource = Common.Mobile.Android.Resource;

namespace CommonMobile.Tests
{
    public class RendererTests
    {
        /// <summary>
        /// Creates the native renderer on the main thread and returns it once created; callers cast
        /// it to the renderer type they expect, so a wrong element-to-renderer mapping fails at the
        /// cast.
        /// </summary>
        private static Task<IVisualElementRenderer> Render(VisualElement element) =>
            Platform.OnMain(() => Xamarin.Forms.Platform.Android.Platform.CreateRendererWithContext(element, Forms.Context));

        private sealed class WebPage
        {
            public readonly HybridWebView View = new HybridWebView();
            public readonly List<string> Received = new List<string>();
            /// <summary>
            /// One-shot signals for the next page load and the next message; TrySetResult tolerates
            /// an event firing again before its signal is replaced.
            /// </summary>
            private TaskCompletionSource<bool> _loaded = new TaskCompletionSource<bool>();
            private TaskCompletionSource<bool> _received = new TaskCompletionSource<bool>();

            public WebPage(string url)
            {
                View.Source = new UrlWebViewSource { Url = url };
                View.LoadFinished += (sender, args) => _loaded.TrySetResult(true);
                View.RegisterAction(data =>
                {
                    // Messages handled off the main looper are stored with a prefix, so any
                    // exact-text assertion fails if the action is not run on the main thread.
                    Received.Add(Looper.MyLooper() == Looper.MainLooper ? data : "off the main thread: " + data);
                    _received.TrySetResult(true);
                });
            }

            public async Task Loaded()
            {
                await _loaded.Task.WaitAsync(TimeSpan.FromSeconds(10));
                // Replaced after each wait so the next Loaded call waits for a fresh load instead
                // of returning at once on the old one; WaitAsync throws TimeoutException after ten
                // seconds.
                _loaded = new TaskCompletionSource<bool>();
            }

            public async Task Call(string script)
            {
                await Platform.OnMain(() => { View.InvokeJavascript(script); return true; });
                // Waits for the first message after the script runs, then rearms the signal so
                // each Call consumes exactly one message.
                await _received.Task.WaitAsync(TimeSpan.FromSeconds(10));
                _received = new TaskCompletionSource<bool>();
            }
        }

        private static string Page(string script)
        {
            // A GUID file name keeps every generated page distinct, so loading the second page is
            // a real change of URL.
            var path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid() + ".html");
            File.WriteAllText(path, $"<html><body><script>{script}</script></body></html>");
            return new Uri(path).AbsoluteUri;
        }

        [Fact]
        public async Task HybridWebViewBridgesPageScriptToTheAppAndBack()
        {
            // loads restarts at 0 each time the script runs, so the counter in each message shows
            // whether the page was freshly executed: after the reload the expected text is 'again
            // 1', not 'again 2'.
            var first = Page("var loads = 0; function send(data) { invokeMobileMethod(data + ' ' + (++loads)); }");
            var page = new WebPage(first);
            var renderer = (HybridWebViewRenderer) await Render(page.View);
            await page.Loaded();

            await page.Call("send('hello')");
            Assert.Equal(new[] { "hello 1" }, page.Received);

            await Platform.OnMain(() => { page.View.ReloadPage(); return true; });
            await page.Loaded();
            await page.Call("send('again')");
            Assert.Equal("again 1", page.Received.Last());

            var second = Page("function send(data) { invokeMobileMethod('second page: ' + data); }");
            await Platform.OnMain(() => page.View.Source = new UrlWebViewSource { Url = second });
            await page.Loaded();
            await page.Call("send('x')");
            Assert.Equal("second page: x", page.Received.Last());
            // The native view's URL must follow the element's new source.
            Assert.Equal(second, renderer.Control.Url);

            // The renderer is switched to a second element; calls made through the old view
            // afterwards must reach neither handler, so next holds only 'fresh 1' and page keeps
            // its three messages: hello 1, again 1 and second page: x.
            var next = new WebPage(first);
            await Platform.OnMain(() => { ((IVisualElementRenderer) renderer).SetElement(next.View); return true; });
            await next.Loaded();
            await Platform.OnMain(() => { page.View.InvokeJavascript("send('stale')"); page.View.InvokeAction("stale"); return true; });
            await next.Call("send('fresh')");
            Assert.Equal(new[] { "fresh 1" }, next.Received);
            Assert.Equal(3, page.Received.Count);

            // Clearing the source leaves the native view on the page it already shows.
            await Platform.OnMain(() => next.View.Source = null);
            Assert.Equal(first, renderer.Control.Url);
            await Platform.OnMain(() => { next.View.InvokeAction("late"); next.View.Cleanup(); return true; });
            // One more empty trip through the main thread, so work queued there by the previous
            // call has run before checking that 'late' was not recorded.
            await Platform.OnMain(() => true);
            Assert.Equal(new[] { "fresh 1" }, next.Received);
        }

        [Fact]
        public async Task SegmentedControlBuildsItsSegmentsAndFollowsTheSelection()
        {
            // SelectedSegment is set before rendering, and creating the renderer raises
            // ValueChanged once, which is why changes is 1 right after Render.
            var control = new SegmentedControl { TintColor = Color.Green, SelectedTextColor = Color.White, SelectedSegment = 0 };
            foreach (var text in new[] { "One", "Two", "Three" })
                control.Children.Add(new SegmentedControlOption { Text = text });
            var changes = 0;
            control.ValueChanged += (sender, args) => changes++;
            var renderer = (SegmentedControlRenderer) await Render(control);
            Assert.Equal(1, changes);
            await Platform.OnMain(() => control.TintColor = Color.Blue);

            var group = await Platform.OnMain(() => { control.Layout(new Rectangle(0, 0, 300, 40)); return renderer.Control; });
            var buttons = Enumerable.Range(0, 3).Select(i => (RadioButton) group.GetChildAt(i)).ToArray();
            Assert.Equal(new[] { "One", "Two", "Three" }, buttons.Select(b => b.Text));
            // Only the end segments get their own backgrounds; the middle segment's resource id is
            // 0.
            Assert.Equal(new[] { Resource.Drawable.segmented_control_first_background, 0, Resource.Drawable.segmented_control_last_background }, buttons.Select(b => b.BackgroundResource));
            Assert.True(buttons[0].Checked);
            string Colours() => string.Join(" ", buttons.Select(b => b.TextColor.ToString()));
            // Colours are ARGB: the selected segment uses SelectedTextColor, white, and the others
            // use the tint, which is already the Blue set after rendering.
            Assert.Equal("#FFFFFFFF #FF0000FF #FF0000FF", Colours());

            // Checking a native button writes back to the element: SelectedSegment becomes 2 and
            // ValueChanged fires a second time.
            await Platform.OnMain(() => buttons[2].Checked = true);
            Assert.Equal((2, 2), (control.SelectedSegment, changes));
            Assert.Equal("#FF0000FF #FF0000FF #FFFFFFFF", Colours());

            // The reverse direction: setting the element's selection checks the matching button
            // and unchecks the previous one.
            await Platform.OnMain(() => control.SelectedSegment = 1);
            Assert.True(buttons[1].Checked && !buttons[2].Checked);
            Assert.Equal("#FF0000FF #FFFFFFFF #FF0000FF", Colours());

            await Platform.OnMain(() => { control.TintColor = Color.Red; control.SelectedTextColor = Color.Black; return control.IsEnabled = false; });
            // While disabled the unselected segments are grey rather than the new Red tint, the
            // selected one takes the new Black, and every button is disabled.
            Assert.Equal("#FF808080 #FF000000 #FF808080", Colours());
            Assert.All(buttons, b => Assert.False(b.Enabled));
        }

        [Fact]
        public async Task CircleImageIsClippedToACircleAndBordered()
        {
            var image = new CircleImage { BorderThickness = 2, BorderColor = Color.Red, FillColor = Color.Blue, Source = "face.png" };
            var renderer = await Render(image);
            var canvas = new Canvas();

            // Layout and drawing run on the main thread; the expected list below is the canvas's
            // record of these draw calls, in order.
            await Platform.OnMain(() => { image.Layout(new Rectangle(0, 0, 50, 40)); renderer.View.Draw(canvas); return true; });

            // The fill and the image are drawn inside the circular clip between save and restore,
            // and the border stroke comes after restore, so it is drawn outside the clip.
            Assert.Equal(new[]
            {
                "save", "clip circle(50,40,r=37.5)", "draw circle(50,40,r=37.5) fill #FF0000FF", "child ImageView", "restore",
                "draw circle(50,40,r=37.5) stroke #FFFF0000 width 5"
            }, canvas.Drawn);
            var invalidated = renderer.View.InvalidateCount;
            await Platform.OnMain(() => image.BorderThickness = 3);
            // A single property change must invalidate the view exactly once.
            Assert.Equal(invalidated + 1, renderer.View.InvalidateCount);
        }

        [Fact]
        public async Task SmallControlsShowUnderlinesAndPlaceholders()
        {
            var plain = (ExtendedLabelRenderer) await Render(new ExtendedLabel { Text = "plain" });
            var underlined = (ExtendedLabelRenderer) await Render(new ExtendedLabel { Text = "link", Underlined = true });
            // The underline paint flag is set only when Underlined is true.
            Assert.False(plain.Control.PaintFlags.HasFlag(PaintFlags.UnderlineText));
            Assert.True(underlined.Control.PaintFlags.HasFlag(PaintFlags.UnderlineText));

            var picker = new ExtendedPicker { Placeholder = "Choose", ItemsSource = new[] { "A", "B" } };
            // With no selection the picker shows the placeholder; with SelectedIndex 1 it shows
            // the item at that index, 'B'.
            Assert.Equal("Choose", ((ExtendedPickerRenderer) await Render(picker)).Control.Text);
            var chosen = new ExtendedPicker { Placeholder = "Choose", ItemsSource = new[] { "A", "B" }, SelectedIndex = 1 };
            Assert.Equal("B", ((ExtendedPickerRenderer) await Render(chosen)).Control.Text);

            var date = new ExtendedDatePicker { Placeholder = "Birthday", Date = new DateTime(2000, 1, 2) };
            // The date picker still shows its placeholder although a Date is set.
            Assert.Equal("Birthday", ((ExtendedDatePickerRenderer) await Render(date)).Control.Text);
        }

        [Fact]
        public async Task ExtendedListViewRendersAlternatingRows()
        {
            var list = new ExtendedListView
            {
                RowBackGroundColor = Color.Red, RowAltBackGroundColor = Color.Blue,
                ItemTemplate = new DataTemplate(() => new ViewCell { View = new Label() }),
                ItemsSource = new[] { "a", "b" }
            };

            var renderer = Assert.IsType<ExtendedListViewRenderer>(await Render(list));

            var rows = Enumerable.Range(0, renderer.Control.ChildCount).Select(i => renderer.Control.GetChildAt(i).BackgroundColor.ToString());
            // The first row, index 0, takes RowAltBackGroundColor (blue, #FF0000FF) and the second
            // takes RowBackGroundColor (red, #FFFF0000).
            Assert.Equal(new[] { "#FF0000FF", "#FFFF0000" }, rows);
        }
    }
}
