/*
 * Wraps one attribute's metadata as a sortable, selectable item for binding, reading schema name,
 * type, entity name and display label straight from Metadata. Selection lives in one flag with two
 * setters: UpdateSelected only notifies the binding, while IsSelected also raises selection events
 * and treats the item whose SchemaName is "(Select All)" as the select-all control.
 */
namespace CRM.Tools.ODataQueryDesigner
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Ink;
    using System.Windows.Media.Animation;
    using MEFedMVVM.Common;
    using CrmSdk;

    public class AttributeClass : NotifyPropertyChangedBase, IComparable
    {
        public event EventHandler IsAnyUnSelectedEvent;
        public event EventHandler IsSelectAllEvent;
        public event EventHandler IsUnSelectAllEvent;

        /// <summary>
        /// Orders items by SchemaName using string.Compare, so a null name sorts before any text;
        /// obj must be an AttributeClass or the cast throws.
        /// </summary>
        int IComparable.CompareTo(object obj)
        {
            return string.Compare(this.SchemaName, ((AttributeClass)obj).SchemaName);
        }

        public AttributeClass(AttributeMetadata Attribute)
        {
            this.Metadata = Attribute;
        }

        public AttributeMetadata Metadata { get; set; }

        public string SchemaName
        {
            get
            {
                return this.Metadata.SchemaName;
            }
        }

        public AttributeTypeCode? AttributeType
        {
            get
            {
                return this.Metadata.AttributeType;
            }
        }

        public string EntityLogicalName
        {
            get
            {
                return this.Metadata.EntityLogicalName;
            }
        }

        public string UserLocalizedLabel
        {
            get
            {
                // Uses the user-localized label, falling back to SchemaName when either
                // DisplayName or its UserLocalizedLabel is null.
                var displayname = "";
                if (this.Metadata.DisplayName != null)
                {
                    displayname = this.Metadata.DisplayName.UserLocalizedLabel != null ? this.Metadata.DisplayName.UserLocalizedLabel.Label : this.Metadata.SchemaName;
                }
                else
                {
                    displayname = this.Metadata.SchemaName;
                }

                return displayname;
            }
        }

        private bool _isSelected;
        /// <summary>
        /// Sets the same flag as IsSelected and raises its change notification, but none of the
        /// three selection events.
        /// </summary>
        public bool UpdateSelected
        {
            get { return this._isSelected; }

            set
            {
                this._isSelected = value;
                this.OnPropertyChanged(() => this.IsSelected);
            }
        }

        public bool IsSelected
        {
            get { return this._isSelected; }

            set
            {
                this._isSelected = value;
                this.OnPropertyChanged(() => this.IsSelected);


                // Deselecting "(Select All)" raises IsUnSelectAllEvent, and deselecting any other
                // item raises IsAnyUnSelectedEvent. Selecting "(Select All)" raises
                // IsSelectAllEvent, and selecting any other item raises no event.
                if (!_isSelected)
                {
                    if (this.SchemaName == "(Select All)")
                    {
                        this.IsUnSelectAllEvent(this, null);
                    }
                    else
                    {
                        this.IsAnyUnSelectedEvent(this, null);
                    }
                }
                else
                {
                    if (this.SchemaName == "(Select All)")
                    {
                        this.IsSelectAllEvent(this, null);
                    }
                }
            }
        }
    }
}
