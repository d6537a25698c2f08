#pragma warning disable 1591

namespace nfse_can_d2ti {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3062.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.ctaconsult.com/nfse")]
    [System.Xml.Serialization.XmlRootAttribute("cancelamentoNfseLote", Namespace="http://www.ctaconsult.com/nfse", IsNullable=false)]
    public class cancelamentoNfseLote {
        
        private string codigoMunicipioField;
        private string dtEmissaoField;
        private autenticacao autenticacaoField;
        private string numeroNotaField;
        private string chaveSegurancaField;
        public string codigoMunicipio {
            get {
                return this.codigoMunicipioField;
            }
            set {
                this.codigoMunicipioField = value;
            }
        }
        public string dtEmissao {
            get {
                return this.dtEmissaoField;
            }
            set {
                this.dtEmissaoField = value;
            }
        }
        public autenticacao autenticacao {
            get {
                return this.autenticacaoField;
            }
            set {
                this.autenticacaoField = value;
            }
        }
        public string numeroNota {
            get {
                return this.numeroNotaField;
            }
            set {
                this.numeroNotaField = value;
            }
        }
        public string chaveSeguranca {
            get {
                return this.chaveSegurancaField;
            }
            set {
                this.chaveSegurancaField = value;
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3062.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.ctaconsult.com/nfse")]
    [System.Xml.Serialization.XmlRootAttribute("autenticacao", Namespace="http://www.ctaconsult.com/nfse", IsNullable=false)]
    public class autenticacao {
        
        private string tokenField;
        public string token {
            get {
                return this.tokenField;
            }
            set {
                this.tokenField = value;
            }
        }
    }
}

#pragma warning restore 1591
