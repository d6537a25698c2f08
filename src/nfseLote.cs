#pragma warning disable 1591

namespace nfse_d2ti {
    using System.Xml.Serialization;
    using nfsetipos;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3062.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.ctaconsult.com/nfse")]
    [System.Xml.Serialization.XmlRootAttribute("nfseLote", Namespace="http://www.ctaconsult.com/nfse", IsNullable=false)]
    public class nfseLote {
        
        private string codigoMunicipioField;
        private string dtEmissaoField;
        private nfsetipos.TBoolean notaIntermediadaField;
        private autenticacao autenticacaoField;
        private prestador prestadorField;
        private tomador tomadorField;
        private intermediador intermediadorField;
        private atividadeExecutada atividadeExecutadaField;
        private deducoes deducoesField;
        private detalhamentoNota detalhamentoNotaField;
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
        public nfsetipos.TBoolean notaIntermediada {
            get {
                return this.notaIntermediadaField;
            }
            set {
                this.notaIntermediadaField = value;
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
        public prestador prestador {
            get {
                return this.prestadorField;
            }
            set {
                this.prestadorField = value;
            }
        }
        public tomador tomador {
            get {
                return this.tomadorField;
            }
            set {
                this.tomadorField = value;
            }
        }
        public intermediador intermediador {
            get {
                return this.intermediadorField;
            }
            set {
                this.intermediadorField = value;
            }
        }
        public atividadeExecutada atividadeExecutada {
            get {
                return this.atividadeExecutadaField;
            }
            set {
                this.atividadeExecutadaField = value;
            }
        }
        public deducoes deducoes {
            get {
                return this.deducoesField;
            }
            set {
                this.deducoesField = value;
            }
        }
        public detalhamentoNota detalhamentoNota {
            get {
                return this.detalhamentoNotaField;
            }
            set {
                this.detalhamentoNotaField = value;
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3062.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.ctaconsult.com/nfse")]
    [System.Xml.Serialization.XmlRootAttribute("prestador", Namespace="http://www.ctaconsult.com/nfse", IsNullable=false)]
    public class prestador {
        
        private TTipoPessoa tipoPessoaField;
        private string cpfField;
        private string cnpjField;
        private string inscricaoMunicipalField;
        private string razaoSocialField;
        private endereco enderecoField;
        private string emailField;
        private string telefoneDddField;
        private string telefoneNumeroField;
        public TTipoPessoa tipoPessoa {
            get {
                return this.tipoPessoaField;
            }
            set {
                this.tipoPessoaField = value;
            }
        }
        public string cpf {
            get {
                return this.cpfField;
            }
            set {
                this.cpfField = value;
            }
        }
        public string cnpj {
            get {
                return this.cnpjField;
            }
            set {
                this.cnpjField = value;
            }
        }
        public string inscricaoMunicipal {
            get {
                return this.inscricaoMunicipalField;
            }
            set {
                this.inscricaoMunicipalField = value;
            }
        }
        public string razaoSocial {
            get {
                return this.razaoSocialField;
            }
            set {
                this.razaoSocialField = value;
            }
        }
        public endereco endereco {
            get {
                return this.enderecoField;
            }
            set {
                this.enderecoField = value;
            }
        }
        public string email {
            get {
                return this.emailField;
            }
            set {
                this.emailField = value;
            }
        }
        public string telefoneDdd {
            get {
                return this.telefoneDddField;
            }
            set {
                this.telefoneDddField = value;
            }
        }
        public string telefoneNumero {
            get {
                return this.telefoneNumeroField;
            }
            set {
                this.telefoneNumeroField = value;
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3062.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.ctaconsult.com/nfse")]
    [System.Xml.Serialization.XmlRootAttribute("endereco", Namespace="http://www.ctaconsult.com/nfse", IsNullable=false)]
    public class endereco {
        
        private string logradouroField;
        private string complementoField;
        private string bairroField;
        private string cepField;
        private string codigoMunipioField;
        private string descricaoMunicipioField;
        private TUf codigoEstadoField;
        private string descricaoEstadoField;
        public string logradouro {
            get {
                return this.logradouroField;
            }
            set {
                this.logradouroField = value;
            }
        }
        public string complemento {
            get {
                return this.complementoField;
            }
            set {
                this.complementoField = value;
            }
        }
        public string bairro {
            get {
                return this.bairroField;
            }
            set {
                this.bairroField = value;
            }
        }
        public string cep {
            get {
                return this.cepField;
            }
            set {
                this.cepField = value;
            }
        }
        public string codigoMunipio {
            get {
                return this.codigoMunipioField;
            }
            set {
                this.codigoMunipioField = value;
            }
        }
        public string descricaoMunicipio {
            get {
                return this.descricaoMunicipioField;
            }
            set {
                this.descricaoMunicipioField = value;
            }
        }
        public TUf codigoEstado {
            get {
                return this.codigoEstadoField;
            }
            set {
                this.codigoEstadoField = value;
            }
        }
        public string descricaoEstado {
            get {
                return this.descricaoEstadoField;
            }
            set {
                this.descricaoEstadoField = value;
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3062.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.ctaconsult.com/nfse")]
    [System.Xml.Serialization.XmlRootAttribute("tomador", Namespace="http://www.ctaconsult.com/nfse", IsNullable=false)]
    public class tomador {
        
        private TBoolean tomadorIdentificadoField;
        private TTipoPessoa tipoPessoaField;
        private bool tipoPessoaFieldSpecified;
        private string cpfField;
        private string cnpjField;
        private string inscricaoMunicipalField;
        private string razaoSocialField;
        private TBoolean exteriorField;
        private bool exteriorFieldSpecified;
        private endereco enderecoField;
        private string emailField;
        private string telefoneDddField;
        private string telefoneNumeroField;
        private string apelidoField;
        public TBoolean tomadorIdentificado {
            get {
                return this.tomadorIdentificadoField;
            }
            set {
                this.tomadorIdentificadoField = value;
            }
        }
        public TTipoPessoa tipoPessoa {
            get {
                return this.tipoPessoaField;
            }
            set {
                this.tipoPessoaField = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool tipoPessoaSpecified {
            get {
                return this.tipoPessoaFieldSpecified;
            }
            set {
                this.tipoPessoaFieldSpecified = value;
            }
        }
        public string cpf {
            get {
                return this.cpfField;
            }
            set {
                this.cpfField = value;
            }
        }
        public string cnpj {
            get {
                return this.cnpjField;
            }
            set {
                this.cnpjField = value;
            }
        }
        public string inscricaoMunicipal {
            get {
                return this.inscricaoMunicipalField;
            }
            set {
                this.inscricaoMunicipalField = value;
            }
        }
        public string razaoSocial {
            get {
                return this.razaoSocialField;
            }
            set {
                this.razaoSocialField = value;
            }
        }
        public TBoolean exterior {
            get {
                return this.exteriorField;
            }
            set {
                this.exteriorField = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool exteriorSpecified {
            get {
                return this.exteriorFieldSpecified;
            }
            set {
                this.exteriorFieldSpecified = value;
            }
        }
        public endereco endereco {
            get {
                return this.enderecoField;
            }
            set {
                this.enderecoField = value;
            }
        }
        public string email {
            get {
                return this.emailField;
            }
            set {
                this.emailField = value;
            }
        }
        public string telefoneDdd {
            get {
                return this.telefoneDddField;
            }
            set {
                this.telefoneDddField = value;
            }
        }
        public string telefoneNumero {
            get {
                return this.telefoneNumeroField;
            }
            set {
                this.telefoneNumeroField = value;
            }
        }
        public string apelido {
            get {
                return this.apelidoField;
            }
            set {
                this.apelidoField = value;
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3062.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.ctaconsult.com/nfse")]
    [System.Xml.Serialization.XmlRootAttribute("intermediador", Namespace="http://www.ctaconsult.com/nfse", IsNullable=false)]
    public class intermediador {
        
        private TTipoPessoa tipoPessoaField;
        private string cpfField;
        private string cnpjField;
        private string inscricaoMunicipalField;
        private string razaoSocialField;
        private endereco enderecoField;
        private string emailField;
        private string telefoneDddField;
        private string telefoneNumeroField;
        public TTipoPessoa tipoPessoa {
            get {
                return this.tipoPessoaField;
            }
            set {
                this.tipoPessoaField = value;
            }
        }
        public string cpf {
            get {
                return this.cpfField;
            }
            set {
                this.cpfField = value;
            }
        }
        public string cnpj {
            get {
                return this.cnpjField;
            }
            set {
                this.cnpjField = value;
            }
        }
        public string inscricaoMunicipal {
            get {
                return this.inscricaoMunicipalField;
            }
            set {
                this.inscricaoMunicipalField = value;
            }
        }
        public string razaoSocial {
            get {
                return this.razaoSocialField;
            }
            set {
                this.razaoSocialField = value;
            }
        }
        public endereco endereco {
            get {
                return this.enderecoField;
            }
            set {
                this.enderecoField = value;
            }
        }
        public string email {
            get {
                return this.emailField;
            }
            set {
                this.emailField = value;
            }
        }
        public string telefoneDdd {
            get {
                return this.telefoneDddField;
            }
            set {
                this.telefoneDddField = value;
            }
        }
        public string telefoneNumero {
            get {
                return this.telefoneNumeroField;
            }
            set {
                this.telefoneNumeroField = value;
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3062.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.ctaconsult.com/nfse")]
    [System.Xml.Serialization.XmlRootAttribute("atividadeExecutada", Namespace="http://www.ctaconsult.com/nfse", IsNullable=false)]
    public class atividadeExecutada {
        
        private string codigoServicoField;
        private string descricaoServicoField;
        private string codigoAtividadeField;
        private string descricaoAtividadeField;
        private localPrestacao localPrestacaoField;
        private TTipoTributacao tipoTributacaoField;
        private TTipoRecolhimento tipoRecolhimentoField;
        private string aliquotaField;
        public string codigoServico {
            get {
                return this.codigoServicoField;
            }
            set {
                this.codigoServicoField = value;
            }
        }
        public string descricaoServico {
            get {
                return this.descricaoServicoField;
            }
            set {
                this.descricaoServicoField = value;
            }
        }
        public string codigoAtividade {
            get {
                return this.codigoAtividadeField;
            }
            set {
                this.codigoAtividadeField = value;
            }
        }
        public string descricaoAtividade {
            get {
                return this.descricaoAtividadeField;
            }
            set {
                this.descricaoAtividadeField = value;
            }
        }
        public localPrestacao localPrestacao {
            get {
                return this.localPrestacaoField;
            }
            set {
                this.localPrestacaoField = value;
            }
        }
        public TTipoTributacao tipoTributacao {
            get {
                return this.tipoTributacaoField;
            }
            set {
                this.tipoTributacaoField = value;
            }
        }
        public TTipoRecolhimento tipoRecolhimento {
            get {
                return this.tipoRecolhimentoField;
            }
            set {
                this.tipoRecolhimentoField = value;
            }
        }
        public string aliquota {
            get {
                return this.aliquotaField;
            }
            set {
                this.aliquotaField = value;
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3062.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.ctaconsult.com/nfse")]
    [System.Xml.Serialization.XmlRootAttribute("localPrestacao", Namespace="http://www.ctaconsult.com/nfse", IsNullable=false)]
    public class localPrestacao {
        
        private TUf codigoEstadoField;
        private string descricaoEstadoField;
        private string codigoMunipioField;
        private string descricaoMunicipioField;
        public TUf codigoEstado {
            get {
                return this.codigoEstadoField;
            }
            set {
                this.codigoEstadoField = value;
            }
        }
        public string descricaoEstado {
            get {
                return this.descricaoEstadoField;
            }
            set {
                this.descricaoEstadoField = value;
            }
        }
        public string codigoMunipio {
            get {
                return this.codigoMunipioField;
            }
            set {
                this.codigoMunipioField = value;
            }
        }
        public string descricaoMunicipio {
            get {
                return this.descricaoMunicipioField;
            }
            set {
                this.descricaoMunicipioField = value;
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3062.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.ctaconsult.com/nfse")]
    [System.Xml.Serialization.XmlRootAttribute("deducoes", Namespace="http://www.ctaconsult.com/nfse", IsNullable=false)]
    public class deducoes {
        
        private TTipoDeducao tipoField;
        private itemMapa[] mapaField;
        private string percentualField;
        private decimal valorField;
        private bool valorFieldSpecified;
        public TTipoDeducao tipo {
            get {
                return this.tipoField;
            }
            set {
                this.tipoField = value;
            }
        }
        [System.Xml.Serialization.XmlArrayItemAttribute("itemMapa", IsNullable=false)]
        public itemMapa[] mapa {
            get {
                return this.mapaField;
            }
            set {
                this.mapaField = value;
            }
        }
        public string percentual {
            get {
                return this.percentualField;
            }
            set {
                this.percentualField = value;
            }
        }
        public decimal valor {
            get {
                return this.valorField;
            }
            set {
                this.valorField = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool valorSpecified {
            get {
                return this.valorFieldSpecified;
            }
            set {
                this.valorFieldSpecified = value;
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3062.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.ctaconsult.com/nfse")]
    [System.Xml.Serialization.XmlRootAttribute("itemMapa", Namespace="http://www.ctaconsult.com/nfse", IsNullable=false)]
    public class itemMapa {
        
        private TTipoPessoa tipoPessoaField;
        private string cpfField;
        private string cnpjField;
        private TNota numeroNotaField;
        private TTipoItemDeducao codigoTipoField;
        private string descricaoTipoField;
        private TTipoValorDeducao tipoValorField;
        private decimal valorNotaField;
        private decimal valorDecucaoField;
        private string nItemField;
        public TTipoPessoa tipoPessoa {
            get {
                return this.tipoPessoaField;
            }
            set {
                this.tipoPessoaField = value;
            }
        }
        public string cpf {
            get {
                return this.cpfField;
            }
            set {
                this.cpfField = value;
            }
        }
        public string cnpj {
            get {
                return this.cnpjField;
            }
            set {
                this.cnpjField = value;
            }
        }
        public TNota numeroNota {
            get {
                return this.numeroNotaField;
            }
            set {
                this.numeroNotaField = value;
            }
        }
        public TTipoItemDeducao codigoTipo {
            get {
                return this.codigoTipoField;
            }
            set {
                this.codigoTipoField = value;
            }
        }
        public string descricaoTipo {
            get {
                return this.descricaoTipoField;
            }
            set {
                this.descricaoTipoField = value;
            }
        }
        public TTipoValorDeducao tipoValor {
            get {
                return this.tipoValorField;
            }
            set {
                this.tipoValorField = value;
            }
        }
        public decimal valorNota {
            get {
                return this.valorNotaField;
            }
            set {
                this.valorNotaField = value;
            }
        }
        public decimal valorDecucao {
            get {
                return this.valorDecucaoField;
            }
            set {
                this.valorDecucaoField = value;
            }
        }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string nItem {
            get {
                return this.nItemField;
            }
            set {
                this.nItemField = value;
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3062.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.ctaconsult.com/nfse")]
    [System.Xml.Serialization.XmlRootAttribute("detalhamentoNota", Namespace="http://www.ctaconsult.com/nfse", IsNullable=false)]
    public class detalhamentoNota {
        
        private string descricaoNotaField;
        private item[] itensServicoField;
        private totais totaisField;
        private imposto[] impostosFederaisField;
        public string descricaoNota {
            get {
                return this.descricaoNotaField;
            }
            set {
                this.descricaoNotaField = value;
            }
        }
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable=false)]
        public item[] itensServico {
            get {
                return this.itensServicoField;
            }
            set {
                this.itensServicoField = value;
            }
        }
        public totais totais {
            get {
                return this.totaisField;
            }
            set {
                this.totaisField = value;
            }
        }
        [System.Xml.Serialization.XmlArrayItemAttribute("imposto", IsNullable=false)]
        public imposto[] impostosFederais {
            get {
                return this.impostosFederaisField;
            }
            set {
                this.impostosFederaisField = value;
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3062.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.ctaconsult.com/nfse")]
    [System.Xml.Serialization.XmlRootAttribute("item", Namespace="http://www.ctaconsult.com/nfse", IsNullable=false)]
    public class item {
        
        private TBoolean tributavelField;
        private string descricaoField;
        private decimal quantidadeField;
        private decimal valorUnitarioField;
        private decimal valorTotalField;
        private string nItemField;
        public TBoolean tributavel {
            get {
                return this.tributavelField;
            }
            set {
                this.tributavelField = value;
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
        public decimal quantidade {
            get {
                return this.quantidadeField;
            }
            set {
                this.quantidadeField = value;
            }
        }
        public decimal valorUnitario {
            get {
                return this.valorUnitarioField;
            }
            set {
                this.valorUnitarioField = value;
            }
        }
        public decimal valorTotal {
            get {
                return this.valorTotalField;
            }
            set {
                this.valorTotalField = value;
            }
        }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string nItem {
            get {
                return this.nItemField;
            }
            set {
                this.nItemField = value;
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3062.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.ctaconsult.com/nfse")]
    [System.Xml.Serialization.XmlRootAttribute("totais", Namespace="http://www.ctaconsult.com/nfse", IsNullable=false)]
    public class totais {
        
        private decimal valotTotalNotaField;
        private decimal valorTotalServicoField;
        private decimal valorTotalDeducaoField;
        private decimal valorTotalISSField;
        private decimal valorReducaoBCField;
        public decimal valotTotalNota {
            get {
                return this.valotTotalNotaField;
            }
            set {
                this.valotTotalNotaField = value;
            }
        }
        public decimal valorTotalServico {
            get {
                return this.valorTotalServicoField;
            }
            set {
                this.valorTotalServicoField = value;
            }
        }
        public decimal valorTotalDeducao {
            get {
                return this.valorTotalDeducaoField;
            }
            set {
                this.valorTotalDeducaoField = value;
            }
        }
        public decimal valorTotalISS {
            get {
                return this.valorTotalISSField;
            }
            set {
                this.valorTotalISSField = value;
            }
        }
        public decimal valorReducaoBC {
            get {
                return this.valorReducaoBCField;
            }
            set {
                this.valorReducaoBCField = value;
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3062.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.ctaconsult.com/nfse")]
    [System.Xml.Serialization.XmlRootAttribute("imposto", Namespace="http://www.ctaconsult.com/nfse", IsNullable=false)]
    public class imposto {
        
        private string codigoImpostoField;
        private string descricaoImpostoField;
        private string aliquotaField;
        private decimal valorImpostoField;
        private string nItemField;
        public string codigoImposto {
            get {
                return this.codigoImpostoField;
            }
            set {
                this.codigoImpostoField = value;
            }
        }
        public string descricaoImposto {
            get {
                return this.descricaoImpostoField;
            }
            set {
                this.descricaoImpostoField = value;
            }
        }
        public string aliquota {
            get {
                return this.aliquotaField;
            }
            set {
                this.aliquotaField = value;
            }
        }
        public decimal valorImposto {
            get {
                return this.valorImpostoField;
            }
            set {
                this.valorImpostoField = value;
            }
        }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string nItem {
            get {
                return this.nItemField;
            }
            set {
                this.nItemField = value;
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3062.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.ctaconsult.com/nfse")]
    [System.Xml.Serialization.XmlRootAttribute("mapa", Namespace="http://www.ctaconsult.com/nfse", IsNullable=false)]
    public class mapa {
        
        private itemMapa[] itemMapaField;
        [System.Xml.Serialization.XmlElementAttribute("itemMapa")]
        public itemMapa[] itemMapa {
            get {
                return this.itemMapaField;
            }
            set {
                this.itemMapaField = value;
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3062.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.ctaconsult.com/nfse")]
    [System.Xml.Serialization.XmlRootAttribute("itensServico", Namespace="http://www.ctaconsult.com/nfse", IsNullable=false)]
    public class itensServico {
        
        private item[] itemField;
        [System.Xml.Serialization.XmlElementAttribute("item")]
        public item[] item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3062.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.ctaconsult.com/nfse")]
    [System.Xml.Serialization.XmlRootAttribute("impostosFederais", Namespace="http://www.ctaconsult.com/nfse", IsNullable=false)]
    public class impostosFederais {
        
        private imposto[] impostoField;
        [System.Xml.Serialization.XmlElementAttribute("imposto")]
        public imposto[] imposto {
            get {
                return this.impostoField;
            }
            set {
                this.impostoField = value;
            }
        }
    }
}

#pragma warning restore 1591
