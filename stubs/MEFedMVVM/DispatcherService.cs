// Stand-in for MEFedMVVM's dispatcher service (MEFedMVVM is not served by NuGet). There is no UI
// thread here, so the default service runs the delegate on the calling thread.
using System;
using MEFedMVVM.ViewModelLocator;

namespace MEFedMVVM.Services.Contracts
{
    public interface IDispatcherService
    {
        void BeginInvoke(Delegate method, params object[] args);
    }
}

namespace MEFedMVVM.Services.CommonServices
{
    using MEFedMVVM.Services.Contracts;

    [ExportService(ServiceType.Both, typeof(IDispatcherService))]
    public class DefaultDispatcherService : IDispatcherService
    {
        public void BeginInvoke(Delegate method, params object[] args)
        {
            method.DynamicInvoke(args);
        }
    }
}
