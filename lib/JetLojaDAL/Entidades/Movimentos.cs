/*
 * Data classes for sales made through SAT and ECF, in-store returns and boleto settings. A
 * SAT_Pedido owns its SAT_Item list and a single SAT_Cliente reference; a PedVend owns IteVend and
 * FrmVend lists and a single CliVend reference; Acertos owns its AcertoItem list. Each owner's
 * constructor starts its lists empty, while the single customer reference stays null until
 * assigned. Child rows carry the parent's int id. EmissorFiscal and BoletoCFG stand alone.
 */
using System;
using System.Collections.Generic;

namespace JetLojaDAL
{
    /// <summary>Cupom SAT. COD_SIT 0 = normal, 2 a 5 = cancelado.</summary>
    public partial class SAT_Pedido
    {
        public SAT_Pedido()
        {
            SAT_Item = new List<SAT_Item>();
        }

        public int id_SAT { get; set; }
        public DateTime DT_DOC { get; set; }
        /// <summary>
        /// Values outside 0 and 2 to 5, such as 1, fall under neither label in the summary.
        /// </summary>
        public int COD_SIT { get; set; }
        public string NUM_CFE { get; set; }
        public string CHV_SAT { get; set; }
        public decimal Total_Liquido { get; set; }
        /// <summary>
        /// Nullable, unlike Total_Liquido; arithmetic with them needs ?? 0, since in C# 10 + null
        /// gives null rather than 10.
        /// </summary>
        public decimal? VL_DESC { get; set; }
        public decimal? VL_ACRES { get; set; }

        public virtual SAT_Cliente SAT_Cliente { get; set; }
        public virtual ICollection<SAT_Item> SAT_Item { get; set; }
    }

    public partial class SAT_Cliente
    {
        /// <summary>
        /// Same value as the owning SAT_Pedido.id_SAT, which holds a single reference to this row.
        /// </summary>
        public int id_SAT { get; set; }
        /// <summary>
        /// Nullable, so a cupom can name a buyer by cpf_cnpj and nome_razao without a Cliente id.
        /// </summary>
        public int? id_cliente { get; set; }
        public string cpf_cnpj { get; set; }
        public string nome_razao { get; set; }
        public string Endereco { get; set; }
    }

    public partial class SAT_Item
    {
        public int id_SAT_Item { get; set; }
        public int id_SAT { get; set; }
        public string codbar { get; set; }
        /// <summary>
        /// Nullable here, while IteVend.cod_vendedor is a plain int.
        /// </summary>
        public int? cod_vendedor { get; set; }
        public decimal quantidade { get; set; }
        public decimal ValorUnitario { get; set; }
        public decimal? Desconto { get; set; }
        /// <summary>
        /// A bool, whereas IteVend marks this with the string cancelamento and VendaItens with the
        /// bool CanceladoItem.
        /// </summary>
        public bool Cancelado { get; set; }
        public int Kit { get; set; }
        public string Obs { get; set; }
    }

    /// <summary>Venda de ECF, identificada por (id_emissor, coo, cro).</summary>
    public partial class PedVend
    {
        public PedVend()
        {
            IteVend = new List<IteVend>();
            FrmVend = new List<FrmVend>();
        }

        public int id_PedVend { get; set; }
        /// <summary>
        /// Text, matching EmissorFiscal.id_emissor.
        /// </summary>
        public string id_emissor { get; set; }
        public int coo { get; set; }
        public int cro { get; set; }
        public DateTime Data_Inicio { get; set; }
        public decimal total_liquido { get; set; }
        /// <summary>
        /// Plain decimals, so an absent discount or surcharge reads 0, unlike SAT_Pedido where both
        /// are nullable.
        /// </summary>
        public decimal desconto { get; set; }
        public decimal acrescimo { get; set; }
        /// <summary>"N" = não cancelada.</summary>
        public string cancelado { get; set; }

        public virtual CliVend CliVend { get; set; }
        public virtual ICollection<IteVend> IteVend { get; set; }
        public virtual ICollection<FrmVend> FrmVend { get; set; }
    }

    public partial class CliVend
    {
        public int id_PedVend { get; set; }
        public int? id_cliente { get; set; }
        public string cpf_cnpj { get; set; }
        public string nome_razao { get; set; }
        public string endereco { get; set; }
    }

    public partial class IteVend
    {
        public int id_IteVend { get; set; }
        public int id_PedVend { get; set; }
        public string codbar { get; set; }
        public int cod_vendedor { get; set; }
        public decimal qtd { get; set; }
        public decimal valorunitario { get; set; }
        public decimal desconto { get; set; }
        /// <summary>"N" = item não cancelado.</summary>
        public string cancelamento { get; set; }
        public string obs { get; set; }
    }

    public partial class FrmVend
    {
        public int id_FrmVend { get; set; }
        public int id_PedVend { get; set; }
        /// <summary>
        /// Text here while FormasPgto.CodForma is an int.
        /// </summary>
        public string codforma { get; set; }
        public string descforma { get; set; }
        public decimal valor { get; set; }
        /// <summary>
        /// Divida, Troca and TEF share names and types with FormasPgto but sit on the row itself,
        /// so reading them needs no lookup of the form.
        /// </summary>
        public bool Divida { get; set; }
        public bool Troca { get; set; }
        public int TEF { get; set; }
        public string obs { get; set; }
    }

    public partial class EmissorFiscal
    {
        public string id_emissor { get; set; }
        public int NumeroSeqDoECF { get; set; }
    }

    /// <summary>Troca / devolução feita na loja.</summary>
    public partial class Acertos
    {
        public Acertos()
        {
            // Starts the item list empty so a new return can take items without a null check.
            AcertoItem = new List<AcertoItem>();
        }

        public int id_Acertos { get; set; }
        public DateTime Data { get; set; }
        public string Tipo { get; set; }
        public string Cpf_Cnpj { get; set; }
        /// <summary>
        /// Defaults to false on a new return.
        /// </summary>
        public bool Cancelado { get; set; }
        public string CHV_NFE_Devolve { get; set; }

        public virtual ICollection<AcertoItem> AcertoItem { get; set; }
    }

    public partial class AcertoItem
    {
        public int id_AcertoItem { get; set; }
        public int id_Acertos { get; set; }
        public string codbar { get; set; }
        public decimal qtd { get; set; }
        /// <summary>
        /// Nullable, so a returned item can be recorded without a unit value.
        /// </summary>
        public decimal? ValorUnitario { get; set; }
    }

    /// <summary>Configuração de boleto bancário (CfgDetalhada = JSON de clBoletoCFG).</summary>
    public partial class BoletoCFG
    {
        public int id_BoletoCFG { get; set; }
        public string DescricaoCFG { get; set; }
        public int banco { get; set; }
        public string agencia { get; set; }
        public string agenciaDV { get; set; }
        public string conta { get; set; }
        public string contaDV { get; set; }
        public string carteira { get; set; }
        public int carteiraTipo { get; set; }
        public int CnabTipo { get; set; }
        /// <summary>
        /// Folder paths held as plain strings; nothing in this class checks that they exist.
        /// </summary>
        public string pastaArqRemessa { get; set; }
        public string pastaArqRetorno { get; set; }
        public string CfgDetalhada { get; set; }
    }
}
