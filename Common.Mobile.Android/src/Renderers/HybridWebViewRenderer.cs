/*
 * Hosts a HybridWebView in an Android WebView with JavaScript and DOM storage enabled, and exposes
 * a "jsBridge" object that page script can call. After each page load the Client calls back into
 * the renderer, which defines invokeMobileMethod in the page and raises the element's
 * load-finished event. The element's reload and script requests are forwarded to the WebView. A
 * URL source, whether present at attach time or set later, is loaded into the control.
 */
using System;
using System.ComponentModel;
using Android.Content;
using Android.OS;
using Android.Webkit;
using Common.Mobile.Android.Classes;
using Common.Mobile.Android.Renderers;
using Common.Mobile.Controls.Controls;
using Plugin.CurrentActivity;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using ViewGroup = Android.Views.ViewGroup;
using WebView = Android.Webkit.WebView;


[assembly: ExportRenderer(typeof(HybridWebView), typeof(HybridWebViewRenderer))]
namespace Common.Mobile.Android.Renderers
{
    public class HybridWebViewRenderer : ViewRenderer<HybridWebView, WebView>
    {
        /// <summary>
        /// Defines a global invokeMobileMethod(data) that forwards data to the interface registered
        /// as "jsBridge", so the two names must match.
        /// </summary>
        const string JavaScriptFunction = "function invokeMobileMethod(data){jsBridge.invokeAction(data);}";

        WebView _webView;

        /// <summary>
        /// Initializes a new instance of the <see cref="HybridWebViewRenderer"/> class.
        /// </summary>
        /// <param name="context">Context.</param>
        public HybridWebViewRenderer() : this(null){}
        public HybridWebViewRenderer(Context context) : base(context) { }

	    /// <summary>
	    /// Creates the native control.
	    /// </summary>
	    /// <returns>The native control.</returns>
	    protected override WebView CreateNativeControl()
        {
            _webView = new WebView(Context);

            _webView.Settings.JavaScriptEnabled = true;
            _webView.Settings.DomStorageEnabled = true;
            // The client set here is what routes page-finished callbacks back to this renderer.
            _webView.SetWebViewClient(GetWebViewClient());

            return _webView;
        }

	    /// <summary>
	    /// A static hook shared by every renderer; when set, it supplies the Client used by each
	    /// control created afterwards.
	    /// </summary>
	    public static Func<HybridWebViewRenderer, Client> GetWebViewClientDelegate = null;
	    protected virtual Client GetWebViewClient() =>
		    GetWebViewClientDelegate == null ? new Client(this) : GetWebViewClientDelegate(this);



		/// <summary>
		/// Called by Client after every load, because a newly loaded page no longer has the
		/// function defined by the previous one.
		/// </summary>
		public void OnPageFinished()
	    {
		    InjectJs(JavaScriptFunction);
		    Element.OnLoadFinished(this, System.EventArgs.Empty);
	    }

        /// <summary>
        /// Raises the element changed event.
        /// </summary>
        /// <param name="e">E.</param>
        protected override void OnElementChanged(ElementChangedEventArgs<HybridWebView> e)
        {
            base.OnElementChanged(e);
	        if (Control == null)
	        {
		        // CreateNativeControl runs only when no control exists yet.
		        SetNativeControl(CreateNativeControl());
	        }

	        // Unhooks the old element and removes the bridge first, so the old element's requests
	        // no longer drive this WebView.
	        if (e.OldElement != null) {
                e.OldElement.ReloadPageRequest -= ElementOnReloadPageRequest;
                e.OldElement.InvokeJavaRequested -= ElementOnInvokeJavaRequested;
                Control?.RemoveJavascriptInterface("jsBridge");
                e.OldElement.Cleanup();
            }

            if (e.NewElement != null && Element != null && Control != null)
            {
	            Element.ReloadPageRequest += ElementOnReloadPageRequest;
	            Element.InvokeJavaRequested += ElementOnInvokeJavaRequested;
                Control.AddJavascriptInterface(new JavaScriptBridge(this), "jsBridge");

	            if (Element.Source == null) return;
                // The source must be a UrlWebViewSource; the cast throws for any other kind.
                HandleNavigationInjection((UrlWebViewSource) Element.Source);
            }
        }

        void ElementOnReloadPageRequest(object sender, System.EventArgs args)
        {
            Control?.Reload();
        }

        void ElementOnInvokeJavaRequested(object sender, string function)
        {
            // A javascript: URL runs the given code in the current page.
            Control.LoadUrl("javascript:" + function);
        }

	    protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
	    {
		    base.OnElementPropertyChanged(sender, e);
		    // A null Source loads nothing, as when the element arrives without one.
		    if (e.PropertyName == "Source" && Element.Source != null)
		    {
			    HandleNavigationInjection((UrlWebViewSource) ((HybridWebView) sender).Source);
		    }
	    }

    
	    /// <summary>
	    /// Handles the navigation injection.
	    /// </summary>
	    /// <param name="source">Source.</param>
	    void HandleNavigationInjection(UrlWebViewSource source)
	    {
		    // A null Url loads an empty string.
		    Control.LoadUrl(source.Url ?? "");
	    }

	    /// <summary>
	    /// A disposed renderer leaves its element's reload and script requests.
	    /// </summary>
	    protected override void Dispose(bool disposing)
	    {
		    if (Element != null)
		    {
			    Element.ReloadPageRequest -= ElementOnReloadPageRequest;
			    Element.InvokeJavaRequested -= ElementOnInvokeJavaRequested;
		    }
		    base.Dispose(disposing);
	    }

	    /// <summary>
		/// Injects the js.
		/// </summary>
		/// <param name="script">Script.</param>
		void InjectJs(string script)
	    {
		    if (Control == null)
			    return;
		    Control.LoadUrl(string.Format("javascript: {0}", script));
	    }
    }

    public class Client : WebViewClient
    {
	    /// <summary>
	    /// Held weakly so the client does not keep the renderer alive; once the renderer is
	    /// collected, TryGetTarget fails and the callback is skipped.
	    /// </summary>
	    protected readonly WeakReference<HybridWebViewRenderer> WebHybrid;

        public Client(HybridWebViewRenderer webHybrid)
	    {
		    WebHybrid = new WeakReference<HybridWebViewRenderer>(webHybrid);
	    }

	    public override void OnPageFinished(WebView view, string url)
	    {
		    base.OnPageFinished(view, url);

		    if (WebHybrid != null && WebHybrid.TryGetTarget(out var hybridRenderer))
		    {
			    hybridRenderer.OnPageFinished();
		    }
	    }
    }
}
