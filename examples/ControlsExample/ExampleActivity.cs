/*
 * Builds a single page holding one of each library control and loads it as the whole app. Only the
 * segmented control and the web view get extra wiring. The segments are filled in code, and the
 * web view gets a callback for data from its page plus a greeting sent after it loads.
 */
using System;
using System.IO;
using Android.App;
using Android.OS;
using Common.Mobile.Controls.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace ControlsExample
{
    /// <summary>
    /// Shows one of each control; the web page greets the app once it has loaded.
    /// </summary>
    [Activity(Label = "Controls", MainLauncher = true)]
    public class ExampleActivity : FormsAppCompatActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Forms.Init runs before any Xamarin.Forms control below is constructed.
            Forms.Init(this, savedInstanceState);

            // Options are indexed in the order they are added, so SelectedSegment 1 picks
            // Curbside: it is drawn in white, while Pickup and Delivery are drawn in teal.
            var segments = new SegmentedControl { TintColor = Color.Teal, SelectedTextColor = Color.White, SelectedSegment = 1 };
            foreach (var text in new[] { "Pickup", "Curbside", "Delivery" })
                segments.Children.Add(new SegmentedControlOption { Text = text });

            // The page is read from page.html in the app's base directory, turned into a file URI
            // by Uri.AbsoluteUri.
            var web = new HybridWebView { Source = new UrlWebViewSource { Url = new Uri(Path.Combine(AppContext.BaseDirectory, "page.html")).AbsoluteUri }, HeightRequest = 60 };
            web.RegisterAction(data => Console.WriteLine($"web page says: {data}"));
            // The JavaScript call waits for LoadFinished so greet runs in the loaded page; the
            // action registered above prints whatever the page passes to it.
            web.LoadFinished += (sender, args) => web.InvokeJavascript("greet('controls example')");

            LoadApplication(new Xamarin.Forms.Application
            {
                MainPage = new ContentPage
                {
                    Content = new StackLayout
                    {
                        Children =
                        {
                            new ExtendedLabel { Text = "Terms and conditions", Underlined = true, TextColor = Color.Blue },
                            new ExtendedButton { Text = "Start order", BackgroundColor = Color.Teal },
                            new EntryDoneKeyboard { Placeholder = "Name" },
                            new ExtendedPicker { Placeholder = "Choose a state", ItemsSource = new[] { "AL", "AK" } },
                            new ExtendedDatePicker { Placeholder = "Birthday" },
                            new ExtendedListView
                            {
                                RowBackGroundColor = Color.White, RowAltBackGroundColor = Color.LightGray, HeightRequest = 120,
                                ItemTemplate = new DataTemplate(() =>
                                {
                                    var row = new Label { TextColor = Color.Black };
                                    // Binding to "." binds the label to the row item itself, here
                                    // each string.
                                    row.SetBinding(Label.TextProperty, ".");
                                    return new ViewCell { View = row };
                                }),
                                ItemsSource = new[] { "First row", "Second row", "Third row" }
                            },
                            segments,
                            new CircleImage { Source = "avatar.png", BorderThickness = 2, BorderColor = Color.Teal, FillColor = Color.White, HeightRequest = 80 },
                            new FlipView { FrontView = new Label { Text = "Front of the card" }, BackView = new Label { Text = "Back of the card" } },
                            web
                        }
                    }
                }
            });
        }
    }
}
