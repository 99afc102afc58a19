// Stand-in for Mono.Android's Android.Webkit: a WebView that loads a page (a file, or http),
// runs its scripts and javascript: URLs with Jint, exposes each object given to
// AddJavascriptInterface by name with its [Export] methods, and tells its client when a page has
// finished loading. Pages load on the main looper; exported methods run on another thread, as
// Android's JavaBridge thread does.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Android.Content;
using Android.OS;
using Java.Interop;
using Jint;
using Jint.Native;
using Jint.Runtime;
using Jint.Runtime.Interop;

namespace Android.Webkit
{
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class JavascriptInterfaceAttribute : Attribute
    {
    }

    public class WebSettings : Java.Lang.Object
    {
        public bool JavaScriptEnabled { get; set; }
        public bool DomStorageEnabled { get; set; }
    }

    public class WebViewClient : Java.Lang.Object
    {
        public virtual void OnPageFinished(WebView view, string url)
        {
        }
    }

    public class WebView : Views.View
    {
        private static readonly HttpClient Http = new HttpClient();
        private readonly Dictionary<string, Java.Lang.Object> _interfaces = new Dictionary<string, Java.Lang.Object>();
        private WebViewClient _client = new WebViewClient();
        private Engine _page;

        public WebView(Context context) : base(context)
        {
        }

        public WebSettings Settings { get; } = new WebSettings();

        public string Url { get; private set; }

        public void SetWebViewClient(WebViewClient client) => _client = client;

        public void AddJavascriptInterface(Java.Lang.Object obj, string interfaceName) => _interfaces[interfaceName] = obj;

        public void RemoveJavascriptInterface(string name) => _interfaces.Remove(name);

        public void Reload() => LoadUrl(Url);

        public void LoadUrl(string url)
        {
            if (url.StartsWith("javascript:", StringComparison.Ordinal))
            {
                Run(url.Substring("javascript:".Length));
                return;
            }
            Url = url;
            Task.Run(() => Fetch(url)).ContinueWith(html => new Handler(Looper.MainLooper).Post(() => Show(url, html.Result)));
        }

        private static string Fetch(string url)
        {
            try
            {
                var uri = new Uri(url);
                return uri.IsFile ? File.ReadAllText(uri.LocalPath) : Http.GetStringAsync(uri).Result;
            }
            catch (Exception e) when (e is UriFormatException || e is IOException || e is AggregateException)
            {
                Console.Error.WriteLine($"webview: {url} could not be loaded: {e.GetBaseException().Message}");
                return "";
            }
        }

        private void Show(string url, string html)
        {
            _page = new Engine();
            foreach (var pair in _interfaces)
                _page.SetValue(pair.Key, Bridge(pair.Value));
            // Only inline script bodies run; a script's src, the DOM and browser objects are
            // absent, unlike a real WebView.
            foreach (Match script in Regex.Matches(html, "<script[^>]*>(.*?)</script>", RegexOptions.Singleline | RegexOptions.IgnoreCase))
                Run(script.Groups[1].Value);
            _client.OnPageFinished(this, url);
        }

        private void Run(string script)
        {
            if (_page == null || !Settings.JavaScriptEnabled) return;
            try { _page.Execute(script); }
            catch (JavaScriptException e) { Console.Error.WriteLine($"webview: Uncaught {e.Message}"); }
        }

        private JsObject Bridge(Java.Lang.Object target)
        {
            var bridge = new JsObject(_page);
            foreach (var method in target.GetType().GetMethods())
            {
                // Methods are exposed by their Export name alone, without the JavascriptInterface
                // attribute that Android also requires from API level 17.
                var export = method.GetCustomAttribute<ExportAttribute>();
                if (export == null) continue;
                bridge.Set(export.Name, new ClrFunction(_page, export.Name, (self, arguments) =>
                {
                    var values = method.GetParameters().Select((p, i) => Argument(arguments, i, p.ParameterType)).ToArray();
                    Task.Run(() => method.Invoke(target, values)).Wait();
                    // The method's return value is dropped and scripts get undefined, unlike
                    // Android, which hands back primitive and string results.
                    return JsValue.Undefined;
                }));
            }
            return bridge;
        }

        private static object Argument(JsValue[] arguments, int index, Type type)
        {
            var value = index < arguments.Length ? arguments[index] : JsValue.Undefined;
            if (value.IsNull() || value.IsUndefined()) return null;
            return type == typeof(string) ? value.ToString() : Convert.ChangeType(value.ToObject(), type);
        }
    }
}
