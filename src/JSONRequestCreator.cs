namespace CRM.Tools.ODataQueryDesigner
{
    using System;
    using System.Net;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Ink;
    using System.Windows.Media.Animation;
    using System.Net.Browser;

    public class JSONRequestCreator
    {
        public WebRequest CreateGET(Uri requestUri)
        {
            // Registers the client HTTP stack for this URI's scheme before Create, so this
            // request uses that stack; a scheme already registered is not added again.
            WebRequest.RegisterPrefix(requestUri.Scheme + "://", WebRequestCreator.ClientHttp);

            // Create and configure the request
            var request = WebRequest.Create(requestUri) as HttpWebRequest;
            // JSON is preferred, with text/javascript and then any type accepted after it.
            request.Accept = "application/json, text/javascript, */*";

            return request;
        }
    }
}
