using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel.Composition.Hosting;
using System.Threading;

namespace CRM.Tools.ODataQueryDesigner.Example
{
    /// <summary>
    /// The host's part of the start, as the Silverlight page and MEFedMVVM's locator do it: MEF
    /// builds the view model from the app's assembly on this thread, which then serves as the UI
    /// thread. Service replies that are posted back to it run while it waits.
    /// </summary>
    public class Host : SynchronizationContext
    {
        private readonly BlockingCollection<KeyValuePair<SendOrPostCallback, object>> _posted = new BlockingCollection<KeyValuePair<SendOrPostCallback, object>>();

        public Host()
        {
            SetSynchronizationContext(this);
            CompositionContainer container = new CompositionContainer(new AssemblyCatalog(typeof(QueryDesignerViewModel).Assembly));
            ViewModel = (QueryDesignerViewModel)container.GetExportedValue<object>("QueryDesignerViewModel");
        }

        public QueryDesignerViewModel ViewModel { get; private set; }

        public override void Post(SendOrPostCallback d, object state)
        {
            _posted.Add(new KeyValuePair<SendOrPostCallback, object>(d, state));
        }

        /// <summary>
        /// Runs what is posted to this thread until the condition holds; false after 30 seconds.
        /// </summary>
        public bool WaitFor(Func<bool> condition)
        {
            DateTime deadline = DateTime.UtcNow.AddSeconds(30);
            while (!condition())
            {
                KeyValuePair<SendOrPostCallback, object> posted;
                if (_posted.TryTake(out posted, 20))
                    posted.Key(posted.Value);
                else if (DateTime.UtcNow > deadline)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Waits until both the Atom and the JSON reply of an execution are in.
        /// </summary>
        public bool WaitForResults()
        {
            return WaitFor(() => ViewModel.ATOMResultXml.Length > 0 && ViewModel.JSONResultXml.Length > 0 && ViewModel.IsAllowedToOpenBrowser);
        }
    }
}
