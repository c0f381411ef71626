namespace Belmetra.ServiceReference1 {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="ServiceReference1.IBelmetraService")]
    public interface IBelmetraService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBelmetraService/RemoveView", ReplyAction="http://tempuri.org/IBelmetraService/RemoveViewResponse")]
        void RemoveView(string viewId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBelmetraService/TestAuthentication", ReplyAction="http://tempuri.org/IBelmetraService/TestAuthenticationResponse")]
        bool TestAuthentication();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBelmetraService/GetMaxDocs", ReplyAction="http://tempuri.org/IBelmetraService/GetMaxDocsResponse")]
        int GetMaxDocs();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBelmetraService/Search", ReplyAction="http://tempuri.org/IBelmetraService/SearchResponse")]
        Belmetra.ServiceReference1.ServerSearchResult Search(string aduser, string searchString, Belmetra.ServiceReference1.View currentView);
    }
}
