// Stand-in for the Awesomium browser engine (outside library, not served here). A browser engine is not rebuilt:
// WebControl is a plain WPF element that records the page it is given, so the program's code runs;
// it renders nothing and runs no script.
using System;
using System.Windows.Controls;

namespace Awesomium.Core
{
    public delegate void UrlEventHandler(object sender, UrlEventArgs e);

    public delegate void JavascriptMethodEventHandler(object sender, JavascriptMethodEventArgs e);

    public class UrlEventArgs : EventArgs
    {
    }

    public class WebSession
    {
    }

    public class JavascriptMethodEventArgs : EventArgs
    {
        public JSValue[] Arguments { get; private set; }

        public JSValue Result { get; set; }
    }

    public struct JSValue
    {
        private readonly object value;

        public JSValue(object value)
        {
            this.value = value;
        }

        public static implicit operator JSValue(string value)
        {
            return new JSValue(value);
        }

        public static implicit operator JSValue(int value)
        {
            return new JSValue(value);
        }

        public static explicit operator string(JSValue value)
        {
            return value.ToString();
        }

        public override string ToString()
        {
            return value == null ? null : value.ToString();
        }
    }

    public class JSObject : IDisposable
    {
        public void Bind(string name, bool hasReturnValue, JavascriptMethodEventHandler handler)
        {
        }

        public void Dispose()
        {
        }
    }
}

namespace Awesomium.Windows.Controls
{
    using Awesomium.Core;

    public class WebControl : Control, IDisposable
    {
        public event UrlEventHandler DocumentReady;

        public event EventHandler ProcessCreated;

        private Uri source;

        public Uri Source
        {
            get { return source; }
            set { LoadURL(value); }
        }

        public bool IsDocumentReady { get; private set; }

        public bool IsTransparent { get; set; }

        public WebSession WebSession { get; private set; }

        public JSObject CreateGlobalJavascriptObject(string name)
        {
            return new JSObject();
        }

        // Once a page is given, the page's process, session and document count as ready (raised after the caller's own lines have run).
        public void LoadURL(Uri url)
        {
            source = url;
            IsDocumentReady = false;
            if (url != null)
            {
                Dispatcher.BeginInvoke(new Action(Ready));
            }
        }

        public void Reload(bool ignoreCache)
        {
            LoadURL(source);
        }

        private void Ready()
        {
            if (ProcessCreated != null)
            {
                ProcessCreated(this, EventArgs.Empty);
            }
            WebSession = new WebSession();
            IsDocumentReady = true;
            if (DocumentReady != null)
            {
                DocumentReady(this, new UrlEventArgs());
            }
        }

        public void ExecuteJavascript(string script)
        {
        }

        public JSValue ExecuteJavascriptWithResult(string script)
        {
            return new JSValue(null);
        }

        public void Dispose()
        {
        }
    }
}
