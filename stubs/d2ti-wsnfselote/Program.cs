// Stand-in for d2ti's wsnfselote SOAP service (Balsas-MA and Santa Inês-MA), written here so that
// plugin_d2ti can be run on this machine; it is not d2ti's code. It answers executar(arg0, arg1) on
// http://127.0.0.1:<porta>/{balsas|santaines}/{RecepcaoNFSeService|CancelamentoNFSeService}
// and keeps its notes only while it runs.
// Uso: mono d2ti-wsnfselote.exe <porta> <token> [<token> ...]
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Xml;

namespace stub_d2ti
{
    public class Nota
    {
        public string ChaveSeguranca;
        public bool Cancelada;
    }

    public class ServicoMunicipio
    {
        public string CodigoMunicipio;
        public int Sequencia;
        public Dictionary<string, Nota> Notas = new Dictionary<string, Nota>();
    }

    public class ServidorD2ti
    {
        private const string ENVELOPE = "<soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>{0}</soap:Body></soap:Envelope>";
        private readonly HttpListener listener = new HttpListener();
        private readonly HashSet<string> tokens;
        private readonly Dictionary<string, ServicoMunicipio> municipios = new Dictionary<string, ServicoMunicipio>
        {
            { "balsas", new ServicoMunicipio { CodigoMunicipio = "2101400" } },
            { "santaines", new ServicoMunicipio { CodigoMunicipio = "2109908" } }
        };

        public ServidorD2ti(int porta, IEnumerable<string> tokens)
        {
            this.tokens = new HashSet<string>(tokens);
            listener.Prefixes.Add("http://127.0.0.1:" + porta + "/");
        }

        public static void Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("Uso: mono d2ti-wsnfselote.exe <porta> <token> [<token> ...]");
                Environment.Exit(2);
            }
            new ServidorD2ti(int.Parse(args[0]), args.Skip(1)).Inicia();
            Console.WriteLine("d2ti wsnfselote (stand-in) em http://127.0.0.1:" + args[0] + "/balsas/ e /santaines/");
            Thread.Sleep(Timeout.Infinite);
        }

        public void Inicia()
        {
            listener.Start();
            new Thread(Atende) { IsBackground = true }.Start();
        }

        private void Atende()
        {
            while (listener.IsListening)
            {
                HttpListenerContext contexto = listener.GetContext();
                string[] caminho = contexto.Request.Url.AbsolutePath.Trim('/').Split('/');
                ServicoMunicipio municipio;
                if (caminho.Length != 2 || !municipios.TryGetValue(caminho[0], out municipio) || (caminho[1] != "RecepcaoNFSeService" && caminho[1] != "CancelamentoNFSeService"))
                {
                    contexto.Response.StatusCode = 404;
                    contexto.Response.Close();
                    continue;
                }

                XmlDocument resposta = new XmlDocument();
                try
                {
                    XmlDocument envelope = new XmlDocument();
                    envelope.LoadXml(new StreamReader(contexto.Request.InputStream, Encoding.UTF8).ReadToEnd());
                    XmlDocument cabecalho = Carrega(envelope, "arg0");
                    XmlDocument lote = Carrega(envelope, "arg1");
                    string retorno = caminho[1] == "RecepcaoNFSeService" ? Recepcao(municipio, cabecalho, lote) : Cancelamento(municipio, lote);
                    Console.WriteLine(caminho[0] + "/" + caminho[1] + ": " + retorno);
                    resposta.LoadXml(string.Format(ENVELOPE, "<ns2:executarResponse xmlns:ns2=\"http://wsnfselote.ctaconsult.com.br/\"><return/></ns2:executarResponse>"));
                    resposta.GetElementsByTagName("return")[0].InnerText = retorno;
                }
                catch (Exception ex)
                {
                    contexto.Response.StatusCode = 500;
                    resposta.LoadXml(string.Format(ENVELOPE, "<soap:Fault><faultcode>soap:Server</faultcode><faultstring/></soap:Fault>"));
                    resposta.GetElementsByTagName("faultstring")[0].InnerText = ex.Message;
                }
                byte[] dados = new UTF8Encoding(false).GetBytes(resposta.OuterXml);
                contexto.Response.ContentType = "text/xml; charset=utf-8";
                contexto.Response.OutputStream.Write(dados, 0, dados.Length);
                contexto.Response.Close();
            }
        }

        private static XmlDocument Carrega(XmlDocument envelope, string argumento)
        {
            XmlDocument documento = new XmlDocument();
            documento.LoadXml(envelope.GetElementsByTagName(argumento)[0].InnerText.Trim());
            return documento;
        }

        private static string Valor(XmlDocument documento, string nome)
        {
            XmlNodeList elementos = documento.GetElementsByTagName(nome, "*");
            return elementos.Count > 0 ? elementos[0].InnerText.Trim() : "";
        }

        private List<string> ValidaToken(XmlDocument lote)
        {
            string token = Valor(lote, "token");
            if (token == "")
                return new List<string> { "E01", "Token de autenticação não informado." };
            if (!tokens.Contains(token))
                return new List<string> { "E02", "Token de autenticação inválido." };
            return new List<string>();
        }

        private string Recepcao(ServicoMunicipio municipio, XmlDocument cabecalho, XmlDocument lote)
        {
            List<string> erros = ValidaToken(lote);
            if (Valor(cabecalho, "versao") != "1.00")
                erros.AddRange(new[] { "E03", "Versão do cabeçalho inválida: esperada 1.00." });
            if (Valor(cabecalho, "ambiente") != "1" && Valor(cabecalho, "ambiente") != "2")
                erros.AddRange(new[] { "E04", "Ambiente inválido: esperado 1 ou 2." });
            if (Valor(lote, "codigoMunicipio") == "")
                erros.AddRange(new[] { "E05", "Código do município não informado." });
            if (erros.Count > 0)
                return Retorno(municipio, null, erros, null, null);

            municipio.Sequencia++;
            string ano = DateTime.Now.Year.ToString();
            string numeroNota = ano + municipio.Sequencia.ToString("D5");
            byte[] aleatorio = new byte[5];
            using (RandomNumberGenerator gerador = RandomNumberGenerator.Create())
                gerador.GetBytes(aleatorio);
            Nota nota = new Nota { ChaveSeguranca = BitConverter.ToString(aleatorio).Replace("-", "") };
            municipio.Notas[numeroNota] = nota;
            return Retorno(municipio, ano + municipio.CodigoMunicipio + municipio.Sequencia.ToString("D5"), erros, numeroNota, nota.ChaveSeguranca);
        }

        private string Cancelamento(ServicoMunicipio municipio, XmlDocument lote)
        {
            List<string> erros = ValidaToken(lote);
            string numeroNota = Valor(lote, "numeroNota");
            Nota nota;
            if (erros.Count > 0)
                return Retorno(municipio, null, erros, null, null);
            if (!municipio.Notas.TryGetValue(numeroNota, out nota))
                erros.AddRange(new[] { "E10", "Nota " + numeroNota + " não foi emitida por este município." });
            else if (nota.ChaveSeguranca != Valor(lote, "chaveSeguranca"))
                erros.AddRange(new[] { "E11", "Chave de segurança não confere com a da nota " + numeroNota + "." });
            else if (nota.Cancelada)
                erros.AddRange(new[] { "E12", "Nota " + numeroNota + " já está cancelada." });
            if (erros.Count > 0)
                return Retorno(municipio, null, erros, null, null);

            nota.Cancelada = true;
            return Retorno(municipio, null, erros, numeroNota, null);
        }

        private static string Retorno(ServicoMunicipio municipio, string protocolo, List<string> erros, string numeroNota, string chaveSeguranca)
        {
            StringBuilder xml = new StringBuilder("<retornoNfseLote xmlns=\"http://www.ctaconsult.com/nfse\"><codigoMunicipio>" + municipio.CodigoMunicipio + "</codigoMunicipio>");
            if (protocolo != null)
                xml.Append("<protocolo>" + protocolo + "</protocolo>");
            xml.Append("<codigoStatus>" + (erros.Count > 0 ? "200" : "100") + "</codigoStatus>");
            if (erros.Count > 0)
            {
                xml.Append("<erros>");
                for (int i = 0; i < erros.Count; i += 2)
                    xml.Append("<erro><codigo>" + erros[i] + "</codigo><descricao>" + System.Security.SecurityElement.Escape(erros[i + 1]) + "</descricao></erro>");
                xml.Append("</erros>");
            }
            if (numeroNota != null)
                xml.Append("<numeroNota>" + numeroNota + "</numeroNota>");
            if (chaveSeguranca != null)
                xml.Append("<chaveSeguranca>" + chaveSeguranca + "</chaveSeguranca>");
            return xml.Append("</retornoNfseLote>").ToString();
        }
    }
}
