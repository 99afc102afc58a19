/*
 * Exposed to a WebView's JavaScript: a script call to invokeAction passes its string to the
 * renderer's Element.
 */
using System;
using Android.Webkit;
using Common.Mobile.Android.Renderers;
using Java.Interop;
using Java.Lang;

namespace Common.Mobile.Android.Classes
{
    public class JavaScriptBridge : Java.Lang.Object
    {
        /// <summary>
        /// Held weakly so the bridge does not keep the renderer alive; once it is collected, calls
        /// are dropped.
        /// </summary>
        readonly WeakReference<HybridWebViewRenderer> _hybridWebViewRenderer;
        public JavaScriptBridge(HybridWebViewRenderer hybridRenderer )
        {
            _hybridWebViewRenderer = new WeakReference<HybridWebViewRenderer>(hybridRenderer);
        }

        [JavascriptInterface]

        [Export("invokeAction")]

        public void InvokeAction(string data)
        {
            HybridWebViewRenderer hybridRenderer;
            if (_hybridWebViewRenderer != null && _hybridWebViewRenderer.TryGetTarget(out hybridRenderer))
            {
                hybridRenderer.Element.InvokeAction(data);
            }
        }
    }
}
