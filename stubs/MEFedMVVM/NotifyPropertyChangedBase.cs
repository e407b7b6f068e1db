// Stand-in for MEFedMVVM's NotifyPropertyChangedBase (MEFedMVVM is not served by NuGet): only the
// members that the designer's sources call.
using System;
using System.ComponentModel;
using System.Linq.Expressions;

namespace MEFedMVVM.Common
{
    public class NotifyPropertyChangedBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged with the name of the property that the expression reads.
        /// </summary>
        protected void OnPropertyChanged<T>(Expression<Func<T>> property)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(((MemberExpression)property.Body).Member.Name));
        }
    }
}
