/*
 * Helpers for the NFS-e integration: timestamped logging, per-provider settings read from
 * Configurador.xml by the digits of a CPF/CNPJ, small numeric conversions, a canned error response
 * and XSD validation. Both files and the schemas folder are relative paths, so they resolve
 * against the process's current directory.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Schema;
using nfsecomum;

namespace Funcoes
{
    public static class Log
    {
        private const string ARQUIVOLOG = "Integrador.log";

        public static void WriteLine(string linha)
        {
            File.AppendAllText(ARQUIVOLOG, DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + " " + linha + Environment.NewLine);
        }
    }

    public static class FunGenericas
    {
        private const string CONFIGURADOR = "Configurador.xml";

        // Configurador.xml: <Configurador><Prestador CpfCnpj="..."><Token>...</Token><TamanhoNumeroNotaPrefeitura>9</TamanhoNumeroNotaPrefeitura></Prestador></Configurador>
        public static string BuscaComplementosConfigurador(string cpfCnpj, string nome)
        {
            XmlDocument configurador = new XmlDocument();
            configurador.Load(CONFIGURADOR);
            foreach (XmlElement prestador in configurador.DocumentElement.GetElementsByTagName("Prestador"))
            {
                // The attribute is compared with the digits-only input, so it must be stored
                // without punctuation; the first Prestador that matches and has the child element
                // wins.
                if (prestador.GetAttribute("CpfCnpj") == SoNumero(cpfCnpj) && prestador[nome] != null)
                    return prestador[nome].InnerText.Trim();
            }
            // Returned both when no Prestador matches and when the element is missing, so callers
            // cannot tell the two apart.
            return "";
        }

        public static string BuscaChaveConfigurador(string cpfCnpj)
        {
            return BuscaComplementosConfigurador(cpfCnpj, "Token");
        }

        public static string BuscaChaveConfigurador(BeltaroEnviarLoteRpsEnvio envio)
        {
            // The request must carry LoteRps.CpfCnpj; a null anywhere on that path throws before
            // the lookup.
            return BuscaChaveConfigurador(envio.EnviarLoteRpsEnvio.LoteRps.CpfCnpj.Item);
        }

        public static string SoNumero(string valor)
        {
            return new string((valor ?? "").Where(char.IsDigit).ToArray());
        }

        public static decimal calculaAliquota(decimal baseCalculo, decimal valor)
        {
            // A zero base returns 0 instead of dividing; e.g. base 1000 and value 25 give 2.50.
            return baseCalculo == 0 ? 0 : Math.Round(valor * 100 / baseCalculo, 2);
        }

        // Número do integrador com mais de 11 dígitos = ano + sequencial: a prefeitura usa só o sequencial
        public static string retornaNumeroNfse(string numero)
        {
            numero = numero.Trim();
            // E.g. "202300000123" (12 digits) drops its first four to "00000123", and long.Parse
            // then yields "123"; non-digit input throws.
            if (numero.Length > 11)
                numero = numero.Substring(4);
            return long.Parse(numero).ToString();
        }
    }

    public static class Rotinas
    {
        public static string OperacaoNaoImplementada(string operacao)
        {
            return "<" + operacao + "Resposta xmlns=\"http://www.abrasf.org.br/nfse.xsd\"><ListaMensagemRetorno><MensagemRetorno><Codigo>E999</Codigo><Mensagem>Operação " + operacao + " não disponível para este município.</Mensagem></MensagemRetorno></ListaMensagemRetorno></" + operacao + "Resposta>";
        }
    }

    public static class ValidadorXml
    {
        public static void ValidaXML(string ns, string arquivoXsd, XmlDocument xml)
        {
            XmlReaderSettings configuracao = new XmlReaderSettings();
            configuracao.ValidationType = ValidationType.Schema;
            configuracao.Schemas.Add(ns, Path.Combine("schemas", arquivoXsd));
            StringBuilder erros = new StringBuilder();
            // Errors are collected rather than thrown, so one exception reports every schema
            // violation.
            configuracao.ValidationEventHandler += (origem, e) => erros.AppendLine(e.Message);

            // Re-reading OuterXml through a validating reader is what runs the schema check; the
            // empty loop only drives the reader.
            using (XmlReader leitor = XmlReader.Create(new StringReader(xml.OuterXml), configuracao))
            {
                while (leitor.Read())
                {
                }
            }

            if (erros.Length > 0)
                throw new Exception("XML inválido pelo schema " + arquivoXsd + ":\r\n" + erros);
        }
    }
}
