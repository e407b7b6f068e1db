namespace CRM.Tools.ODataQueryDesigner
{
    using System.Windows.Browser;

    /// <summary>
    /// Asks the hosting CRM page's script for values through the HTML bridge.
    /// </summary>
    public static class ClientScript
    {
        /// <summary>
        /// The organization's server address, as Xrm.Page.context.getServerUrl() gives it.
        /// </summary>
        public static string GetServerUrl()
        {
            ScriptObject xrm = (ScriptObject)HtmlPage.Window.GetProperty("Xrm");
            ScriptObject page = (ScriptObject)xrm.GetProperty("Page");
            ScriptObject context = (ScriptObject)page.GetProperty("context");
            return (string)context.Invoke("getServerUrl");
        }
    }
}
