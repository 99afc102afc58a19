/*
 * Extends WebView with requests that go both ways. ReloadPage and InvokeJavascript only raise
 * events for whichever subscriber carries them out. OnNavigating, OnLoadFinished and InvokeAction
 * are the entry points through which results come back in. A single string callback set with
 * RegisterAction receives InvokeAction data on the main thread until Cleanup clears it.
 */
using System;
using System.ComponentModel;
using Xamarin.Forms;

namespace Common.Mobile.Controls.Controls {
    public class HybridWebView : WebView {
        [EditorBrowsable(EditorBrowsableState.Never)]
        public event EventHandler<string> InvokeJavaRequested;

        [EditorBrowsable(EditorBrowsableState.Never)]
        public event EventHandler ReloadPageRequest;

        /// <summary>
        /// These are public delegate fields, not events, so any holder can replace them or invoke
        /// them directly.
        /// </summary>
        public EventHandler<WebNavigatingEventArgs> Navigating;
        public EventHandler LoadFinished;

        public static readonly BindableProperty SourceProperty =
            BindableProperty.Create("Source", typeof(WebViewSource), typeof(HybridWebView), null, BindingMode.OneWay);

        private Action<string> _action;

        public WebViewSource Source {
            get { return (WebViewSource) GetValue(SourceProperty); }
            set { SetValue(SourceProperty, value); }
        }

        public void OnNavigating(Uri uri) {
            if (Navigating != null) {
                // The args carry the NewPage kind, no source object and only the URI's original
                // text.
                var e = new WebNavigatingEventArgs(WebNavigationEvent.NewPage, null, uri.OriginalString);
                Navigating(this, e);
            }
        }

        public void OnLoadFinished(object sender, System.EventArgs e) {
            if (LoadFinished != null)
                LoadFinished(this, e);
        }

        public void ReloadPage() {
            if (ReloadPageRequest != null)
                ReloadPageRequest(this, System.EventArgs.Empty);
        }

        /// <summary>
        /// Replaces any previously registered callback; only one is kept.
        /// </summary>
        public void RegisterAction(Action<string> callback) {
            _action = callback;
        }

        public void Cleanup() {
            _action = null;
        }

        public void InvokeAction(string data) {
            if (_action == null || data == null)
                return;
            // The callback is read again inside the queued lambda. A Cleanup that runs before the
            // main thread picks up the call therefore stops it.
            Device.BeginInvokeOnMainThread(() => _action?.Invoke(data));
        }

        public void InvokeJavascript(string function) {
            if (InvokeJavaRequested != null)
                InvokeJavaRequested(this, function);
        }
    }
}
