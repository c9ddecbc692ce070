/*
 * Lists earlier sales documents within a date range and copies a chosen one into an NF-e being
 * edited. The sources are pre-NF-e sales, SAT coupons, ECF coupons, NFC-e sales and exchange
 * settlements. Listar picks which sources to query from the NF-e's type and purpose, then refills
 * the shared static Lista. Importar later takes a row from that list and dispatches on its Origem
 * to a per-source routine. Each routine loads the record, fills the recipient if none is set,
 * appends items, discounts, surcharges, payments and a reference to the source, and recalculates
 * totals. Pre-NF-e and settlement imports may also save the NF-e and mark the source as used.
 */
using Boleto2Net;
using ntClass.Forms;
using System;
using System.Collections.Generic;
using System.Linq;
using Vinco.iContNFe;
using ntClass.Extensions;
using NtClass.Code;
using NtClass.Controls.ntDataGridBar;
using System.Windows.Forms;
using NtClass.Enuns;
using NtClass.Controls;
using JetLojaDAL;
using JetLojaDAL.DAL;

namespace FennoTra.Class.DAL
{
    public static class Import
    {
        /// <summary>
        /// Source of an import row. Importar dispatches on it; a Tudo row has no routine, so
        /// importing it does nothing.
        /// </summary>
        public enum origem
        {
            Tudo = 0,
            preNFe = 1,
            NFCe = 2,
            SAT = 3,
            ECF = 4,
            Acerto = 5
        }

        /// <summary>
        /// One candidate row. Id means a different key per Origem: id_Venda for pre-NF-e and NFC-e,
        /// id_SAT, id_Acertos, and for ECF a packed CRO/COO number. Operacao is display text, but
        /// for ECF Importar also reads the emitter id back out of it.
        /// </summary>
        public class itemImport
        {
            public origem Origem { get; set; }
            public int Id { get; set; }
            public DateTime DataHora { get; set; }
            public string Operacao {  get; set; }
            public decimal Valor { get; set; }
            public string Destinatario { get; set; }
            public bool Cancelado { get; set; }
        }

        /// <summary>
        /// Shared by every caller. Listar clears and refills it, and the rows later handed to
        /// Importar come from it.
        /// </summary>
        public static SortableBindingList<itemImport> Lista = new SortableBindingList<itemImport>();

        /// <summary>
        /// Appends rows in a fixed source order: pre-NF-e, SAT, ECF, NFC-e, settlements. A
        /// non-blank cpf_cnpj restricts each source to that customer; a blank or whitespace value
        /// lists everyone. Only Tipo and Finalidade of nfe are read. Lista is cleared first, so an
        /// exception in a later query leaves it holding only the rows added before the failure.
        /// </summary>
        public static void Listar(ntNFe nfe, DateTime dataInicial, DateTime dataFinal, string cpf_cnpj = "")
        {
            Lista.Clear();            
            String cpfCnpj = cpf_cnpj;

            // PRE NFe
            DateTime dataIni = dataInicial.Date;
            // The upper bound is the exclusive midnight after the final day, so the whole final
            // day counts. A record at 23:59 of that day passes; one at 00:00 of the next day
            // doesn't. dataIni likewise drops the time part of the start.
            DateTime dataFin = dataFinal.Date.AddDays(1);
            // Reused by every section below. Each query replaces the previous result before its
            // rows are copied into Lista.
            List<itemImport> lista = null;
            using (Entities db = new Entities(JetLojaSQL.StringConnection()))
            {
                // Pre-NF-e rows are offered only for outgoing NF-e. They are Modelo "55" sales
                // with cod_sit -1. The two query versions differ only in the customer filter.
                // Cancelado is true when any cancellation row exists, including the one
                // Import_PreNFe inserts after saving.
                if (nfe.Tipo.Value == nfeTipoDoc.Saída)
                {
                    if (!String.IsNullOrWhiteSpace(cpfCnpj))
                        lista = db.Vendas.Include("VendaCliente").Include("VendasCancelamento").Where(v => v.dt_recebimento >= dataIni && v.dt_recebimento < dataFin && v.Modelo == "55" && v.cod_sit == -1 && v.VendaCliente != null && v.VendaCliente.cpf_cnpj == cpf_cnpj).Select(v => new itemImport
                        {
                            DataHora = v.dt_nota ?? v.dt_recebimento,
                            Id = v.id_Venda,
                            Destinatario = v.VendaCliente.nome_razao ?? v.VendaCliente.cpf_cnpj,
                            Valor = v.TotalLiquido ?? 0,
                            Operacao = "pré NF-e ",
                            Cancelado = v.VendasCancelamento.Count != 0
                        }).ToList();
                    else lista = db.Vendas.Include("VendaCliente").Include("VendasCancelamento").Where(v => v.dt_recebimento >= dataIni && v.dt_recebimento < dataFin && v.Modelo == "55" && v.cod_sit == -1).Select(v => new itemImport
                    {
                        DataHora = v.dt_nota ?? v.dt_recebimento,
                        Id = v.id_Venda,
                        Destinatario = v.VendaCliente.nome_razao ?? v.VendaCliente.cpf_cnpj,
                        Valor = v.TotalLiquido ?? 0,
                        Operacao = "pré NF-e ",
                        Cancelado = v.VendasCancelamento.Count != 0
                    }).ToList();
                    // The Id is appended to the text after the query. For example, Id 812 gives
                    // "pré NF-e 812", with the literal's trailing space as separator.
                    foreach (itemImport item in lista)
                    {
                        item.Origem = origem.preNFe;
                        item.Operacao += item.Id.ToString();
                        Lista.Add(item);
                    }
                }                

                // SAT
                if (nfe.Tipo.Value == nfeTipoDoc.Saída || (nfe.Tipo.Value == nfeTipoDoc.Entrada && nfe.Finalidade.Value == nfeFinalidade.Devolução))
                {
                    // SAT, ECF and NFC-e are offered for outgoing NF-e and for incoming NF-e with
                    // return purpose. Only COD_SIT 0 coupons pass the filter. Destinatario is
                    // blank when the coupon has no customer, otherwise the name or, failing that,
                    // the CPF/CNPJ.
                    if (!String.IsNullOrWhiteSpace(cpfCnpj))
                        lista = db.SAT_Pedido.Include("SAT_Cliente").Where(s => s.DT_DOC >= dataIni && s.DT_DOC < dataFin && s.COD_SIT == 0 && s.SAT_Cliente != null && s.SAT_Cliente.cpf_cnpj == cpf_cnpj).Select(v => new itemImport
                        {
                            DataHora = v.DT_DOC,
                            Id = v.id_SAT,
                            Destinatario = v.SAT_Cliente == null ? "" : v.SAT_Cliente.nome_razao ?? v.SAT_Cliente.cpf_cnpj,
                            Valor = v.Total_Liquido,
                            Operacao = "SAT " + v.NUM_CFE,
                            Cancelado = (new int[] { 2, 3, 4, 5 }).Contains(v.COD_SIT)
                        }).ToList();
                    else lista = db.SAT_Pedido.Include("SAT_Cliente").Where(s => s.DT_DOC >= dataIni && s.DT_DOC < dataFin && s.COD_SIT == 0).Select(v => new itemImport
                    {
                        DataHora = v.DT_DOC,
                        Id = v.id_SAT,
                        Destinatario = v.SAT_Cliente == null ? "" : v.SAT_Cliente.nome_razao ?? v.SAT_Cliente.cpf_cnpj,
                        Valor = v.Total_Liquido,
                        Operacao = "SAT " + v.NUM_CFE,
                        Cancelado = (new int[] { 2, 3, 4, 5 }).Contains(v.COD_SIT)
                    }).ToList();
                    // The projection leaves Origem unset, so it is stamped here before the row
                    // joins Lista.
                    foreach (itemImport item in lista)
                    {
                        item.Origem = origem.SAT;
                        Lista.Add(item);
                    }
                }

                // ECF
                if (nfe.Tipo.Value == nfeTipoDoc.Saída || (nfe.Tipo.Value == nfeTipoDoc.Entrada && nfe.Finalidade.Value == nfeFinalidade.Devolução))
                {
                    // Id packs the two counters. CRO 3 and COO 1234 give 3 × 10000000 + 1234 =
                    // 30001234, and Import_ECF splits it back. That round trip holds only while
                    // COO stays below 10000000 and the product fits in an int.
                    if (!String.IsNullOrWhiteSpace(cpfCnpj))
                        lista = db.PedVend.Include("CliVend").Where(e => e.Data_Inicio >= dataIni && e.Data_Inicio < dataFin && e.cancelado == "N" && e.CliVend != null && e.CliVend.cpf_cnpj == cpf_cnpj).Select(v => new itemImport
                        {
                            DataHora = v.Data_Inicio,
                            Id = v.cro * 10000000 + v.coo,
                            Destinatario = v.CliVend.nome_razao,
                            Valor = v.total_liquido,
                            Operacao = "ECF " + v.id_emissor,
                            Cancelado = v.cancelado != "N"
                        }).ToList();
                    else lista = db.PedVend.Include("CliVend").Where(e => e.Data_Inicio >= dataIni && e.Data_Inicio < dataFin && e.cancelado == "N").Select(v => new itemImport
                    {
                        DataHora = v.Data_Inicio,
                        Id = v.cro * 10000000 + v.coo,
                        Destinatario = v.CliVend.nome_razao,
                        Valor = v.total_liquido,
                        Operacao = "ECF " + v.id_emissor,
                        Cancelado = v.cancelado != "N"
                    }).ToList();
                    foreach (itemImport item in lista)
                    {
                        item.Origem = origem.ECF;
                        // Operacao becomes "ECF " + emitter id + ":" + packed Id. Importar reads
                        // characters 4 to 11 back as the emitter id, so this layout and an
                        // 8-character emitter id are both relied on.
                        item.Operacao += ":" + item.Id.ToString();
                        Lista.Add(item);
                    }
                }

                // NFCe
                if (nfe.Tipo.Value == nfeTipoDoc.Saída || (nfe.Tipo.Value == nfeTipoDoc.Entrada && nfe.Finalidade.Value == nfeFinalidade.Devolução))
                {
                    // NFC-e filters its date range on dt_nota, while pre-NF-e filters on
                    // dt_recebimento. Only cod_sit values below 200 pass.
                    IQueryable<Vendas> query;
                    if (!String.IsNullOrWhiteSpace(cpfCnpj))
                        query = db.Vendas.Where(v => v.dt_nota >= dataIni && v.dt_nota < dataFin && v.Modelo == "65" && v.VendaCliente.cpf_cnpj == cpfCnpj && v.cod_sit < 200);
                    else query = db.Vendas.Where(v => v.dt_nota >= dataIni && v.dt_nota < dataFin && v.Modelo == "65" && v.cod_sit < 200);

                    // Each row shows dt_recebimento as its time. Cancelado starts true when
                    // cod_sit, with null read as 0, is in the fixed list. Because 0 is in that
                    // list, a null cod_sit shows as cancelled.
                    lista = query.Select(v => new itemImport()
                    {
                        Id = v.id_Venda,
                        DataHora = v.dt_recebimento,
                        Valor = v.TotalLiquido ?? 0,
                        Destinatario = v.VendaCliente == null ? "" : v.VendaCliente.nome_razao ?? v.VendaCliente.cpf_cnpj,
                        Operacao = "NFC-e " + v.Numero.ToString(),
                        Cancelado = new int[] { -101, 0, 101, 102, 110, 135, 151 }.Contains(v.cod_sit ?? 0)
                    }).ToList();
                    foreach (itemImport item in lista)
                    {
                        // Runs one extra query per row. A cancellation record pointing at this
                        // sale with a non-blank IdCancelamento also marks the row cancelled. A
                        // record with a blank IdCancelamento never clears an earlier true.
                        VendasCancelamento vc = db.VendasCancelamento.Where(c => c.IdNotaCancelada == item.Id).FirstOrDefault();
                        if (vc != null && !String.IsNullOrWhiteSpace(vc.IdCancelamento))
                            item.Cancelado = true;
                        item.Origem = origem.NFCe;
                        Lista.Add(item);
                    }
                }

                // Acertos
                if (nfe.Tipo.Value == nfeTipoDoc.Entrada && nfe.Finalidade.Value == nfeFinalidade.Devolução)
                {
                    IQueryable<JetLojaDAL.Acertos> query;
                    if (!String.IsNullOrWhiteSpace(cpfCnpj))
                        query = db.Acertos.Where(v => v.Data >= dataIni && v.Data < dataFin && v.Cpf_Cnpj == cpf_cnpj && v.Tipo.StartsWith("Troca"));
                    else query = db.Acertos.Where(v => v.Data >= dataIni && v.Data < dataFin && v.Tipo.StartsWith("Troca"));

                    // Valor is summed from quantity × unit price over the settlement's items. The
                    // "?? 0" covers the null sum a settlement without items yields. Destinatario
                    // shows the raw CPF/CNPJ, and Origem is set inside the projection.
                    lista = query.Select(v => new itemImport()
                    {
                        Id = v.id_Acertos,
                        DataHora = v.Data,
                        Valor = v.AcertoItem.Sum(ai => ai.qtd * ai.ValorUnitario) ?? 0,
                        Destinatario = v.Cpf_Cnpj,
                        Operacao = v.Tipo,
                        Cancelado = v.Cancelado,
                        Origem = origem.Acerto
                    }).ToList();
                    foreach (itemImport item in lista)
                    {
                        // The total is rounded before the test, so 3 × 1.333 = 3.999 becomes 4.00.
                        // Totals of zero or less are left out, including item-less settlements.
                        item.Valor = decimal.Round(item.Valor, 2);
                        if (item.Valor <= 0) continue;
                        Lista.Add(item);
                    }
                }
            }
        }

        /// <summary>
        /// Fills nfe from a row produced by Listar. Pre-NF-e and NFC-e share one routine because
        /// both are sales keyed by id_Venda.
        /// </summary>
        public static void Importar(itemImport item, ntNFe nfe)
        {
            switch (item.Origem)
            {
                case origem.Tudo:
                    break;
                case origem.preNFe:
                case origem.NFCe:
                    Import_PreNFe(nfe, item.Id);
                    break;
                case origem.SAT:
                    Import_SAT(nfe, item.Id);
                    break;
                case origem.ECF:
                    // Substring(4, 8) takes the 8 characters after "ECF ", which matches only an
                    // 8-character emitter id. An Operacao shorter than 12 characters throws.
                    Import_ECF(nfe, item.Operacao.Substring(4, 8), item.Id);
                    break;
                case origem.Acerto:
                    Import_Acertos(nfe, item.Id);
                    break;
            }
        }

        /// <summary>
        /// A missing sale returns with nfe untouched. Changes are additive: importing the same sale
        /// twice adds its items and payment amounts twice, while its reference is added only once.
        /// </summary>
        private static void Import_PreNFe(ntNFe nfe, int Id_preNFe)
        {
            JetLojaDAL.Vendas f = JetLojaDAL.DAL.daoVendas.BuscarNFe(Id_preNFe);
            if (f == null) return;

            // With null read as 0, and 0 in the list, a sale without cod_sit is treated as
            // cancelled. Any cancellation row also counts.
            bool canceledNFe = new int[] { -101, 0, 101, 102, 110, 135, 151 }.Contains(f.cod_sit ?? 0);
            if (f.VendasCancelamento.Any()) canceledNFe = true;
            // Recipient data is copied only when nfe's CPF/CNPJ is blank after ChrTran with the
            // listed punctuation and an empty replacement. A registered client (id_cliente) is
            // loaded in full. Otherwise CPF/CNPJ, name and address are copied one by one, each
            // only when non-blank, and nothing is copied without a CPF/CNPJ.
            if (String.IsNullOrWhiteSpace(NtClass.Code.Util.ChrTran(nfe.Destinatario.CpfCnpj.Value, ".,-/\\ ", "")))
            {
                if (f.VendaCliente != null)
                {
                    if (f.VendaCliente.id_cliente != null)
                    {
                        daoVendas.preencherDestinatarioFromSQL(f.VendaCliente.id_cliente, nfe.Destinatario);
                    }
                    else
                    {
                        if (!String.IsNullOrWhiteSpace(f.VendaCliente.cpf_cnpj))
                        {
                            nfe.Destinatario.CpfCnpj.Value = f.VendaCliente.cpf_cnpj;
                            if (!String.IsNullOrWhiteSpace(f.VendaCliente.nome_razao))
                                nfe.Destinatario.NomeRazao.Value = f.VendaCliente.nome_razao;
                            if (!String.IsNullOrWhiteSpace(f.VendaCliente.Endereco))
                                nfe.Destinatario.Endereco.Logradouro.Value = f.VendaCliente.Endereco;
                        }
                    }
                }
            }

            // Applies to a live NFC-e on an outgoing NF-e without transport. It forces internal
            // destination, in-person service and zero freight, and a blank natureza gets a default
            // text. The notice shows only when the destination actually changes. This runs before
            // the item loop, so those items then take the internal branch.
            if (f.Modelo == "65" && !canceledNFe)
                if (nfe.Tipo.Value == nfeTipoDoc.Saída && nfe.Transporte.ModalidadeFrete.Value == nfeFrete.Sem_Transporte)
                {
                    if (nfe.DestinoOperacao.Value != nfeDestino.Interna)
                        WaitWindow.NoWait("Venda decorrente de Cupom Fiscal, caracteriza uma venda INTERNA", 5);
                    nfe.Transporte.ValorFrete.Value = 0;
                    nfe.DestinoOperacao.Value = nfeDestino.Interna;
                    nfe.TipoAtendimento.Value = nfeAtendimento.Presencial;
                    if (String.IsNullOrWhiteSpace(nfe.NaturezaOperacao.Value))
                        nfe.NaturezaOperacao.Value = "Lançamento efetuado em decorrência de Cupom Fiscal";
                    // For SP emitters the note is appended at most once, because the Contains
                    // check stops repeated imports from adding it again.
                    if (nfe.Emitente.Endereco.UF.Value.ToUpper() == "SP")
                        if (!nfe.Informacoes.InformacaoContribuinte.Value.Contains("106/2015"))
                            nfe.Informacoes.InformacaoContribuinte.Value += "\nEmitida nos termos da Portaria CAT nº - 106/2015";
                }

            if (f.VendaItens.Count > 0)
            {
                // The seller comes from the first item's code, formatted to two digits, so 7
                // becomes "07".
                nfe.CodVendedor.Value = f.VendaItens.FirstOrDefault().cod_vendedor.ToString("00");
                daoVendas.preencherVendedor(nfe);
            }
            decimal descontoRateio = 0;
            foreach (var vendaitem in f.VendaItens)
            {
                // Cancelled lines and lines with Kit above zero are skipped.
                if (vendaitem.CanceladoItem || vendaitem.Kit > 0) continue;
                nfeItem item = new nfeItem(nfe);
                item.CalculoAutomatico.Value = true;
                // The item joins nfe before preencherItem fills product data from the barcode.
                // Quantity, price and discount are written afterwards, so the sale's values are
                // the last ones set.
                nfe.Itens.Add(item);
                daoItensNFe.preencherItem(vendaitem.codbar, item);
                item.qtdComercial.Value = vendaitem.quantidade;
                item.valorComercial.Value = vendaitem.ValorUnitario ?? 0;
                item.desconto.Value = vendaitem.Desconto;
                descontoRateio += vendaitem.DescontoRateio;
                // The Obs tag names the source kind and this NF-e's ID, followed by the line's own
                // note. A Modelo "55" sale whose Numero isn't -1 gets no tag.
                if (f.Modelo == "55" && f.Numero == -1) item.Obs = "<PNFE" + nfe.ID.ToString() + ">" + vendaitem.Obs;
                else if (f.Modelo == "65") item.Obs = "<NFCE" + nfe.ID.ToString() + ">" + vendaitem.Obs;

                // For a live NFC-e on an outgoing NF-e, items don't move stock. An internal
                // destination gets a fixed CFOP with zeroed ICMS, PIS and COFINS bases; any other
                // destination gets only the other fixed CFOP. Every other case leaves taxes to
                // autoPreenchimento.
                if (f.Modelo == "65" && nfe.Tipo.Value == nfeTipoDoc.Saída && !canceledNFe)
                {
                    item.MovimentaEstoque.Value = false;
                    if (nfe.DestinoOperacao.Value == nfeDestino.Interna)
                    {
                        item.cFOP.Value = "5929";
                        item.Imposto.IcmsNormal.BcIcms.Value = 0;
                        item.Imposto.IcmsNormal.AliquotaIcms.Value = 0;
                        item.Imposto.Pis.Cst.Value = "49";
                        item.Imposto.Pis.BaseCalculo.Value = 0;
                        item.Imposto.Cofins.Cst.Value = "49";
                        item.Imposto.Cofins.BaseCalculo.Value = 0;
                    }
                    else item.cFOP.Value = "6929";
                }
                else nfe.autoPreenchimento.Preencher(item);
            }
            // Only one discount source is used. If the per-item rateio shares sum to non-zero they
            // apply, otherwise the header discount (null as 0) does; shares of 2.00 and 3.00 add
            // 5.00 and the header is ignored. The amount is added, so any existing discount stays.
            if (descontoRateio != 0) nfe.Cobranca.Desconto.Value += descontoRateio;
            else nfe.Cobranca.Desconto.Value += f.Desconto.GetValueOrDefault();

            // The sale's surcharge is added to transport expenses, with null counted as 0.
            nfe.Transporte.Despesas.Value += f.Acrescimo.GetValueOrDefault();

            // Payments merge by CodForma, including those already on nfe. The first positive
            // payment of a form creates the entry and sets its details; later ones only add Valor,
            // so cash 10 and cash 15 give one cash payment of 25. Zero or negative amounts are
            // skipped.
            foreach (var pgto in f.VendaPag)
            {
                if (pgto.Valor > 0)
                {
                    nfePagamento p = nfe.Cobranca.Pagamentos.Where(pag => pag.CodForma == pgto.CodForma).FirstOrDefault();
                    if (p == null)
                    {
                        p = new nfePagamento();
                        nfe.Cobranca.Pagamentos.Add(p);
                        p.CodForma = pgto.CodForma;
                        p.TipoPagamento = pgto.TipoFormaPagamento;
                        p.Autorizacao = pgto.AutorizacaoNSU;
                        p.Bandeira = pgto.BandeiraCartao;
                        p.BuscaAdmCDC(pgto.CodAdmCDC);
                        p.Divida = pgto.Divida;
                        p.Troca = pgto.Troca;
                        p.Obs += pgto.obs;
                        p.Tef = pgto.TEF;
                    }
                    p.Valor += pgto.Valor;
                }
            }

            // A live NFC-e is referenced by its key, added only when that key isn't already
            // present.
            if (f.Modelo == "65" && !canceledNFe)
            {
                nfeNotaRef r = new nfeNotaRef();
                r.ChaveNFe.Value = f.CHV_NFE;
                if (nfe.NotaRef.Where(rr => rr.ChaveNFe.Value == r.ChaveNFe.Value).FirstOrDefault() == null)
                    nfe.NotaRef.Add(r);
            }

            // Totals are recomputed only after every item, discount and payment is in place.
            nfe.Cobranca.Atualizar("Pagamentos");
            nfe.Totais.Atualizar();

            // Only a non-cancelled, unnumbered Modelo "55" pre-NF-e outside the homologation
            // setting is saved. On a successful save a cancellation row is written for the sale,
            // so Listar shows it as cancelled afterwards. A failed save leaves the sale unchanged.
            if (f.Modelo == "55" && f.Numero == -1 && !canceledNFe)
                if (!Configuracoes.Vinco_Homologacao.Valor)
                    if (daoVendas.salvarNFeSQL(nfe))
                    {
                        JetLojaDAL.DAL.daoVendas.InserirCancelamento(f.id_Venda, "pré-NF importada para a Emissão de NF-e", false);
                    }

        }

        /// <summary>
        /// Follows the same pattern as Import_PreNFe, but copies no payments. The transport block
        /// below runs whatever the coupon's status is.
        /// </summary>
        private static void Import_SAT(ntNFe nfe, int Id_Sat)
        {
            JetLojaDAL.SAT_Pedido f = daoSAT_Pedido.Buscar_Id_SAT(Id_Sat);
            if (f == null) return;

            if (String.IsNullOrWhiteSpace(NtClass.Code.Util.ChrTran(nfe.Destinatario.CpfCnpj.Value, ".,-/\\ ", "")))
            {
                if (f.SAT_Cliente != null)
                {
                    if (f.SAT_Cliente.id_cliente != null)
                    {
                        daoVendas.preencherDestinatarioFromSQL(f.SAT_Cliente.id_cliente, nfe.Destinatario);
                    }
                    else
                    {
                        if (!String.IsNullOrWhiteSpace(f.SAT_Cliente.cpf_cnpj))
                        {
                            nfe.Destinatario.CpfCnpj.Value = f.SAT_Cliente.cpf_cnpj;
                            if (!String.IsNullOrWhiteSpace(f.SAT_Cliente.nome_razao))
                                nfe.Destinatario.NomeRazao.Value = f.SAT_Cliente.nome_razao;
                            if (!String.IsNullOrWhiteSpace(f.SAT_Cliente.Endereco))
                                nfe.Destinatario.Endereco.Logradouro.Value = f.SAT_Cliente.Endereco;
                        }
                    }
                }
            }

            if (nfe.Tipo.Value == nfeTipoDoc.Saída && nfe.Transporte.ModalidadeFrete.Value == nfeFrete.Sem_Transporte)
            {
                if (nfe.DestinoOperacao.Value != nfeDestino.Interna)
                    WaitWindow.NoWait("Venda decorrente de Cupom Fiscal, caracteriza uma venda INTERNA", 5);
                nfe.Transporte.ValorFrete.Value = 0;
                nfe.DestinoOperacao.Value = nfeDestino.Interna;
                nfe.TipoAtendimento.Value = nfeAtendimento.Presencial;
                if (String.IsNullOrWhiteSpace(nfe.NaturezaOperacao.Value))
                    nfe.NaturezaOperacao.Value = "Lançamento efetuado em decorrência de Cupom Fiscal";
                if (nfe.Emitente.Endereco.UF.Value.ToUpper() == "SP")
                    if (!nfe.Informacoes.InformacaoContribuinte.Value.Contains("106/2015"))
                        nfe.Informacoes.InformacaoContribuinte.Value += "\nEmitida nos termos da Portaria CAT nº - 106/2015";
            }            

            if (f.SAT_Item.Count > 0)
            {
                // A null seller code becomes 0, formatted as "00".
                nfe.CodVendedor.Value = f.SAT_Item.FirstOrDefault().cod_vendedor.GetValueOrDefault().ToString("00");
                daoVendas.preencherVendedor(nfe);
            }
            foreach (var vendaitem in f.SAT_Item)
            {
                if (vendaitem.Cancelado || vendaitem.Kit > 0) continue;
                nfeItem item = new nfeItem(nfe);
                item.CalculoAutomatico.Value = true;
                nfe.Itens.Add(item);
                daoItensNFe.preencherItem(vendaitem.codbar, item);
                item.qtdComercial.Value = vendaitem.quantidade;
                item.valorComercial.Value = vendaitem.ValorUnitario;
                item.desconto.Value = vendaitem.Desconto.GetValueOrDefault();
                // The tag carries the SAT id rather than the NF-e's ID.
                item.Obs = "<SAT" + Id_Sat.ToString() + ">" + vendaitem.Obs;

                // Coupons whose COD_SIT is 2, 3, 4 or 5 skip the fixed-tax branch and go to
                // autoPreenchimento.
                if (nfe.Tipo.Value == nfeTipoDoc.Saída && !f.COD_SIT.InList(new int[] { 2, 3, 4, 5 }))
                {
                    item.MovimentaEstoque.Value = false;

                    if (nfe.DestinoOperacao.Value == nfeDestino.Interna)
                    {
                        item.cFOP.Value = "5929";
                        item.Imposto.IcmsNormal.BcIcms.Value = 0;
                        item.Imposto.IcmsNormal.AliquotaIcms.Value = 0;
                        item.Imposto.Pis.Cst.Value = "49";
                        item.Imposto.Pis.BaseCalculo.Value = 0;
                        item.Imposto.Cofins.Cst.Value = "49";
                        item.Imposto.Cofins.BaseCalculo.Value = 0;
                    }
                    else item.cFOP.Value = "6929";
                }
                else nfe.autoPreenchimento.Preencher(item);
            }

            // Header discount and surcharge are added, each with null counted as 0.
            nfe.Cobranca.Desconto.Value += f.VL_DESC.GetValueOrDefault();

            nfe.Transporte.Despesas.Value += f.VL_ACRES.GetValueOrDefault();

            nfeNotaRef r = new nfeNotaRef();
            // The reference key drops the first three characters of CHV_SAT. A null key, or one
            // shorter than three characters, throws here.
            r.ChaveNFe.Value = f.CHV_SAT.Substring(3);
            if (nfe.NotaRef.Where(rr => rr.ChaveNFe.Value == r.ChaveNFe.Value).FirstOrDefault() == null)
                nfe.NotaRef.Add(r);


            nfe.Cobranca.Atualizar("Pagamentos");
            nfe.Totais.Atualizar();
        }

        /// <summary>
        /// croCoo is the packed number built in Listar.
        /// </summary>
        private static void Import_ECF(ntNFe nfe, string idEmissor, int croCoo)
        {
            // Unpacks the counters: 30001234 gives CRO 3 and COO 1234.
            int CRO = croCoo / 10000000;
            int COO = croCoo % 10000000;
            // Defaults to 1 when no emitter record is found. This value becomes the ECF sequence
            // in the reference.
            int SeqEcfLoja = 1;
            JetLojaDAL.PedVend f = daoECF.Buscar(idEmissor, COO, CRO).FirstOrDefault();
            JetLojaDAL.EmissorFiscal emissor = daoECF.BuscarEmissor(idEmissor);
            if (emissor != null)
                SeqEcfLoja = emissor.NumeroSeqDoECF;
            // The emitter lookup runs even when the coupon isn't found. In that case the method
            // returns with nfe untouched.
            if (f == null) return;
            if (String.IsNullOrWhiteSpace(NtClass.Code.Util.ChrTran(nfe.Destinatario.CpfCnpj.Value, ".,-/\\ ", "")))
            {
                if (f.CliVend != null)
                {
                    if (f.CliVend.id_cliente != null)
                    {
                        daoVendas.preencherDestinatarioFromSQL(f.CliVend.id_cliente, nfe.Destinatario);
                    }
                    else
                    {
                        if (!String.IsNullOrWhiteSpace(f.CliVend.cpf_cnpj))
                        {
                            nfe.Destinatario.CpfCnpj.Value = f.CliVend.cpf_cnpj;
                            if (!String.IsNullOrWhiteSpace(f.CliVend.nome_razao))
                                nfe.Destinatario.NomeRazao.Value = f.CliVend.nome_razao;
                            if (!String.IsNullOrWhiteSpace(f.CliVend.endereco))
                                nfe.Destinatario.Endereco.Logradouro.Value = f.CliVend.endereco;
                        }
                    }
                }
            }

            // Unlike the SAT and NFC-e paths, no SP note is added here.
            if (nfe.Tipo.Value == nfeTipoDoc.Saída && nfe.Transporte.ModalidadeFrete.Value == nfeFrete.Sem_Transporte)
            {
                if (nfe.DestinoOperacao.Value != nfeDestino.Interna)
                    WaitWindow.NoWait("Venda decorrente de Cupom Fiscal, caracteriza uma venda INTERNA", 5);
                nfe.Transporte.ValorFrete.Value = 0;
                nfe.DestinoOperacao.Value = nfeDestino.Interna;
                nfe.TipoAtendimento.Value = nfeAtendimento.Presencial;
                if (String.IsNullOrWhiteSpace(nfe.NaturezaOperacao.Value))
                    nfe.NaturezaOperacao.Value = "Lançamento efetuado em decorrência de Cupom Fiscal";
            }            

            if (f.IteVend.Count > 0)
            {
                nfe.CodVendedor.Value = f.IteVend.FirstOrDefault().cod_vendedor.ToString("00");
                daoVendas.preencherVendedor(nfe);
            }
            foreach (var vendaitem in f.IteVend)
            {
                // Only lines whose cancelamento is "N" are imported.
                if (vendaitem.cancelamento != "N") continue;
                nfeItem item = new nfeItem(nfe);
                item.CalculoAutomatico.Value = true;
                nfe.Itens.Add(item);
                daoItensNFe.preencherItem(vendaitem.codbar, item);
                item.qtdComercial.Value = vendaitem.qtd;
                item.valorComercial.Value = vendaitem.valorunitario;
                item.desconto.Value = vendaitem.desconto;
                // The tag is the emitter id followed by the packed number.
                item.Obs = "<ECF" + idEmissor + croCoo.ToString() + ">" + vendaitem.obs;

                if (nfe.Tipo.Value == nfeTipoDoc.Saída && f.cancelado == "N")
                {
                    item.MovimentaEstoque.Value = false;

                    if (nfe.DestinoOperacao.Value == nfeDestino.Interna)
                    {
                        item.cFOP.Value = "5929";
                        item.Imposto.IcmsNormal.BcIcms.Value = 0;
                        item.Imposto.IcmsNormal.AliquotaIcms.Value = 0;
                        item.Imposto.Pis.Cst.Value = "49";
                        item.Imposto.Pis.BaseCalculo.Value = 0;
                        item.Imposto.Cofins.Cst.Value = "49";
                        item.Imposto.Cofins.BaseCalculo.Value = 0;
                    }
                    else item.cFOP.Value = "6929";
                }
                else nfe.autoPreenchimento.Preencher(item);
            }

            nfe.Cobranca.Desconto.Value += f.desconto;

            nfe.Transporte.Despesas.Value += f.acrescimo;

            // Payments are copied only for outgoing NF-e. The form is looked up by description for
            // every payment. When none is found, the entry gets the cash type, a blank card brand
            // and no CDC administrator.
            if (nfe.Tipo.Value == nfeTipoDoc.Saída)
            {
                foreach (var pgto in f.FrmVend)
                {
                    if (pgto.valor > 0)
                    {
                        nfePagamento p = nfe.Cobranca.Pagamentos.Where(pag => pag.CodForma == pgto.codforma).FirstOrDefault();
                        FormasPgto forma = daoFormasPgto.BuscaFormaPagamento(pgto.descforma);
                        if (p == null)
                        {
                            p = new nfePagamento();
                            nfe.Cobranca.Pagamentos.Add(p);
                            p.CodForma = pgto.codforma;
                            if (forma != null)
                            {
                                p.TipoPagamento = forma.TipoFormaPagamento;
                                p.Bandeira = "";
                                p.BuscaAdmCDC(forma.CodAdmCDC);
                            }
                            else
                            {
                                p.TipoPagamento = (int)nvGlobal.formaPgto.dinheiro;
                                p.Bandeira = "";
                                p.BuscaAdmCDC(null);
                            }
                            p.Divida = pgto.Divida;
                            p.Troca = pgto.Troca;
                            p.Obs += pgto.obs;
                            p.Tef = pgto.TEF;
                        }
                        p.Valor += pgto.valor;
                    }
                }
            }

            // The coupon is referenced by COO and ECF sequence, not by key. The duplicate check
            // compares both values.
            nfeNotaRef r = new nfeNotaRef();
            r.EcfCOO.Value = COO;
            r.EcfSeq.Value = SeqEcfLoja;
            if (nfe.NotaRef.Where(rr => rr.EcfCOO.Value == COO && rr.EcfSeq.Value == SeqEcfLoja).FirstOrDefault() == null)
                nfe.NotaRef.Add(r);


            nfe.Cobranca.Atualizar("Pagamentos");
            nfe.Totais.Atualizar();
        }

        /// <summary>
        /// Settlement items always go through autoPreenchimento, with no fixed-tax branch.
        /// </summary>
        private static void Import_Acertos(ntNFe nfe, int Id_Acerto)
        {
            JetLojaDAL.Acertos f = daoAcertos.BuscarAcerto(Id_Acerto);
            if (f == null) return;

            if (String.IsNullOrWhiteSpace(NtClass.Code.Util.ChrTran(nfe.Destinatario.CpfCnpj.Value, ".,-/\\ ", "")))
            {
                if (!String.IsNullOrWhiteSpace(f.Cpf_Cnpj))
                {
                    // The first client matching the settlement's CPF/CNPJ fills the recipient. If
                    // none matches, the recipient stays as it was.
                    JetLojaDAL.Cliente c = daoClientes.BuscaPorCpfCnpj(f.Cpf_Cnpj, "Emissão de NFe").FirstOrDefault();
                    if (c != null)
                        daoVendas.preencherDestinatarioFromSQL(c, nfe.Destinatario);
                }
            }
            foreach (var vendaitem in f.AcertoItem)
            {
                nfeItem item = new nfeItem(nfe);
                item.CalculoAutomatico.Value = true;
                nfe.Itens.Add(item);
                daoItensNFe.preencherItem(vendaitem.codbar, item);
                // A zero quantity is imported as 1.
                if (vendaitem.qtd == 0)
                    item.qtdComercial.Value = 1;
                else item.qtdComercial.Value = vendaitem.qtd;
                item.valorComercial.Value = vendaitem.ValorUnitario ?? 0;
                item.desconto.Value = 0;
                // The tag holds only the NF-e's ID; the settlement item contributes no note.
                item.Obs = "<ACER" + nfe.ID.ToString() + ">";
                nfe.autoPreenchimento.Preencher(item);
            }

            // A reference is added only when the settlement stores a return key, and never twice.
            if (!String.IsNullOrWhiteSpace(f.CHV_NFE_Devolve))
            {
                nfeNotaRef r = new nfeNotaRef();
                r.ChaveNFe.Value = f.CHV_NFE_Devolve;
                if (nfe.NotaRef.Where(rr => rr.ChaveNFe.Value == r.ChaveNFe.Value).FirstOrDefault() == null)
                    nfe.NotaRef.Add(r);
            }

            // Saves outside the homologation setting, or on the machine named DEV1 even in
            // homologation. On a successful save the exchange is closed with CancelarTroca. Listar
            // doesn't filter settlements by Cancelado, so the settlement still appears afterwards
            // with its flag set.
            if (!Configuracoes.Vinco_Homologacao.Valor || Environment.MachineName.ToUpper() == "DEV1")
                if (daoVendas.salvarNFeSQL(nfe))
                {
                    daoAcertos.CancelarTroca(Id_Acerto);
                }
        }
    }
}
