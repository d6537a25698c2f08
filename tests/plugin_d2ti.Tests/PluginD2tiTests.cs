/*
 * Runs the d2ti plugin end to end against the local d2ti server started once for the whole class,
 * and checks both what the plugin answers and the files it leaves under lotes. Every test builds
 * its request from a sample XML under requests and gives it a fresh RPS number through Lote. It
 * then either sends it through Envia, Cancela or a Beltaro query, or only calls
 * ConverteEnviarLoteRpsEnvio to inspect the converted lote. Answers are read with Campo, a plain
 * regex over the returned text. Tests run one at a time, so they share the server's note sequence
 * and the static RPS counter in turn.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml;
using System.Xml.Serialization;
using Funcoes;
using nfsecomum;
using nfsetipos;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace plugin_d2ti.Tests
{
    public class PluginD2tiTests
    {
        /// <summary>
        /// CNPJs used as the prestador in the sample requests. REVOGADO is one for which the local
        /// server answers E02, invalid token.
        /// </summary>
        private const string BALSAS = "11222333000181";
        private const string SANTAINES = "12345678000195";
        private const string REVOGADO = "45997418000153";
        /// <summary>
        /// Shared by all tests; Lote increments it before use, so the first lote gets 1001 and no
        /// two sends in a run reuse an RPS number.
        /// </summary>
        private static int proximoRps = 1000;
        private readonly IPluginSolucao plugin = new plugins.plugin_d2ti();

        /// <summary>
        /// Runs once before any test. It points the current directory at the test binaries so the
        /// relative requests and lotes paths resolve. It deletes lotes so file checks only see this
        /// run's output, and it starts the server on port 8391 with the two accepted tokens.
        /// </summary>
        static PluginD2tiTests()
        {
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
            if (Directory.Exists("lotes"))
                Directory.Delete("lotes", true);
            // Threads created afterwards, such as the server's listener thread, default to pt-BR,
            // which formats decimals with a comma.
            CultureInfo.DefaultThreadCurrentCulture = new CultureInfo("pt-BR");
            new stub_d2ti.ServidorD2ti(8391, new[] { "d2ti-balsas-7f3a9c2e", "d2ti-santaines-41b8d6f0" }).Inicia();
        }

        public PluginD2tiTests()
        {
            // The culture is also set on the thread running each test, so every test sees pt-BR
            // whatever culture that thread already had.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("pt-BR");
        }

        /// <summary>
        /// Deserializes a sample request from requests with XmlSerializer; a missing file or a
        /// mismatched type throws and fails the test.
        /// </summary>
        private static T Le<T>(string arquivo)
        {
            using (StreamReader leitor = new StreamReader(Path.Combine("requests", arquivo)))
                return (T)new XmlSerializer(typeof(T)).Deserialize(leitor);
        }

        /// <summary>
        /// Returns the text of the first element named exactly nome, with no prefix or attributes,
        /// whose content has no '&lt;'. It returns null when none matches, so an absent field fails
        /// the following Assert.Equal or Matches rather than throwing here.
        /// </summary>
        private static string Campo(string xml, string nome)
        {
            Match m = Regex.Match(xml, "<" + nome + ">([^<]*)</" + nome + ">");
            return m.Success ? m.Groups[1].Value : null;
        }

        /// <summary>
        /// The same new number goes into the RPS, every ComplementoRps and every
        /// ComplementoServicos, so the complements stay tied to the RPS they describe. When cnpj is
        /// given, it replaces both the lote's CpfCnpj and the prestador's in ComplementoLote,
        /// keeping the two identical.
        /// </summary>
        private static BeltaroEnviarLoteRpsEnvio Lote(string arquivo, string cnpj = null)
        {
            BeltaroEnviarLoteRpsEnvio envio = Le<BeltaroEnviarLoteRpsEnvio>(arquivo);
            string numero = (++proximoRps).ToString();
            envio.EnviarLoteRpsEnvio.LoteRps.ListaRps[0].InfDeclaracaoPrestacaoServico.Rps.IdentificacaoRps.Numero = numero;
            foreach (tcComplementoRps c in envio.ComplementoRps)
                c.IdentificacaoRps.Numero = numero;
            foreach (tcComplementoServico c in envio.ComplementoServicos)
                c.IdentificacaoRps.Numero = numero;
            if (cnpj != null)
                envio.EnviarLoteRpsEnvio.LoteRps.CpfCnpj.Item = envio.ComplementoLote.DadosPrestador.IdentificacaoPrestador.CpfCnpj.Item = cnpj;
            return envio;
        }

        /// <summary>
        /// Sends through the plugin to the URL that Versao_e_URLs expects as its production address
        /// and returns whatever text the plugin wrote into the ref argument.
        /// </summary>
        private string Envia(BeltaroEnviarLoteRpsEnvio envio)
        {
            string resposta = "";
            plugin.BeltaroEnviarLoteRps(envio, "http://stm.balsas.d2ti.com.br/wsnfselote/", null, ref resposta);
            return resposta;
        }

        /// <summary>
        /// Starts from CancelarNfse.xml and overrides only the CNPJ, the note number and the
        /// municipality code, so one sample serves both municipalities.
        /// </summary>
        private string Cancela(string cnpj, string numero, int codigoMunicipio)
        {
            BeltaroCancelarNfseEnvio envio = Le<BeltaroCancelarNfseEnvio>("CancelarNfse.xml");
            tcIdentificacaoNfse nfse = envio.CancelarNfseEnvio.Pedido.InfPedidoCancelamento.IdentificacaoNfse;
            nfse.CpfCnpj.Item = cnpj;
            nfse.Numero = numero;
            nfse.CodigoMunicipio = codigoMunicipio;
            string resposta = "";
            plugin.BeltaroCancelarNfse(envio, "http://stm.balsas.d2ti.com.br/wsnfselote/", null, ref resposta);
            return resposta;
        }

        /// <summary>
        /// Round-trips the object through XmlSerializer into an XmlDocument, the form
        /// ValidadorXml.ValidaXML takes.
        /// </summary>
        private static XmlDocument Serializa(object lote)
        {
            StringWriter texto = new StringWriter();
            new XmlSerializer(lote.GetType()).Serialize(texto, lote);
            XmlDocument xml = new XmlDocument();
            xml.LoadXml(texto.ToString());
            return xml;
        }

        [Fact]
        public void Versao_e_URLs()
        {
            string versao = "", producao = "", homologacao = "";
            plugin.Versao(ref versao);
            plugin.RetornaURLs(ref producao, ref homologacao);
            Assert.Equal("9", versao);
            Assert.StartsWith("http://stm.balsas.d2ti.com.br/wsnfselote/", producao);
            Assert.StartsWith("http://stm.balsas.d2ti.com.br/wsnfselote/", homologacao);
        }

        [Fact]
        public void EnviarLoteRps_Balsas_guarda_tres_arquivos()
        {
            BeltaroEnviarLoteRpsEnvio envio = Lote("EnviarLoteRps-balsas.xml");
            tcComplementoServico servicoOutroRps = Le<BeltaroEnviarLoteRpsEnvio>("EnviarLoteRps-balsas.xml").ComplementoServicos[0];
            envio.ComplementoServicos = new[] { servicoOutroRps }.Concat(envio.ComplementoServicos).ToArray();
            string resposta = Envia(envio);
            string protocolo = Campo(resposta, "Protocolo");
            string nota = Campo(resposta, "NumeroLote");
            Assert.Matches("^\\d{4}2101400\\d{5}$", protocolo);
            Assert.True(File.Exists("lotes/" + BALSAS + "." + protocolo));
            Assert.True(File.Exists("lotes/" + BALSAS + "." + envio.ComplementoRps[0].IdentificacaoRps.Numero));
            // The eighth line of the file stored under the note number is expected to name the
            // municipality.
            Assert.Equal("Balsas", File.ReadAllLines("lotes/" + BALSAS + "." + nota)[7]);
        }

        [Fact]
        public void EnviarLoteRps_SantaInes_vai_pelo_proxy_de_Santa_Ines()
        {
            string resposta = Envia(Lote("EnviarLoteRps-santaines.xml"));
            Assert.Matches("^\\d{4}2109908\\d{5}$", Campo(resposta, "Protocolo"));
            Assert.True(File.Exists("lotes/" + SANTAINES + "." + Campo(resposta, "NumeroLote")));
        }

        [Fact]
        public void EnviarLoteRps_recusado_guarda_os_erros_do_d2ti()
        {
            BeltaroEnviarLoteRpsEnvio envio = Lote("EnviarLoteRps-santaines.xml", REVOGADO);
            string resposta = Envia(envio);
            Assert.Contains("<ListaMensagemRetorno><MensagemRetorno><Codigo>E02</Codigo><Mensagem>Token de autenticação inválido.</Mensagem>", resposta);

            BeltaroConsultarNfseRpsEnvio consulta = Le<BeltaroConsultarNfseRpsEnvio>("ConsultarNfseRps.xml");
            consulta.ConsultarNfseRpsEnvio.Prestador.CpfCnpj.Item = REVOGADO;
            consulta.ConsultarNfseRpsEnvio.IdentificacaoRps.Numero = envio.ComplementoRps[0].IdentificacaoRps.Numero;
            string respostaConsulta = "";
            plugin.BeltaroConsultarNfseRps(consulta, "", null, ref respostaConsulta);
            Assert.StartsWith("<ConsultarNfseRpsResposta", respostaConsulta);
            Assert.Contains("<Codigo>E02</Codigo>", respostaConsulta);
        }

        [Fact]
        public void EnviarLoteRpsSincrono_nao_implementado()
        {
            string resposta = "";
            plugin.BeltaroEnviarLoteRpsSincrono(Lote("EnviarLoteRps-balsas.xml"), "", null, 3, 5, ref resposta);
            Assert.StartsWith("<EnviarLoteRpsSincronoResposta xmlns=\"http://www.abrasf.org.br/nfse.xsd\"><ListaMensagemRetorno><MensagemRetorno><Codigo>", resposta);
        }

        [Fact]
        public void ConsultarLoteRps_e_ConsultarNfseRps_devolvem_a_nota()
        {
            BeltaroEnviarLoteRpsEnvio envio = Lote("EnviarLoteRps-balsas.xml");
            string enviada = Envia(envio);
            string nota = Campo(enviada, "NumeroLote");
            // The seventh line of the note's file holds the security key, which the server draws
            // as five random bytes written in hex. Both queries must return it as
            // CodigoVerificacao with Situacao 4 for the lote.
            string chave = File.ReadAllLines("lotes/" + BALSAS + "." + nota)[6];

            BeltaroConsultarLoteRpsEnvio lote = Le<BeltaroConsultarLoteRpsEnvio>("ConsultarLoteRps.xml");
            lote.ConsultarLoteRpsEnvio.Protocolo = Campo(enviada, "Protocolo");
            BeltaroConsultarNfseRpsEnvio rps = Le<BeltaroConsultarNfseRpsEnvio>("ConsultarNfseRps.xml");
            rps.ConsultarNfseRpsEnvio.IdentificacaoRps.Numero = envio.ComplementoRps[0].IdentificacaoRps.Numero;
            string respostaLote = "", respostaRps = "";
            plugin.BeltaroConsultarLoteRps(lote, "", null, ref respostaLote);
            plugin.BeltaroConsultarNfseRps(rps, "", null, ref respostaRps);

            Assert.Equal("4", Campo(respostaLote, "Situacao"));
            foreach (string resposta in new[] { respostaLote, respostaRps })
            {
                Assert.Equal(nota, Campo(resposta, "Numero"));
                Assert.Equal(chave, Campo(resposta, "CodigoVerificacao"));
            }
        }

        [Fact]
        public void ConsultarNfse_pelo_numero_da_nota()
        {
            string nota = Campo(Envia(Lote("EnviarLoteRps-balsas.xml")), "NumeroLote");
            BeltaroConsultarNfseEnvio consulta = Le<BeltaroConsultarNfseEnvio>("ConsultarNfse.xml");
            string achada = "", ausente = "";
            // The first query uses a note just issued. The second uses 199900001, a number no send
            // in this run produced, for which code 99 is expected.
            consulta.ConsultarNfseFaixaEnvio.Faixa.NumeroNfseInicial = nota;
            plugin.BeltaroConsultarNfse(consulta, "", null, ref achada);
            consulta.ConsultarNfseFaixaEnvio.Faixa.NumeroNfseInicial = "199900001";
            plugin.BeltaroConsultarNfse(consulta, "", null, ref ausente);

            Assert.Equal(nota, Campo(achada, "Numero"));
            Assert.Contains("<Codigo>99</Codigo>", ausente);
        }

        [Fact]
        public void CancelarNfse_Balsas_por_Transmite_e_SantaInes_pelo_proxy()
        {
            string notaBalsas = Campo(Envia(Lote("EnviarLoteRps-balsas.xml")), "NumeroLote");
            string notaSantaInes = Campo(Envia(Lote("EnviarLoteRps-santaines.xml")), "NumeroLote");

            Assert.Contains("<IdentificacaoNfse><Numero>" + notaBalsas + "</Numero>", Cancela(BALSAS, notaBalsas, 2101400));
            Assert.Contains("<ListaMensagemRetorno><MensagemRetorno><Codigo>E12</Codigo>", Cancela(BALSAS, notaBalsas, 2101400));
            // TamanhoNumeroNotaPrefeitura = 9: o número de 15 dígitos do integrador vira o de 9 da prefeitura
            string numeroIntegrador = notaSantaInes.Substring(0, 4) + notaSantaInes.Substring(4).PadLeft(11, '0');
            // With a note 123400007, the line above builds 123400000000007: the first four digits,
            // then the remaining five padded with zeros to eleven.
            Assert.Contains("<RetCancelamento>", Cancela(SANTAINES, numeroIntegrador, 2109908));
            // Cancelling a number that was never issued is expected to answer code 99.
            Assert.Contains("<Codigo>99</Codigo>", Cancela(BALSAS, "199900001", 2101400));
        }

        /// <summary>
        /// Each row changes one input against its neighbour. Rows two and three differ only in the
        /// service municipality, 2101400 giving Item4 and 2111300 Item5. Rows four and five differ
        /// only in the Simples flag, 2 giving Item4 and 1 Item6. IssRetido 1 gives recolhimento
        /// Item2 and 2 gives Item1. A zero ISS gives Item1 with Item3.
        /// </summary>
        [Theory]
        [InlineData(0, 2, 2101400, 2, TTipoTributacao.Item1, TTipoRecolhimento.Item3)]
        [InlineData(75, 1, 2101400, 2, TTipoTributacao.Item4, TTipoRecolhimento.Item2)]
        [InlineData(75, 1, 2111300, 2, TTipoTributacao.Item5, TTipoRecolhimento.Item2)]
        [InlineData(75, 2, 2101400, 2, TTipoTributacao.Item4, TTipoRecolhimento.Item1)]
        [InlineData(75, 2, 2101400, 1, TTipoTributacao.Item6, TTipoRecolhimento.Item1)]
        public void Tributacao_e_recolhimento(int valorIss, int issRetido, int municipioServico, int optante, TTipoTributacao tributacao, TTipoRecolhimento recolhimento)
        {
            BeltaroEnviarLoteRpsEnvio envio = Lote("EnviarLoteRps-balsas.xml");
            tcInfDeclaracaoPrestacaoServico dps = envio.EnviarLoteRpsEnvio.LoteRps.ListaRps[0].InfDeclaracaoPrestacaoServico;
            dps.Servico.Valores.ValorIss = valorIss;
            dps.Servico.IssRetido = (sbyte)issRetido;
            dps.Servico.CodigoMunicipio = municipioServico;
            dps.OptanteSimplesNacional = (sbyte)optante;

            // Only the conversion is exercised here; nothing is sent to the server.
            nfse_d2ti.nfseLote lote = new plugins.plugin_d2ti().ConverteEnviarLoteRpsEnvio(envio);

            Assert.Equal(tributacao, lote.atividadeExecutada.tipoTributacao);
            Assert.Equal(recolhimento, lote.atividadeExecutada.tipoRecolhimento);
        }

        /// <summary>
        /// A number in parentheses is split off as DDD and the rest keeps only digits: "(99)
        /// 3541-2000" gives 99 and 35412000. Without parentheses the DDD stays null. A null tomador
        /// phone is expected to become an empty string.
        /// </summary>
        [Theory]
        [InlineData("(99) 3541-2000", "99", "35412000")]
        [InlineData("3541-2000", null, "35412000")]
        public void Telefone_separa_DDD(string telefone, string ddd, string numero)
        {
            BeltaroEnviarLoteRpsEnvio envio = Lote("EnviarLoteRps-balsas.xml");
            envio.ComplementoLote.DadosPrestador.Contato.Telefone = telefone;
            envio.EnviarLoteRpsEnvio.LoteRps.ListaRps[0].InfDeclaracaoPrestacaoServico.Tomador.Contato.Telefone = null;

            nfse_d2ti.nfseLote lote = new plugins.plugin_d2ti().ConverteEnviarLoteRpsEnvio(envio);

            Assert.Equal(ddd, lote.prestador.telefoneDdd);
            Assert.Equal(numero, lote.prestador.telefoneNumero);
            Assert.Equal("", lote.tomador.telefoneNumero);
        }

        [Fact]
        public void Impostos_federais_so_os_maiores_que_zero_com_a_aliquota()
        {
            BeltaroEnviarLoteRpsEnvio envio = Lote("EnviarLoteRps-balsas.xml");
            tcValoresDeclaracaoServico valores = envio.EnviarLoteRpsEnvio.LoteRps.ListaRps[0].InfDeclaracaoPrestacaoServico.Servico.Valores;
            valores.ValorCofins = 0;
            valores.ValorIr = 22.50M;
            valores.ValorCsll = 15M;

            // Null entries are removed before comparing, so only taxes actually present count.
            // COFINS, set to 0, must be absent.
            nfse_d2ti.imposto[] impostos = new plugins.plugin_d2ti().ConverteEnviarLoteRpsEnvio(envio).detalhamentoNota.impostosFederais.Where(i => i != null).ToArray();

            // The three expected rates share one base: 9.75, 22.50 and 15 are 0.65%, 1.5% and 1%
            // of 1500. The value is formatted with InvariantCulture because under pt-BR it would
            // print 22,50.
            Assert.Equal(new[] { "PIS:0.65:9.75", "IR:1.5:22.50", "CSLL:1:15" }, impostos.Select(i => i.descricaoImposto + ":" + i.aliquota + ":" + i.valorImposto.ToString(CultureInfo.InvariantCulture)));

            valores.ValorPis = valores.ValorIr = valores.ValorCsll = 0;
            // With every federal tax at zero, the whole array is null rather than empty.
            Assert.Null(new plugins.plugin_d2ti().ConverteEnviarLoteRpsEnvio(envio).detalhamentoNota.impostosFederais);

            valores.ValorPis = 9.75M;
            foreach (tcComplementoServico servico in envio.ComplementoServicos)
                servico.ValorUnitario = 0;
            // With unit values at zero and PIS back at 9.75, the entry at index 1 must carry rate
            // "0" as text.
            Assert.Equal("0", new plugins.plugin_d2ti().ConverteEnviarLoteRpsEnvio(envio).detalhamentoNota.impostosFederais[1].aliquota);
        }

        [Fact]
        public void Schema_aceita_o_lote_convertido_e_recusa_o_que_falta()
        {
            plugins.plugin_d2ti conversor = new plugins.plugin_d2ti();
            BeltaroEnviarLoteRpsEnvio envio = Lote("EnviarLoteRps-balsas.xml");
            envio.EnviarLoteRpsEnvio.LoteRps.ListaRps[0].InfDeclaracaoPrestacaoServico.Tomador.Endereco.Uf = "AL";
            nfse_d2ti.nfseLote lote = conversor.ConverteEnviarLoteRpsEnvio(envio);
            Assert.Equal("2101400", lote.codigoMunicipio);
            Assert.Equal("AL:Alagoas", lote.tomador.endereco.codigoEstado + ":" + lote.tomador.endereco.descricaoEstado);
            Assert.StartsWith("Suporte técnico em informática", lote.atividadeExecutada.descricaoServico);
            Assert.StartsWith("Suporte técnico, manutenção", lote.atividadeExecutada.descricaoAtividade);
            ValidadorXml.ValidaXML("http://www.ctaconsult.com/nfse", "RecepcaoNFSe_v1.00.xsd", Serializa(lote));
            ValidadorXml.ValidaXML("http://www.ctaconsult.com/nfse", "CabecalhoRecepcaoNFSe_v1.00.xsd", Serializa(conversor.criaCabecalho("h")));

            envio.ComplementoLote.DadosPrestador.RazaoSocial = null;
            Exception erro = Assert.ThrowsAny<Exception>(() => ValidadorXml.ValidaXML("http://www.ctaconsult.com/nfse", "RecepcaoNFSe_v1.00.xsd", Serializa(conversor.ConverteEnviarLoteRpsEnvio(envio))));
            Assert.Contains("razaoSocial", erro.Message);
        }
    }
}
