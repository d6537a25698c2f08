#pragma warning disable 1591

namespace nfsecomum {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3062.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.abrasf.org.br/nfse.xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.abrasf.org.br/nfse.xsd", IsNullable=false)]
    public class BeltaroEnviarLoteRpsEnvio {
        
        private string ambienteField;
        private EnviarLoteRpsEnvio enviarLoteRpsEnvioField;
        private tcComplementoLote complementoLoteField;
        private tcComplementoRps[] complementoRpsField;
        private tcComplementoServico[] complementoServicosField;
        public string Ambiente {
            get {
                return this.ambienteField;
            }
            set {
                this.ambienteField = value;
            }
        }
        public EnviarLoteRpsEnvio EnviarLoteRpsEnvio {
            get {
                return this.enviarLoteRpsEnvioField;
            }
            set {
                this.enviarLoteRpsEnvioField = value;
            }
        }
        public tcComplementoLote ComplementoLote {
            get {
                return this.complementoLoteField;
            }
            set {
                this.complementoLoteField = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute("ComplementoRps")]
        public tcComplementoRps[] ComplementoRps {
            get {
                return this.complementoRpsField;
            }
            set {
                this.complementoRpsField = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute("ComplementoServicos")]
        public tcComplementoServico[] ComplementoServicos {
            get {
                return this.complementoServicosField;
            }
            set {
                this.complementoServicosField = value;
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3062.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.abrasf.org.br/nfse.xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.abrasf.org.br/nfse.xsd", IsNullable=false)]
    public class BeltaroConsultarLoteRpsEnvio {
        
        private ConsultarLoteRpsEnvio consultarLoteRpsEnvioField;
        public ConsultarLoteRpsEnvio ConsultarLoteRpsEnvio {
            get {
                return this.consultarLoteRpsEnvioField;
            }
            set {
                this.consultarLoteRpsEnvioField = value;
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3062.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.abrasf.org.br/nfse.xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.abrasf.org.br/nfse.xsd", IsNullable=false)]
    public class BeltaroConsultarNfseRpsEnvio {
        
        private ConsultarNfseRpsEnvio consultarNfseRpsEnvioField;
        public ConsultarNfseRpsEnvio ConsultarNfseRpsEnvio {
            get {
                return this.consultarNfseRpsEnvioField;
            }
            set {
                this.consultarNfseRpsEnvioField = value;
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3062.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.abrasf.org.br/nfse.xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.abrasf.org.br/nfse.xsd", IsNullable=false)]
    public class BeltaroConsultarNfseEnvio {
        
        private string ambienteField;
        private ConsultarNfseFaixaEnvio consultarNfseFaixaEnvioField;
        public string Ambiente {
            get {
                return this.ambienteField;
            }
            set {
                this.ambienteField = value;
            }
        }
        public ConsultarNfseFaixaEnvio ConsultarNfseFaixaEnvio {
            get {
                return this.consultarNfseFaixaEnvioField;
            }
            set {
                this.consultarNfseFaixaEnvioField = value;
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3062.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.abrasf.org.br/nfse.xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.abrasf.org.br/nfse.xsd", IsNullable=false)]
    public class BeltaroCancelarNfseEnvio {
        
        private string ambienteField;
        private CancelarNfseEnvio cancelarNfseEnvioField;
        public string Ambiente {
            get {
                return this.ambienteField;
            }
            set {
                this.ambienteField = value;
            }
        }
        public CancelarNfseEnvio CancelarNfseEnvio {
            get {
                return this.cancelarNfseEnvioField;
            }
            set {
                this.cancelarNfseEnvioField = value;
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3062.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.abrasf.org.br/nfse.xsd")]
    public class tcComplementoLote {
        
        private tcDadosPrestador dadosPrestadorField;
        private string nomeMunicipioPrestadorField;
        public tcDadosPrestador DadosPrestador {
            get {
                return this.dadosPrestadorField;
            }
            set {
                this.dadosPrestadorField = value;
            }
        }
        public string NomeMunicipioPrestador {
            get {
                return this.nomeMunicipioPrestadorField;
            }
            set {
                this.nomeMunicipioPrestadorField = value;
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3062.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.abrasf.org.br/nfse.xsd")]
    public class tcComplementoRps {
        
        private tcIdentificacaoRps identificacaoRpsField;
        private string nomeMunicipioTomadorField;
        private string observacaoField;
        public tcIdentificacaoRps IdentificacaoRps {
            get {
                return this.identificacaoRpsField;
            }
            set {
                this.identificacaoRpsField = value;
            }
        }
        public string NomeMunicipioTomador {
            get {
                return this.nomeMunicipioTomadorField;
            }
            set {
                this.nomeMunicipioTomadorField = value;
            }
        }
        public string Observacao {
            get {
                return this.observacaoField;
            }
            set {
                this.observacaoField = value;
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3062.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.abrasf.org.br/nfse.xsd")]
    public class tcComplementoServico {
        
        private tcIdentificacaoRps identificacaoRpsField;
        private tcDadosServico servicoField;
        private decimal quantidadeField;
        private decimal valorUnitarioField;
        public tcIdentificacaoRps IdentificacaoRps {
            get {
                return this.identificacaoRpsField;
            }
            set {
                this.identificacaoRpsField = value;
            }
        }
        public tcDadosServico Servico {
            get {
                return this.servicoField;
            }
            set {
                this.servicoField = value;
            }
        }
        public decimal Quantidade {
            get {
                return this.quantidadeField;
            }
            set {
                this.quantidadeField = value;
            }
        }
        public decimal ValorUnitario {
            get {
                return this.valorUnitarioField;
            }
            set {
                this.valorUnitarioField = value;
            }
        }
    }
}

#pragma warning restore 1591
