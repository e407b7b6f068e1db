// Stand-in for Silverlight's client HTTP stack: hands each request on to .NET's own HttpWebRequest.
using System;
using System.Net;

namespace System.Net.Browser
{
    public static class WebRequestCreator
    {
        private static readonly IWebRequestCreate _clientHttp = new ClientHttpCreator();

        public static IWebRequestCreate ClientHttp
        {
            get { return _clientHttp; }
        }

        private class ClientHttpCreator : IWebRequestCreate
        {
            public WebRequest Create(Uri uri)
            {
                return WebRequest.CreateDefault(uri);
            }
        }
    }
}
