/*
 * Runs one plugin operation, named by the first argument, and prints the plugin's reply to
 * standard output. Most operations read their request from the XML file given as the second
 * argument. Main creates one plugin, asks it once for its production and homologation URLs, then
 * dispatches. Le turns the request file into the type that operation expects. The exit code is 0
 * on success, 1 when the dispatch throws, and 2 for an unknown operation.
 */
using System;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Xml.Serialization;
using nfsecomum;

namespace example
{
    // Faz a parte do integrador: mono example.exe <Operacao> [requisicao.xml]
    public static class Program
    {
        public static int Main(string[] args)
        {
            // Culture-sensitive formatting and parsing on this thread then follow pt-BR
            // conventions.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("pt-BR");
            IPluginSolucao plugin = new plugins.plugin_d2ti();
            string producao = "";
            string homologacao = "";
            string resposta = "";
            // This call sits outside the try, so an exception here is not turned into exit code 1.
            plugin.RetornaURLs(ref producao, ref homologacao);

            try
            {
                switch (args[0])
                {
                    case "Versao":
                        plugin.Versao(ref resposta);
                        break;
                    case "RetornaURLs":
                        resposta = "produção: " + producao + Environment.NewLine + "homologação: " + homologacao;
                        break;
                    case "EnviarLoteRps":
                        BeltaroEnviarLoteRpsEnvio envio = Le<BeltaroEnviarLoteRpsEnvio>(args[1]);
                        // Only Ambiente equal to "h" selects homologation; any other value, null
                        // included, uses production.
                        plugin.BeltaroEnviarLoteRps(envio, envio.Ambiente == "h" ? homologacao : producao, null, ref resposta);
                        break;
                    case "EnviarLoteRpsSincrono":
                        BeltaroEnviarLoteRpsEnvio envioSincrono = Le<BeltaroEnviarLoteRpsEnvio>(args[1]);
                        // The literals 3 and 5 fill tentativas and intervalo.
                        plugin.BeltaroEnviarLoteRpsSincrono(envioSincrono, envioSincrono.Ambiente == "h" ? homologacao : producao, null, 3, 5, ref resposta);
                        break;
                    case "ConsultarLoteRps":
                        // Both lot and RPS queries always go to the production URL, whatever the
                        // request holds.
                        plugin.BeltaroConsultarLoteRps(Le<BeltaroConsultarLoteRpsEnvio>(args[1]), producao, null, ref resposta);
                        break;
                    case "ConsultarNfseRps":
                        plugin.BeltaroConsultarNfseRps(Le<BeltaroConsultarNfseRpsEnvio>(args[1]), producao, null, ref resposta);
                        break;
                    case "ConsultarNfse":
                        BeltaroConsultarNfseEnvio consulta = Le<BeltaroConsultarNfseEnvio>(args[1]);
                        plugin.BeltaroConsultarNfse(consulta, consulta.Ambiente == "h" ? homologacao : producao, null, ref resposta);
                        break;
                    case "CancelarNfse":
                        BeltaroCancelarNfseEnvio cancelamento = Le<BeltaroCancelarNfseEnvio>(args[1]);
                        plugin.BeltaroCancelarNfse(cancelamento, cancelamento.Ambiente == "h" ? homologacao : producao, null, ref resposta);
                        break;
                    default:
                        Console.Error.WriteLine("Operação desconhecida: " + args[0]);
                        // Returns before anything is written to standard output.
                        return 2;
                }
            }
            catch (Exception ex)
            {
                // A missing args[0] or args[1] also ends here, as an index exception.
                Console.Error.WriteLine(ex.Message);
                return 1;
            }

            Console.WriteLine(resposta);
            return 0;
        }

        /// <summary>
        /// Deserializes the whole file as T and disposes the reader. A missing file or XML that
        /// doesn't match T throws, and Main catches it.
        /// </summary>
        private static T Le<T>(string arquivo)
        {
            using (StreamReader leitor = new StreamReader(arquivo))
                return (T)new XmlSerializer(typeof(T)).Deserialize(leitor);
        }
    }
}
