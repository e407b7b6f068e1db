/*
 * Host's constructor installs itself as the thread's synchronization context and composes the view
 * model, so every service reply is queued on Host and runs only inside WaitFor. For that reason
 * each step that starts a server call is followed by a wait. The steps must run in a fixed order:
 * entities load, then a selected entity's fields, then Generate, then Execute, then the wait for
 * both result formats. Exit code 2 means wrong usage, 1 a failed step, and 0 success.
 */
using System;
using System.Linq;

namespace CRM.Tools.ODataQueryDesigner.Example
{
    /// <summary>
    /// Drives one query as a user of the page would: picks the entity named by the first argument,
    /// ticks the fields named by the others, generates, executes and opens the query, and prints
    /// what the page shows.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length == 0)
            {
                Console.Error.WriteLine("Usage: ODataQueryDesigner.Example <entity logical name> [field schema name ...]");
                return 2;
            }
            // Posted callbacks run only while host.WaitFor pumps them, so no list below fills
            // until a wait runs.
            Host host = new Host();
            QueryDesignerViewModel designer = host.ViewModel;
            if (!host.WaitFor(() => designer.EntityList.Count > 0))
                return Fail("The organization service sent no entities.");
            Console.WriteLine("Entities: " + string.Join(", ", designer.EntityList.Select(e => e.SchemaNameSet)));

            // Matching is exact and case-sensitive on LogicalName, so "account" matches and
            // "Account" gives the unknown-entity failure.
            EntityClass entity = designer.EntityList.FirstOrDefault(e => e.LogicalName == args[0]);
            if (entity == null)
                return Fail(string.Format("Unknown entity '{0}'.", args[0]));
            // Setting SelectedEntity starts the field fetch, whose reply fills AttributeList
            // during the next wait.
            designer.SelectedEntity = entity;
            if (!host.WaitFor(() => designer.AttributeList.Count > 0))
                return Fail("The organization service sent no fields.");
            // Arguments are compared with SchemaName ("Name", not "name"). Names that match no
            // field are skipped without a message, and with no field arguments nothing is ticked.
            foreach (AttributeClass attribute in designer.AttributeList.Where(a => args.Skip(1).Contains(a.SchemaName)))
                attribute.IsSelected = true;

            // Generate must run first, because ODataQuery, QueryLength and IsAllowedToExecuteREST
            // are read from the query it writes.
            designer.Generate_Click.Execute(null);
            Console.WriteLine("Query: " + designer.ODataQuery);
            Console.WriteLine(designer.QueryLength);
            if (!designer.IsAllowedToExecuteREST)
                return Fail("The query is too long to execute.");
            designer.Execute_Click.Execute(null);
            // WaitForResults needs both the Atom and the JSON reply and IsAllowedToOpenBrowser
            // before it returns true.
            if (!host.WaitForResults())
                return Fail("The data service did not answer.");
            Console.WriteLine("Result: " + designer.ResultXml);
            Console.WriteLine("Atom:");
            Console.WriteLine(designer.ATOMResultXml);
            Console.WriteLine("JSON:");
            Console.WriteLine(designer.JSONResultXml);
            designer.OpenBrowserWithQuery_Click.Execute(null);
            return 0;
        }

        /// <summary>
        /// Every failed step exits with code 1, apart from usage errors, which use 2.
        /// </summary>
        private static int Fail(string message)
        {
            Console.Error.WriteLine(message);
            return 1;
        }
    }
}
