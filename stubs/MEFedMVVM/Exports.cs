// Stand-in for MEFedMVVM's export attributes (MEFedMVVM is not served by NuGet): MEF exports of a
// view model by its name and of a service by its contract type.
using System;
using System.ComponentModel.Composition;

namespace MEFedMVVM.ViewModelLocator
{
    /// <summary>
    /// Where a service is offered; the designer's services are offered at design time and run time.
    /// </summary>
    public enum ServiceType
    {
        Both,
    }

    /// <summary>
    /// Exports a view model under its name, as the locator asks for it.
    /// </summary>
    public class ExportViewModel : ExportAttribute
    {
        public ExportViewModel(string name)
            : base(name, typeof(object))
        {
        }
    }

    /// <summary>
    /// Exports a service under its contract type, so an importing constructor receives it.
    /// </summary>
    public class ExportService : ExportAttribute
    {
        public ExportService(ServiceType serviceType, Type contractType)
            : base(contractType)
        {
        }
    }
}
