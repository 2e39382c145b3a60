// Stand-in for the WebView2 browser control (package Microsoft.Web.WebView2), which cannot load
// under Mono. It has no browser or JavaScript engine: it holds only the types and members that
// AppMessage uses, reports a navigation as successful when the local file behind the URI exists,
// writes each script it is asked to run to standard output, and lets a caller play the page's
// window.chrome.webview.postMessage through WebView2.PostWebMessageFromPage.
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Web.WebView2.Core;

namespace Microsoft.Web.WebView2.Core
{
    public enum CoreWebView2WebResourceContext
    {
        All
    }

    public class CoreWebView2CreationProperties
    {
    }

    public class CoreWebView2Settings
    {
        public bool AreBrowserAcceleratorKeysEnabled { get; set; } = true;
        public bool AreDefaultContextMenusEnabled { get; set; } = true;
    }

    public class CoreWebView2NavigationCompletedEventArgs : EventArgs
    {
        public bool IsSuccess { get; internal set; }
    }

    public class CoreWebView2WebMessageReceivedEventArgs : EventArgs
    {
        private readonly string webMessage;

        internal CoreWebView2WebMessageReceivedEventArgs(string message)
        {
            webMessage = message;
        }

        public string TryGetWebMessageAsString()
        {
            return webMessage;
        }
    }

    public class CoreWebView2
    {
        public CoreWebView2Settings Settings { get; } = new CoreWebView2Settings();
        public event EventHandler<CoreWebView2NavigationCompletedEventArgs> NavigationCompleted;
        public event EventHandler<CoreWebView2WebMessageReceivedEventArgs> WebMessageReceived;

        public Task<string> ExecuteScriptAsync(string javaScript)
        {
            Console.WriteLine(javaScript.Replace("\r", " ").Replace("\n", " "));
            return Task.FromResult("null");
        }

        public void AddWebResourceRequestedFilter(string uri, CoreWebView2WebResourceContext resourceContext)
        {
        }

        internal void Navigate(Uri source)
        {
            bool found = source.IsFile && File.Exists(source.LocalPath);
            NavigationCompleted?.Invoke(this, new CoreWebView2NavigationCompletedEventArgs { IsSuccess = found });
        }

        internal void RaiseWebMessage(CoreWebView2WebMessageReceivedEventArgs args)
        {
            WebMessageReceived?.Invoke(this, args);
        }
    }
}

namespace Microsoft.Web.WebView2.WinForms
{
    public class WebView2 : Control, ISupportInitialize
    {
        private Uri source;

        public bool AllowExternalDrop { get; set; }
        public CoreWebView2CreationProperties CreationProperties { get; set; }
        public Color DefaultBackgroundColor { get; set; } = Color.White;
        public double ZoomFactor { get; set; } = 1D;
        public CoreWebView2 CoreWebView2 { get; private set; }
        public event EventHandler<CoreWebView2WebMessageReceivedEventArgs> WebMessageReceived;

        public Uri Source
        {
            get { return source; }
            set
            {
                source = value;
                CoreWebView2?.Navigate(value);
            }
        }

        public Task EnsureCoreWebView2Async()
        {
            if (CoreWebView2 == null)
            {
                CoreWebView2 = new CoreWebView2();
            }
            return Task.CompletedTask;
        }

        /// <summary>
        /// Plays the page's window.chrome.webview.postMessage(message): both the CoreWebView2 and
        /// the control raise WebMessageReceived with the string.
        /// </summary>
        public void PostWebMessageFromPage(string message)
        {
            var args = new CoreWebView2WebMessageReceivedEventArgs(message);
            CoreWebView2?.RaiseWebMessage(args);
            WebMessageReceived?.Invoke(this, args);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
