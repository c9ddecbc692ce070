// Namespaces importados pelo programa (ntNFe.cs, daoVendas.cs) dos quais nada é usado hoje;
// cada um precisa de um tipo para existir.
namespace JetLojaDAL.FiscalParametro
{
    /// <summary>Reservado para parâmetros fiscais.</summary>
    public static class ParametroFiscal { }
}

namespace JetLojaDAL.Bancos
{
    /// <summary>Reservado para os cadastros de bancos.</summary>
    public static class CadastroBancos { }
}
