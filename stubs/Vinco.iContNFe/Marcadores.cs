// Stand-in for the Vinco NF-e integrator (Vinco.iContNFe) and the SEFAZ authority behind it.
// This file only makes the two namespaces exist that the program imports without using
// anything from them (src/Class/DAL/Import.cs and src/Class/DAL/Emitente.cs). The marker
// names are chosen so that they never clash with a name those files use.

namespace Vinco.iContNFe
{
    /// <summary>Marcador do namespace Vinco.iContNFe (substituto do integrador Vinco).</summary>
    public static class MarcadorIntegradorVinco { }
}

namespace Vinco.iContNFe.ComponentesNFeIntegrator
{
    /// <summary>Marcador do namespace Vinco.iContNFe.ComponentesNFeIntegrator (substituto).</summary>
    public static class MarcadorComponentesVinco { }
}
