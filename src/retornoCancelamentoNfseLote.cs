#pragma warning disable 1591

namespace nfse_ret_can_d2ti {
    using System.Xml.Serialization;
    using nfsetipos;
    using nfse_can_d2ti;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3062.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.ctaconsult.com/nfse")]
    [System.Xml.Serialization.XmlRootAttribute("retornoCancelamentoNfseLote", Namespace="http://www.ctaconsult.com/nfse", IsNullable=false)]
    public class retornoCancelamentoNfseLote {
        
        private string codigoMunicipioField;
        private string protocoloField;
        private autenticacao autenticacaoField;
        private string codigoStatusField;
        private erro[] errosField;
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
        public string protocolo {
            get {
                return this.protocoloField;
            }
            set {
                this.protocoloField = value;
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
        public string codigoStatus {
            get {
                return this.codigoStatusField;
            }
            set {
                this.codigoStatusField = value;
            }
        }
        [System.Xml.Serialization.XmlArrayItemAttribute("erro", IsNullable=false)]
        public erro[] erros {
            get {
                return this.errosField;
            }
            set {
                this.errosField = value;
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
    [System.Xml.Serialization.XmlRootAttribute("erro", Namespace="http://www.ctaconsult.com/nfse", IsNullable=false)]
    public class erro {
        
        private string codigoField;
        private string descricaoField;
        public string codigo {
            get {
                return this.codigoField;
            }
            set {
                this.codigoField = value;
            }
        }
        public string descricao {
            get {
                return this.descricaoField;
            }
            set {
                this.descricaoField = value;
            }
        }
    }

}

#pragma warning restore 1591
