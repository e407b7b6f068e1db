using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using CRM.Tools.ODataQueryDesigner;
using CRM.Tools.ODataQueryDesigner.Example;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ODataQueryDesigner.Tests
{
    /// <summary>
    /// Starts the designer as the example's host does, against the stand-in CRM server on a free
    /// loopback port, and waits for the server's replies.
    /// </summary>
    public static class Designer
    {
        private static readonly Lazy<string> _serverUrl = new Lazy<string>(() =>
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            string serverUrl = string.Format("http://127.0.0.1:{0}/Contoso", ((IPEndPoint)probe.LocalEndpoint).Port);
            probe.Stop();
            CrmServer.Server.Start(serverUrl);
            Environment.SetEnvironmentVariable("CRM_SERVER_URL", serverUrl);
            return serverUrl;
        });

        public static string DataServiceUrl
        {
            get { return _serverUrl.Value + "/xrmservices/2011/OrganizationData.svc"; }
        }

        public static Host Start()
        {
            string serverUrl = _serverUrl.Value;
            Host host = new Host();
            Assert.True(host.WaitFor(() => host.ViewModel.EntityList.Count > 0));
            return host;
        }

        /// <summary>
        /// Picks the entity as the page's entity list does and waits for its fields.
        /// </summary>
        public static Host Open(string logicalName)
        {
            Host host = Start();
            host.ViewModel.SelectedEntity = host.ViewModel.EntityList.Single(e => e.LogicalName == logicalName);
            Assert.True(host.WaitFor(() => host.ViewModel.AttributeList.Count > 0));
            return host;
        }

        public static void Execute(Host host)
        {
            host.ViewModel.Execute_Click.Execute(null);
            Assert.True(host.WaitForResults());
        }
    }
}
