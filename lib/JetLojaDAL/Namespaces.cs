// Namespaces importados pelo programa (ntNFe.cs, daoVendas.cs) dos quais nada é usado hoje;
// cada um precisa de um tipo para existir.
namespace JetLojaDAL.FiscalParametro
{
    public static class Marcador { }
}

namespace JetLojaDAL.Bancos
{
    public static class Marcador { }
}
