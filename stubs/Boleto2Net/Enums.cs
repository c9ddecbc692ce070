// Replacement for the Boleto2Net package, which no registry here serves: only the enums
// that the boleto configuration screen (src/Boleto/frmCfgBoleto.cs) fills its combos with.
namespace Boleto2Net
{
    public enum TipoArquivo { CNAB240 = 0, CNAB400 = 1 }

    public enum TipoCarteira
    {
        CarteiraCobrancaSimples = 1, CarteiraCobrancaVinculada = 2, CarteiraCobrancaCaucionada = 3,
        CarteiraCobrancaDescontada = 4, CarteiraCobrancaVendor = 5
    }

    public enum TipoFormaCadastramento { ComRegistro = 1, SemRegistro = 2 }

    public enum TipoImpressaoBoleto { Banco = 1, Empresa = 2 }

    public enum TipoDocumento { Tradicional = 1, Escritural = 2 }

    public enum TipoEspecieDocumento
    {
        NaoDefinido = 0, CH = 1, DM = 2, DMI = 3, DS = 4, DSI = 5, DR = 6, LC = 7, NCC = 8, NCE = 9, NCI = 10,
        NCR = 11, NP = 12, NPR = 13, TM = 14, TS = 15, NS = 16, RC = 17, FAT = 18, ND = 19, AP = 20, ME = 21,
        PC = 22, NF = 23, DD = 24, CPR = 25, WAR = 26, DAE = 27, DAM = 28, DAU = 29, EC = 30, OU = 99
    }
}

namespace Boleto2Net.Exceptions
{
    /// <summary>Erro do componente de boletos.</summary>
    public class Boleto2NetException : System.Exception
    {
        public Boleto2NetException(string mensagem) : base(mensagem) { }
    }
}
