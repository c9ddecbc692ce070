// Stand-in for the Vinco NF-e integrator (Vinco.iContNFe) and the SEFAZ authority behind it.
// The 44-digit access key (cUF, AAMM, CNPJ, model, series, number, emission type, cNF, check
// digit) and the small formatting helpers shared by the other files.

using System;
using System.Globalization;
using System.Linq;

namespace Vinco.iContNFe.NFeIntegratorInterOp
{
    internal static class ChaveAcesso
    {
        private static readonly Random sorteio = new Random();

        /// <summary>
        /// cUF(2) AAMM(4) CNPJ(14) mod(2) serie(3) nNF(9) tpEmis(1) cNF(8) cDV(1).
        /// </summary>
        public static string Montar(string cUF, DateTime emissao, string cnpj, int serie, int nNF, int tpEmis, int cNF)
        {
            string base43 = cUF.PadLeft(2, '0') + emissao.ToString("yyMM", CultureInfo.InvariantCulture) + cnpj.PadLeft(14, '0') + "55"
                + serie.ToString("000") + nNF.ToString("000000000") + tpEmis.ToString("0") + cNF.ToString("00000000");
            return base43 + DigitoVerificador(base43);
        }

        /// <summary>Módulo 11, pesos 2..9 a partir da direita; resto 0 ou 1 dá dígito 0.</summary>
        public static int DigitoVerificador(string digitos)
        {
            int soma = 0, peso = 2;
            for (int i = digitos.Length - 1; i >= 0; i--)
            {
                soma += (digitos[i] - '0') * peso;
                peso = peso == 9 ? 2 : peso + 1;
            }
            int dv = 11 - soma % 11;
            return dv >= 10 ? 0 : dv;
        }

        public static bool Valida(string chave)
        {
            return chave != null && chave.Length == 44 && chave.All(char.IsDigit)
                && DigitoVerificador(chave.Substring(0, 43)) == chave[43] - '0';
        }

        /// <summary>cNF aleatório de 8 dígitos, diferente do número da nota.</summary>
        public static int SortearCNF(int nNF)
        {
            lock (sorteio)
            {
                int c;
                do c = sorteio.Next(1, 100000000); while (c == nNF % 100000000);
                return c;
            }
        }
    }

    internal static class Formato
    {
        public static string Digitos(string s) => new string((s ?? "").Where(char.IsDigit).ToArray());

        public static string V2(decimal v) => v.ToString("0.00", CultureInfo.InvariantCulture);
        public static string V4(decimal v) => v.ToString("0.0000", CultureInfo.InvariantCulture);
        public static string V10(decimal v) => v.ToString("0.0000000000", CultureInfo.InvariantCulture);

        /// <summary>O formato que o programa lê de volta: "dd/MM/yyyy HH:mm:ss".</summary>
        public static string DataPrograma(DateTime d) => d.ToString("dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture);

        /// <summary>Formato das datas no XML da NF-e: "yyyy-MM-ddTHH:mm:ss-03:00".</summary>
        public static string DataXml(DateTime d) => d.ToString("yyyy-MM-ddTHH:mm:sszzz", CultureInfo.InvariantCulture);
    }
}
