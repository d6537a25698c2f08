/*
 * Turns the caller's NFS-e requests into the d2ti lot and cancellation XML, sends them to the
 * municipal web service and turns the replies back into ABRASF-style response strings. Sending
 * serializes a body and a header with XmlSerializer and validates both against XSDs. It then calls
 * `executar` on one of two proxies, picked by comparing the service municipality code with the
 * Santa Inês - MA constant. A successful send writes the issued note's data into small line-based
 * text files under a "lotes" folder, keyed by CPF/CNPJ plus the protocol, the RPS number or the
 * note number. The consultation methods never call the service; they rebuild their responses from
 * those files, and cancellation reads the note-number file, so a send must come before any query
 * or cancellation of the same note. Code-to-description lookups come from text files in the
 * working directory.
 */
using System;
using System.Xml;
using System.IO;
using System.Text;
using nfsecomum;
using nfsetipos;
using nfse_d2ti;
using nfse_cab_d2ti;
using Funcoes;
using proxy_d2ti;
using System.Security.Cryptography.X509Certificates;
using System.Net;
using nfse_can_d2ti;
using nfse_cab_can_d2ti;
using proxy_d2ti_can;
using nfse_ret_can_d2ti;
using System.Net.Security;
using System.Globalization;


namespace plugins
{
    /// <summary>
    /// The class has no instance fields, only constants, so calls share no state in memory. All
    /// state that carries from one call to the next lives in the files under "lotes", and their
    /// line layout is the contract between the send, query and cancel methods.
    /// </summary>
    public class plugin_d2ti : IPluginSolucao
    {
        /// <summary>
        /// Versao reports this value; the longer VERSAO text below is only appended to log lines to
        /// identify the plugin in the log.
        /// </summary>
        private const string VERSAONOVA = "9";
        private const string VERSAO = "v9 13/08/2025"; //dd/mm/yyyy
        /// <summary>
        /// Target namespace handed to ValidadorXml.ValidaXML for both the lot schema and the header
        /// schema.
        /// </summary>
        private const string NAMESPACE = "http://www.ctaconsult.com/nfse";

        //Código do Municipio Santa Ines - MA
        private const int codigoMunicipioSantaInesMA = 2109908;

        /// <summary>
        /// Writes the short version constant into the ref argument and never reads its incoming
        /// value.
        /// </summary>
        public void Versao(ref string versao)
        {
            versao = VERSAONOVA;
        }

        /// <summary>
        /// Production and homologation get the same address, so the environment is told apart only
        /// by the header built in criaCabecalho, not by the URL.
        /// </summary>
        public void RetornaURLs(ref string producao, ref string homologacao)
        {         
            producao = "http://stm.balsas.d2ti.com.br/wsnfselote/";
            homologacao = "http://stm.balsas.d2ti.com.br/wsnfselote/";
        }

        /// <summary>
        /// Has the shape of a RemoteCertificateValidationCallback. It logs the server certificate's
        /// subject name and accepts the certificate only when no SSL policy errors were reported.
        /// </summary>
        private static bool ValidaCertificado(
          object sender,
          X509Certificate certificate,
          X509Chain chain,
          SslPolicyErrors sslPolicyErrors)
        {
            Log.WriteLine("Validando certificado: " + certificate.GetName());
            return sslPolicyErrors == SslPolicyErrors.None;
        }

        /// <summary>
        /// Masks every occurrence of the token with "***" before XML goes to the log. The empty
        /// check is needed because string.Replace throws on an empty old value; with a null or
        /// empty token the text is returned unchanged.
        /// </summary>
        private static string OcultaToken(string xml, string token)
        {
            return string.IsNullOrEmpty(token) ? xml : xml.Replace(token, "***");
        }

        /// <summary>
        /// Builds the absolute path of a lot file inside the "lotes" folder, which is resolved
        /// against the current working directory. A key such as "ABC.42" maps to
        /// &lt;cwd&gt;/lotes/ABC.42.
        /// </summary>
        private static string CaminhoLote(string chave)
        {
            string pasta = Path.GetFullPath("lotes");
            string caminho = Path.GetFullPath(Path.Combine(pasta, chave));
            // After normalization the path must still start with the folder plus a separator,
            // compared case-insensitively. Keys like "../x", absolute paths or an empty key, which
            // resolves to the folder itself, throw ArgumentException.
            if (!caminho.StartsWith(pasta + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase))
                throw new ArgumentException("Chave de arquivo inválida: " + chave);
            return caminho;
        }

        /// <summary>
        /// Sends one RPS lot. Only the first RPS of the list is read, both here and in the
        /// conversion. On success it writes three lot files and returns a lot response built
        /// locally. On failure it returns the service's error messages and also stores them in a
        /// file keyed by the RPS number.
        /// </summary>
        public void BeltaroEnviarLoteRps(BeltaroEnviarLoteRpsEnvio envio, string url, X509Certificate2 certificado, ref string resposta)
        {
            Log.WriteLine("plugin_d2ti BeltaroEnviarLoteRps " + VERSAO);

            // The service municipality code of the first RPS decides which proxy gets the request
            // further down.
            int codigoMunicipio = envio.EnviarLoteRpsEnvio.LoteRps.ListaRps[0].InfDeclaracaoPrestacaoServico.Servico.CodigoMunicipio;   
            //EnviarLoteRpsEnvio
            nfse_d2ti.nfseLote msgEnviar = ConverteEnviarLoteRpsEnvio(envio);        
            // The 512000 figure is only the initial capacity; MemoryStream grows if the serialized
            // lot is larger.
            Stream dadosEnviar = new MemoryStream(512000);
            System.Xml.Serialization.XmlSerializer writerXml = new System.Xml.Serialization.XmlSerializer(typeof(nfse_d2ti.nfseLote));
            writerXml.Serialize(dadosEnviar, msgEnviar);
            // Serialize leaves the stream position at the end, so without this rewind Read would
            // copy zero bytes into the buffer.
            dadosEnviar.Seek(0, SeekOrigin.Begin);
            byte[] buffer = new byte[dadosEnviar.Length];
            dadosEnviar.Read(buffer, 0, (int)dadosEnviar.Length);
            // The stream bytes are decoded as UTF-8 and the text becomes the body string that is
            // logged, validated and sent.
            string enviarXml = System.Text.Encoding.UTF8.GetString(buffer);
            // The body carries the authentication token, so it is masked before logging; the
            // header below has no token and is logged as is.
            Log.WriteLine("ENVIO convertido\r\n" + OcultaToken(enviarXml, msgEnviar.autenticacao.token));

            //CabecalhoEnviarLote
            nfse_cab_d2ti.cabecalhoNfseLote msgEnviarCabecalho = criaCabecalho(envio.Ambiente);      
            // The header goes through the same serialize, rewind, read and decode sequence as the
            // body, with its own serializer type.
            Stream dadosEnviarCabecalho = new MemoryStream(512000);
            System.Xml.Serialization.XmlSerializer writerXmlCabecalho = new System.Xml.Serialization.XmlSerializer(typeof(nfse_cab_d2ti.cabecalhoNfseLote));
            writerXmlCabecalho.Serialize(dadosEnviarCabecalho, msgEnviarCabecalho);
            dadosEnviarCabecalho.Seek(0, SeekOrigin.Begin);
            byte[] bufferCabecalho = new byte[dadosEnviarCabecalho.Length];
            dadosEnviarCabecalho.Read(bufferCabecalho, 0, (int)dadosEnviarCabecalho.Length);
            string enviarXmlCabecalho = System.Text.Encoding.UTF8.GetString(bufferCabecalho);
            Log.WriteLine("ENVIO CABECALHO convertido\r\n" + enviarXmlCabecalho);

            // Reparsing the body and taking OuterXml makes the string sent to the service the
            // reparsed form of the serialized XML. A malformed serialization throws here, before
            // any network call.
            XmlDocument xmlEnvio  = new XmlDocument();
            xmlEnvio.LoadXml(enviarXml);
            enviarXml = xmlEnvio.OuterXml;

            // The header is parsed only so it can be validated; the string sent below is still the
            // original serialized text.
            XmlDocument xmlEnvioCabecalho = new XmlDocument();
            xmlEnvioCabecalho.LoadXml(enviarXmlCabecalho);

            //VALIDAR XML
            ValidadorXml.ValidaXML(NAMESPACE, "RecepcaoNFSe_v1.00.xsd", xmlEnvio);
            // Both documents are checked against their schemas before either proxy is called.
            ValidadorXml.ValidaXML(NAMESPACE, "CabecalhoRecepcaoNFSe_v1.00.xsd", xmlEnvioCabecalho);

            // Both proxies are built on every call, even though only one is used, chosen by the
            // municipality check below.
            RecepcaoNFSeService proxy_balsas = new RecepcaoNFSeService();
            proxy_d2ti_santa_ines.RecepcaoNFSeService proxy_santa_ines = new proxy_d2ti_santa_ines.RecepcaoNFSeService();

            // The client certificate is attached only to the proxy_balsas instance, and only when
            // the configured url starts with "https"; the Santa Inês proxy never gets it here.
            if (url.StartsWith("https"))
            {
                proxy_balsas.ClientCertificates.Add(certificado);
            }

            string ret = "";

            // Routing uses the service municipality of the first RPS, not the url argument. For
            // example a code of 2109908 goes to proxy_santa_ines and any other code goes to
            // proxy_balsas.
            if (codigoMunicipio == codigoMunicipioSantaInesMA)
            {
                ret = proxy_santa_ines.executar(enviarXmlCabecalho, enviarXml); //solicita a nota
                Log.WriteLine("proxy_santa_ines.Url: " + proxy_santa_ines.Url);
            }
            else
            {
                ret = proxy_balsas.executar(enviarXmlCabecalho, enviarXml); //solicita a nota
                Log.WriteLine("proxy_balsas.Url: " + proxy_balsas.Url);
            }
            // The raw reply is logged before parsing, so it is kept even if LoadXml throws on it.
            Log.WriteLine("RESPOSTA\r\n" + ret);

            XmlDocument xmlret = new XmlDocument();
            // With no resolver, loading the reply never fetches external DTDs or entities.
            xmlret.XmlResolver = null;
            xmlret.LoadXml(ret);

            //Valida se retorno Xml possui TAG NFSE, se sim a Nota foi efetivada, se não tratar o retorno de erro.
            XmlNodeList elem_chaveSeguranca = xmlret.GetElementsByTagName("chaveSeguranca", "*");
            // Success is recognised only by the presence of a chaveSeguranca element in any
            // namespace. Any reply without one, including one with neither the note nor errors,
            // takes the error branch.
            if (elem_chaveSeguranca != null && elem_chaveSeguranca.Count > 0)
            {
                Log.WriteLine("Nota efetivada - número verificação = " + elem_chaveSeguranca[0].InnerText);

                // numeroNota and protocolo are read from the reply and indexed at [0] below, so
                // the success path expects both elements to be present.
                XmlNodeList elem_numeroNota = xmlret.GetElementsByTagName("numeroNota", "*");
                XmlNodeList elem_protocolo = xmlret.GetElementsByTagName("protocolo", "*");

                // Creates the lot folder on first use so the StreamWriter calls below can create
                // files in it.
                if (!Directory.Exists("lotes"))
                    Directory.CreateDirectory("lotes");

                // First file, keyed CPF/CNPJ + "." + protocol. BeltaroConsultarLoteRps looks it up
                // with the protocol the caller received in the response built below.
                string chave = envio.EnviarLoteRpsEnvio.LoteRps.CpfCnpj.Item + "." + elem_protocolo[0].InnerText;

                // Taken once so all three files record the same send time on their fifth line.
                DateTime dataAtual = DateTime.Now;

                // Line layout shared with every reader: RPS number, series, numeric RPS type, RPS
                // emission date, send time, note number, security key. new StreamWriter(path)
                // overwrites an existing file with the same key.
                StreamWriter wr1 = new StreamWriter(CaminhoLote(chave));
                // long.Parse drops leading zeros, so an RPS number "000123" is stored as "123".
                wr1.WriteLine(long.Parse(envio.EnviarLoteRpsEnvio.LoteRps.ListaRps[0].InfDeclaracaoPrestacaoServico.Rps.IdentificacaoRps.Numero));
                wr1.WriteLine(envio.EnviarLoteRpsEnvio.LoteRps.ListaRps[0].InfDeclaracaoPrestacaoServico.Rps.IdentificacaoRps.Serie);
                // The RPS type enum is stored as its integer value; the query responses copy this
                // text straight into the Tipo element.
                wr1.WriteLine(((int)envio.EnviarLoteRpsEnvio.LoteRps.ListaRps[0].InfDeclaracaoPrestacaoServico.Rps.IdentificacaoRps.Tipo).ToString());
                // Dates use the sortable pattern, for example 13 seconds past 9:05 becomes
                // "...T09:05:13", so readers can copy them into XML unchanged.
                wr1.WriteLine(envio.EnviarLoteRpsEnvio.LoteRps.ListaRps[0].InfDeclaracaoPrestacaoServico.Rps.DataEmissao.ToString("yyyy-MM-ddTHH:mm:ss"));
                wr1.WriteLine(dataAtual.ToString("yyyy-MM-ddTHH:mm:ss"));
                wr1.WriteLine(elem_numeroNota[0].InnerText);
                wr1.WriteLine(elem_chaveSeguranca[0].InnerText);
                wr1.Close();

                // Second file, keyed by the long-parsed RPS number, for example "ABC.123".
                // BeltaroConsultarNfseRps reads it using the number exactly as the caller sends
                // it.
                chave = envio.EnviarLoteRpsEnvio.LoteRps.CpfCnpj.Item + "." + long.Parse(envio.EnviarLoteRpsEnvio.LoteRps.ListaRps[0].InfDeclaracaoPrestacaoServico.Rps.IdentificacaoRps.Numero).ToString();
                wr1 = new StreamWriter(CaminhoLote(chave));
                wr1.WriteLine(long.Parse(envio.EnviarLoteRpsEnvio.LoteRps.ListaRps[0].InfDeclaracaoPrestacaoServico.Rps.IdentificacaoRps.Numero));
                wr1.WriteLine(envio.EnviarLoteRpsEnvio.LoteRps.ListaRps[0].InfDeclaracaoPrestacaoServico.Rps.IdentificacaoRps.Serie);
                wr1.WriteLine(((int)envio.EnviarLoteRpsEnvio.LoteRps.ListaRps[0].InfDeclaracaoPrestacaoServico.Rps.IdentificacaoRps.Tipo).ToString());
                wr1.WriteLine(envio.EnviarLoteRpsEnvio.LoteRps.ListaRps[0].InfDeclaracaoPrestacaoServico.Rps.DataEmissao.ToString("yyyy-MM-ddTHH:mm:ss"));
                wr1.WriteLine(dataAtual.ToString("yyyy-MM-ddTHH:mm:ss"));
                wr1.WriteLine(elem_numeroNota[0].InnerText);
                wr1.WriteLine(elem_chaveSeguranca[0].InnerText);
                wr1.Close();

                // Third file, keyed by the note number returned by the service. It is read by
                // BeltaroConsultarNfse and by cancellation, which is why it alone gets an eighth
                // line.
                chave = envio.EnviarLoteRpsEnvio.LoteRps.CpfCnpj.Item + "." + elem_numeroNota[0].InnerText;

                wr1 = new StreamWriter(CaminhoLote(chave));
                wr1.WriteLine(long.Parse(envio.EnviarLoteRpsEnvio.LoteRps.ListaRps[0].InfDeclaracaoPrestacaoServico.Rps.IdentificacaoRps.Numero));
                wr1.WriteLine(envio.EnviarLoteRpsEnvio.LoteRps.ListaRps[0].InfDeclaracaoPrestacaoServico.Rps.IdentificacaoRps.Serie);
                wr1.WriteLine(((int)envio.EnviarLoteRpsEnvio.LoteRps.ListaRps[0].InfDeclaracaoPrestacaoServico.Rps.IdentificacaoRps.Tipo).ToString());
                wr1.WriteLine(envio.EnviarLoteRpsEnvio.LoteRps.ListaRps[0].InfDeclaracaoPrestacaoServico.Rps.DataEmissao.ToString("yyyy-MM-ddTHH:mm:ss"));
                wr1.WriteLine(dataAtual.ToString("yyyy-MM-ddTHH:mm:ss"));
                wr1.WriteLine(elem_numeroNota[0].InnerText);
                wr1.WriteLine(elem_chaveSeguranca[0].InnerText);
                // The prestador's municipality name. ConverteCancelarNfseEnvio reads it back and
                // maps it to a municipality code through Municipiosd2ti.txt.
                wr1.WriteLine(envio.ComplementoLote.NomeMunicipioPrestador);
                wr1.Close();

                // The response puts the note number in NumeroLote and the RPS emission date in
                // DataRecebimento. The protocol the caller gets here is the key of the first file
                // written above.
                resposta = "<EnviarLoteRpsResposta xmlns=\"http://www.abrasf.org.br/nfse.xsd\"><NumeroLote>" + elem_numeroNota[0].InnerText + "</NumeroLote><DataRecebimento>" + envio.EnviarLoteRpsEnvio.LoteRps.ListaRps[0].InfDeclaracaoPrestacaoServico.Rps.DataEmissao.ToString("yyyy-MM-ddTHH:mm:ss") + "</DataRecebimento><Protocolo>" + elem_protocolo[0].InnerText + "</Protocolo></EnviarLoteRpsResposta>";
            }
            else
            {
                // Error path: every erro element in any namespace becomes one MensagemRetorno
                // entry.
                string mensagens = "";
                XmlNodeList errosMensagem = xmlret.GetElementsByTagName("erro", "*");
                Log.WriteLine("Lista erros : " + errosMensagem.Count + "|" + errosMensagem[0].InnerText);

                if (errosMensagem != null && errosMensagem.Count > 0)
                {
                    for (int i = 0; i < errosMensagem.Count; i++)
                    {
                        XmlNode erro = errosMensagem[i];
                        Log.WriteLine("erro: " + erro.InnerText);
                        string codigo = "";
                        string mensagem = "";
                        // Children are matched by LocalName, so namespace prefixes do not matter.
                        // A missing codigo or descricao child leaves that field empty in the
                        // output.
                        foreach (XmlNode nodeErro in erro.ChildNodes)
                        {
                            if (nodeErro.LocalName.Equals("codigo"))
                                codigo = nodeErro.InnerText;
                            else if (nodeErro.LocalName.Equals("descricao"))
                                mensagem = nodeErro.InnerText;
                        }
                        // The messages are joined with no line breaks, so the whole list fits on
                        // the single line written by GravaRetornoConsultarLote.
                        mensagens += "<MensagemRetorno><Codigo>" + codigo + "</Codigo><Mensagem>" + mensagem + "</Mensagem></MensagemRetorno>";
                    }
                }

                // Unlike the success path, this key uses the RPS number from ComplementoRps[0] as
                // given, without long.Parse.
                string numeroRps = envio.ComplementoRps[0].IdentificacaoRps.Numero;
                resposta = "<EnviarLoteRpsResposta xmlns=\"http://www.abrasf.org.br/nfse.xsd\"><ListaMensagemRetorno>" + mensagens + "</ListaMensagemRetorno></EnviarLoteRpsResposta>";
                // Stores the joined messages as the first line of the RPS-keyed file. The query
                // methods recognise this case by finding "MensagemRetorno" in that line.
                GravaRetornoConsultarLote(mensagens, envio.EnviarLoteRpsEnvio.LoteRps.CpfCnpj.Item + "." + numeroRps);
            }            
        }

        /// <summary>
        /// The synchronous send is not supported; the response is whatever
        /// Rotinas.OperacaoNaoImplementada builds for the operation name, and no request is sent.
        /// </summary>
        public void BeltaroEnviarLoteRpsSincrono(BeltaroEnviarLoteRpsEnvio envio, string url, X509Certificate2 certificado, int tentativas, int intervalo, ref string resposta)
        {
            Log.WriteLine("plugin_d2ti BeltaroEnviarLoteRpsSincrono " + VERSAO);

            resposta = Rotinas.OperacaoNaoImplementada("EnviarLoteRpsSincrono");
        }

        /// <summary>
        /// Answers from the protocol-keyed file written by BeltaroEnviarLoteRps and never calls the
        /// service. If the file is missing, the StreamReader constructor throws and the exception
        /// leaves the method, because there is no catch here.
        /// </summary>
        public void BeltaroConsultarLoteRps(BeltaroConsultarLoteRpsEnvio envio, string url, X509Certificate2 certificado, ref string resposta)
        {
            Log.WriteLine("plugin_d2ti BeltaroConsultarLoteRps " + VERSAO);
            string chave = envio.ConsultarLoteRpsEnvio.Prestador.CpfCnpj.Item + "." + envio.ConsultarLoteRpsEnvio.Protocolo;

            StreamReader leitor = new StreamReader(CaminhoLote(chave));

            // The first line is either the RPS number of a stored note or a joined MensagemRetorno
            // string from a failed send; the Contains check tells the two apart.
            string numeroRps = leitor.ReadLine();

            if (!numeroRps.Contains("MensagemRetorno"))
            {
                string serieRps = leitor.ReadLine();
                string tipoRps = leitor.ReadLine();
                string dataRps = leitor.ReadLine();
                // The fifth line is the time the plugin recorded at send. It becomes the note's
                // DataEmissao, while the fourth line, the RPS date, fills both Rps/DataEmissao and
                // Competencia.
                string dataEmissao = leitor.ReadLine();
                string numeroNota = leitor.ReadLine();
                string chaveSeguranca = leitor.ReadLine();
                leitor.Close();

                // Situacao 4 is paired with the note list here, and Situacao 3 with the message
                // list in the else branch.
                resposta = "<ConsultarLoteRpsResposta xmlns=\"http://www.abrasf.org.br/nfse.xsd\"><Situacao>4</Situacao>"
                + "<ListaNfse>"
                + "<CompNfse>"
                + "<Nfse>"
                + "<InfNfse>"
                + "<Numero>" + numeroNota + "</Numero>"
                + "<CodigoVerificacao>" + chaveSeguranca + "</CodigoVerificacao>"
                + "<DataEmissao>" + dataEmissao + "</DataEmissao>"
                + "<DeclaracaoPrestacaoServico><InfDeclaracaoPrestacaoServico>"
                + "<Rps>"
                + "<IdentificacaoRps>"
                + "<Numero>" + numeroRps + "</Numero>"
                + "<Serie>" + serieRps + "</Serie>"
                + "<Tipo>" + tipoRps + "</Tipo>"
                + "</IdentificacaoRps>"
                + "<DataEmissao>" + dataRps + "</DataEmissao> <Status>0</Status>"
                + "</Rps>"
                + "<Competencia>" + dataRps + "</Competencia> </InfDeclaracaoPrestacaoServico></DeclaracaoPrestacaoServico></InfNfse></Nfse></CompNfse></ListaNfse></ConsultarLoteRpsResposta>";
            }
            else
            {
                leitor.Close();
                // Reads the same file again through LeArquivoConsultarloteRpsResposta, which
                // returns its first line, or a fallback message if the read fails.
                resposta = "<ConsultarLoteRpsResposta xmlns=\"http://www.abrasf.org.br/nfse.xsd\"><Situacao>3</Situacao><ListaMensagemRetorno>" + LeArquivoConsultarloteRpsResposta(envio.ConsultarLoteRpsEnvio.Prestador.CpfCnpj.Item, envio.ConsultarLoteRpsEnvio.Protocolo) + "</ListaMensagemRetorno></ConsultarLoteRpsResposta>";
            }
        }

        /// <summary>
        /// Same file-based answer as the lot query, but keyed by CPF/CNPJ + "." + the RPS number as
        /// the caller sends it. It matches the file only when that number has the same digits the
        /// send stored after long.Parse, for example "123" but not "000123".
        /// </summary>
        public void BeltaroConsultarNfseRps(BeltaroConsultarNfseRpsEnvio envio, string url, X509Certificate2 certificado, ref string resposta)
        {
            string chave = envio.ConsultarNfseRpsEnvio.Prestador.CpfCnpj.Item + "." + envio.ConsultarNfseRpsEnvio.IdentificacaoRps.Numero;

            // A missing file throws from the StreamReader constructor and leaves the method, just
            // as in the lot query.
            StreamReader leitor = new StreamReader(CaminhoLote(chave));

            string numeroRps = leitor.ReadLine();

            if (!numeroRps.Contains("MensagemRetorno"))
            {
                string serieRps = leitor.ReadLine();
                string tipoRps = leitor.ReadLine();
                string dataRps = leitor.ReadLine();
                string dataEmissao = leitor.ReadLine();
                string numeroNota = leitor.ReadLine();
                string chaveSeguranca = leitor.ReadLine();
                leitor.Close();

                resposta = "<ConsultarNfseRpsResposta xmlns=\"http://www.abrasf.org.br/nfse.xsd\">"
                + "<CompNfse>"
                + "<Nfse>"
                + "<InfNfse>"
                + "<Numero>" + numeroNota + "</Numero>"
                + "<CodigoVerificacao>" + chaveSeguranca + "</CodigoVerificacao>"
                + "<DataEmissao>" + dataEmissao + "</DataEmissao>"
                + "<DeclaracaoPrestacaoServico><InfDeclaracaoPrestacaoServico>"
                + "<Rps>"
                + "<IdentificacaoRps>"
                + "<Numero>" + numeroRps + "</Numero>"
                + "<Serie>" + serieRps + "</Serie>"
                + "<Tipo>" + tipoRps + "</Tipo>"
                + "</IdentificacaoRps>"
                + "<DataEmissao>" + dataRps + "</DataEmissao> <Status>0</Status>"
                + "</Rps>"
                + "<Competencia>" + dataRps + "</Competencia> </InfDeclaracaoPrestacaoServico></DeclaracaoPrestacaoServico></InfNfse></Nfse></CompNfse></ConsultarNfseRpsResposta>";
            }
            else
            {
                leitor.Close();
                // Error branch: the file holds the messages from a failed send, which are wrapped
                // in ListaMensagemRetorno without a Situacao element.
                resposta = "<ConsultarNfseRpsResposta xmlns=\"http://www.abrasf.org.br/nfse.xsd\"><ListaMensagemRetorno>" + LeArquivoConsultarloteRpsResposta(envio.ConsultarNfseRpsEnvio.Prestador.CpfCnpj.Item, envio.ConsultarNfseRpsEnvio.IdentificacaoRps.Numero) + "</ListaMensagemRetorno></ConsultarNfseRpsResposta>";
            }
        }

        /// <summary>
        /// Answers a range query from the note-number file for NumeroNfseInicial only.
        /// NumeroNfseFinal is not read, and the reply holds at most one note.
        /// </summary>
        public void BeltaroConsultarNfse(BeltaroConsultarNfseEnvio envio, string url, X509Certificate2 certificado, ref string resposta)
        {
            Log.WriteLine("plugin_d2ti BeltaroConsultarNfse " + VERSAO);

            string numNota = "";
            string chave;

            // Homologation ("h") reduces a long number to the form stored at send. For example
            // "123400000000056" (15 characters, more than 11) loses its first four characters,
            // giving "00000000056", and int.Parse turns that into key suffix "56".
            if (envio.Ambiente == "h")
            {
                numNota = envio.ConsultarNfseFaixaEnvio.Faixa.NumeroNfseInicial.Trim().Length > 11 ? envio.ConsultarNfseFaixaEnvio.Faixa.NumeroNfseInicial.Substring(4) : envio.ConsultarNfseFaixaEnvio.Faixa.NumeroNfseInicial;
                chave = envio.ConsultarNfseFaixaEnvio.Prestador.CpfCnpj.Item + "." + int.Parse(numNota).ToString();
            }
            else
            {
                // In any other environment the number is used exactly as given, so it must match
                // the note number text the service returned at send.
                numNota = envio.ConsultarNfseFaixaEnvio.Faixa.NumeroNfseInicial;
                chave = envio.ConsultarNfseFaixaEnvio.Prestador.CpfCnpj.Item + "." + numNota;
            }

            try
            {
                // Unlike the two queries above, a missing file or a read error is caught below and
                // reported as code 99 instead of propagating.
                StreamReader leitor = new StreamReader(CaminhoLote(chave));

                string numeroRps = leitor.ReadLine();
                string serieRps = leitor.ReadLine();
                string tipoRps = leitor.ReadLine();
                string dataRps = leitor.ReadLine();
                string dataEmissao = leitor.ReadLine();
                string numeroNota = leitor.ReadLine();
                string chaveSeguranca = leitor.ReadLine();
                leitor.Close();

                resposta = "<ConsultarNfseFaixaResposta xmlns=\"http://www.abrasf.org.br/nfse.xsd\">"
                    + "<ListaNfse>"
                    + "<CompNfse>"
                    + "<Nfse>"
                    + "<InfNfse>"
                    + "<Numero>" + numeroNota + "</Numero>"
                    + "<CodigoVerificacao>" + chaveSeguranca + "</CodigoVerificacao>"
                    + "<DataEmissao>" + dataEmissao + "</DataEmissao>"
                    + "<DeclaracaoPrestacaoServico><InfDeclaracaoPrestacaoServico>"
                    + "<Rps>"
                    + "<IdentificacaoRps>"
                        + "<Numero>" + numeroRps + "</Numero>"
                        + "<Serie>" + serieRps + "</Serie>"
                        + "<Tipo>" + tipoRps + "</Tipo>"
                     + "</IdentificacaoRps>"
                    + "<DataEmissao>" + dataRps + "</DataEmissao> <Status>0</Status>"
                    + "</Rps>"
                    + "<Competencia>" + dataRps + "</Competencia> </InfDeclaracaoPrestacaoServico></DeclaracaoPrestacaoServico></InfNfse></Nfse></CompNfse></ListaNfse></ConsultarNfseFaixaResposta>";
            }
            catch (Exception ex)
            {
                Log.WriteLine("ERRO BeltaroConsultarNfse(): " + ex.ToString());
                // Every exception, including the ArgumentException from CaminhoLote for an invalid
                // key, is reported with the same "not found in lotes" text.
                resposta = "<ConsultarNfseFaixaResposta xmlns=\"http://www.abrasf.org.br/nfse.xsd\"><ListaMensagemRetorno><MensagemRetorno><Codigo>99</Codigo><Mensagem>Arquivo " + chave + " não encontrado na pasta lotes!</Mensagem></MensagemRetorno></ListaMensagemRetorno></ConsultarNfseFaixaResposta>";
            }
        }

        /// <summary>
        /// Cancels a note. ConverteCancelarNfseEnvio fills the cancellation from the note-number
        /// lot file and reports a missing file through resposta. The request is then sent either
        /// with the Santa Inês proxy or as a hand-built SOAP post, and the reply is turned back
        /// into a CancelarNfseResposta.
        /// </summary>
        public void BeltaroCancelarNfse(BeltaroCancelarNfseEnvio envio, string url, X509Certificate2 certificado, ref string resposta)
        {
            Log.WriteLine("plugin_d2ti BeltaroCancelarNfse " + VERSAO);
            // As in the send, this municipality code decides which service gets the cancellation.
            int codigoMunicipio = envio.CancelarNfseEnvio.Pedido.InfPedidoCancelamento.IdentificacaoNfse.CodigoMunicipio;  
            // Cancelamento de NFS-e
                        
            // Converte texto enviado pelo Integrador na estrutura correta para a Prefeitura
            cancelamentoNfseLote de = ConverteCancelarNfseEnvio(envio, ref resposta);

            // The conversion sets resposta to an error XML when the lot file could not be read.
            // Leaving this branch empty returns that XML to the caller without contacting the
            // service.
            if (!resposta.Equals(""))
            {
                //Erro na conversão
            }
            else
            {
                // Serializa o texto para conversão na estrutura aceita na Prefeitura
                MemoryStream dadosEnviar = new MemoryStream(512000);
                // Same serialize, rewind, read and decode steps as in the send, using the
                // cancellation body type.
                System.Xml.Serialization.XmlSerializer writerXml = new System.Xml.Serialization.XmlSerializer(typeof(nfse_can_d2ti.cancelamentoNfseLote));
                writerXml.Serialize(dadosEnviar, de);
                dadosEnviar.Seek(0, SeekOrigin.Begin);
                byte[] buffer = new byte[dadosEnviar.Length];
                dadosEnviar.Read(buffer, 0, (int)dadosEnviar.Length);
                string enviarXml = System.Text.Encoding.UTF8.GetString(buffer);
                // The token is masked before logging, just as in the send.
                Log.WriteLine("ENVIO convertido\r\n" + OcultaToken(enviarXml, de.autenticacao.token));

                // Converte e serializa o texto de cabecalho que o Balsas pega para monter o header do SOAP
                nfse_cab_can_d2ti.cabecalhoCancelamentoNfseLote cabe = criaCabecalhoCan(envio.Ambiente);
                // The header goes through the same steps with the cancellation header type; its
                // ambiente comes from criaCabecalhoCan.
                MemoryStream dadosEnviarCabecalho = new MemoryStream(512000);
                System.Xml.Serialization.XmlSerializer writerXmlCabecalho = new System.Xml.Serialization.XmlSerializer(typeof(nfse_cab_can_d2ti.cabecalhoCancelamentoNfseLote));
                writerXmlCabecalho.Serialize(dadosEnviarCabecalho, cabe);
                dadosEnviarCabecalho.Seek(0, SeekOrigin.Begin);
                byte[] bufferCabecalho = new byte[dadosEnviarCabecalho.Length];
                dadosEnviarCabecalho.Read(bufferCabecalho, 0, (int)dadosEnviarCabecalho.Length);
                string enviarXmlCabecalho = System.Text.Encoding.UTF8.GetString(bufferCabecalho);
                Log.WriteLine("ENVIO CABECALHO convertido\r\n" + enviarXmlCabecalho);

                // Prepara o Xml para enviar para prefeitura
                XmlDocument xmlEnvio = new XmlDocument();
                // Parsing here makes malformed serializer output throw before the service is
                // contacted.
                xmlEnvio.LoadXml(enviarXml);

                // Configura a classe proxy para acesso do WebService
                proxy_d2ti_can.CancelamentoNFSeService proxy_balsas = new proxy_d2ti_can.CancelamentoNFSeService();
                // Both cancellation proxies are built on each call; only one of them, or
                // Transmite, is used below.
                proxy_can_d2ti_santa_ines.CancelamentoNFSeService proxy_santa_ines = new proxy_can_d2ti_santa_ines.CancelamentoNFSeService();
                
                // As in the send, only the proxy_balsas instance gets the certificate; Transmite
                // also attaches it itself when its url starts with "https".
                if (url.StartsWith("https"))
                {
                    proxy_balsas.ClientCertificates.Add(certificado);
                }

                // Prepara o parametro Texto da SOAP Action
                string soap = "<soapenv:Envelope xmlns:soapenv=\"http://schemas.xmlsoap.org/soap/envelope/\" xmlns:wsn=\"http://wsnfselote.ctaconsult.com.br/\">" +
                "<soapenv:Header/>" +
                "<soapenv:Body>" +
                "<wsn:executar>" +
                "<arg0>" +
                "<![CDATA[" + enviarXmlCabecalho + "]]>" +
                "</arg0>" +
                "<arg1>" +
                "<![CDATA[" + enviarXml + "]]>" +
                "</arg1>" +
                "</wsn:executar>" +
                "</soapenv:Body>" +
                "</soapenv:Envelope>";
                // The envelope embeds the body and so also holds the token, so it is masked before
                // logging. Both XML strings sit in CDATA sections, so their markup is passed as
                // text arguments arg0 and arg1 of executar.
                Log.WriteLine("ENVELOPE SOAP\r\n" + OcultaToken(soap, de.autenticacao.token));


                // envia o Xml para Prefeitura
                string respPrefeitura = "";

                // The Santa Inês service is called through its generated proxy with the two raw
                // strings; every other municipality gets the hand-built envelope posted by
                // Transmite to the proxy_balsas instance's Url.
                if (codigoMunicipio == codigoMunicipioSantaInesMA)
                {
                    respPrefeitura = proxy_santa_ines.executar(enviarXmlCabecalho, enviarXml);
                    Log.WriteLine("proxy_can_d2ti_santa_ines.Url: " + proxy_santa_ines.Url); //Log
                }
                else
                {
                    // Transmite does not catch errors; a failed HTTP exchange throws out of this
                    // method.
                    respPrefeitura = Transmite(proxy_balsas.Url, certificado, "CancelarNfse", soap);
                }                

                //Aplicando os replaces
                respPrefeitura = respPrefeitura.Replace("retornoNfseLote", "retornoCancelamentoNfseLote");
                // The reply carries the inner result XML as escaped text. Unescaping &lt; &gt;
                // and, below, &quot; turns it into markup so ConverteCancelarNfseResposta can find
                // numeroNota and erro. Other entities such as &amp; are left as they are.
                respPrefeitura = respPrefeitura.Replace("&lt;", "<").Replace("&gt;", ">");
                // The inner XML declarations are removed, in either encoding, because a
                // declaration in the middle of the text would make LoadXml fail.
                respPrefeitura = respPrefeitura.Replace("<?xml version=\"1.0\" encoding=\"utf-8\"?>", "");
                respPrefeitura = respPrefeitura.Replace("&quot;", "\"");
                respPrefeitura = respPrefeitura.Replace("<?xml version=\"1.0\" encoding=\"ISO-8859-1\"?>", "");
                Log.WriteLine("RESPOSTA\r\n" + respPrefeitura);

                // Converte a resposta da Prefeitura para repassar para o Integrador
                resposta = ConverteCancelarNfseResposta(respPrefeitura, envio);
            }
        }

        #region Conversões de entrada e saida de dados

        /* CONVERTE XML DO ENVIO NA ESTRUTURA ACEITA PELA PREFEITURA
         */
        public nfse_d2ti.nfseLote ConverteEnviarLoteRpsEnvio(BeltaroEnviarLoteRpsEnvio orig)

        {
            // Maps the first RPS of the lot, plus the ComplementoLote, ComplementoRps and
            // ComplementoServicos data, onto the nfseLote type. It fills authentication,
            // prestador, optional tomador, activity and taxation, deductions, items, totals and,
            // when any federal tax value is positive, federal taxes.
            nfse_d2ti.nfseLote dest = new nfse_d2ti.nfseLote();

            // Local aliases give the generated ItemN enum members readable names for the mapping
            // below.
            TTipoPessoa itemTipoPessoaFisica = TTipoPessoa.Item1;
            TTipoPessoa itemTipoPessoaJuridica = TTipoPessoa.Item2;

            TBoolean tSim = TBoolean.Item1;
            TBoolean tNao = TBoolean.Item2;       

            TTipoTributacao tTributacaoSubst = TTipoTributacao.Item1;
            TTipoTributacao tTributacaoIsentoRemunerada = TTipoTributacao.Item2;
            TTipoTributacao tTributacaoIsentoGratuita = TTipoTributacao.Item3;
            TTipoTributacao tTributacaoEFDIssNoMunicipio = TTipoTributacao.Item4;
            TTipoTributacao tTributacaoEFDIssForaMunicipio = TTipoTributacao.Item5;
            TTipoTributacao tTributacaoMEISimplesNacional = TTipoTributacao.Item6;
            TTipoTributacao tTributacaoISSQNTributavel = TTipoTributacao.Item7;
            TTipoTributacao tTributacaoISSQNNaoTributavel = TTipoTributacao.Item8;
            TTipoTributacao tTributacaoISSQNNaoTributavelEFD = TTipoTributacao.Item9;

            TTipoRecolhimento tRecolhimentoIssProprioRetido = TTipoRecolhimento.Item1;
            TTipoRecolhimento tRecolhimentoIssForaMunicipio = TTipoRecolhimento.Item2;
            TTipoRecolhimento tRecolhimentoIssNaoRetido = TTipoRecolhimento.Item3;

            TTipoDeducao tDeducaoIncondicionada = TTipoDeducao.Item1;
            TTipoDeducao tDeducaoCondicionada = TTipoDeducao.Item2;
            TTipoDeducao tDeducaoCondIncond = TTipoDeducao.Item3;
            TTipoDeducao tDeducaoMaterial = TTipoDeducao.Item4;
            TTipoDeducao tDeducaoSubEmpreitada = TTipoDeducao.Item5;
            TTipoDeducao tDeducaoPercentual = TTipoDeducao.Item6;
            TTipoDeducao tDeducaoEquipamento = TTipoDeducao.Item7;

            TNota tNota1 = TNota.Item1;
            TNota tNota2 = TNota.Item2;

            TTipoItemDeducao tTipoItemDeducaoDiaria = TTipoItemDeducao.Item1;
            TTipoItemDeducao tTipoItemDeducaoRefeicao = TTipoItemDeducao.Item2;
            TTipoItemDeducao tTipoItemDeducaoMaterial = TTipoItemDeducao.Item3;
            TTipoItemDeducao tTipoItemDeducaoPassagem = TTipoItemDeducao.Item4;


            TTipoValorDeducao tTipoValorDeducaoPercentual = TTipoValorDeducao.Item1;
            TTipoValorDeducao tTipoValorDeducaoValor = TTipoValorDeducao.Item2;


            // Only ListaRps[0] is read; complement entries are tied to it by comparing RPS number,
            // series and type.
            tcInfDeclaracaoPrestacaoServico tcInfDPSOrig = orig.EnviarLoteRpsEnvio.LoteRps.ListaRps[0].InfDeclaracaoPrestacaoServico;
            tcInfRps tcInfRPSOrig = tcInfDPSOrig.Rps;
            tcDadosServico tcDadosServicoOrig = tcInfDPSOrig.Servico;
            tcDadosTomador tcDadosTomadorOrig = tcInfDPSOrig.Tomador;
            // Prestador data comes from ComplementoLote, not from the RPS itself.
            tcDadosPrestador tcDadosPrestadorOrig = orig.ComplementoLote.DadosPrestador;
            tcComplementoRps[] tcComplementoRpsOrig = orig.ComplementoRps;
            // Maps the prestador's municipality name to the code in Municipiosd2ti.txt; an unknown
            // name or a missing file leaves an empty string.
            dest.codigoMunicipio = RetornaDescTXT(orig.ComplementoLote.NomeMunicipioPrestador, "Municipiosd2ti.txt");
            
            string dataDest = orig.EnviarLoteRpsEnvio.LoteRps.ListaRps[0].InfDeclaracaoPrestacaoServico.Rps.DataEmissao.ToString();//"20/11/2017 22:12:53";
            
            // Otherwise the text is reordered by position and assumes the current culture prints
            // dd/MM/yyyy HH:mm:ss. For example "05/03/1999 08:07:06" becomes
            // "1999-03-05T08:07:06". A text containing "aaaa" is replaced by the current local
            // time in the same pattern.
            if (dataDest.Contains("aaaa"))
                dataDest = DateTime.Now.ToString("yyyy") + "-" + DateTime.Now.ToString("MM") + "-" + DateTime.Now.ToString("dd") + "T" + DateTime.Now.ToString("HH") + ":" + DateTime.Now.ToString("mm") + ":" + DateTime.Now.ToString("ss");
            else
                dataDest = dataDest.Substring(6, 4) + "-" + dataDest.Substring(3, 2) + "-" + dataDest.Substring(0, 2) + "T" + dataDest.Substring(11);//"2017-11-20T22:12:53";
                   
            dest.dtEmissao = dataDest;

            // These ref outputs are reused for the prestador, the tomador and the place of
            // service. RetornaItemUF leaves descricaoEstado as it was for an unknown UF, so the
            // previous description is kept in that case.
            string descricaoEstado = "";
            string ddd = "";
            string telefone = "";

            //AUTENTICACAO
            dest.autenticacao = new nfse_d2ti.autenticacao();
            // The token comes from FunGenericas.BuscaChaveConfigurador given the whole request;
            // the cancellation looks it up by CPF/CNPJ instead.
            dest.autenticacao.token = Funcoes.FunGenericas.BuscaChaveConfigurador(orig);

            // PRESTADOR
            dest.prestador = new prestador();
            // A CPF choice fills cpf and nulls cnpj; any other choice fills cnpj and nulls cpf, so
            // exactly one of the two is set.
            dest.prestador.tipoPessoa = tcDadosPrestadorOrig.IdentificacaoPrestador.CpfCnpj.ItemElementName == ItemChoiceType.Cpf ? itemTipoPessoaFisica : itemTipoPessoaJuridica;
            if (dest.prestador.tipoPessoa == itemTipoPessoaFisica)
            {
                dest.prestador.cnpj = null;
                dest.prestador.cpf = tcDadosPrestadorOrig.IdentificacaoPrestador.CpfCnpj.Item;
            }
            else
            {
                dest.prestador.cnpj = tcDadosPrestadorOrig.IdentificacaoPrestador.CpfCnpj.Item;
                dest.prestador.cpf = null;
            }
            // The inscrição municipal is set only when present and non-empty; otherwise the field
            // stays unset.
            if (tcDadosPrestadorOrig.IdentificacaoPrestador.InscricaoMunicipal != null && !tcDadosPrestadorOrig.IdentificacaoPrestador.InscricaoMunicipal.Equals(""))
                dest.prestador.inscricaoMunicipal = FunGenericas.SoNumero(tcDadosPrestadorOrig.IdentificacaoPrestador.InscricaoMunicipal);
            dest.prestador.razaoSocial = tcDadosPrestadorOrig.RazaoSocial;
            dest.prestador.endereco = new endereco();
            dest.prestador.endereco.logradouro = tcDadosPrestadorOrig.Endereco.Endereco;
            // Empty complemento and email fall back to three spaces instead of being left empty.
            dest.prestador.endereco.complemento = tcDadosPrestadorOrig.Endereco.Complemento != null && !tcDadosPrestadorOrig.Endereco.Complemento.Equals("") ? tcDadosPrestadorOrig.Endereco.Complemento : "   ";
            dest.prestador.endereco.bairro = tcDadosPrestadorOrig.Endereco.Bairro;
            dest.prestador.endereco.cep = tcDadosPrestadorOrig.Endereco.Cep;
            dest.prestador.endereco.codigoMunipio = RetornaDescTXT(orig.ComplementoLote.NomeMunicipioPrestador, "Municipiosd2ti.txt");
            dest.prestador.endereco.descricaoMunicipio = orig.ComplementoLote.NomeMunicipioPrestador;
            // The UF code selects the enum and fills descricaoEstado in one call.
            dest.prestador.endereco.codigoEstado = RetornaItemUF(tcDadosPrestadorOrig.Endereco.Uf, ref descricaoEstado);
            dest.prestador.endereco.descricaoEstado = descricaoEstado;
            dest.prestador.email = tcDadosPrestadorOrig.Contato.Email != null && !tcDadosPrestadorOrig.Contato.Email.Equals("") ? tcDadosPrestadorOrig.Contato.Email : "   ";
            
            // The phone is split into area code and number; either output may end up null, see
            // Monta_DDD_Telefone.
            Monta_DDD_Telefone(tcDadosPrestadorOrig.Contato.Telefone, ref ddd, ref telefone);
            dest.prestador.telefoneDdd = ddd;
            dest.prestador.telefoneNumero = telefone;

            // TOMADOR           
            if (tcDadosTomadorOrig != null)
            {
                dest.tomador = new tomador();
                dest.tomador.tomadorIdentificado = tSim;
                // tipoPessoaSpecified must be true, or XmlSerializer leaves tomador tipoPessoa out
                // of the output.
                dest.tomador.tipoPessoa = tcDadosTomadorOrig.IdentificacaoTomador.CpfCnpj.ItemElementName == ItemChoiceType.Cpf ? itemTipoPessoaFisica : itemTipoPessoaJuridica;
                dest.tomador.tipoPessoaSpecified = true;
                if (dest.tomador.tipoPessoa == itemTipoPessoaFisica)
                {
                    dest.tomador.cnpj = null;
                    dest.tomador.cpf = tcDadosTomadorOrig.IdentificacaoTomador.CpfCnpj.Item;
                }
                else
                {
                    dest.tomador.cnpj = tcDadosTomadorOrig.IdentificacaoTomador.CpfCnpj.Item;
                    dest.tomador.cpf = null;
                }
                if (tcDadosTomadorOrig.IdentificacaoTomador.InscricaoMunicipal != null && !tcDadosTomadorOrig.IdentificacaoTomador.InscricaoMunicipal.Equals(""))
                    dest.tomador.inscricaoMunicipal = FunGenericas.SoNumero(tcDadosTomadorOrig.IdentificacaoTomador.InscricaoMunicipal);
                dest.tomador.razaoSocial = tcDadosTomadorOrig.RazaoSocial;
                // The tomador is always marked identified and not foreign, and apelido is always
                // empty.
                dest.tomador.exterior = tNao;
                dest.tomador.email = tcDadosTomadorOrig.Contato.Email;
                dest.tomador.apelido = "";

                Monta_DDD_Telefone(tcDadosTomadorOrig.Contato.Telefone, ref ddd, ref telefone);
                dest.tomador.telefoneDdd = ddd;
                dest.tomador.telefoneNumero = telefone;

                dest.tomador.endereco = new endereco();
                dest.tomador.endereco.logradouro = tcDadosTomadorOrig.Endereco.Endereco;
                dest.tomador.endereco.complemento = tcDadosTomadorOrig.Endereco.Complemento != null && !tcDadosTomadorOrig.Endereco.Complemento.Equals("") ? tcDadosTomadorOrig.Endereco.Complemento : "   ";
                dest.tomador.endereco.bairro = tcDadosTomadorOrig.Endereco.Bairro;
                dest.tomador.endereco.cep = tcDadosTomadorOrig.Endereco.Cep;
                string nomeMunicipioTomador = "";
                // The loop does not break, so when several complement entries match the RPS the
                // last one's municipality name wins. With no match the name stays empty.
                for (int iRps = 0; iRps < orig.ComplementoRps.Length; iRps++)
                {
                    tcIdentificacaoRps tcIdentificacaoRpsOrig = orig.ComplementoRps[iRps].IdentificacaoRps;
                    if (tcIdentificacaoRpsOrig.Numero.Equals(tcInfRPSOrig.IdentificacaoRps.Numero) &&
                        tcIdentificacaoRpsOrig.Serie.Equals(tcInfRPSOrig.IdentificacaoRps.Serie) &&
                        tcIdentificacaoRpsOrig.Tipo == tcInfRPSOrig.IdentificacaoRps.Tipo)
                    {
                        nomeMunicipioTomador = orig.ComplementoRps[iRps].NomeMunicipioTomador;
                    }
                }
                // The tomador's municipality code is looked up by name, just like the prestador's.
                dest.tomador.endereco.codigoMunipio = RetornaDescTXT(nomeMunicipioTomador, "Municipiosd2ti.txt");
                dest.tomador.endereco.descricaoMunicipio = nomeMunicipioTomador;
                dest.tomador.endereco.codigoEstado = RetornaItemUF(tcDadosTomadorOrig.Endereco.Uf, ref descricaoEstado);
                dest.tomador.endereco.descricaoEstado = descricaoEstado;

            }

            // ATIVIDADE EXECUTADA
            // SERVICO
            dest.atividadeExecutada = new atividadeExecutada();
            // Dots and commas are stripped from the service list item, for example "14.01" becomes
            // "1401". The result is the key for the description in CodServicod2ti.txt.
            dest.atividadeExecutada.codigoServico = tcDadosServicoOrig.ItemListaServico.Replace(".", "").Replace(",", "");
            dest.atividadeExecutada.descricaoServico = RetornaDescTXT(dest.atividadeExecutada.codigoServico, "CodServicod2ti.txt");
           

            // Two zeros are appended to the CNAE, for example 1234567 becomes "123456700". The
            // result is the key for the description in CodAtividaded2ti.txt.
            dest.atividadeExecutada.codigoAtividade = tcDadosServicoOrig.CodigoCnae.ToString()+"00"; 
            
            dest.atividadeExecutada.descricaoAtividade = RetornaDescTXT(dest.atividadeExecutada.codigoAtividade, "CodAtividaded2ti.txt");
                        
            dest.atividadeExecutada.localPrestacao = new localPrestacao();
            // The place of service is always the prestador's UF and municipality.
            dest.atividadeExecutada.localPrestacao.codigoEstado = RetornaItemUF(tcDadosPrestadorOrig.Endereco.Uf, ref descricaoEstado);
            dest.atividadeExecutada.localPrestacao.descricaoEstado = descricaoEstado;
            dest.atividadeExecutada.localPrestacao.codigoMunipio = RetornaDescTXT(orig.ComplementoLote.NomeMunicipioPrestador, "Municipiosd2ti.txt");
            dest.atividadeExecutada.localPrestacao.descricaoMunicipio = orig.ComplementoLote.NomeMunicipioPrestador;

            // TRIBUTACAO INICIO
            if (tcDadosServicoOrig.Valores.ValorIss <= 0)
            {
                // Zero or negative ISS selects the tipoTributacao and tipoRecolhimento held in
                // these locals. Whatever is picked in this block, an OptanteSimplesNacional value
                // of 1 afterwards overwrites tipoTributacao, but not tipoRecolhimento.
                dest.atividadeExecutada.tipoTributacao = tTributacaoSubst;
                dest.atividadeExecutada.tipoRecolhimento = tRecolhimentoIssNaoRetido;
            }
            else
            {
                // With retained ISS, the taxation type depends on whether the service municipality
                // differs from the prestador's address municipality.
                if (tcDadosServicoOrig.IssRetido == 1)
                {
                    dest.atividadeExecutada.tipoRecolhimento = tRecolhimentoIssForaMunicipio;
                    if (tcDadosServicoOrig.CodigoMunicipio != tcDadosPrestadorOrig.Endereco.CodigoMunicipio)
                        dest.atividadeExecutada.tipoTributacao = tTributacaoEFDIssForaMunicipio;
                    // Retido ISSQN Tributacao em outro Municipio
                    else
                        dest.atividadeExecutada.tipoTributacao = tTributacaoEFDIssNoMunicipio;
                    //Retido ISSQN Tributacao em Município
                }
                else
                {
                    // Non-retained ISS with a positive value always takes the in-municipality
                    // taxation alias.
                    dest.atividadeExecutada.tipoTributacao = tTributacaoEFDIssNoMunicipio;
                    // Nao retido ISSQN Tributacao em Município
                    dest.atividadeExecutada.tipoRecolhimento = tRecolhimentoIssProprioRetido;
                }
            }
            // TRIBUTACAO FINAL
            if (orig.EnviarLoteRpsEnvio.LoteRps.ListaRps[0].InfDeclaracaoPrestacaoServico.OptanteSimplesNacional == 1)
                dest.atividadeExecutada.tipoTributacao = tTributacaoMEISimplesNacional;  //Optante - Tributacao MEI Simples Nacional - Dados Fixo de Campo


            // ToString uses the current culture, and the comma-to-dot replace gives a dot
            // separator in either culture; for example 2,5 under a comma culture becomes "2.5".
            dest.atividadeExecutada.aliquota = tcDadosServicoOrig.Valores.Aliquota.ToString().Replace(",", ".");

            // DEDUCOES inicio - Para Deducoes devera vim na Class Valores.DescontoIncondicionado ou DescontoCondicionado
            dest.deducoes = new deducoes();
            // Any non-zero conditional or unconditional discount selects the material deduction
            // type; otherwise the unconditional one is used. The type is the only deduction data
            // taken from the input.
            if (tcDadosServicoOrig.Valores.DescontoIncondicionado != 0 || tcDadosServicoOrig.Valores.DescontoCondicionado != 0)
                dest.deducoes.tipo = tDeducaoMaterial;
            else
                dest.deducoes.tipo = tDeducaoIncondicionada;

            dest.deducoes.percentual = null;
            dest.deducoes.valor = 0.0M;
            // With valorSpecified false, XmlSerializer leaves valor out of the output, so the zero
            // above is never sent.
            dest.deducoes.valorSpecified = false;  //passar false

            // DEDUCOES FIM

            // DETALHAMENTO INICIO
            dest.detalhamentoNota = new nfse_d2ti.detalhamentoNota();



            // Three spaces are the default note description, used when no matching complement
            // entry has an Observacao.
            string desc = "   ";
            tcIdentificacaoRps tcIdentificacaoRpsDest = tcInfRPSOrig.IdentificacaoRps;
            // As with the tomador municipality, a later matching entry with a non-empty Observacao
            // overwrites an earlier one.
            for (int iRps = 0; iRps < tcComplementoRpsOrig.Length; iRps++)
            {
                tcIdentificacaoRps tcIdentificacaoRpsOrig = tcComplementoRpsOrig[iRps].IdentificacaoRps;
                if (tcIdentificacaoRpsOrig.Numero.Equals(tcIdentificacaoRpsDest.Numero) &&
                    tcIdentificacaoRpsOrig.Serie.Equals(tcIdentificacaoRpsDest.Serie) &&
                    tcIdentificacaoRpsOrig.Tipo.Equals(tcIdentificacaoRpsDest.Tipo))
                {
                    if (tcComplementoRpsOrig[iRps].Observacao != null && !tcComplementoRpsOrig[iRps].Observacao.Equals(""))
                        desc = tcComplementoRpsOrig[iRps].Observacao;
                }
            }
            dest.detalhamentoNota.descricaoNota = desc;


            // ITENS
            tcComplementoServico[] tcComplementoServicoOrig = orig.ComplementoServicos;
            // The array is sized to all service complements, but only those tied to this RPS are
            // filled, at their own index; the rest stay null and are dropped later.
            item[] item = new item[tcComplementoServicoOrig.Length];
            decimal vTotalServicos = 0;
            NumberFormatInfo numformatinfo = new NumberFormatInfo();
            numformatinfo.NumberDecimalSeparator = ".";
            // Matching uses the same RPS number, series and type comparison as the description
            // loop.
            for (int iRps = 0; iRps < tcComplementoServicoOrig.Length; iRps++)
            {
                tcIdentificacaoRps tcIdentificacaoRpsOrig = tcComplementoServicoOrig[iRps].IdentificacaoRps;
                if (tcIdentificacaoRpsOrig.Numero.Equals(tcIdentificacaoRpsDest.Numero) &&
                    tcIdentificacaoRpsOrig.Serie.Equals(tcIdentificacaoRpsDest.Serie) &&
                    tcIdentificacaoRpsOrig.Tipo.Equals(tcIdentificacaoRpsDest.Tipo))
                {
                    item[iRps] = new nfse_d2ti.item();
                    item[iRps].tributavel = tSim;
                    item[iRps].descricao = tcComplementoServicoOrig[iRps].Servico.Discriminacao;
                    // Quantidade is converted with a format that uses "." as decimal separator.
                    item[iRps].quantidade = Convert.ToDecimal(tcComplementoServicoOrig[iRps].Quantidade, numformatinfo);
                    // Formatting with "N2" and converting back under the current culture rounds to
                    // two decimals; for example 10.456 becomes 10.46.
                    item[iRps].valorUnitario = Convert.ToDecimal((tcComplementoServicoOrig[iRps].ValorUnitario).ToString("N2"));
                    // The line total is unit price times quantity, rounded the same way, and that
                    // rounded value is what is added to vTotalServicos.
                    item[iRps].valorTotal = Convert.ToDecimal((tcComplementoServicoOrig[iRps].ValorUnitario * tcComplementoServicoOrig[iRps].Quantidade).ToString("N2"));
                    // nItem follows the position in the full complement list. With services for
                    // RPS A, B, A, the A items are numbered "1" and "3".
                    item[iRps].nItem = (iRps + 1).ToString();
                    vTotalServicos = vTotalServicos + item[iRps].valorTotal;
                }
            }

            // Removes the null slots left for other RPSs, so itensServico holds only this RPS's
            // items, in their original order.
            dest.detalhamentoNota.itensServico = Array.FindAll(item, i => i != null);          
                      
            //DETALHE TOTAIS
            dest.detalhamentoNota.totais = new nfse_d2ti.totais();
            //Calcular ValorTotalDeducao
            decimal valortotalDeducao = Convert.ToDecimal((tcDadosServicoOrig.Valores.ValorDeducoes + tcDadosServicoOrig.Valores.DescontoCondicionado + tcDadosServicoOrig.Valores.DescontoIncondicionado).ToString("N2"));
            // Note total = services total minus deductions. For example items of 100.00 and 50.00
            // with ValorDeducoes 10 and unconditional discount 5 give 150.00 - 15.00 = 135.00.
            dest.detalhamentoNota.totais.valotTotalNota = Convert.ToDecimal((vTotalServicos - valortotalDeducao).ToString("N2"));
            dest.detalhamentoNota.totais.valorTotalServico = Convert.ToDecimal(vTotalServicos.ToString("N2"));
            dest.detalhamentoNota.totais.valorTotalDeducao = valortotalDeducao;
            // The ISS total is copied from the input, not recomputed from the items.
            dest.detalhamentoNota.totais.valorTotalISS = tcDadosServicoOrig.Valores.ValorIss;
            dest.detalhamentoNota.totais.valorReducaoBC = 0.00M;

            //IMPOSTOS FEDERAIS
            if (tcDadosServicoOrig.Valores.ValorPis > 0 || tcDadosServicoOrig.Valores.ValorCofins > 0 || tcDadosServicoOrig.Valores.ValorInss > 0 || tcDadosServicoOrig.Valores.ValorIr > 0 || tcDadosServicoOrig.Valores.ValorCsll > 0)
            {

                // The array has six slots but only indexes 1 to 5 are ever filled, and only for
                // taxes with a positive value. Slot 0 and the slots of zero taxes stay null.
                dest.detalhamentoNota.impostosFederais = new imposto[6];
                decimal _dBaseCalc = 0;
                // The base is the sum of item totals minus dest.deducoes.valor, which is set to 0
                // above, so it equals the services total.
                for (int i = 0; i < dest.detalhamentoNota.itensServico.Length; i++)
                {
                    _dBaseCalc += (dest.detalhamentoNota.itensServico[i].valorTotal - dest.deducoes.valor);
                }
                Log.WriteLine("dBaseCalc: " + _dBaseCalc);
                // Index i is both the array slot and the codigoImposto and nItem text: 1 PIS, 2
                // COFINS, 3 INSS, 4 IR, 5 CSLL.
                for (int i = 1; i <= 5; i++)
                {
                    string descricaoImposto = "";
                    string aliquota = "";
                    decimal valorImposto = 0;
                    switch (i)
                    {
                        case 1:
                            if (tcDadosServicoOrig.Valores.ValorPis > 0)
                            {
                                descricaoImposto = "PIS";
                                // The rate text comes from FunGenericas.calculaAliquota given the
                                // base and the tax value, with any comma turned into a dot.
                                aliquota = FunGenericas.calculaAliquota(_dBaseCalc, tcDadosServicoOrig.Valores.ValorPis).ToString().Replace(",", ".");
                                valorImposto = tcDadosServicoOrig.Valores.ValorPis;
                            }
                            break;
                        case 2:

                            if (tcDadosServicoOrig.Valores.ValorCofins > 0)
                            {
                                descricaoImposto = "COFINS";
                                aliquota = FunGenericas.calculaAliquota(_dBaseCalc, tcDadosServicoOrig.Valores.ValorCofins).ToString().Replace(",", ".");
                                valorImposto = tcDadosServicoOrig.Valores.ValorCofins;
                            }
                            break;
                        case 3:
                            if (tcDadosServicoOrig.Valores.ValorInss > 0)
                            {
                                descricaoImposto = "INSS";
                                aliquota = FunGenericas.calculaAliquota(_dBaseCalc, tcDadosServicoOrig.Valores.ValorInss).ToString().Replace(",", ".");
                                valorImposto = tcDadosServicoOrig.Valores.ValorInss;
                            }
                            break;
                        case 4:
                            if (tcDadosServicoOrig.Valores.ValorIr > 0)
                            {
                                descricaoImposto = "IR";
                                aliquota = FunGenericas.calculaAliquota(_dBaseCalc, tcDadosServicoOrig.Valores.ValorIr).ToString().Replace(",", ".");
                                valorImposto = tcDadosServicoOrig.Valores.ValorIr;
                            }
                            break;
                        case 5:
                            if (tcDadosServicoOrig.Valores.ValorCsll > 0)
                            {
                                descricaoImposto = "CSLL";
                                aliquota = FunGenericas.calculaAliquota(_dBaseCalc, tcDadosServicoOrig.Valores.ValorCsll).ToString().Replace(",", ".");
                                valorImposto = tcDadosServicoOrig.Valores.ValorCsll;
                            }
                            break;

                    }
                    // A slot is created only when the chosen tax value is positive, which the
                    // matching case has already checked.
                    if (valorImposto > 0)
                    {
                        dest.detalhamentoNota.impostosFederais[i] = new imposto();
                        dest.detalhamentoNota.impostosFederais[i].codigoImposto = i.ToString();
                        dest.detalhamentoNota.impostosFederais[i].descricaoImposto = descricaoImposto;//"PIS";
                        dest.detalhamentoNota.impostosFederais[i].aliquota = aliquota;// "25,00";
                        dest.detalhamentoNota.impostosFederais[i].valorImposto = valorImposto;// 25;
                        dest.detalhamentoNota.impostosFederais[i].nItem = i.ToString();
                    }
                }
            }

            // DETALHAMENTO FIM
            
            return dest;
        }

        //Gravar descricao do Retorno
        private void GravaRetornoConsultarLote(string resposta, string chave)
        {
            // CreateDirectory does nothing when the folder already exists, so this is fine on
            // every call.
            Directory.CreateDirectory("lotes");
            // The file is overwritten, and the string is written as one line. The query methods
            // read that single line back.
            StreamWriter wr1 = new StreamWriter(CaminhoLote(chave));
            wr1.WriteLine(resposta);
            wr1.Close();
        }

        /// <summary>
        /// Copies error code and description pairs into the ListaMensagemRetorno passed in. A null
        /// or empty input leaves the destination untouched, so it keeps whatever it held.
        /// </summary>
        private void ConverteListaMensagemRetorno(nfse_ret_can_d2ti.erro[] orig, ListaMensagemRetorno dest)
        {
            if (orig == null || orig.Length == 0)
                return;

            // The destination array is replaced, not appended to.
            dest.MensagemRetorno = new tcMensagemRetorno[orig.Length];

            for (int i = 0; i < orig.Length; i++)
            {
                dest.MensagemRetorno[i] = new tcMensagemRetorno();
                dest.MensagemRetorno[i].Codigo = orig[i].codigo;
                dest.MensagemRetorno[i].Mensagem = orig[i].descricao;
            }
        }

        /// <summary>
        /// Copies lot messages, each with its RPS identification, into the destination. Only
        /// orig.MensagemRetorno is checked for null; orig itself must not be null.
        /// </summary>
        private void ConverteListaMensagemRetornoLote(ListaMensagemRetornoLote orig, ListaMensagemRetornoLote dest)
        {
            if (orig.MensagemRetorno == null || orig.MensagemRetorno.Length == 0)
                return;

            // Each message needs its IdentificacaoRps present, since number, series and type are
            // read from it.
            dest.MensagemRetorno = new tcMensagemRetornoLote[orig.MensagemRetorno.Length];

            for (int i = 0; i < orig.MensagemRetorno.Length; i++)
            {
                dest.MensagemRetorno[i] = new tcMensagemRetornoLote();
                dest.MensagemRetorno[i].IdentificacaoRps = new tcIdentificacaoRps();
                dest.MensagemRetorno[i].IdentificacaoRps.Numero = orig.MensagemRetorno[i].IdentificacaoRps.Numero;
                dest.MensagemRetorno[i].IdentificacaoRps.Serie = orig.MensagemRetorno[i].IdentificacaoRps.Serie;
                dest.MensagemRetorno[i].IdentificacaoRps.Tipo = orig.MensagemRetorno[i].IdentificacaoRps.Tipo;
                dest.MensagemRetorno[i].Codigo = orig.MensagemRetorno[i].Codigo;
                dest.MensagemRetorno[i].Mensagem = orig.MensagemRetorno[i].Mensagem;
            }
        }

        /// <summary>
        /// Copies note data from one tcInfNfse into another, member by member. Nested sections are
        /// created only when the source has them, and some members are set to fixed values instead
        /// of being copied.
        /// </summary>
        private void ConverteNfse(tcInfNfse nfseOrig, tcInfNfse nfseDest)
        {
            nfseDest.Id = nfseOrig.Id;
            nfseDest.Numero = nfseOrig.Numero;
            nfseDest.CodigoVerificacao = nfseOrig.CodigoVerificacao;
            nfseDest.DataEmissao = nfseOrig.DataEmissao;
            // NfseSubstituida and OutrasInformacoes are always cleared instead of copied.
            nfseDest.NfseSubstituida = null;
            nfseDest.OutrasInformacoes = null;

            if (nfseOrig.ValoresNfse != null)
            {
                nfseDest.ValoresNfse = new tcValoresNfse();
                nfseDest.ValoresNfse.BaseCalculo = nfseOrig.ValoresNfse.BaseCalculo;
                nfseDest.ValoresNfse.BaseCalculoSpecified = nfseOrig.ValoresNfse.BaseCalculoSpecified;
                nfseDest.ValoresNfse.Aliquota = nfseOrig.ValoresNfse.Aliquota;
                nfseDest.ValoresNfse.AliquotaSpecified = nfseOrig.ValoresNfse.AliquotaSpecified;
                nfseDest.ValoresNfse.ValorIss = nfseOrig.ValoresNfse.ValorIss;
                nfseDest.ValoresNfse.ValorIssSpecified = nfseOrig.ValoresNfse.ValorIssSpecified;
                nfseDest.ValoresNfse.ValorLiquidoNfse = nfseOrig.ValoresNfse.ValorLiquidoNfse;
            }

            nfseDest.ValorCredito = nfseOrig.ValorCredito;
            nfseDest.ValorCreditoSpecified = nfseOrig.ValorCreditoSpecified;
            
            if (nfseOrig.EnderecoPrestadorServico != null)
            {
                nfseDest.EnderecoPrestadorServico = new tcEndereco();
                nfseDest.EnderecoPrestadorServico.Endereco = nfseOrig.EnderecoPrestadorServico.Endereco;
                nfseDest.EnderecoPrestadorServico.Numero = nfseOrig.EnderecoPrestadorServico.Numero;
                nfseDest.EnderecoPrestadorServico.Complemento = nfseOrig.EnderecoPrestadorServico.Complemento;
                nfseDest.EnderecoPrestadorServico.Bairro = nfseOrig.EnderecoPrestadorServico.Bairro;
                nfseDest.EnderecoPrestadorServico.CodigoMunicipioSpecified = nfseOrig.EnderecoPrestadorServico.CodigoMunicipioSpecified;
                nfseDest.EnderecoPrestadorServico.CodigoMunicipio = nfseOrig.EnderecoPrestadorServico.CodigoMunicipio;
                nfseDest.EnderecoPrestadorServico.Uf = nfseOrig.EnderecoPrestadorServico.Uf;
                nfseDest.EnderecoPrestadorServico.CodigoPais = nfseOrig.EnderecoPrestadorServico.CodigoPais;
                nfseDest.EnderecoPrestadorServico.CodigoPaisSpecified = nfseOrig.EnderecoPrestadorServico.CodigoPaisSpecified;
                nfseDest.EnderecoPrestadorServico.Cep = nfseOrig.EnderecoPrestadorServico.Cep;                
            }
        
            if (nfseOrig.OrgaoGerador != null)
            {
                nfseDest.OrgaoGerador = new tcIdentificacaoOrgaoGerador();
                nfseDest.OrgaoGerador.CodigoMunicipio = nfseOrig.OrgaoGerador.CodigoMunicipio;
                nfseDest.OrgaoGerador.Uf = nfseOrig.OrgaoGerador.Uf;		
            }
            
            if (nfseOrig.DeclaracaoPrestacaoServico != null)
            {
                nfseDest.DeclaracaoPrestacaoServico = new tcDeclaracaoPrestacaoServico();
                nfseDest.DeclaracaoPrestacaoServico.InfDeclaracaoPrestacaoServico = new tcInfDeclaracaoPrestacaoServico();
                tcInfDeclaracaoPrestacaoServico destInfDPS = nfseDest.DeclaracaoPrestacaoServico.InfDeclaracaoPrestacaoServico;
                tcInfDeclaracaoPrestacaoServico origInfDPS = nfseOrig.DeclaracaoPrestacaoServico.InfDeclaracaoPrestacaoServico;

                destInfDPS.Rps = new tcInfRps();
                destInfDPS.Rps.IdentificacaoRps = new tcIdentificacaoRps();
                destInfDPS.Rps.IdentificacaoRps.Numero = origInfDPS.Rps.IdentificacaoRps.Numero;
                destInfDPS.Rps.IdentificacaoRps.Serie= origInfDPS.Rps.IdentificacaoRps.Serie;
                destInfDPS.Rps.IdentificacaoRps.Tipo= origInfDPS.Rps.IdentificacaoRps.Tipo;
                destInfDPS.Rps.DataEmissao = origInfDPS.Rps.DataEmissao;
                // The RPS status is always set to 1, whatever the source holds, and RpsSubstituido
                // is cleared.
                destInfDPS.Rps.Status = 1;
                destInfDPS.Rps.RpsSubstituido = null;

                destInfDPS.Competencia = origInfDPS.Competencia;
                if (origInfDPS.Servico != null)
                {
                    destInfDPS.Servico = new tcDadosServico();
                    tcDadosServico origServico = origInfDPS.Servico;
                    tcDadosServico destServico = destInfDPS.Servico;
                    if (origServico.Valores != null)
                    {
                        destInfDPS.Servico.Valores = new tcValoresDeclaracaoServico();
                        tcValoresDeclaracaoServico origValores = origServico.Valores;
                        tcValoresDeclaracaoServico destValores = destServico.Valores;

                        destValores.ValorServicos = origValores.ValorServicos;
                        destValores.ValorDeducoesSpecified = origValores.ValorDeducoesSpecified;
                        destValores.ValorDeducoes = origValores.ValorDeducoes;
                        destValores.ValorPisSpecified = destValores.ValorPisSpecified;
                        destValores.ValorPis = destValores.ValorPis;
                        destValores.ValorCofinsSpecified = destValores.ValorCofinsSpecified;
                        destValores.ValorCofins = destValores.ValorCofins;
                        destValores.ValorInssSpecified = destValores.ValorInssSpecified;
                        destValores.ValorInss = destValores.ValorInss;
                        destValores.ValorIrSpecified = destValores.ValorIrSpecified;
                        destValores.ValorIr = destValores.ValorIr;
                        destValores.ValorCsllSpecified = destValores.ValorCsllSpecified;
                        destValores.ValorCsll = destValores.ValorCsll;
                        destValores.OutrasRetencoesSpecified = destValores.OutrasRetencoesSpecified;
                        destValores.OutrasRetencoes = destValores.OutrasRetencoes;
                        destValores.ValorIssSpecified = destValores.ValorIssSpecified;
                        destValores.ValorIss = destValores.ValorIss;
                        destValores.AliquotaSpecified = destValores.AliquotaSpecified;
                        destValores.Aliquota = destValores.Aliquota;
                        destValores.DescontoIncondicionadoSpecified = destValores.DescontoIncondicionadoSpecified;
                        destValores.DescontoIncondicionado = destValores.DescontoIncondicionado;
                        destValores.DescontoCondicionadoSpecified = destValores.DescontoCondicionadoSpecified;
                        destValores.DescontoCondicionado = destValores.DescontoCondicionado;

                    }
                    destServico.IssRetido = origServico.IssRetido;
                    destServico.ResponsavelRetencaoSpecified = destServico.ResponsavelRetencaoSpecified;
                    destServico.ResponsavelRetencao = destServico.ResponsavelRetencao;
                    destServico.ItemListaServico = origServico.ItemListaServico;
                    destServico.CodigoCnaeSpecified = origServico.CodigoCnaeSpecified;
                    destServico.CodigoCnae = origServico.CodigoCnae;
                    destServico.CodigoTributacaoMunicipio = origServico.CodigoTributacaoMunicipio;
                    destServico.Discriminacao = origServico.Discriminacao;
                    destServico.CodigoMunicipio = origServico.CodigoMunicipio;
                    destServico.CodigoPais = origServico.CodigoPais;
                    destServico.ExigibilidadeISS = origServico.ExigibilidadeISS;
                    destServico.MunicipioIncidenciaSpecified = origServico.MunicipioIncidenciaSpecified;
                    destServico.MunicipioIncidencia = origServico.MunicipioIncidencia;
                    destServico.NumeroProcesso = origServico.NumeroProcesso;
                }
                if (origInfDPS.Prestador != null)
                {
                    destInfDPS.Prestador = new tcIdentificacaoPrestador();
                    destInfDPS.Prestador.CpfCnpj = new tcCpfCnpj();
                    // The prestador identifier is always tagged as Cnpj, even when the source held
                    // a CPF.
                    destInfDPS.Prestador.CpfCnpj.ItemElementName = ItemChoiceType.Cnpj;
                    destInfDPS.Prestador.CpfCnpj.Item = origInfDPS.Prestador.CpfCnpj.Item;
                    destInfDPS.Prestador.InscricaoMunicipal = origInfDPS.Prestador.InscricaoMunicipal;

                }
                if (origInfDPS.Tomador != null)
                {
                    destInfDPS.Tomador = new tcDadosTomador();
                    destInfDPS.Tomador.IdentificacaoTomador = new tcIdentificacaoTomador();
                    destInfDPS.Tomador.IdentificacaoTomador.CpfCnpj = new tcCpfCnpj();
                    // The tomador keeps Cnpj when the source is Cnpj; any other choice becomes
                    // Cpf.
                    destInfDPS.Tomador.IdentificacaoTomador.CpfCnpj.ItemElementName= origInfDPS.Tomador.IdentificacaoTomador.CpfCnpj.ItemElementName == ItemChoiceType.Cnpj? ItemChoiceType.Cnpj: ItemChoiceType.Cpf;
                    destInfDPS.Tomador.IdentificacaoTomador.CpfCnpj.Item = origInfDPS.Tomador.IdentificacaoTomador.CpfCnpj.Item;
                    destInfDPS.Tomador.IdentificacaoTomador.InscricaoMunicipal = origInfDPS.Tomador.IdentificacaoTomador.InscricaoMunicipal;
                    destInfDPS.Tomador.RazaoSocial = origInfDPS.Tomador.RazaoSocial;

                    if (origInfDPS.Tomador.Endereco != null)
                    {
                        destInfDPS.Tomador.Endereco = new tcEndereco();
                        destInfDPS.Tomador.Endereco.Endereco = origInfDPS.Tomador.Endereco.Endereco;
                        destInfDPS.Tomador.Endereco.Numero = origInfDPS.Tomador.Endereco.Numero;
                        destInfDPS.Tomador.Endereco.Complemento = origInfDPS.Tomador.Endereco.Complemento;
                        destInfDPS.Tomador.Endereco.Bairro = origInfDPS.Tomador.Endereco.Bairro;
                        destInfDPS.Tomador.Endereco.CodigoMunicipioSpecified = origInfDPS.Tomador.Endereco.CodigoMunicipioSpecified;
                        destInfDPS.Tomador.Endereco.CodigoMunicipio = origInfDPS.Tomador.Endereco.CodigoMunicipio;
                        destInfDPS.Tomador.Endereco.Uf = origInfDPS.Tomador.Endereco.Uf;
                        destInfDPS.Tomador.Endereco.CodigoPaisSpecified = origInfDPS.Tomador.Endereco.CodigoPaisSpecified;
                        destInfDPS.Tomador.Endereco.CodigoPais = origInfDPS.Tomador.Endereco.CodigoPais;
                        // Cep is passed through ToString before assignment.
                        destInfDPS.Tomador.Endereco.Cep = origInfDPS.Tomador.Endereco.Cep.ToString();
                    }

                    if (origInfDPS.Tomador.Contato != null)
                    {
                        destInfDPS.Tomador.Contato = new tcContato();
                        destInfDPS.Tomador.Contato.Email = origInfDPS.Tomador.Contato.Email;
                        destInfDPS.Tomador.Contato.Telefone = origInfDPS.Tomador.Contato.Telefone;                     
                    }
                }
                destInfDPS.Intermediario = null;      //no momento sem tratamento.
                destInfDPS.ConstrucaoCivil = null;    //no momento sem tratamento.
                destInfDPS.RegimeEspecialTributacaoSpecified = origInfDPS.RegimeEspecialTributacaoSpecified;
                destInfDPS.RegimeEspecialTributacao = origInfDPS.RegimeEspecialTributacao;
                destInfDPS.OptanteSimplesNacional = origInfDPS.OptanteSimplesNacional;
                destInfDPS.IncentivoFiscal = origInfDPS.IncentivoFiscal;
            }
        }

        /// <summary>
        /// Returns the first line of the lot file for CPF/CNPJ + "." + the given key, which for a
        /// failed send is the joined MensagemRetorno string.
        /// </summary>
        private string LeArquivoConsultarloteRpsResposta(string cnpj, string protocolo)
        {
            string chave = cnpj + "." + protocolo;
            string leitura = "";

            try
            {
                StreamReader leitor = new StreamReader(CaminhoLote(chave));
                leitura = leitor.ReadLine();
                leitor.Close();

                return leitura;
            }
            catch (Exception ex)
            {
                Log.WriteLine("ERRO LeArquivoConsultarloteRpsResposta(): " + ex.ToString());

                // On any failure it returns a whole ConsultarLoteRpsResposta with code 99. The
                // callers insert the result inside their own ListaMensagemRetorno, so in that case
                // this block ends up nested there.
                return "<ConsultarLoteRpsResposta><Situacao>3</Situacao><ListaMensagemRetorno><MensagemRetorno><Codigo>99</Codigo><Mensagem>Arquivo " + chave + " não encontrado na pasta lotes!</Mensagem><Correcao></Correcao></MensagemRetorno></ListaMensagemRetorno></ConsultarLoteRpsResposta>";
            }
        }

        /// <summary>
        /// Maps a two-letter UF code, case-insensitive, to the TUf enum and writes the state name
        /// to desc. Null input throws at ToUpper.
        /// </summary>
        public nfsetipos.TUf RetornaItemUF(string sUf, ref string desc)
        {
            // An unknown code returns TUf.MA and leaves desc as it was, so the caller sees
            // whatever description it held before.
            TUf itemUF = TUf.MA;
            switch (sUf.ToUpper())
            {
                case "AC":
                    itemUF = TUf.AC;
                    desc = "Acre";
                    break;
                case "AL":
                    itemUF = TUf.AL;
                    desc = "Alagoas";
                    break;
                case "AM":
                    itemUF = TUf.AM;
                    desc = "Amazonas";
                    break;
                case "AP":
                    itemUF = TUf.AP;
                    desc = "Amapá";
                    break;
                case "BA":
                    itemUF = TUf.BA;
                    desc = "Bahia";
                    break;
                case "CE":
                    itemUF = TUf.CE;
                    desc = "Ceará";
                    break;
                case "DF":
                    itemUF = TUf.DF;
                    desc = "Distrito Federal";
                    break;
                case "ES":
                    itemUF = TUf.ES;
                    desc = "Espírito Santo";
                    break;
                case "GO":
                    itemUF = TUf.GO;
                    desc = "Goiás";
                    break;
                case "MA":
                    itemUF = TUf.MA;
                    desc = "Maranhão";
                    break;
                case "MG":
                    itemUF = TUf.MG;
                    desc = "Minas Gerais";
                    break;
                case "MS":
                    itemUF = TUf.MS;
                    desc = "Mato Grosso do Sul";
                    break;
                case "MT":
                    itemUF = TUf.MT;
                    desc = "Mato Grosso";
                    break;
                case "PA":
                    itemUF = TUf.PA;
                    desc = "Pará";
                    break;
                case "PB":
                    itemUF = TUf.PB;
                    desc = "Paraíba";
                    break;
                case "PE":
                    itemUF = TUf.PE;
                    desc = "Pernambuco";
                    break;
                case "PI":
                    itemUF = TUf.PI;
                    desc = "Piauí";
                    break;
                case "PR":
                    itemUF = TUf.PR;
                    desc = "Paraná";
                    break;
                case "RJ":
                    itemUF = TUf.RJ;
                    desc = "Rio de Janeiro";
                    break;
                case "RN":
                    itemUF = TUf.RN;
                    desc = "Rio Grande do Norte";
                    break;
                case "RO":
                    itemUF = TUf.RO;
                    desc = "Rondonia";
                    break;
                case "RR":
                    itemUF = TUf.RR;
                    desc = "Roraima";
                    break;
                case "RS":
                    itemUF = TUf.RS;
                    desc = "Rio Grande do Sul";
                    break;
                case "SC":
                    itemUF = TUf.SC;
                    desc = "Santa Catarina";
                    break;
                case "SE":
                    itemUF = TUf.SE;
                    desc = "Sergipe";
                    break;
                case "SP":
                    itemUF = TUf.SP;
                    desc = "São Paulo";
                    break;
                case "TO":
                    itemUF = TUf.TO;
                    desc = "Tocantins";
                    break;
            }

            return itemUF;
        }

        /// <summary>
        /// Builds the lot header with version "1.00" and the environment from the caller's code.
        /// </summary>
        public nfse_cab_d2ti.cabecalhoNfseLote criaCabecalho(string ambienteOrig)
        {
            nfsetipos.TAmb ambiente;

            // Only the exact, case-sensitive "h" selects TAmb.Item2; any other value, including
            // "H", selects Item1.
            if (ambienteOrig.Equals("h")) ambiente = nfsetipos.TAmb.Item2;
            else ambiente = nfsetipos.TAmb.Item1;

            // Cabecalho do envio
            nfse_cab_d2ti.cabecalhoNfseLote cabe = new nfse_cab_d2ti.cabecalhoNfseLote();
            cabe.versao = "1.00";
            cabe.ambiente = ambiente;

            return cabe;
        }

        /// <summary>
        /// Same header rules as criaCabecalho, applied to the cancellation header type.
        /// </summary>
        public nfse_cab_can_d2ti.cabecalhoCancelamentoNfseLote criaCabecalhoCan(string ambienteOrig)
        {
            nfsetipos.TAmb ambiente;

            if (ambienteOrig.Equals("h")) ambiente = nfsetipos.TAmb.Item2;
            else ambiente = nfsetipos.TAmb.Item1;

            // Cabecalho do envio
            nfse_cab_can_d2ti.cabecalhoCancelamentoNfseLote cabe = new nfse_cab_can_d2ti.cabecalhoCancelamentoNfseLote();
            cabe.versao = "1.00";
            cabe.ambiente = ambiente;

            return cabe;
        }

        /// <summary>
        /// Splits a free-form phone text into area code and number. A null input leaves both
        /// outputs as empty strings.
        /// </summary>
        public void Monta_DDD_Telefone(string valor, ref string ddd, ref string telefone)
        {
            ddd = "";
            telefone = "";
            if (valor != null)
            {

                // Parentheses, dashes and spaces are removed first; for example "(11) 2345-6789"
                // becomes "1123456789".
                valor = valor.Replace("(", "").Replace(")", "").Replace("-", "").Replace(" ", "");
         
                try
                {
                    // Converting through Int64 drops leading zeros, so "01123456789" becomes
                    // "1123456789". Non-digit text fails here: both outputs are set to null and
                    // logged, but the stripped text still goes through the length split below,
                    // which assigns both outputs again.
                    valor = Convert.ToInt64(valor).ToString();
                }
                catch(Exception ex)
                {
                    Log.WriteLine("ERRO Monta_DDD_Telefone(): " + ex.ToString());
                    ddd = null; 
                    telefone = null;
                    Log.WriteLine("Erro na conversão string para número do Telefone! Verificar o campo 'Telefone' do Prestador ou do Tomador");
                }

                // Eight characters or fewer are taken as a number with no area code, so ddd
                // becomes null.
                if(valor.Length <= 8)
                {
                    ddd = null;
                    telefone = valor;
                }
                else
                {
                    ddd = valor.Substring(0, 2);
                    // Longer values take the first two characters as the area code and the last
                    // eight as the number. For "1123456789" that gives "11" and "23456789", and
                    // for an 11-digit value the middle digit is dropped.
                    telefone = valor.Substring(valor.Length - 8);

                }
            }
        }
        
        //Retorna o Código do Munícipio descrito em arquivo .txt
        public string RetornaDescTXT(string cod, string nomeArq)
        {
            // Reads nomeArq, relative to the working directory, line by line as "key-value" and
            // returns the value of the first line whose key equals cod exactly. It returns "" when
            // there is no match or on any error. The same routine maps municipality names to codes
            // and service or activity codes to descriptions.
            string resultado = "";

            try
            {
                StreamReader leitor = new StreamReader(nomeArq); // arquivo inserido na mesma pasta do executável

                string linha = "";

                while ((linha = leitor.ReadLine()) != null)
                {
                    // Split on every '-', so only the text up to the next dash is returned;
                    // "0101-A-B" gives "A" for cod "0101".
                    string[] temp = linha.Split('-');

                    if (temp[0].Equals(cod))
                    {
                        resultado = temp[1];
                        break;
                    }
                }
                leitor.Close();
                
                // A missing code is only logged; callers get an empty string and pass it on into
                // the outgoing XML.
                if (resultado.Equals("") || resultado == null)
                {
                    Log.WriteLine("Não foi encontrado o Código do Município no arquivo." + nomeArq);                   
                }                
            }
            catch (Exception ex)
            {
                // Any exception ends up here, including an IndexOutOfRangeException from a
                // matching line with no dash, and all are logged with the same "file not found"
                // text.
                Log.WriteLine("ERRO RetornaDescTXT(): " + ex.ToString());
                Log.WriteLine("Arquivo não encontrado.");                
            }

            return resultado;
        }
    
        /// <summary>
        /// Builds the cancellation body from the note-number lot file written at send time. The
        /// body carries the security key, the municipality code from the stored name, the stored
        /// send time and the stored note number. Errors do not throw; they come back as an XML
        /// string in erro, which is reset to empty at the start.
        /// </summary>
        public cancelamentoNfseLote ConverteCancelarNfseEnvio(BeltaroCancelarNfseEnvio orig, ref string erro)
        {
            cancelamentoNfseLote dest = new cancelamentoNfseLote();

            erro = "";

            // Autenticação
            dest.autenticacao = new nfse_can_d2ti.autenticacao();

            // The token is looked up by the note's CPF/CNPJ, unlike the send, which passes the
            // whole request.
            dest.autenticacao.token = FunGenericas.BuscaChaveConfigurador(orig.CancelarNfseEnvio.Pedido.InfPedidoCancelamento.IdentificacaoNfse.CpfCnpj.Item);
            string numeroNota = orig.CancelarNfseEnvio.Pedido.InfPedidoCancelamento.IdentificacaoNfse.Numero;
            // The default key runs the caller's note number through
            // FunGenericas.retornaNumeroNfse; the configured length below can replace it.
            string chave = (orig.CancelarNfseEnvio.Pedido.InfPedidoCancelamento.IdentificacaoNfse.CpfCnpj.Item + "." + FunGenericas.retornaNumeroNfse(numeroNota));
            
            Log.WriteLine("numerochave1: " + numeroNota);
            Log.WriteLine("chave1: " + chave);
            try
            {
                // Reads the TamanhoNumeroNotaPrefeitura setting for this CPF/CNPJ. When the
                // setting is empty or not an integer, the default key stays.
                string tamanhoNumeroPrefeitura = FunGenericas.BuscaComplementosConfigurador(orig.CancelarNfseEnvio.Pedido.InfPedidoCancelamento.IdentificacaoNfse.CpfCnpj.Item, "TamanhoNumeroNotaPrefeitura");
                int tamanhoNumero = 0; // quantidade de caracteres que a prefeitura espera do numero

                if (tamanhoNumeroPrefeitura != "" && int.TryParse(tamanhoNumeroPrefeitura, out tamanhoNumero))
                {
                    //Prefeitura 9 caracteres, pegar 4 primeiros caracteres do beltaro para os 5 primeiros da prefeitura, completar com 0 ate ficar 9 caracteres (existem lotes antigos que são de 5 digitos e tem q entrar em 9)
                    if (tamanhoNumero != 15)
                    {
                        string numero = orig.CancelarNfseEnvio.Pedido.InfPedidoCancelamento.IdentificacaoNfse.Numero;

                        string ano = numero.Substring(0, 4);
                        string valorNumero = long.Parse(numero.Substring(4)).ToString();
                        // Any length other than 15 rebuilds the number as its first four
                        // characters plus the rest without leading zeros, zero-padded to length -
                        // 4. For example "123400056" with length 9 gives "1234" + "56" padded to
                        // five characters, "00056", so "123400056".
                        int valorZeros = tamanhoNumero - 4;
                        // Novo valor de chamada para consulta na pasta de lotes
                        numeroNota = ano + valorNumero.PadLeft(valorZeros, '0');
                        chave = orig.CancelarNfseEnvio.Pedido.InfPedidoCancelamento.IdentificacaoNfse.CpfCnpj.Item + "." + numeroNota;

                        Log.WriteLine("numerochave2: " + numeroNota);
                        Log.WriteLine("chave2: " + chave); 
                    }
                }
                Log.WriteLine("Chave: " + chave);

                // Reading the file and everything before it is inside the try, so a short or
                // non-numeric note number, an invalid key and a missing file all produce the same
                // "not found" error below.
                StreamReader leitor = new StreamReader(CaminhoLote(chave));

                string numeroRps = leitor.ReadLine();
                string serieRps = leitor.ReadLine();
                string tipoRps = leitor.ReadLine();
                string dataRps = leitor.ReadLine();
                string dataEmissao = leitor.ReadLine();
                string numeroNotaLote = leitor.ReadLine();
                string chaveSeguranca = leitor.ReadLine();
                // The eighth line exists only in the note-number file, which is the one written
                // with the municipality name.
                string cidade = leitor.ReadLine();
                leitor.Close();

                dest.chaveSeguranca = chaveSeguranca;
                dest.codigoMunicipio = RetornaDescTXT(cidade, "Municipiosd2ti.txt");
                // dtEmissao is the fifth line, the time the plugin recorded at send, not the RPS
                // emission date.
                dest.dtEmissao = dataEmissao;
                // The stored note number goes through FunGenericas.retornaNumeroNfse before it is
                // sent.
                dest.numeroNota = FunGenericas.retornaNumeroNfse(numeroNotaLote);
                Log.WriteLine("Numero nota: " + dest.numeroNota);
                }
            catch(Exception ex)
            {
                Log.WriteLine("ERRO ConverteCancelarNfseEnvio(): " + ex.ToString());
                // Error XML with code 99 naming the key that was tried; BeltaroCancelarNfse
                // returns it as is without calling the service.
                erro = "<CancelarNfseEnvioResposta xmlns=\"http://www.abrasf.org.br/nfse.xsd\"><ListaMensagemRetorno><MensagemRetorno><Codigo>99</Codigo><Mensagem>Arquivo " + chave + " não encontrado na pasta lotes!</Mensagem></MensagemRetorno></ListaMensagemRetorno></CancelarNfseEnvioResposta>";
            }
                                
            return dest;
        }

        /// <summary>
        /// Turns the service's cleaned-up reply into a CancelarNfseResposta. A numeroNota element
        /// in the reply means success; otherwise every erro element becomes a message, and any
        /// exception becomes a fixed E99 message.
        /// </summary>
        public string ConverteCancelarNfseResposta(string orig, BeltaroCancelarNfseEnvio envio)
        {
            string resultado = "";
            try
            {
                XmlDocument xmlret = new XmlDocument();
                xmlret.XmlResolver = null;

                xmlret.LoadXml(orig);
                XmlNodeList elem_numeroNota = xmlret.GetElementsByTagName("numeroNota", "*");
               
                // On success the confirmation is built from the original request and the current
                // time by MontaRetCancelamento; nothing else from the reply is used.
                if (elem_numeroNota != null && elem_numeroNota.Count > 0)
                {
                    resultado = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>" + "<CancelarNfseResposta xmlns=\"http://www.abrasf.org.br/nfse.xsd\">" + MontaRetCancelamento(orig, envio) + "</CancelarNfseResposta>";
                }
                else
                {                    
                    XmlNodeList elem_erro = xmlret.GetElementsByTagName("erro", "*");
                    string MensagemRet = "";

                    foreach (XmlNode erro in elem_erro)
                    {
                        // Code and message are taken by child position, first then second, not by
                        // element name, so the order of the reply's erro children matters. An erro
                        // with fewer than two children throws and ends in the E99 catch.
                        MensagemRet += "<MensagemRetorno><Codigo>" + erro.ChildNodes.Item(0).InnerText + "</Codigo><Mensagem>" + erro.ChildNodes.Item(1).InnerText + "</Mensagem></MensagemRetorno>";
                    }
                    resultado = "<CancelarNfseResposta xmlns=\"http://www.abrasf.org.br/nfse.xsd\"><ListaMensagemRetorno>" + MensagemRet + "</ListaMensagemRetorno></CancelarNfseResposta>";
                }
            }
            catch(Exception ex)
            {
                Log.WriteLine("ERRO ConverteCancelarNfseResposta(): " + ex.ToString());
                // Unparseable replies and unexpected error shapes end here with code E99 and a
                // pointer to the log.
                resultado = "<CancelarNfseResposta xmlns=\"http://www.abrasf.org.br/nfse.xsd\"><ListaMensagemRetorno><MensagemRetorno><Codigo>E99</Codigo><Mensagem>Erro de exceção no plugin_d2ti</Mensagem><Correcao>Verficiar Log do integrador para identificar erro.</Correcao></MensagemRetorno></ListaMensagemRetorno></CancelarNfseResposta>";
            }

            return resultado;
        }

        /// <summary>
        /// Posts a ready SOAP envelope to url and returns the response body as text. Errors are not
        /// caught; a failed request or a non-success HTTP status throws WebException to the caller.
        /// </summary>
        private string Transmite(string url, X509Certificate2 certificado, string operacao, string soap)
        {
            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);

            // The client certificate is attached only for https addresses, checked
            // case-insensitively.
            if (url.ToLower().StartsWith("https"))
            {
                req.ClientCertificates.Add(certificado);
            }

            Log.WriteLine("URL teste" + url);

            req.Method = "POST";
            req.ContentType = "text/xml; charset=utf-8";

            // The SOAPAction header is the fixed prefix plus the operation name, for example
            // "CancelarNfse".
            string SOAPAction = "http://nfse.abrasf.org.br/" + operacao;
            req.Headers.Add("SOAPAction", SOAPAction);

            UTF8Encoding encoding = new UTF8Encoding();
            byte[] Datapost = encoding.GetBytes(soap);
            // ContentLength is set from the UTF-8 byte count, not the character count, before the
            // request stream is opened.
            req.ContentLength = Datapost.Length;
            Stream PostData = req.GetRequestStream();
            PostData.Write(Datapost, 0, Datapost.Length);
            PostData.Close();

            // The response is read to the end with the StreamReader's default encoding detection.
            WebResponse resp = req.GetResponse();
            StreamReader reader = new StreamReader(resp.GetResponseStream());
            string Resp = reader.ReadToEnd();
            reader.Close();
            return Resp;
        }

        /// <summary>
        /// Builds the inner confirmation XML from the request only: note number, CPF/CNPJ,
        /// inscrição municipal and municipality code as the caller sent them, with the current
        /// local time.
        /// </summary>
        public string MontaRetCancelamento(string respPrefeitura, BeltaroCancelarNfseEnvio envio)
        {                        
            string numeroNota = envio.CancelarNfseEnvio.Pedido.InfPedidoCancelamento.IdentificacaoNfse.Numero;
            string cpfCnpj = envio.CancelarNfseEnvio.Pedido.InfPedidoCancelamento.IdentificacaoNfse.CpfCnpj.Item;                        
            string dataHora = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss");

            // CodigoCancelamento is always 2, and the identifier is always placed in a Cnpj
            // element, even when it is a CPF.
            string retorno = "<RetCancelamento><NfseCancelamento versao=\"2.01\"><Confirmacao><Pedido><InfPedidoCancelamento><IdentificacaoNfse><Numero>" + numeroNota + "</Numero><CpfCnpj><Cnpj>" + cpfCnpj + "</Cnpj></CpfCnpj><InscricaoMunicipal>" + envio.CancelarNfseEnvio.Pedido.InfPedidoCancelamento.IdentificacaoNfse.InscricaoMunicipal + "</InscricaoMunicipal><CodigoMunicipio>" + envio.CancelarNfseEnvio.Pedido.InfPedidoCancelamento.IdentificacaoNfse.CodigoMunicipio.ToString() + "</CodigoMunicipio></IdentificacaoNfse><CodigoCancelamento>2</CodigoCancelamento></InfPedidoCancelamento></Pedido><DataHora>" + dataHora + "</DataHora></Confirmacao></NfseCancelamento></RetCancelamento>";
            return retorno;
        }
        #endregion
    };
}
