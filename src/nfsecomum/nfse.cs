#pragma warning disable 1591

namespace nfsecomum {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3062.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.abrasf.org.br/nfse.xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.abrasf.org.br/nfse.xsd", IsNullable=false)]
    public class EnviarLoteRpsEnvio {
        
        private tcLoteRps loteRpsField;
        public tcLoteRps LoteRps {
            get {
                return this.loteRpsField;
            }
            set {
                this.loteRpsField = value;
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3062.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.abrasf.org.br/nfse.xsd")]
    public class tcLoteRps {
        
        private tcCpfCnpj cpfCnpjField;
        private tcDeclaracaoPrestacaoServico[] listaRpsField;
        public tcCpfCnpj CpfCnpj {
            get {
                return this.cpfCnpjField;
            }
            set {
                this.cpfCnpjField = value;
            }
        }
        [System.Xml.Serialization.XmlArrayItemAttribute("Rps", IsNullable=false)]
        public tcDeclaracaoPrestacaoServico[] ListaRps {
            get {
                return this.listaRpsField;
            }
            set {
                this.listaRpsField = value;
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3062.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.abrasf.org.br/nfse.xsd")]
    public class tcDeclaracaoPrestacaoServico {
        
        private tcInfDeclaracaoPrestacaoServico infDeclaracaoPrestacaoServicoField;
        public tcInfDeclaracaoPrestacaoServico InfDeclaracaoPrestacaoServico {
            get {
                return this.infDeclaracaoPrestacaoServicoField;
            }
            set {
                this.infDeclaracaoPrestacaoServicoField = value;
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3062.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.abrasf.org.br/nfse.xsd")]
    public class tcInfDeclaracaoPrestacaoServico {
        
        private tcInfRps rpsField;
        private System.DateTime competenciaField;
        private tcDadosServico servicoField;
        private tcIdentificacaoPrestador prestadorField;
        private tcDadosTomador tomadorField;
        private tcDadosIntermediario intermediarioField;
        private tcDadosConstrucaoCivil construcaoCivilField;
        private sbyte regimeEspecialTributacaoField;
        private bool regimeEspecialTributacaoFieldSpecified;
        private sbyte optanteSimplesNacionalField;
        private sbyte incentivoFiscalField;
        public tcInfRps Rps {
            get {
                return this.rpsField;
            }
            set {
                this.rpsField = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime Competencia {
            get {
                return this.competenciaField;
            }
            set {
                this.competenciaField = value;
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
        public tcIdentificacaoPrestador Prestador {
            get {
                return this.prestadorField;
            }
            set {
                this.prestadorField = value;
            }
        }
        public tcDadosTomador Tomador {
            get {
                return this.tomadorField;
            }
            set {
                this.tomadorField = value;
            }
        }
        public tcDadosIntermediario Intermediario {
            get {
                return this.intermediarioField;
            }
            set {
                this.intermediarioField = value;
            }
        }
        public tcDadosConstrucaoCivil ConstrucaoCivil {
            get {
                return this.construcaoCivilField;
            }
            set {
                this.construcaoCivilField = value;
            }
        }
        public sbyte RegimeEspecialTributacao {
            get {
                return this.regimeEspecialTributacaoField;
            }
            set {
                this.regimeEspecialTributacaoField = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RegimeEspecialTributacaoSpecified {
            get {
                return this.regimeEspecialTributacaoFieldSpecified;
            }
            set {
                this.regimeEspecialTributacaoFieldSpecified = value;
            }
        }
        public sbyte OptanteSimplesNacional {
            get {
                return this.optanteSimplesNacionalField;
            }
            set {
                this.optanteSimplesNacionalField = value;
            }
        }
        public sbyte IncentivoFiscal {
            get {
                return this.incentivoFiscalField;
            }
            set {
                this.incentivoFiscalField = value;
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3062.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.abrasf.org.br/nfse.xsd")]
    public class tcInfRps {
        
        private tcIdentificacaoRps identificacaoRpsField;
        private System.DateTime dataEmissaoField;
        private sbyte statusField;
        private tcIdentificacaoRps rpsSubstituidoField;
        public tcIdentificacaoRps IdentificacaoRps {
            get {
                return this.identificacaoRpsField;
            }
            set {
                this.identificacaoRpsField = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DataEmissao {
            get {
                return this.dataEmissaoField;
            }
            set {
                this.dataEmissaoField = value;
            }
        }
        public sbyte Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        public tcIdentificacaoRps RpsSubstituido {
            get {
                return this.rpsSubstituidoField;
            }
            set {
                this.rpsSubstituidoField = value;
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3062.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.abrasf.org.br/nfse.xsd")]
    public class tcIdentificacaoRps {
        
        private string numeroField;
        private string serieField;
        private sbyte tipoField;
        public string Numero {
            get {
                return this.numeroField;
            }
            set {
                this.numeroField = value;
            }
        }
        public string Serie {
            get {
                return this.serieField;
            }
            set {
                this.serieField = value;
            }
        }
        public sbyte Tipo {
            get {
                return this.tipoField;
            }
            set {
                this.tipoField = value;
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3062.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.abrasf.org.br/nfse.xsd")]
    public class tcDadosServico {
        
        private tcValoresDeclaracaoServico valoresField;
        private sbyte issRetidoField;
        private sbyte responsavelRetencaoField;
        private bool responsavelRetencaoFieldSpecified;
        private string itemListaServicoField;
        private int codigoCnaeField;
        private bool codigoCnaeFieldSpecified;
        private string codigoTributacaoMunicipioField;
        private string discriminacaoField;
        private int codigoMunicipioField;
        private string codigoPaisField;
        private sbyte exigibilidadeISSField;
        private int municipioIncidenciaField;
        private bool municipioIncidenciaFieldSpecified;
        private string numeroProcessoField;
        public tcValoresDeclaracaoServico Valores {
            get {
                return this.valoresField;
            }
            set {
                this.valoresField = value;
            }
        }
        public sbyte IssRetido {
            get {
                return this.issRetidoField;
            }
            set {
                this.issRetidoField = value;
            }
        }
        public sbyte ResponsavelRetencao {
            get {
                return this.responsavelRetencaoField;
            }
            set {
                this.responsavelRetencaoField = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ResponsavelRetencaoSpecified {
            get {
                return this.responsavelRetencaoFieldSpecified;
            }
            set {
                this.responsavelRetencaoFieldSpecified = value;
            }
        }
        public string ItemListaServico {
            get {
                return this.itemListaServicoField;
            }
            set {
                this.itemListaServicoField = value;
            }
        }
        public int CodigoCnae {
            get {
                return this.codigoCnaeField;
            }
            set {
                this.codigoCnaeField = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CodigoCnaeSpecified {
            get {
                return this.codigoCnaeFieldSpecified;
            }
            set {
                this.codigoCnaeFieldSpecified = value;
            }
        }
        public string CodigoTributacaoMunicipio {
            get {
                return this.codigoTributacaoMunicipioField;
            }
            set {
                this.codigoTributacaoMunicipioField = value;
            }
        }
        public string Discriminacao {
            get {
                return this.discriminacaoField;
            }
            set {
                this.discriminacaoField = value;
            }
        }
        public int CodigoMunicipio {
            get {
                return this.codigoMunicipioField;
            }
            set {
                this.codigoMunicipioField = value;
            }
        }
        public string CodigoPais {
            get {
                return this.codigoPaisField;
            }
            set {
                this.codigoPaisField = value;
            }
        }
        public sbyte ExigibilidadeISS {
            get {
                return this.exigibilidadeISSField;
            }
            set {
                this.exigibilidadeISSField = value;
            }
        }
        public int MunicipioIncidencia {
            get {
                return this.municipioIncidenciaField;
            }
            set {
                this.municipioIncidenciaField = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MunicipioIncidenciaSpecified {
            get {
                return this.municipioIncidenciaFieldSpecified;
            }
            set {
                this.municipioIncidenciaFieldSpecified = value;
            }
        }
        public string NumeroProcesso {
            get {
                return this.numeroProcessoField;
            }
            set {
                this.numeroProcessoField = value;
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3062.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.abrasf.org.br/nfse.xsd")]
    public class tcValoresDeclaracaoServico {
        
        private decimal valorServicosField;
        private decimal valorDeducoesField;
        private bool valorDeducoesFieldSpecified;
        private decimal valorPisField;
        private bool valorPisFieldSpecified;
        private decimal valorCofinsField;
        private bool valorCofinsFieldSpecified;
        private decimal valorInssField;
        private bool valorInssFieldSpecified;
        private decimal valorIrField;
        private bool valorIrFieldSpecified;
        private decimal valorCsllField;
        private bool valorCsllFieldSpecified;
        private decimal outrasRetencoesField;
        private bool outrasRetencoesFieldSpecified;
        private decimal valorIssField;
        private bool valorIssFieldSpecified;
        private decimal aliquotaField;
        private bool aliquotaFieldSpecified;
        private decimal descontoIncondicionadoField;
        private bool descontoIncondicionadoFieldSpecified;
        private decimal descontoCondicionadoField;
        private bool descontoCondicionadoFieldSpecified;
        public decimal ValorServicos {
            get {
                return this.valorServicosField;
            }
            set {
                this.valorServicosField = value;
            }
        }
        public decimal ValorDeducoes {
            get {
                return this.valorDeducoesField;
            }
            set {
                this.valorDeducoesField = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ValorDeducoesSpecified {
            get {
                return this.valorDeducoesFieldSpecified;
            }
            set {
                this.valorDeducoesFieldSpecified = value;
            }
        }
        public decimal ValorPis {
            get {
                return this.valorPisField;
            }
            set {
                this.valorPisField = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ValorPisSpecified {
            get {
                return this.valorPisFieldSpecified;
            }
            set {
                this.valorPisFieldSpecified = value;
            }
        }
        public decimal ValorCofins {
            get {
                return this.valorCofinsField;
            }
            set {
                this.valorCofinsField = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ValorCofinsSpecified {
            get {
                return this.valorCofinsFieldSpecified;
            }
            set {
                this.valorCofinsFieldSpecified = value;
            }
        }
        public decimal ValorInss {
            get {
                return this.valorInssField;
            }
            set {
                this.valorInssField = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ValorInssSpecified {
            get {
                return this.valorInssFieldSpecified;
            }
            set {
                this.valorInssFieldSpecified = value;
            }
        }
        public decimal ValorIr {
            get {
                return this.valorIrField;
            }
            set {
                this.valorIrField = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ValorIrSpecified {
            get {
                return this.valorIrFieldSpecified;
            }
            set {
                this.valorIrFieldSpecified = value;
            }
        }
        public decimal ValorCsll {
            get {
                return this.valorCsllField;
            }
            set {
                this.valorCsllField = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ValorCsllSpecified {
            get {
                return this.valorCsllFieldSpecified;
            }
            set {
                this.valorCsllFieldSpecified = value;
            }
        }
        public decimal OutrasRetencoes {
            get {
                return this.outrasRetencoesField;
            }
            set {
                this.outrasRetencoesField = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OutrasRetencoesSpecified {
            get {
                return this.outrasRetencoesFieldSpecified;
            }
            set {
                this.outrasRetencoesFieldSpecified = value;
            }
        }
        public decimal ValorIss {
            get {
                return this.valorIssField;
            }
            set {
                this.valorIssField = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ValorIssSpecified {
            get {
                return this.valorIssFieldSpecified;
            }
            set {
                this.valorIssFieldSpecified = value;
            }
        }
        public decimal Aliquota {
            get {
                return this.aliquotaField;
            }
            set {
                this.aliquotaField = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AliquotaSpecified {
            get {
                return this.aliquotaFieldSpecified;
            }
            set {
                this.aliquotaFieldSpecified = value;
            }
        }
        public decimal DescontoIncondicionado {
            get {
                return this.descontoIncondicionadoField;
            }
            set {
                this.descontoIncondicionadoField = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DescontoIncondicionadoSpecified {
            get {
                return this.descontoIncondicionadoFieldSpecified;
            }
            set {
                this.descontoIncondicionadoFieldSpecified = value;
            }
        }
        public decimal DescontoCondicionado {
            get {
                return this.descontoCondicionadoField;
            }
            set {
                this.descontoCondicionadoField = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DescontoCondicionadoSpecified {
            get {
                return this.descontoCondicionadoFieldSpecified;
            }
            set {
                this.descontoCondicionadoFieldSpecified = value;
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3062.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.abrasf.org.br/nfse.xsd")]
    public class tcDadosPrestador {
        
        private tcIdentificacaoPrestador identificacaoPrestadorField;
        private string razaoSocialField;
        private tcEndereco enderecoField;
        private tcContato contatoField;
        public tcIdentificacaoPrestador IdentificacaoPrestador {
            get {
                return this.identificacaoPrestadorField;
            }
            set {
                this.identificacaoPrestadorField = value;
            }
        }
        public string RazaoSocial {
            get {
                return this.razaoSocialField;
            }
            set {
                this.razaoSocialField = value;
            }
        }
        public tcEndereco Endereco {
            get {
                return this.enderecoField;
            }
            set {
                this.enderecoField = value;
            }
        }
        public tcContato Contato {
            get {
                return this.contatoField;
            }
            set {
                this.contatoField = value;
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3062.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.abrasf.org.br/nfse.xsd")]
    public class tcIdentificacaoPrestador {
        
        private tcCpfCnpj cpfCnpjField;
        private string inscricaoMunicipalField;
        public tcCpfCnpj CpfCnpj {
            get {
                return this.cpfCnpjField;
            }
            set {
                this.cpfCnpjField = value;
            }
        }
        public string InscricaoMunicipal {
            get {
                return this.inscricaoMunicipalField;
            }
            set {
                this.inscricaoMunicipalField = value;
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3062.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.abrasf.org.br/nfse.xsd")]
    public class tcDadosTomador {
        
        private tcIdentificacaoTomador identificacaoTomadorField;
        private string razaoSocialField;
        private tcEndereco enderecoField;
        private tcContato contatoField;
        public tcIdentificacaoTomador IdentificacaoTomador {
            get {
                return this.identificacaoTomadorField;
            }
            set {
                this.identificacaoTomadorField = value;
            }
        }
        public string RazaoSocial {
            get {
                return this.razaoSocialField;
            }
            set {
                this.razaoSocialField = value;
            }
        }
        public tcEndereco Endereco {
            get {
                return this.enderecoField;
            }
            set {
                this.enderecoField = value;
            }
        }
        public tcContato Contato {
            get {
                return this.contatoField;
            }
            set {
                this.contatoField = value;
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3062.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.abrasf.org.br/nfse.xsd")]
    public class tcIdentificacaoTomador {
        
        private tcCpfCnpj cpfCnpjField;
        private string inscricaoMunicipalField;
        public tcCpfCnpj CpfCnpj {
            get {
                return this.cpfCnpjField;
            }
            set {
                this.cpfCnpjField = value;
            }
        }
        public string InscricaoMunicipal {
            get {
                return this.inscricaoMunicipalField;
            }
            set {
                this.inscricaoMunicipalField = value;
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3062.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.abrasf.org.br/nfse.xsd")]
    public class tcDadosIntermediario {
        
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3062.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.abrasf.org.br/nfse.xsd")]
    public class tcDadosConstrucaoCivil {
        
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3062.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.abrasf.org.br/nfse.xsd")]
    public class tcEndereco {
        
        private string enderecoField;
        private string numeroField;
        private string complementoField;
        private string bairroField;
        private int codigoMunicipioField;
        private bool codigoMunicipioFieldSpecified;
        private string ufField;
        private string codigoPaisField;
        private bool codigoPaisFieldSpecified;
        private string cepField;
        public string Endereco {
            get {
                return this.enderecoField;
            }
            set {
                this.enderecoField = value;
            }
        }
        public string Numero {
            get {
                return this.numeroField;
            }
            set {
                this.numeroField = value;
            }
        }
        public string Complemento {
            get {
                return this.complementoField;
            }
            set {
                this.complementoField = value;
            }
        }
        public string Bairro {
            get {
                return this.bairroField;
            }
            set {
                this.bairroField = value;
            }
        }
        public int CodigoMunicipio {
            get {
                return this.codigoMunicipioField;
            }
            set {
                this.codigoMunicipioField = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CodigoMunicipioSpecified {
            get {
                return this.codigoMunicipioFieldSpecified;
            }
            set {
                this.codigoMunicipioFieldSpecified = value;
            }
        }
        public string Uf {
            get {
                return this.ufField;
            }
            set {
                this.ufField = value;
            }
        }
        public string CodigoPais {
            get {
                return this.codigoPaisField;
            }
            set {
                this.codigoPaisField = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CodigoPaisSpecified {
            get {
                return this.codigoPaisFieldSpecified;
            }
            set {
                this.codigoPaisFieldSpecified = value;
            }
        }
        public string Cep {
            get {
                return this.cepField;
            }
            set {
                this.cepField = value;
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3062.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.abrasf.org.br/nfse.xsd")]
    public class tcContato {
        
        private string telefoneField;
        private string emailField;
        public string Telefone {
            get {
                return this.telefoneField;
            }
            set {
                this.telefoneField = value;
            }
        }
        public string Email {
            get {
                return this.emailField;
            }
            set {
                this.emailField = value;
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3062.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.abrasf.org.br/nfse.xsd")]
    public class tcCpfCnpj {
        
        private string itemField;
        private ItemChoiceType itemElementNameField;
        [System.Xml.Serialization.XmlElementAttribute("Cnpj", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("Cpf", typeof(string))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public string Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType ItemElementName {
            get {
                return this.itemElementNameField;
            }
            set {
                this.itemElementNameField = value;
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3062.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.abrasf.org.br/nfse.xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.abrasf.org.br/nfse.xsd", IsNullable=false)]
    public class ConsultarLoteRpsEnvio {
        
        private tcIdentificacaoPrestador prestadorField;
        private string protocoloField;
        public tcIdentificacaoPrestador Prestador {
            get {
                return this.prestadorField;
            }
            set {
                this.prestadorField = value;
            }
        }
        public string Protocolo {
            get {
                return this.protocoloField;
            }
            set {
                this.protocoloField = value;
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3062.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.abrasf.org.br/nfse.xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.abrasf.org.br/nfse.xsd", IsNullable=false)]
    public class ConsultarNfseRpsEnvio {
        
        private tcIdentificacaoRps identificacaoRpsField;
        private tcIdentificacaoPrestador prestadorField;
        public tcIdentificacaoRps IdentificacaoRps {
            get {
                return this.identificacaoRpsField;
            }
            set {
                this.identificacaoRpsField = value;
            }
        }
        public tcIdentificacaoPrestador Prestador {
            get {
                return this.prestadorField;
            }
            set {
                this.prestadorField = value;
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3062.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.abrasf.org.br/nfse.xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.abrasf.org.br/nfse.xsd", IsNullable=false)]
    public class ConsultarNfseFaixaEnvio {
        
        private tcIdentificacaoPrestador prestadorField;
        private ConsultarNfseFaixaEnvioFaixa faixaField;
        public tcIdentificacaoPrestador Prestador {
            get {
                return this.prestadorField;
            }
            set {
                this.prestadorField = value;
            }
        }
        public ConsultarNfseFaixaEnvioFaixa Faixa {
            get {
                return this.faixaField;
            }
            set {
                this.faixaField = value;
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3062.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.abrasf.org.br/nfse.xsd")]
    public class ConsultarNfseFaixaEnvioFaixa {
        
        private string numeroNfseInicialField;
        public string NumeroNfseInicial {
            get {
                return this.numeroNfseInicialField;
            }
            set {
                this.numeroNfseInicialField = value;
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3062.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.abrasf.org.br/nfse.xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.abrasf.org.br/nfse.xsd", IsNullable=false)]
    public class CancelarNfseEnvio {
        
        private tcPedidoCancelamento pedidoField;
        public tcPedidoCancelamento Pedido {
            get {
                return this.pedidoField;
            }
            set {
                this.pedidoField = value;
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3062.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.abrasf.org.br/nfse.xsd")]
    public class tcPedidoCancelamento {
        
        private tcInfPedidoCancelamento infPedidoCancelamentoField;
        public tcInfPedidoCancelamento InfPedidoCancelamento {
            get {
                return this.infPedidoCancelamentoField;
            }
            set {
                this.infPedidoCancelamentoField = value;
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3062.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.abrasf.org.br/nfse.xsd")]
    public class tcInfPedidoCancelamento {
        
        private tcIdentificacaoNfse identificacaoNfseField;
        public tcIdentificacaoNfse IdentificacaoNfse {
            get {
                return this.identificacaoNfseField;
            }
            set {
                this.identificacaoNfseField = value;
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3062.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.abrasf.org.br/nfse.xsd")]
    public class tcIdentificacaoNfse {
        
        private string numeroField;
        private tcCpfCnpj cpfCnpjField;
        private string inscricaoMunicipalField;
        private int codigoMunicipioField;
        public string Numero {
            get {
                return this.numeroField;
            }
            set {
                this.numeroField = value;
            }
        }
        public tcCpfCnpj CpfCnpj {
            get {
                return this.cpfCnpjField;
            }
            set {
                this.cpfCnpjField = value;
            }
        }
        public string InscricaoMunicipal {
            get {
                return this.inscricaoMunicipalField;
            }
            set {
                this.inscricaoMunicipalField = value;
            }
        }
        public int CodigoMunicipio {
            get {
                return this.codigoMunicipioField;
            }
            set {
                this.codigoMunicipioField = value;
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3062.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.abrasf.org.br/nfse.xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.abrasf.org.br/nfse.xsd", IsNullable=false)]
    public class ListaMensagemRetorno {
        
        private tcMensagemRetorno[] mensagemRetornoField;
        [System.Xml.Serialization.XmlElementAttribute("MensagemRetorno")]
        public tcMensagemRetorno[] MensagemRetorno {
            get {
                return this.mensagemRetornoField;
            }
            set {
                this.mensagemRetornoField = value;
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3062.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.abrasf.org.br/nfse.xsd")]
    public class tcMensagemRetorno {
        
        private string codigoField;
        private string mensagemField;
        public string Codigo {
            get {
                return this.codigoField;
            }
            set {
                this.codigoField = value;
            }
        }
        public string Mensagem {
            get {
                return this.mensagemField;
            }
            set {
                this.mensagemField = value;
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3062.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.abrasf.org.br/nfse.xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.abrasf.org.br/nfse.xsd", IsNullable=false)]
    public class ListaMensagemRetornoLote {
        
        private tcMensagemRetornoLote[] mensagemRetornoField;
        [System.Xml.Serialization.XmlElementAttribute("MensagemRetorno")]
        public tcMensagemRetornoLote[] MensagemRetorno {
            get {
                return this.mensagemRetornoField;
            }
            set {
                this.mensagemRetornoField = value;
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3062.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.abrasf.org.br/nfse.xsd")]
    public class tcMensagemRetornoLote {
        
        private tcIdentificacaoRps identificacaoRpsField;
        private string codigoField;
        private string mensagemField;
        public tcIdentificacaoRps IdentificacaoRps {
            get {
                return this.identificacaoRpsField;
            }
            set {
                this.identificacaoRpsField = value;
            }
        }
        public string Codigo {
            get {
                return this.codigoField;
            }
            set {
                this.codigoField = value;
            }
        }
        public string Mensagem {
            get {
                return this.mensagemField;
            }
            set {
                this.mensagemField = value;
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3062.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.abrasf.org.br/nfse.xsd")]
    public class tcInfNfse {
        
        private string idField;
        private string numeroField;
        private string codigoVerificacaoField;
        private System.DateTime dataEmissaoField;
        private string nfseSubstituidaField;
        private string outrasInformacoesField;
        private tcValoresNfse valoresNfseField;
        private decimal valorCreditoField;
        private bool valorCreditoFieldSpecified;
        private tcEndereco enderecoPrestadorServicoField;
        private tcIdentificacaoOrgaoGerador orgaoGeradorField;
        private tcDeclaracaoPrestacaoServico declaracaoPrestacaoServicoField;
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="ID")]
        public string Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        public string Numero {
            get {
                return this.numeroField;
            }
            set {
                this.numeroField = value;
            }
        }
        public string CodigoVerificacao {
            get {
                return this.codigoVerificacaoField;
            }
            set {
                this.codigoVerificacaoField = value;
            }
        }
        public System.DateTime DataEmissao {
            get {
                return this.dataEmissaoField;
            }
            set {
                this.dataEmissaoField = value;
            }
        }
        public string NfseSubstituida {
            get {
                return this.nfseSubstituidaField;
            }
            set {
                this.nfseSubstituidaField = value;
            }
        }
        public string OutrasInformacoes {
            get {
                return this.outrasInformacoesField;
            }
            set {
                this.outrasInformacoesField = value;
            }
        }
        public tcValoresNfse ValoresNfse {
            get {
                return this.valoresNfseField;
            }
            set {
                this.valoresNfseField = value;
            }
        }
        public decimal ValorCredito {
            get {
                return this.valorCreditoField;
            }
            set {
                this.valorCreditoField = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ValorCreditoSpecified {
            get {
                return this.valorCreditoFieldSpecified;
            }
            set {
                this.valorCreditoFieldSpecified = value;
            }
        }
        public tcEndereco EnderecoPrestadorServico {
            get {
                return this.enderecoPrestadorServicoField;
            }
            set {
                this.enderecoPrestadorServicoField = value;
            }
        }
        public tcIdentificacaoOrgaoGerador OrgaoGerador {
            get {
                return this.orgaoGeradorField;
            }
            set {
                this.orgaoGeradorField = value;
            }
        }
        public tcDeclaracaoPrestacaoServico DeclaracaoPrestacaoServico {
            get {
                return this.declaracaoPrestacaoServicoField;
            }
            set {
                this.declaracaoPrestacaoServicoField = value;
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3062.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.abrasf.org.br/nfse.xsd")]
    public class tcValoresNfse {
        
        private decimal baseCalculoField;
        private bool baseCalculoFieldSpecified;
        private decimal aliquotaField;
        private bool aliquotaFieldSpecified;
        private decimal valorIssField;
        private bool valorIssFieldSpecified;
        private decimal valorLiquidoNfseField;
        public decimal BaseCalculo {
            get {
                return this.baseCalculoField;
            }
            set {
                this.baseCalculoField = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BaseCalculoSpecified {
            get {
                return this.baseCalculoFieldSpecified;
            }
            set {
                this.baseCalculoFieldSpecified = value;
            }
        }
        public decimal Aliquota {
            get {
                return this.aliquotaField;
            }
            set {
                this.aliquotaField = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AliquotaSpecified {
            get {
                return this.aliquotaFieldSpecified;
            }
            set {
                this.aliquotaFieldSpecified = value;
            }
        }
        public decimal ValorIss {
            get {
                return this.valorIssField;
            }
            set {
                this.valorIssField = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ValorIssSpecified {
            get {
                return this.valorIssFieldSpecified;
            }
            set {
                this.valorIssFieldSpecified = value;
            }
        }
        public decimal ValorLiquidoNfse {
            get {
                return this.valorLiquidoNfseField;
            }
            set {
                this.valorLiquidoNfseField = value;
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3062.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.abrasf.org.br/nfse.xsd")]
    public class tcIdentificacaoOrgaoGerador {
        
        private int codigoMunicipioField;
        private string ufField;
        public int CodigoMunicipio {
            get {
                return this.codigoMunicipioField;
            }
            set {
                this.codigoMunicipioField = value;
            }
        }
        public string Uf {
            get {
                return this.ufField;
            }
            set {
                this.ufField = value;
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3062.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.abrasf.org.br/nfse.xsd", IncludeInSchema=false)]
    public enum ItemChoiceType {
        Cnpj,
        Cpf,
    }
}

#pragma warning restore 1591
