#pragma warning disable 1591

namespace nfse_cab_can_d2ti {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3062.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.ctaconsult.com/nfse")]
    [System.Xml.Serialization.XmlRootAttribute("cabecalhoCancelamentoNfseLote", Namespace="http://www.ctaconsult.com/nfse", IsNullable=false)]
    public class cabecalhoCancelamentoNfseLote {
        
        private string versaoField;
        private nfsetipos.TAmb ambienteField;
        public string versao {
            get {
                return this.versaoField;
            }
            set {
                this.versaoField = value;
            }
        }
        public nfsetipos.TAmb ambiente {
            get {
                return this.ambienteField;
            }
            set {
                this.ambienteField = value;
            }
        }

    }

}

#pragma warning restore 1591
