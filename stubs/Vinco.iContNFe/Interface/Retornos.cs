// Stand-in for the Vinco NF-e integrator (Vinco.iContNFe) and the SEFAZ authority behind it.
// The reply interfaces the program reads back (src/Vinco.cs), and the internal classes that
// carry them. Only the members the program reads exist. Note the mixed types of the original:
// cStat is int on IRetornoAutorizar / IRetornoInutilizar, string on IRetornoEvento /
// IRetornoCCe, and IRecebida spells it CStat.

namespace Vinco.iContNFe.NFeIntegratorInterOp.Interface
{
    /// <summary>Resposta da autorização (Autorizar) e da consulta da nota (Verificar).</summary>
    public interface IRetornoAutorizar
    {
        int cStat { get; }
        string xMotivo { get; }
        string ChaveNFe { get; }
        /// <summary>"dd/MM/yyyy HH:mm:ss"</summary>
        string DataRecebimento { get; }
        string Protocolo { get; }
        string XMLProc { get; }
        string ErrorEnvioEmail { get; }
    }

    /// <summary>Um erro de validação encontrado antes do envio.</summary>
    public interface IErroXSD
    {
        string Descricao { get; }
        string Titulo { get; }
    }

    /// <summary>Resposta da consulta de protocolo (ConsultaProtocolo).</summary>
    public interface IRecebida
    {
        int CStat { get; }
        /// <summary>XML completo da resposta (retConsSitNFe).</summary>
        string Mensagem { get; }
    }

    /// <summary>Resposta do evento de cancelamento (CancelarPorEvento).</summary>
    public interface IRetornoEvento
    {
        string cStat { get; }
        string xMotivo { get; }
        string Id { get; }
        string nProt { get; }
        string ProcEventoNFe { get; }
        /// <summary>"dd/MM/yyyy HH:mm:ss"</summary>
        string dhRegEvento { get; }
    }

    /// <summary>Resposta da carta de correção (CartaDeCorrecao).</summary>
    public interface IRetornoCCe
    {
        string cStat { get; }
        string xMotivo { get; }
        string Id { get; }
        string nProt { get; }
        string ProcEventoNFe { get; }
        /// <summary>Sempre null: o substituto não desenha PDF.</summary>
        byte[] PDF { get; }
    }

    /// <summary>Resposta da inutilização (InutilizarSemIntegracao).</summary>
    public interface IRetornoInutilizar
    {
        int cStat { get; }
        string xMotivo { get; }
        string Protocolo { get; }
        string XMLRetorno { get; }
        /// <summary>"dd/MM/yyyy HH:mm:ss"</summary>
        string DataRecebimento { get; }
    }

    internal class RetornoAutorizar : IRetornoAutorizar
    {
        public int cStat { get; set; }
        public string xMotivo { get; set; } = "";
        public string ChaveNFe { get; set; } = "";
        public string DataRecebimento { get; set; } = "";
        public string Protocolo { get; set; } = "";
        public string XMLProc { get; set; } = "";
        public string ErrorEnvioEmail { get; set; } = "";
    }

    internal class ErroXSD : IErroXSD
    {
        public ErroXSD(string titulo, string descricao) { Titulo = titulo; Descricao = descricao; }
        public string Descricao { get; }
        public string Titulo { get; }
    }

    internal class Recebida : IRecebida
    {
        public int CStat { get; set; }
        public string Mensagem { get; set; } = "";
    }

    internal class RetornoEvento : IRetornoEvento
    {
        public string cStat { get; set; } = "";
        public string xMotivo { get; set; } = "";
        public string Id { get; set; } = "";
        public string nProt { get; set; } = "";
        public string ProcEventoNFe { get; set; } = "";
        public string dhRegEvento { get; set; } = "";
    }

    internal class RetornoCCe : IRetornoCCe
    {
        public string cStat { get; set; } = "";
        public string xMotivo { get; set; } = "";
        public string Id { get; set; } = "";
        public string nProt { get; set; } = "";
        public string ProcEventoNFe { get; set; } = "";
        public byte[] PDF { get; set; }
    }

    internal class RetornoInutilizar : IRetornoInutilizar
    {
        public int cStat { get; set; }
        public string xMotivo { get; set; } = "";
        public string Protocolo { get; set; } = "";
        public string XMLRetorno { get; set; } = "";
        public string DataRecebimento { get; set; } = "";
    }
}
