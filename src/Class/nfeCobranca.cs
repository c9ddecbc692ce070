/*
 * Holds a note's billing state (invoice fields, installments and payments) and recalculates the
 * derived values whenever one of them changes. The constructor connects each editable field's
 * valueChanged, and each list's ListChanged, to Atualizar. Atualizar's string argument chooses
 * which recalculation sections run. The constructor then calls Atualizar once with "Init".
 * Installments are renumbered by due date on every list change. Atualizar also reads the owning
 * ntNFe's finality and totals and asks it to split the discount, so that note is shared state for
 * every section except "Fatura".
 */
using System;
using System.ComponentModel;
using System.Linq;
using ntClass.Extensions;
using NtClass.Controls;

namespace FennoTra.Class {
    public class nfeCobranca {
        /// <summary>
        /// Owning note, read by Atualizar for Finalidade, Totais and the discount split.
        /// </summary>
        private ntNFe nfe;
        
        public ntCampo<string> FaturaNumero = new ntCampo<string>("") {MaxLength = 60};
        public ntCampo<decimal> FaturaValorOriginal = new ntCampo<decimal>(0m);
        public ntCampo<decimal> FaturaDesconto = new ntCampo<decimal>(0m);
        public ntCampo<decimal> FaturaValorLiquido = new ntCampo<decimal>(0m);

        public ntCampo<decimal> Desconto = new ntCampo<decimal>(0);
        public SortableBindingList<nfeDuplicata> Duplicatas = new SortableBindingList<nfeDuplicata>();
        public SortableBindingList<nfePagamento> Pagamentos = new SortableBindingList<nfePagamento>();
        public ntCampo<decimal> TotalPagamentos = new ntCampo<decimal>(0);
        public ntCampo<decimal> Troco = new ntCampo<decimal>(0);
        
        /// <summary>
        /// TotalPagamentos, Troco and FaturaValorLiquido are disabled because Atualizar computes
        /// them rather than the user typing them.
        /// </summary>
        public nfeCobranca(ntNFe Nfe) {
            nfe = Nfe;
            TotalPagamentos.Habilitado = false;
            Troco.Habilitado = false;
            FaturaValorLiquido.Habilitado = false;
            
            Pagamentos.ListChanged += Pagamentos_ListChanged;
            // FaturaNumero also triggers "Fatura" because the three invoice-value fields are
            // enabled only while it is non-blank.
            FaturaNumero.valueChanged = () => Atualizar("Fatura");
            FaturaValorOriginal.valueChanged = () => Atualizar("Fatura");
            FaturaDesconto.valueChanged = () => Atualizar("Fatura");
            Desconto.valueChanged = () => Atualizar("Desconto");
            Duplicatas.ListChanged += Duplicatas_ListChanged;
            // With the default empty FaturaNumero this leaves the invoice-value fields disabled
            // and sets FaturaValorLiquido to 0 - 0 = 0.
            Atualizar("Init");
        }
        
        /// <summary>
        /// Gives installments sequential three-digit numbers in due-date order. For example, items
        /// due on days 30, 10 and 20 become "003", "001" and "002". OrderBy is stable, so
        /// installments with the same due date keep their current relative order.
        /// </summary>
        private void Duplicatas_ListChanged(object sender, ListChangedEventArgs e) {
            var itens = Duplicatas.OrderBy(o => o.DataVencimento);
            bool precisaAtualizar = false;
            int parcela = 1;
            foreach (var item in itens) {
                // Only the numbers that differ are rewritten, and the list is sorted only if
                // something changed. If the sort raises ListChanged again, the re-entered pass
                // finds every number already correct and stops.
                if (item.NumeroDuplicata != parcela.ToString("000")) {
                    item.NumeroDuplicata = parcela.ToString("000");
                    precisaAtualizar = true;
                }

                parcela++;
            }

            if (precisaAtualizar)
                Duplicatas.Sort("DataVencimento", ListSortDirection.Ascending);
        }
        
        private void Pagamentos_ListChanged(object sender, ListChangedEventArgs e) {
            Atualizar("Pagamentos");
        }

        /// <summary>
        /// Each block runs only when campo names it, so one call can run several blocks.
        /// "Pagamentos" updates the payment total before the change block, and "Desconto" splits
        /// the discount before the change is recomputed.
        /// </summary>
        public void Atualizar(string campo) {
            // For Ajuste or Devolução notes this only shows a timed notice if payment data already
            // exists; the values themselves are left in place here.
            if (campo.InList("Finalidade")) {
                if (nfe.Finalidade.Value == nfeFinalidade.Ajuste || nfe.Finalidade.Value == nfeFinalidade.Devolução)
                    if (Desconto.Value != 0m || FaturaValorLiquido.Value != 0m || TotalPagamentos.Value != 0m)
                        ntClass.Forms.WaitWindow.NoWait("Não é permitido informar dados de pagamento em notas de Ajuste ou Devolução.\nEsses dados serão apagados ao salvar essa nota", 5);

                // Every payment-related field follows the same rule: it is enabled unless the note
                // is Ajuste or Devolução.
                nfe.Pagamento.Habilitado = nfe.Finalidade.Value != nfeFinalidade.Ajuste && nfe.Finalidade.Value != nfeFinalidade.Devolução;
                Desconto.Habilitado = nfe.Finalidade.Value != nfeFinalidade.Ajuste && nfe.Finalidade.Value != nfeFinalidade.Devolução;
                FaturaDesconto.Habilitado = nfe.Finalidade.Value != nfeFinalidade.Ajuste && nfe.Finalidade.Value != nfeFinalidade.Devolução;
                FaturaNumero.Habilitado = nfe.Finalidade.Value != nfeFinalidade.Ajuste && nfe.Finalidade.Value != nfeFinalidade.Devolução;
                FaturaValorLiquido.Habilitado = nfe.Finalidade.Value != nfeFinalidade.Ajuste && nfe.Finalidade.Value != nfeFinalidade.Devolução;
                FaturaValorOriginal.Habilitado = nfe.Finalidade.Value != nfeFinalidade.Ajuste && nfe.Finalidade.Value != nfeFinalidade.Devolução;
            }
            
            // A later "Fatura" or "Init" call sets the three invoice-value flags from FaturaNumero
            // alone, whatever the note's Finalidade is.
            if (campo.InList("Fatura", "Init")) {
                FaturaValorOriginal.Habilitado = !string.IsNullOrWhiteSpace(FaturaNumero.Value);
                FaturaValorLiquido.Habilitado = !string.IsNullOrWhiteSpace(FaturaNumero.Value);
                FaturaDesconto.Habilitado = !string.IsNullOrWhiteSpace(FaturaNumero.Value);

                // Net invoice value equals original value minus invoice discount. For example, 100
                // - 15 gives 85. Nothing here stops the result from going negative.
                FaturaValorLiquido.Value = FaturaValorOriginal.Value - FaturaDesconto.Value;
            }
            
            if (campo.InList("Desconto")) {
                nfe.RatearDesconto();
            }
            
            if (campo.InList("Pagamentos")) {
                // An empty payment list gives a total of 0.
                decimal total = 0m;
                foreach (nfePagamento item in Pagamentos) {
                    total += item.Valor;
                }

                TotalPagamentos.Value = total;
            }

            if (campo.InList("Pagamentos", "Desconto", "Troco")) {
                // Change is the amount paid beyond the note total, and it never goes below zero.
                // For example, 120 paid on a 100 note gives 20; 80 paid gives -20, which is
                // clamped to 0.
                Troco.Value = TotalPagamentos.Value - nfe.Totais.TotalNota.Value;
                if (Troco.Value < 0m)
                    Troco.Value = 0m;
            }
        }
    }

    public class nfeDuplicata {
        public string NumeroDuplicata { get; set; }

        public DateTime DataVencimento { get; set; }

        public decimal ValorDuplicata { get; set; }
        
        public nfeDuplicata() {
            // Date drops the time part, so a new installment is due at midnight of the current
            // day.
            DataVencimento = DateTime.Now.Date;
        }
    }

    public class nfePagamento {
        public string CodForma { get; set; }

        /// <summary>
        /// Codes that are not listed, such as 6 to 9 or 20, give an empty string.
        /// </summary>
        public string Descricao {
            get { 
                switch (TipoPagamento) {
                    case 1: return "Dinheiro";
                    case 2: return "Cheque";
                    case 3: return "Cartão de Crédito";
                    case 4: return "Cartão de Débito";
                    case 5: return "Crédito Loja";
                    case 10: return "Vale Alimentação";
                    case 11: return "Vale Refeição";
                    case 12: return "Vale Presente";
                    case 13: return "Vale Combustível";
                    case 14: return "Duplicata Mercantil";
                    case 15: return "Boleto Bancário";
                    case 16: return "Depósito Bancário";
                    case 17: return "Pagamento Instantâneo (PIX)";
                    case 18: return "Transferência bancária, Carteira Digital";
                    case 19: return "Programa de Fidelidade, Cashback, Crédito Virtual";
                    case 90: return "Sem pagamento";
                    case 99: return "Outros";
                }

                return "";
            }
        }
        
        public int TipoPagamento { get; set; }
        
        public decimal Valor { get; set; }
        
        public int Tef { get; set; }
        
        public string CnpjAdmCDC { get; set; }
        
        public int? CodAdmCDC { get; set;}
        
        public string Bandeira { get; set; }
        
        public string Autorizacao { get; set; }
        
        public bool Divida { get; set; }
        
        public bool Troca { get; set; }

        public string Obs { get; set; }


        /// <summary>
        /// CodAdmCDC, Divida, Troca and Obs keep their values.
        /// </summary>
        public void Clear() {
            CodForma = "";
            TipoPagamento = 0;
            Valor = 0;
            Tef = 0;
            CnpjAdmCDC = "";
            Bandeira = "";
            Autorizacao = "";
        }
        
        
        /// <summary>
        /// Stores the code and fills in the administrator's CNPJ. A null code clears the CNPJ. If
        /// the lookup returns nothing, the previous CnpjAdmCDC is kept.
        /// </summary>
        public void BuscaAdmCDC(int? codAdmCDC) {
            CodAdmCDC = codAdmCDC;
            if (codAdmCDC == null) CnpjAdmCDC = ""; else {
                var c = JetLojaDAL.DAL.daoFormasPgto.BuscaAdministradoraCDC(codAdmCDC);
                if(c!=null) 
                    CnpjAdmCDC = c.Cnpj;
            }
        }
    }
}
