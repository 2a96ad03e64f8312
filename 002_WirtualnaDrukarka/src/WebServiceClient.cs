using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Xml.Serialization;
using System.Web.Services.Protocols;

#pragma warning disable 1591

[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
public delegate void generateCoverPageCompletedEventHandler(object sender, generateCoverPageCompletedEventArgs e);

[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
public delegate void getAppConfigurationCompletedEventHandler(object sender, getAppConfigurationCompletedEventArgs e);

[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
public delegate void getAppVersionCompletedEventHandler(object sender, getAppVersionCompletedEventArgs e);

[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
public delegate void sendToPrintCompletedEventHandler(object sender, sendToPrintCompletedEventArgs e);

#pragma warning restore 1591

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Web.Services.WebServiceBindingAttribute(Name="ChannelVpnaServiceBinding", Namespace="http://www.lanveria.pl/seldanix.channel.vpna.ws:wsSyncDescriptor")]
public partial class ChannelVpnaService : System.Web.Services.Protocols.SoapHttpClientProtocol {
    
    /// <remarks/>
    public ChannelVpnaService(string url) {
        this.Url = url;
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("getAppConfiguration", RequestNamespace="http://www.lanveria.pl/seldanix.channel.vpna.ws:wsSyncDescriptor", ResponseNamespace="http://www.lanveria.pl/seldanix.channel.vpna.ws:wsSyncDescriptor", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("getAppConfigurationOut", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public docGetAppConfigurationOut getAppConfiguration([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] docGetAppConfigurationIn getAppConfigurationIn) {
        object[] results = this.Invoke("getAppConfiguration", new object[] {
                    getAppConfigurationIn});
        return ((docGetAppConfigurationOut)(results[0]));
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("generateCoverPage", RequestNamespace="http://www.lanveria.pl/seldanix.channel.vpna.ws:wsSyncDescriptor", ResponseNamespace="http://www.lanveria.pl/seldanix.channel.vpna.ws:wsSyncDescriptor", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("generateCoverPageOut", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public docGenerateCoverPageOut generateCoverPage([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] docGenerateCoverPageIn generateCoverPageIn) {
        object[] results = this.Invoke("generateCoverPage", new object[] {
                    generateCoverPageIn});
        return ((docGenerateCoverPageOut)(results[0]));
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("sendToPrint", RequestNamespace="http://www.lanveria.pl/seldanix.channel.vpna.ws:wsSyncDescriptor", ResponseNamespace="http://www.lanveria.pl/seldanix.channel.vpna.ws:wsSyncDescriptor", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("sendToPrintOut", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public docSendToPrintOut sendToPrint([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] docSendToPrintIn sendToPrintIn) {
        object[] results = this.Invoke("sendToPrint", new object[] {
                    sendToPrintIn});
        return ((docSendToPrintOut)(results[0]));
    }
}
