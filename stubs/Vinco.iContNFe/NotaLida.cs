// Stand-in for the Vinco NF-e integrator (Vinco.iContNFe) and the SEFAZ authority behind it.
// One invoice as read from the database (sale, items with their product's NCM, recipient,
// transport, payments) together with the issuer settings, and the checks made before it is
// "sent": a missing required field becomes an IErroXSD entry (Titulo/Descricao).

using System;
using System.Collections.Generic;
using System.Linq;
using Vinco.iContNFe.NFeIntegratorInterOp.Interface;

namespace Vinco.iContNFe.NFeIntegratorInterOp
{
    internal class NotaLida
    {
        public int IdVenda;
        public Linha Venda;
        public Dictionary<string, string> Emitente;
        public List<KeyValuePair<Linha, Linha>> Itens = new List<KeyValuePair<Linha, Linha>>();
        public Linha Destinatario;
        public Linha Cadastro;
        public Linha Transporte;
        public List<Linha> Pagamentos = new List<Linha>();

        public string CnpjEmitente => Formato.Digitos(Emitente["CNPJ"]);
        public string CodigoIbge => Formato.Digitos(Emitente["COD_MUNIC_IBGE"]);
        public string cUF => CodigoIbge.Length >= 2 ? CodigoIbge.Substring(0, 2) : "";
        public int Numero => Venda.Int("Numero") ?? 0;
        /// <summary>Emitida quando é lida para o envio; dt_recebimento é a saída da mercadoria ("Dt. Saída").</summary>
        public readonly DateTime Emissao = DateTime.Now;
        public DateTime Saida => Venda.Data("dt_recebimento") ?? Emissao;

        public int Serie
        {
            get { int s; return int.TryParse(Venda.Txt("Serie"), out s) ? s : -1; }
        }

        public int CRT
        {
            get { int c; return int.TryParse(Emitente["REGIME_TRIBUT"], out c) ? c : 3; }
        }

        /// <summary>Lê a venda e o emitente; com completa, também itens, destinatário, transporte e pagamentos.</summary>
        public static NotaLida Ler(FonteDeDados fonte, int idVenda, bool completa)
        {
            var venda = fonte.LerVenda(idVenda);
            if (venda == null)
                throw new ApplicationException("Venda id " + idVenda + " não encontrada na fonte de dados Retaguarda.");
            var n = new NotaLida { IdVenda = idVenda, Venda = venda, Emitente = fonte.LerEmitente() };
            if (!completa) return n;
            n.Itens = fonte.LerItens(idVenda);
            n.Destinatario = fonte.LerVendaCliente(idVenda);
            int? idCliente = n.Destinatario?.Int("id_cliente");
            if (idCliente.HasValue && idCliente.Value != 0)
                n.Cadastro = fonte.LerCliente(idCliente.Value);
            n.Transporte = fonte.LerTransporte(idVenda);
            n.Pagamentos = fonte.LerPagamentos(idVenda);
            return n;
        }

        /// <summary>Campos obrigatórios ausentes ou inválidos; lista vazia quando a nota pode seguir.</summary>
        public List<IErroXSD> Validar()
        {
            var erros = new List<IErroXSD>();
            Action<string, string> erro = (t, d) => erros.Add(new ErroXSD(t, d));

            // Only the length is checked in this stub. SEFAZ also rejects a CNPJ whose check
            // digits are wrong, so a 14-digit CNPJ accepted here can still be refused.
            if (CnpjEmitente.Length != 14) erro("Emitente", "CNPJ do emitente ausente ou inválido (ESTABELECIMENTO.CNPJ).");
            if (Emitente["RAZAOSOCIAL"].Length == 0) erro("Emitente", "Razão social do emitente ausente (ESTABELECIMENTO.RAZAOSOCIAL).");
            if (Emitente["IE"].Length == 0) erro("Emitente", "Inscrição estadual do emitente ausente (ESTABELECIMENTO.IE).");
            if (CodigoIbge.Length != 7) erro("Emitente", "Código IBGE do município do emitente ausente ou inválido (ESTABELECIMENTO.COD_MUNIC_IBGE).");
            if (Emitente["ESTADO"].Length != 2) erro("Emitente", "UF do emitente ausente (ESTABELECIMENTO.ESTADO).");
            if (Emitente["MUNICIPIO"].Length == 0) erro("Emitente", "Município do emitente ausente (ESTABELECIMENTO.MUNICIPIO).");
            if (Emitente["ENDERECO"].Length == 0) erro("Emitente", "Logradouro do emitente ausente (ESTABELECIMENTO.ENDERECO).");
            if (Emitente["BAIRRO"].Length == 0) erro("Emitente", "Bairro do emitente ausente (ESTABELECIMENTO.BAIRRO).");

            string modelo = Venda.Txt("Modelo");
            if (modelo != "55" && modelo != "HO") erro("NF-e", "Modelo '" + modelo + "' não é NF-e (55).");
            if (Serie < 0 || Serie > 999) erro("NF-e", "Série ausente ou inválida (0 a 999).");
            if (Numero < 1 || Numero > 999999999) erro("NF-e", "Número da nota ausente ou inválido (1 a 999999999).");
            if (Venda.Txt("NaturezaOp_B04").Length == 0) erro("NF-e", "Natureza da operação ausente.");

            string doc = Formato.Digitos(Destinatario?.Txt("cpf_cnpj"));
            // Here too only 11 or 14 digits are required, while SEFAZ also checks the recipient's
            // CPF/CNPJ check digits.
            if (doc.Length != 11 && doc.Length != 14) erro("Destinatário", "CPF/CNPJ do destinatário ausente ou inválido.");
            if (Destinatario == null || Destinatario.Txt("nome_razao").Length == 0) erro("Destinatário", "Nome do destinatário ausente.");

            if (Itens.Count == 0) erro("Itens", "A NF-e não tem itens (det).");
            int nItem = 0;
            foreach (var par in Itens)
            {
                nItem++;
                var it = par.Key;
                string t = "Item " + nItem;
                if (it.Txt("codbar").Length == 0) erro(t, "Código do produto (cProd) ausente.");
                if (it.Txt("Descricao").Length == 0) erro(t, "Descrição do produto (xProd) ausente.");
                if (Formato.Digitos(it.Txt("CFOP")).Length != 4) erro(t, "CFOP ausente ou inválido.");
                string ncm = Formato.Digitos(par.Value?.Txt("clas_fisc"));
                if (ncm.Length != 8 && ncm != "00") erro(t, "NCM ausente ou inválido (cadastro da mercadoria '" + it.Txt("codbar") + "').");
                if (it.Dec("quantidade") == 0) erro(t, "Quantidade (qCom) zerada.");
                if (Formato.Digitos(it.Txt("ICMS_CST")).Length == 0) erro(t, "CST/CSOSN do ICMS ausente.");
                if (Formato.Digitos(it.Txt("PIS_CST")).Length == 0) erro(t, "CST do PIS ausente.");
                if (Formato.Digitos(it.Txt("COFINS_CST")).Length == 0) erro(t, "CST da COFINS ausente.");
            }
            return erros;
        }

        /// <summary>infCpl sem as marcas ";&lt;infAuto:" e ":infAuto&gt;" que o programa guarda nela.</summary>
        public string InformacaoComplementar()
        {
            return Venda.Txt("infCpl").Replace(";<infAuto:", "; ").Replace(":infAuto>", "").Trim(' ', ';');
        }
    }
}
