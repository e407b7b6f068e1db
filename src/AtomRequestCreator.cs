namespace CRM.Tools.ODataQueryDesigner
{
    using System;
    using System.Net;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Ink;
    using System.Windows.Media.Animation;
    using System.Net.Browser;

    public class AtomRequestCreator
    {
        public WebRequest CreateGET(Uri requestUri)
        {
            // Registers the client HTTP stack for this URI's scheme before Create, so this
            // request uses that stack; a scheme already registered is not added again.
            WebRequest.RegisterPrefix(requestUri.Scheme + "://", WebRequestCreator.ClientHttp);

            // Create and configure the request
            var request = WebRequest.Create(requestUri) as HttpWebRequest;
            request.Accept = "application/atom+xml, */*";

            return request;
        }
    }
}
