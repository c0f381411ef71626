using System.ServiceModel;
using System.ServiceModel.Description;
using System.Configuration.Install;

namespace Belmetra.ServiceReference1
{
    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.ServiceModel", "4.0.0.0")]
    public class BelmetraServiceClient : ClientBase<IBelmetraService>, IBelmetraService
    {
        public BelmetraServiceClient()
        {
        }

        public BelmetraServiceClient(string endpointConfigurationName)
            : base(endpointConfigurationName)
        {
        }

        public BelmetraServiceClient(string endpointConfigurationName, string remoteAddress)
            : base(endpointConfigurationName, remoteAddress)
        {
        }

        public BelmetraServiceClient(string endpointConfigurationName, EndpointAddress remoteAddress)
            : base(endpointConfigurationName, remoteAddress)
        {
        }

        public BelmetraServiceClient(System.ServiceModel.Channels.Binding binding, EndpointAddress remoteAddress)
            : base(binding, remoteAddress)
        {
        }

        public void RemoveView(string viewId)
        {
            Channel.RemoveView(viewId);
        }

        public bool TestAuthentication()
        {
            return Channel.TestAuthentication();
        }

        public int GetMaxDocs()
        {
            return Channel.GetMaxDocs();
        }

        public ServerSearchResult Search(string aduser, string searchString, View currentView)
        {
            return Channel.Search(aduser, searchString, currentView);
        }
    }
}
