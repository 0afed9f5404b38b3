namespace Uploader.LoginWS {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3761.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="LoginSoap", Namespace="http://ws.ralsadex.co.il/Ralsadex_WebServices/")]
    public class Login : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        public Login() {
            this.Url = global::Uploader.Properties.Settings.Default.CalriRio_LoginWS_Login;
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ws.ralsadex.co.il/Ralsadex_WebServices/selectCompany", RequestNamespace="http://ws.ralsadex.co.il/Ralsadex_WebServices/", ResponseNamespace="http://ws.ralsadex.co.il/Ralsadex_WebServices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet selectCompany(int LkC, int SwSQL) {
            object[] results = this.Invoke("selectCompany", new object[] {
                        LkC,
                        SwSQL});
            return ((System.Data.DataSet)(results[0]));
        }
    }
}
