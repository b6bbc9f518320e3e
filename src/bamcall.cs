[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Web.Services.WebServiceBindingAttribute(Name="bamcallSoap", Namespace="http://www.melvolin.com/")]
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
public class bamcall : System.Web.Services.Protocols.SoapHttpClientProtocol {
    
    public bamcall() {
        this.Url = "http://www.melvolin.com/solritia/bamcall.asmx";
    }
    
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.melvolin.com/GetAddressFromCallsign", RequestNamespace="http://www.melvolin.com/", ResponseNamespace="http://www.melvolin.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public System.Data.DataSet GetAddressFromCallsign(string callsign) {
        object[] results = this.Invoke("GetAddressFromCallsign", new object[] {
                    callsign});
        return ((System.Data.DataSet)(results[0]));
    }
}
