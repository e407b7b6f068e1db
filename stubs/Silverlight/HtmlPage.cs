// Stand-in for Silverlight's HTML bridge: the hosting CRM page's script objects and its browser
// window. The page's server address (Xrm.Page.context.getServerUrl()) is the setting CRM_SERVER_URL.
using System;
using System.Collections.Generic;

namespace System.Windows.Browser
{
    public static class HtmlPage
    {
        private static readonly HtmlWindow _window = new HtmlWindow();

        public static HtmlWindow Window
        {
            get { return _window; }
        }
    }

    /// <summary>
    /// A script object: named properties, and methods as delegates over their arguments.
    /// </summary>
    public class ScriptObject
    {
        private readonly IDictionary<string, object> _members;

        internal ScriptObject(IDictionary<string, object> members)
        {
            _members = members;
        }

        public object GetProperty(string name)
        {
            return _members[name];
        }

        public object Invoke(string name, params object[] args)
        {
            return ((Func<object[], object>)_members[name])(args);
        }
    }

    /// <summary>
    /// The browser window: it holds the page's Xrm object, and writes each address it is asked to
    /// open, with the target, to standard output.
    /// </summary>
    public class HtmlWindow : ScriptObject
    {
        internal HtmlWindow()
            : base(new Dictionary<string, object> { { "Xrm", Member("Page", Member("context", Member("getServerUrl", new Func<object[], object>(args => GetServerUrl())))) } })
        {
        }

        private static ScriptObject Member(string name, object value)
        {
            return new ScriptObject(new Dictionary<string, object> { { name, value } });
        }

        private static string GetServerUrl()
        {
            return Environment.GetEnvironmentVariable("CRM_SERVER_URL") ?? "http://localhost:5555/Contoso";
        }

        public void Navigate(Uri navigateToUri, string target)
        {
            Console.WriteLine("Browser window {0}: {1}", target, navigateToUri.AbsoluteUri);
        }
    }
}
