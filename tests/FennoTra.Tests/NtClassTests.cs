/*
 * Pins down the NtClass string, document-number and check-digit helpers with xUnit theories, each
 * row giving an input and the result it must give, plus one form test on which thread may lay out
 * an owner window. The tests share no state, and each builds its input inline.
 */
using System.Threading;
using System.Windows.Forms;
using NtClass.Code;
using ntClass.Code;
using Xunit;

namespace FennoTra.Tests
{
    /// <summary>
    /// The helpers of NtClass that the invoice rules rest on.
    /// </summary>
    public class NtClassTests
    {
        /// <summary>
        /// The rows show the mapping rule: each character of the second argument becomes the
        /// character at the same position in the third, or is removed when the third is shorter. So
        /// "abcab" with "ab" and "x" turns a into x and drops b, giving "xcx". A null source gives
        /// "".
        /// </summary>
        [Theory]
        [InlineData("123.456.789-09", ".,-/\\ ", "", "12345678909")]
        [InlineData("abcab", "ab", "x", "xcx")]
        [InlineData(null, "a", "", "")]
        public void ChrTran_troca_ou_apaga_cada_caractere_do_conjunto(string origem, string de, string para, string esperado)
        {
            Assert.Equal(esperado, origem.ChrTran(de, para));
        }

        /// <summary>
        /// The occurrence picks the nth delimiter pair, and incluir keeps the delimiters in the
        /// result. A missing closing delimiter, too few occurrences or no marks at all give "".
        /// With the fifth argument false, a difference in case ("[CHNFE:" against "[chnfe:") finds
        /// nothing.
        /// </summary>
        [Theory]
        [InlineData("<xP>1</xP> <xP>22</xP>", "<xP>", "</xP>", 1, false, "1")]
        [InlineData("<xP>1</xP> <xP>22</xP>", "<xP>", "</xP>", 2, false, "22")]
        [InlineData("obs <nI>7</nI> fim", "<nI>", "</nI>", 1, true, "<nI>7</nI>")]
        [InlineData("a;<infAuto:texto:infAuto>", ";<infAuto:", ":infAuto>", 1, true, ";<infAuto:texto:infAuto>")]
        [InlineData("<xP>1</xP>", "<xP>", "</xP>", 2, false, "")]
        [InlineData("<xP>1", "<xP>", "</xP>", 1, false, "")]
        [InlineData("sem marcas", "<nI>", "</nI>", 1, true, "")]
        [InlineData("[chnfe:1]", "[CHNFE:", "]", 1, false, "")]
        [InlineData(null, "<xP>", "</xP>", 1, false, "")]
        public void StrExtract_devolve_o_texto_entre_delimitadores(string origem, string inicio, string fim, int ocorrencia, bool incluir, string esperado)
        {
            Assert.Equal(esperado, Util.StrExtract(origem, inicio, fim, ocorrencia, false, incluir));
        }

        /// <summary>
        /// With only three arguments, the first pair is taken and its delimiters are left out.
        /// </summary>
        [Fact]
        public void StrExtract_com_tres_argumentos_deixa_os_delimitadores_de_fora()
        {
            Assert.Equal("livre", Util.StrExtract("x<ID>livre</ID>y", "<ID>", "</ID>"));
        }

        /// <summary>
        /// One valid number, then each check digit altered in turn, a ten-digit number and a number
        /// of repeated digits, all refused.
        /// </summary>
        [Theory]
        [InlineData("52998224725", true)]
        [InlineData("52998224724", false)]
        [InlineData("52998224715", false)]
        [InlineData("5299822472", false)]
        [InlineData("11111111111", false)]
        public void IsCpf_confere_os_digitos(string cpf, bool valido)
        {
            Assert.Equal(valido, Validacao.IsCpf(cpf));
        }

        /// <summary>
        /// The alphanumeric row, altered check digits, thirteen digits and all zeros are each
        /// refused.
        /// </summary>
        [Theory]
        [InlineData("11222333000181", true)]
        [InlineData("12ABC34501DE35", false)]
        [InlineData("11222333000182", false)]
        [InlineData("11222333000191", false)]
        [InlineData("1122233300018", false)]
        [InlineData("00000000000000", false)]
        public void IsCnpj_confere_os_digitos(string cnpj, bool valido)
        {
            Assert.Equal(valido, Validacao.IsCnpj(cnpj));
        }

        [Theory]
        // Example of the NF-e taxpayer manual: weighted sum 644, digit 11 - 644 % 11 = 5.
        [InlineData("52060433009911002506550120000007800267301615")]
        // Weighted sum 462, remainder 0: the digit is 0.
        [InlineData("35240111222333000181550010000001231123456780")]
        public void Modulo11_da_o_digito_da_chave_de_acesso(string chave)
        {
            // Index 43 is the 44th character, the key's own check digit, compared with the digit
            // computed over the first 43.
            Assert.Equal(chave.Substring(43, 1), DigitoModulos.Modulo11(chave.Substring(0, 43)));
        }

        /// <summary>
        /// Sair: Mono's message boxes and the program's dialogs are finalized at exit, and each
        /// lets go of its owner there; the owner is not laid out on that thread (its fonts are gone).
        /// </summary>
        [Fact]
        public void Tela_nao_e_reorganizada_pela_thread_que_solta_um_dialogo()
        {
            using (var dono = new NtClass.Forms.ntFormBase())
            {
                dono.Show();
                var dialogo = new Form { Owner = dono };
                int reorganizacoes = 0;
                dono.Layout += (s, e) => reorganizacoes++;
                // Dropping the owner from another thread, the way a finalizer would, must raise no
                // Layout on the owner.
                var finalizador = new Thread(() => dialogo.Owner = null);
                finalizador.Start();
                finalizador.Join();
                Assert.Equal(0, reorganizacoes);
                // A layout on the test thread counts once, which shows the handler is wired and
                // that the zero above is not just a silent event.
                dono.PerformLayout();
                Assert.Equal(1, reorganizacoes);
            }
        }
    }
}
