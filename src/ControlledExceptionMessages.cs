/*
 * Keeps a list of message strings and raises OnMessageAdded after every Add and after Clear.
 * ExceptionMessages builds a new ObservableCollection from that list on each read, so listeners
 * re-read it when the event fires.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace CRM.Tools.ODataQueryDesigner
{
    public class ControlledExceptionMessages
    {
        List<string> _exceptionMessages;

        public ControlledExceptionMessages()
        {
            _exceptionMessages = new List<string>();
        }

        public ObservableCollection<string> ExceptionMessages
        {
            get
            {
                return new ObservableCollection<string>(_exceptionMessages);
            }
        }

        public EventHandler OnMessageAdded;

        public void Add(string message)
        {
            _exceptionMessages.Add(message);
            OnMessageAdded(this, null);
        }
        public void Clear()
        {
            _exceptionMessages.Clear();
            // Clear raises the same OnMessageAdded event, so listeners also refresh when the list
            // is emptied.
            OnMessageAdded(this, null);
        }
    }
}
