/*
 * Drives the query designer's view model through a test host and checks what it loads, builds and
 * shows. Designer.Start or Designer.Open returns a Host whose ViewModel is changed through
 * property setters and commands, and the test then asserts on its lists, query text and result
 * text. Each test builds its own host, so only the static field list is shared between tests.
 * Server replies arrive later, so tests use Designer.Execute and Host.WaitFor to wait for them.
 */
using System;
using System.IO;
using System.Linq;
using CRM.Tools.ODataQueryDesigner;
using CRM.Tools.ODataQueryDesigner.Example;
using Xunit;

namespace ODataQueryDesigner.Tests
{
    // Jobs 1, 2, 9 and 10: what the designer reads from and sends to the CRM server.
    public class ServerJobTests
    {
        /// <summary>
        /// Account field schema names in the order the designer is expected to list them, reused by
        /// the field, sort and filter checks.
        /// </summary>
        private static readonly string[] AccountFields = { "AccountId", "AccountNumber", "Address1_Latitude", "CreatedOn", "Description", "DoNotEMail", "ExchangeRate", "IndustryCode", "Name", "NumberOfEmployees", "OwnerId", "ParentAccountId", "Revenue", "StateCode", "StatusCode" };

        [Fact]
        public void EntityList_HoldsTheOrganizationsEntitySetsInSchemaNameOrder()
        {
            QueryDesignerViewModel designer = Designer.Start().ViewModel;

            // Entity sets are expected sorted by schema name, with the logical names in the same
            // order.
            Assert.Equal(new[] { "AccountSet", "ContactSet", "LeadSet" }, designer.EntityList.Select(e => e.SchemaNameSet));
            Assert.Equal(new[] { "account", "contact", "lead" }, designer.EntityList.Select(e => e.LogicalName));
        }

        [Fact]
        public void PickingAnEntity_LoadsItsFieldsFirstFilterRowAndRelationships()
        {
            QueryDesignerViewModel designer = Designer.Open("account").ViewModel;

            string[] fields = AccountFields;
            // Only the field list gets the leading "(Select All)" entry; the sort list and the
            // filter row hold just the fields.
            Assert.Equal(new[] { "(Select All)" }.Concat(fields), designer.AttributeList.Select(a => a.SchemaName));
            Assert.Equal(fields, designer.SortByAttributesList.Select(a => a.SchemaName));
            FilterClass row = Assert.Single(designer.FiltersList);
            Assert.Equal(fields, row.Attributes.Select(a => a.SchemaName));
            Assert.Equal(new[] { "contact_customer_accounts:contact" }, designer.OneToMany_RelationshipList.Select(r => r.SchemaName + ":" + r.EntityLogicalName));
            Assert.Empty(designer.ManyToOne_RelationshipList);
            Assert.Equal(new[] { "accountleads_association:lead" }, designer.ManyToMany_RelationshipList.Select(r => r.SchemaName + ":" + r.EntityLogicalName));
            // With no field, filter or order chosen yet, the query is the set address ending in
            // "?".
            Assert.Equal(Designer.DataServiceUrl + "/AccountSet?", designer.ODataQuery);
        }

        [Fact]
        public void PickingAnotherEntityBeforeTheFirstReply_LoadsOnlyItsOwnFields()
        {
            Host host = Designer.Start();
            QueryDesignerViewModel designer = host.ViewModel;
            designer.SelectedEntity = designer.EntityList.Single(e => e.LogicalName == "contact");
            // The contact entity is kept so that the wait below can also see its late reply land.
            EntityClass contact = designer.Entity;
            designer.SelectedEntity = designer.EntityList.Single(e => e.LogicalName == "account");

            // Waiting until both replies have landed gives a stale contact reply its chance to
            // overwrite the account lists; the asserts then show that it did not.
            Assert.True(host.WaitFor(() => contact.Attributes.Count > 0 && designer.AttributeList.Count > 0));
            Assert.Equal(new[] { "(Select All)" }.Concat(AccountFields), designer.AttributeList.Select(a => a.SchemaName));
            Assert.Single(designer.FiltersList);
        }

        [Fact]
        public void Execute_ShowsTheAtomAndJsonReplies()
        {
            Host host = Designer.Open("account");
            host.ViewModel.AttributeList.Single(a => a.SchemaName == "Name").IsSelected = true;
            // Generate turns the selected field into query text before Execute sends it.
            host.ViewModel.Generate_Click.Execute(null);

            Designer.Execute(host);

            // ResultXml holds only a status word, while the reply bodies go to the ATOM and JSON
            // properties.
            Assert.Equal("Successful", host.ViewModel.ResultXml);
            Assert.Contains("<d:Name>Fabrikam</d:Name>", host.ViewModel.ATOMResultXml.ToString());
            Assert.StartsWith("{\"d\":{\"results\":[", host.ViewModel.JSONResultXml.ToString());
            Assert.Contains("\"Name\": \"Fabrikam\"", host.ViewModel.JSONResultXml.ToString());
        }

        [Fact]
        public void Execute_OnAnUnknownSet_IsUnsuccessfulWithTheError()
        {
            Host host = Designer.Start();
            // The query is set directly, with no entity picked, so the server answers with a 404
            // for the unknown set.
            host.ViewModel.ODataQuery = Designer.DataServiceUrl + "/NoSuchSet?";

            Designer.Execute(host);

            Assert.Equal("Unsuccessful", host.ViewModel.ResultXml);
            Assert.Contains("404", host.ViewModel.ATOMResultXml.ToString());
            Assert.Contains("404", host.ViewModel.JSONResultXml.ToString());
        }

        [Fact]
        public void OpenInBrowser_OpensExactlyTheQuerysAddress()
        {
            Host host = Designer.Open("account");
            host.ViewModel.AttributeList.Single(a => a.SchemaName == "Name").IsSelected = true;
            host.ViewModel.Generate_Click.Execute(null);
            StringWriter output = new StringWriter();
            TextWriter console = Console.Out;
            // The browser call is seen through text written to Console.Out, so output is
            // redirected here and restored in finally even if the command throws.
            Console.SetOut(output);
            try
            {
                host.ViewModel.OpenBrowserWithQuery_Click.Execute(null);
            }
            finally
            {
                Console.SetOut(console);
            }

            // "$select=Name" shows that Generate turned the one selected field into the select
            // option.
            Assert.Equal("Browser window _blank: " + Designer.DataServiceUrl + "/AccountSet?$select=Name", output.ToString().Trim());
        }
    }
}
