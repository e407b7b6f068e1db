namespace CRM.Tools.ODataQueryDesigner
{
    using System;
    using System.ServiceModel;
    using CrmSdk;

    public static class WCFHelper
    {
        private const string OrganizationServicePath = "/XRMServices/2011/Organization.svc/web";

        /// <summary>
        /// A client of the organization service of the given server, over SOAP 1.1 (transport
        /// security for https), allowed to receive large metadata replies.
        /// </summary>
        public static IOrganizationService GetConnection(Uri ServerUrl)
        {
            BasicHttpBinding binding = new BasicHttpBinding(ServerUrl.Scheme == Uri.UriSchemeHttps ? BasicHttpSecurityMode.Transport : BasicHttpSecurityMode.None);
            binding.MaxReceivedMessageSize = int.MaxValue;
            binding.MaxBufferSize = int.MaxValue;
            EndpointAddress address = new EndpointAddress(ServerUrl.AbsoluteUri.TrimEnd('/') + OrganizationServicePath);
            return new OrganizationServiceClient(binding, address);
        }
    }
}
