namespace proxy_d2ti_santa_ines {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.7.3062.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="RecepcaoNFSeServiceSoapBinding", Namespace="http://wsnfselote.ctaconsult.com.br/")]
    public partial class RecepcaoNFSeService : System.Web.Services.Protocols.SoapHttpClientProtocol {

        public RecepcaoNFSeService() {
            string urlSetting = System.Configuration.ConfigurationManager.AppSettings["proxy_d2ti_santa_ines.RecepcaoNFSeService"];
            if ((urlSetting != null)) {
                this.Url = urlSetting;
            }
            else {
                this.Url = "http://stm.santaines.d2ti.com.br/wsnfselote/RecepcaoNFSeService";
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://wsnfselote.ctaconsult.com.br/", ResponseNamespace="http://wsnfselote.ctaconsult.com.br/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string executar([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string arg0, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string arg1) {
            object[] results = this.Invoke("executar", new object[] {
                        arg0,
                        arg1});
            return ((string)(results[0]));
        }
    }
}
