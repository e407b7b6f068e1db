/*
 * Generic key/value holder whose data-contract name, namespace and member names "key" and "value"
 * determine its serialized form.
 */
namespace CRM.Tools.ODataQueryDesigner.DataModel
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Ink;
    using System.Windows.Input;
    using System.Windows.Media.Animation;


    /// <summary>
    /// The contract name and namespace are fixed strings, so every closed type of this generic
    /// serializes under the same name, whatever TKey and TValue are.
    /// </summary>
    [DataContract(Name = "KeyValuePairOfstringanyType", Namespace = "http://schemas.datacontract.org/2004/07/System.Collections.Generic")]
    public class KeyValuePair<TKey, TValue>
    {
        private TKey _key;
        private TValue _value;

        public KeyValuePair(TKey key, TValue value)
        {
            _key = key;
            _value = value;
        }

        [DataMember(Name = "key")]
        public TKey Key
        {
            get { return this._key; }
            set { this._key = value; }
        }


        [DataMember(Name = "value")]
        public TValue Value
        {
            get { return this._value; }
            set { this._value = value; }
        }
    }
}
