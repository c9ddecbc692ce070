/*
 * Maps stored sales (JetLojaDAL.Vendas and its child collections) into the in-memory ntNFe model,
 * writes that model back, and stores cancellations and correction letters. Loading runs through
 * preencherNFe, which calls preencherDestinatarioFromSQL, preencherVendedor and preencherItem for
 * each part. Saving goes through salvarNFeSQL, which apportions totals and then copies every
 * section into one Entities context committed by a single SaveChanges. Both directions share tags
 * embedded in text fields: infAuto in infCpl, OF and nPgo in Obs, and AT, xP and nI in item Obs.
 * The save writes these tags and the load strips them, so a change on one side has to be mirrored
 * on the other. cancelarNFe and CartaCorrecaoNFe each open their own context and commit at once.
 */
namespace FennoTra.Class.DAL
{
    using JetLojaDAL.Bancos;
    using JetLojaDAL.DAL;
    using ntClass.Extensions;
    using NtClass;
    using NtClass.Code;
    using nvGlobal;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    /// <summary>
    /// Holds no fields; state passes only through the arguments, the model objects and the
    /// database.
    /// </summary>
    public static class daoVendas
    {
        /// <summary>
        /// Resolves a client id to a database client and hands it to the Cliente overload. A null
        /// id returns false without touching Destinatario. A client that BuscaPorCodigo does not
        /// find reaches the overload as null and also returns false, which lets preencherNFe fall
        /// back to the snapshot fields stored in VendaCliente.
        /// </summary>
        public static bool preencherDestinatarioFromSQL(int? Id_Cliente, nfeDestinatario Destinatario)
        {
            if (!Id_Cliente.HasValue)
                return false;
            //NT 007_2014 - 1.10 teve que ser alterado para pegar um cliente do banco LJ
            JetLojaDAL.Cliente oCli = JetLojaDAL.DAL.daoClientes.BuscaPorCodigo(Id_Cliente.Value, "JetLoja NFe: preencher destinatario");
            //Pre populacao do Cliente -> Destinatario NF-e
            return preencherDestinatarioFromSQL(oCli, Destinatario);
        }
        //NT 007_2014 - Versao 1.10: implementacao de preenchimento de destinatario a partir de um cliente SQL
        public static bool preencherDestinatarioFromSQL(JetLojaDAL.Cliente cliente, nfeDestinatario Destinatario)
        {
            // A null client leaves every Destinatario field as it was and returns false; the
            // caller decides the fallback.
            if (cliente == null)
                return false;
            // An inactive client is not linked: idClienteSQL stays 0, so a later save in
            // _salvarNFeSQL looks the client up by CPF/CNPJ instead of by id, or creates a new
            // one.
            if (!cliente.inativa)
                Destinatario.idClienteSQL = cliente.Id_Cliente;
            else
                Destinatario.idClienteSQL = 0;
            //Tratamento caso falte a tag "indIEDest" ou caso tiver o valor 9.
            if (cliente.Rg_Inscricao == null)
                cliente.Rg_Inscricao = "";
            // Chooses the contributor type. Only a client marked non-contributor or with TipoIE 0
            // is reclassified; any other TipoIE is cast straight to destTipoContribuinte.
            // Rg_Inscricao was set to "" on the client object just above, so ToUpper below never
            // gets null. The document is measured after ChrTran drops punctuation and spaces, and
            // up to 11 characters counts as a person: "123.456.789-09" gives "12345678909", length
            // 11, so NaoContribuinte.
            if ((cliente.TipoIE == (int)destTipoContribuinte.NaoContribuinte || cliente.TipoIE == 0) && cliente.Cpf_Cnpj != null && cliente.Rg_Inscricao != null)
            {
                if (Util.ChrTran(cliente.Cpf_Cnpj, ".,-/\\ ", "").Length <= 11)
                {
                    Destinatario.TipoContribuinte.Value = destTipoContribuinte.NaoContribuinte;
                }
                else
                {
                    if (cliente.TipoIE == 0)
                    {
                        // For a company with TipoIE 0 the IE decides. The letters of "ISENTO",
                        // dots, dashes and spaces are dropped, and nine or more remaining
                        // characters mean ContribuinteICMS. Example: "123.456.789" gives
                        // "123456789" (9), so ContribuinteICMS; "ISENTO" gives "" (0), so Isento.
                        if (Util.ChrTran(cliente.Rg_Inscricao.ToUpper(), " .-ISENTOA", "").Length >= 9)     //9 é o minimo de dígitos que deve ter uma Inscrição Estadual
                            Destinatario.TipoContribuinte.Value = destTipoContribuinte.ContribuinteICMS;     //Com IE preenchido
                        else
                            Destinatario.TipoContribuinte.Value = destTipoContribuinte.Isento;             //Pessoa Jurídica SEM IE
                    }
                    else
                    {
                        // A company already marked NaoContribuinte keeps that explicit value.
                        Destinatario.TipoContribuinte.Value = (destTipoContribuinte)cliente.TipoIE;
                    }
                }
            }
            else
                Destinatario.TipoContribuinte.Value = (destTipoContribuinte)cliente.TipoIE;
            // State registration, municipal registration and Suframa are carried only for a
            // company document (more than 11 characters after stripping). For a person or a
            // missing document they are blanked, so nothing from an earlier fill remains. The IE
            // loses the letters of "ISENTO" and spaces, so an exempt client ends with an empty IE.
            if (Util.ChrTran(cliente.Cpf_Cnpj ?? "", ".,-/\\ ", "").Length > 11)    //Destinatário pessoa jurídica (PJ)
            {
                Destinatario.InscricaoEstadual.Value = Util.ChrTran(cliente.Rg_Inscricao.ToUpper(), "ISENTOA ", "");
                Destinatario.InscricaoMunicipal.Value = cliente.Insc_Municipal ?? "";   //Opcional para algumas NFs, mandatório para outras
                Destinatario.Suframa.Value = cliente.Suframa ?? "";
            }
            else
            {
                Destinatario.InscricaoEstadual.Value = "";
                Destinatario.InscricaoMunicipal.Value = "";
                Destinatario.Suframa.Value = "";
            }
            Destinatario.CpfCnpj.Value = cliente.Cpf_Cnpj ?? "";
            Destinatario.Email.Value = cliente.Email ?? "";
            // The e-mail is cut to the field's MaxLength when that is positive. Example: MaxLength
            // 60 and a 75-character address keeps the first 60 characters; MaxLength 0 keeps the
            // whole address.
            if (Destinatario.Email.MaxLength > 0)
                if ((cliente.Email ?? "").Length > Destinatario.Email.MaxLength)
                    Destinatario.Email.Value = (cliente.Email ?? "").Substring(0, Destinatario.Email.MaxLength);
            Destinatario.NomeRazao.Value = cliente.Nome_Razao ?? "";
            //Endereco
            Destinatario.Endereco.Bairro.Value = cliente.Bairro ?? "";
            Destinatario.Endereco.CEP.Value = cliente.Cep ?? "";
            Destinatario.Endereco.cMunicipio.Value = cliente.CodMunicIBGE ?? "";
            Destinatario.Endereco.Complemento.Value = cliente.Comp_Endereco ?? "";
            Destinatario.Endereco.Logradouro.Value = cliente.Endereco ?? "";
            Destinatario.Endereco.Numero.Value = cliente.Num_Endereco ?? "";
            Destinatario.Endereco.UF.Value = cliente.Estado ?? "";
            Destinatario.Endereco.xMunicipio.Value = cliente.Cidade ?? "";
            // With several phones, the one with the lowest Tipo_Telefone is used; no phones gives
            // an empty string.
            if (cliente.Fone_Cliente != null && cliente.Fone_Cliente.Count > 0)
                Destinatario.Endereco.Telefone.Value = cliente.Fone_Cliente.OrderBy(f => f.Tipo_Telefone).FirstOrDefault().Fone_Cliente1;
            else
                Destinatario.Endereco.Telefone.Value = "";
            return true;
        }
        /// <summary>
        /// Preencher uma objeto NFE com os dados do SQL 
        /// </summary>
        /// <param name="venda"></param>
        /// <returns></returns>
        public static ntNFe preencherNFe(JetLojaDAL.Vendas venda)
        {
            // Builds a new ntNFe from a stored sale in this order: header fields, destination,
            // seller and items, transport, billing, referenced notes, cancellation and correction
            // letters. A null sale yields null. Most nullable columns are coalesced to 0 or "" so
            // the model fields receive no null from them.
            if (venda == null)
                return null;
            ntNFe oNfe = new ntNFe();
            oNfe.ID.Value = venda.id_Venda;
            oNfe.ChaveAcesso.Value = venda.CHV_NFE;
            oNfe.cod_sit.Value = venda.cod_sit ?? 0;
            // Both dates are taken as stored: DataHora from dt_recebimento and DataAutorizacao
            // from dt_nota. _salvarNFeSQL writes them back to the same columns.
            oNfe.DataHora.Value = venda.dt_recebimento;
            oNfe.DataAutorizacao.Value = venda.dt_nota;
            oNfe.XML = venda.NFe_XML;
            oNfe.Numero.Value = venda.Numero;
            // The number stays editable only while cod_sit is 0 or 539; _salvarNFeSQL applies the
            // same rule after saving.
            oNfe.Numero.Habilitado = (oNfe.cod_sit.Value == 0 || oNfe.cod_sit.Value == 539);
            oNfe.cNF.Value = venda.cNF.ToString();
            oNfe.ProtocoloAutorizacao.Value = venda.ProtocoloAutorizacao;
            // When Serie parses, its value is used and the field is locked. When it does not
            // parse, int.TryParse writes 0 into liSerie, so the series becomes 0 and stays
            // editable; the starting 1 is never kept.
            int liSerie = 1;
            if (int.TryParse(venda.Serie, out liSerie))
                oNfe.Serie.Habilitado = false;
            oNfe.Serie.Value = liSerie;
            oNfe.Modelo = venda.Modelo;
            oNfe.Cobranca.Desconto.Value = venda.Desconto ?? 0;
            oNfe.Transporte.Despesas.Value = venda.Despesas;
            oNfe.Transporte.ValorFrete.Value = venda.Frete;
            // A null ind_frt becomes Sem_Transporte; the other enum casts take the stored integers
            // as they are.
            oNfe.Transporte.ModalidadeFrete.Value = (nfeFrete?)venda.ind_frt ?? nfeFrete.Sem_Transporte;
            oNfe.Transporte.Seguro.Value = venda.Seguro;
            oNfe.Tipo.Value = (nfeTipoDoc)venda.Emitente;
            // A null payment indicator is read as 0 before the cast.
            oNfe.Pagamento.Value = (nfePgto)(venda.ind_pgto ?? 0);
            oNfe.NaturezaOperacao.Value = venda.NaturezaOp_B04;
            // The boolean column maps to Sim/Não; the save turns it back into a boolean by
            // comparing with Sim.
            oNfe.ConsumidorFinal.Value = venda.indFinal_B25a ? nfeConsumidorFinal.Sim : nfeConsumidorFinal.Não;
            oNfe.Finalidade.Value = (nfeFinalidade)venda.finNFe_B25;
            oNfe.TipoAtendimento.Value = (nfeAtendimento)venda.indPres_B25b;
            oNfe.Intermediador.Id_Intermediador.Value = venda.Id_Intermed ?? 0;
            oNfe.DestinoOperacao.Value = (nfeDestino)venda.idDest_B11a;
            oNfe.Informacoes.InformacaoFisco.Value = venda.infAdFisco;
            oNfe.Informacoes.InformacaoContribuinte.Value = venda.infCpl;
            // infCpl may end with an automatic block wrapped as ";<infAuto:...:infAuto>", which
            // _salvarNFeSQL appends. The block, markers included, is removed from the contributor
            // text, and its inner text goes to InformacaoAutomatica. Example: "Entregar
            // cedo;<infAuto:Texto B:infAuto>" gives contributor text "Entregar cedo" and automatic
            // text "Texto B".
            string infAutomatica = Util.StrExtract(venda.infCpl, ";<infAuto:", ":infAuto>", 1, false, true);
            if (!string.IsNullOrWhiteSpace(infAutomatica))
            {
                oNfe.Informacoes.InformacaoContribuinte.Value = venda.infCpl.Replace(infAutomatica, "");
                oNfe.Informacoes.InformacaoAutomatica = infAutomatica.Replace(";<infAuto:", "").Replace(":infAuto>", "");
            }
            //Id Operação Fiscal
            if (venda.Obs != null)
            {
                // Obs carries the fiscal operation id between "<OF>" and the closing marker that
                // _salvarNFeSQL writes. Example: Obs "<OF>12<\OF><nPgo>" gives posi 0 and posf 6,
                // so Substring(4, 2) is "12" and the operation with id 12 is picked from the full
                // list. A non-numeric id leaves OperacaoFiscal unset.
                if (venda.Obs.Contains("<OF>"))
                {
                    int liIdOpeFisc;
                    int posi = venda.Obs.IndexOf("<OF>");
                    int posf = venda.Obs.IndexOf(@"<\OF>");
                    if (int.TryParse(venda.Obs.Substring(posi + 4, posf - posi - 4), out liIdOpeFisc))
                    {
                        oNfe.autoPreenchimento.OperacaoFiscal = JetLojaDAL.DAL.daoOperacoesFiscais.ListarOperacoesFiscais().Where(o => o.id_OperacaoFiscal == liIdOpeFisc).FirstOrDefault();
                    }
                }
            }
            // When the sale has a client snapshot, the linked client record fills the destination.
            // If there is no id, or it is not found, only document, e-mail, name and street come
            // from the snapshot. Delivery-place fields always come from the snapshot, with nulls
            // turned into empty strings.
            if (venda.VendaCliente != null)
            {
                if (!preencherDestinatarioFromSQL(venda.VendaCliente.id_cliente, oNfe.Destinatario))
                {
                    oNfe.Destinatario.CpfCnpj.Value = venda.VendaCliente.cpf_cnpj;
                    oNfe.Destinatario.Email.Value = venda.VendaCliente.email;
                    oNfe.Destinatario.NomeRazao.Value = venda.VendaCliente.nome_razao;
                    oNfe.Destinatario.Endereco.Logradouro.Value = venda.VendaCliente.Endereco;
                }
                oNfe.Destinatario.LocalEntrega.CpfCnpj.Value = venda.VendaCliente.Entrega_CpfCnpj ?? "";
                oNfe.Destinatario.LocalEntrega.NomeRazao.Value = venda.VendaCliente.Entrega_NomeRazao ?? "";
                oNfe.Destinatario.LocalEntrega.Email.Value = venda.VendaCliente.Entrega_Email ?? "";
                oNfe.Destinatario.LocalEntrega.IE.Value = venda.VendaCliente.Entrega_IE ?? "";
                oNfe.Destinatario.LocalEntrega.CEP.Value = venda.VendaCliente.Entrega_CEP ?? "";
                oNfe.Destinatario.LocalEntrega.Bairro.Value = venda.VendaCliente.Entrega_Bairro ?? "";
                oNfe.Destinatario.LocalEntrega.cMunicipio.Value = venda.VendaCliente.Entrega_CodMunic ?? "";
                oNfe.Destinatario.LocalEntrega.Complemento.Value = venda.VendaCliente.Entrega_Complemen ?? "";
                oNfe.Destinatario.LocalEntrega.Logradouro.Value = venda.VendaCliente.Entrega_Logradouro ?? "";
                oNfe.Destinatario.LocalEntrega.Numero.Value = venda.VendaCliente.Entrega_Numero ?? "";
                oNfe.Destinatario.LocalEntrega.Telefone.Value = venda.VendaCliente.Entrega_Telefone ?? "";
                oNfe.Destinatario.LocalEntrega.UF.Value = venda.VendaCliente.Entrega_UF ?? "";
                oNfe.Destinatario.LocalEntrega.xMunicipio.Value = venda.VendaCliente.Entrega_Cidade ?? "";
            }
            //Itens
            if (venda.VendaItens.Count != 0)
            {
                // The seller code comes from the first item, formatted to two digits (7 becomes
                // "07"). _salvarNFeSQL writes the same code on every item row, so the first row is
                // enough. preencherVendedor then trims the code and fills the name, or clears both
                // when no employee matches.
                oNfe.CodVendedor.Value = venda.VendaItens.FirstOrDefault().cod_vendedor.ToString("00");
                preencherVendedor(oNfe);
            }
            // Items are added in the order the collection yields them; preencherItem appends each
            // one to oNfe.Itens itself.
            foreach (JetLojaDAL.VendaItens item in venda.VendaItens)
            {
                preencherItem(oNfe, item);
            }
            //Transporte
            if (venda.VendaTransp != null)
            {
                // Carrier data is read only when a VendaTransp row exists. Its IE loses the
                // letters of "ISENTO", dots and spaces, the same cleanup the save uses, so the
                // space padding added on save is dropped here.
                oNfe.Transporte.Cnpj.Value = venda.VendaTransp.Cpf_Cnpj;
                oNfe.Transporte.Endereco.Value = venda.VendaTransp.Endereco;
                oNfe.Transporte.InscricaoEstadual.Value = Util.ChrTran(venda.VendaTransp.IE.ToUpper(), "ISENTOA. ", "");
                oNfe.Transporte.Municipio.Value = venda.VendaTransp.Municipio;
                oNfe.Transporte.Nome.Value = venda.VendaTransp.Nome;
                oNfe.Transporte.UF.Value = venda.VendaTransp.UF;
                oNfe.Transporte.VeiculoPlaca.Value = venda.VendaTransp.veicPlaca;
                oNfe.Transporte.VeiculoRNTC.Value = venda.VendaTransp.veicRNTC;
                oNfe.Transporte.VeiculoUF.Value = venda.VendaTransp.veicUF;
                oNfe.Transporte.QtdVolumes.Value = venda.VendaTransp.qVol??0;
                oNfe.Transporte.Especie.Value = venda.VendaTransp.esp;
                oNfe.Transporte.Marca.Value = venda.VendaTransp.marca;
                oNfe.Transporte.Numeracao.Value = venda.VendaTransp.nVol;
                oNfe.Transporte.PesoLiquido.Value = venda.VendaTransp.pesoL ?? 0;
                oNfe.Transporte.PesoBruto.Value = venda.VendaTransp.pesoB ?? 0;
            }
            // Freight mode, expenses, insurance and freight come from the sale row whether or not
            // a carrier row exists.
            oNfe.Transporte.ModalidadeFrete.Value = (nfeFrete?)venda.ind_frt ?? nfeFrete.Sem_Transporte;
            oNfe.Transporte.Despesas.Value = venda.Despesas;
            oNfe.Transporte.Seguro.Value = venda.Seguro;
            oNfe.Transporte.ValorFrete.Value = venda.Frete;
            //Fatura
            oNfe.Cobranca.FaturaNumero.Value = venda.Fatura_Numero ?? "";
            oNfe.Cobranca.FaturaValorOriginal.Value = (venda.Fatura_ValorOrig ?? 0);
            oNfe.Cobranca.FaturaDesconto.Value = (venda.Fatura_Desconto ?? 0);
            //Pagamento
            //Parcelas
            foreach (JetLojaDAL.VendaPag rePag in venda.VendaPag)
            {
                // Rows with CodForma "81" are duplicatas, with the number in AutorizacaoNSU, which
                // is how _salvarNFeSQL stores each duplicata. Every other row becomes a payment.
                if (rePag.CodForma == "81")
                {
                    nfeDuplicata dup = new nfeDuplicata();
                    // A null due date leaves the duplicata's own default DataVencimento.
                    if (rePag.Vencimento != null)
                        dup.DataVencimento = (rePag.Vencimento??dup.DataVencimento);
                    dup.NumeroDuplicata = rePag.AutorizacaoNSU;
                    dup.ValorDuplicata = rePag.Valor;
                    oNfe.Cobranca.Duplicatas.Add(dup);
                }
                else
                {
                    // Negative rows are skipped. The save stores change (Troco) as a negative row,
                    // so this keeps it out of the payment list. Troco itself is not restored here.
                    if (rePag.Valor < 0)
                        continue;
                    nfePagamento nfePag = new nfePagamento();
                    nfePag.Autorizacao = rePag.AutorizacaoNSU;
                    nfePag.Bandeira = rePag.BandeiraCartao;
                    nfePag.BuscaAdmCDC(rePag.CodAdmCDC);
                    nfePag.CodForma = rePag.CodForma;
                    nfePag.Tef = rePag.TEF;
                    nfePag.TipoPagamento = rePag.TipoFormaPagamento;
                    nfePag.Valor = rePag.Valor;
                    nfePag.Divida = rePag.Divida;
                    nfePag.Troca = rePag.Troca;
                    nfePag.Obs = rePag.obs;
                    oNfe.Cobranca.Pagamentos.Add(nfePag);
                }
            }
            //notas referenciadas
            foreach (JetLojaDAL.VendaRef rr in venda.VendaRef)
            {
                // Each referenced note is added before it is filled. A non-blank access key is
                // used when present; otherwise the ECF COO and sequence are used, with null read
                // as 0.
                nfeNotaRef nr = new nfeNotaRef();
                oNfe.NotaRef.Add(nr);
                if (!string.IsNullOrWhiteSpace(rr.ChaveNFeRef))
                {
                    nr.ChaveNFe.Value = rr.ChaveNFeRef;
                }
                else
                {
                    nr.EcfCOO.Value = rr.EcfCOO ?? 0;
                    nr.EcfSeq.Value = rr.EcfSeq ?? 0;
                }
            }
            //cancelamento
            if (venda.VendasCancelamento.Count > 0)
            {
                // Only the first cancellation row is read. cancelarNFe keeps one row per note by
                // updating the first one it finds.
                JetLojaDAL.VendasCancelamento oSql = venda.VendasCancelamento.FirstOrDefault();
                oNfe.Cancelamento.id_cancelamento = oSql.ID;
                oNfe.Cancelamento.IdCancelamento.Value = oSql.IdCancelamento;
                oNfe.Cancelamento.Justificativa.Value = oSql.Justificativa;
                oNfe.Cancelamento.XmlEvento.Value = oSql.XmlCancelamento??"";
                oNfe.Cancelamento.DataHoraEmissaoCancelamento.Value = oSql.DataHora;
            }
            //Cartas de Correção
            foreach (JetLojaDAL.VendaCartaCorrecao c in venda.VendaCartaCorrecao)
            {
                // Letters with a blank Id_CCe are left out. The short CartaCorrecaoNFe overload
                // stores Id_CCe as "", so a letter saved only through it does not load back here.
                if (string.IsNullOrWhiteSpace(c.Id_CCe))
                    continue;
                nfeCartaCorrecao cc = new nfeCartaCorrecao();
                cc.id_carta = c.id_carta;
                cc.id_CCe = c.Id_CCe;
                cc.Protocolo = c.Protocolo;
                cc.Seq_Carta = c.seq_Carta;
                cc.Texto = c.Texto;
                cc.Data = c.DataHora;
                cc.XmlCarta = c.XmlCarta;
                oNfe.CartaCorrecao.Add(cc);
            }
            return oNfe;
        }
        //NT 006_2014 - Versao 1.7
        public static nfeItem preencherItem(ntNFe nfe, JetLojaDAL.VendaItens itemSQL)
        {
            // Creates the item bound to nfe and appends it to nfe.Itens before any field is set,
            // so the item is already in the note when it is returned. Nullable tax columns become
            // 0. Tags are then stripped from Obs, and NCM, CEST, origin and related data are read
            // from the product registry by the item code.
            nfeItem oNfeItem = new nfeItem(nfe);
            nfe.Itens.Add(oNfeItem);
            oNfeItem.SeqItem = itemSQL.seq_item;
            oNfeItem.CFOP = itemSQL.CFOP;
            oNfeItem.codigo.Value = itemSQL.codbar;
            oNfeItem.codigoNaNFe.Value = itemSQL.CodmerNFe;
            { //Cofins
                oNfeItem.Imposto.Cofins.AliquotaPercentual.Value = itemSQL.COFINS_ALIQ ?? 0;
                oNfeItem.Imposto.Cofins.Cst.Value = itemSQL.COFINS_CST;
                oNfeItem.Imposto.Cofins.Valor.Value = itemSQL.COFINS_VL ?? 0;
                oNfeItem.Imposto.Cofins.BaseCalculo.Value = itemSQL.COFINS_VL_BC ?? 0;
            }
            // The apportioned discount, expenses, freight and insurance are read as stored.
            // _salvarNFeSQL recomputes them through the Ratear calls before writing them back.
            oNfeItem.Desconto = itemSQL.Desconto;
            oNfeItem.DescontoRateio = itemSQL.DescontoRateio;
            oNfeItem.OutrasDespesasRateio = itemSQL.DespesasRateio ?? 0;
            oNfeItem.FreteRateio = itemSQL.FreteRateio ?? 0;
            oNfeItem.SeguroRateio = itemSQL.SeguroRateio ?? 0;
            oNfeItem.Descricao = itemSQL.Descricao;
            { //ICMS
                oNfeItem.Imposto.Cst_Csons_ICMS.Value = itemSQL.ICMS_CST ?? "";
                oNfeItem.Imposto.IcmsNormal.AliquotaIcms.Value = itemSQL.ICMS_ALIQ ?? 0;
                oNfeItem.Imposto.IcmsNormal.Icms.Value = itemSQL.ICMS_VL ?? 0;
                oNfeItem.Imposto.IcmsNormal.BcIcms.Value = itemSQL.ICMS_VL_BC ?? 0;
                oNfeItem.Imposto.IcmsNormal.FcpAliquota.Value = (itemSQL.pFcp ?? 0);
                oNfeItem.Imposto.IcmsNormal.FcpBc.Value = (itemSQL.vBcFcp ?? 0);
                //ICMS ST
                oNfeItem.Imposto.Icms_ST.ModalidadeBC.Value = (nfeModBcSt?)itemSQL.ICMS_ST_ModBC ?? nfeModBcSt.MVA;
                oNfeItem.Imposto.Icms_ST.MvaAjustada.Value = itemSQL.ICMS_ST_Mva ?? 0;
                oNfeItem.Imposto.Icms_ST.AliqIcms_ST.Value = itemSQL.ICMS_ALIQ_ST ?? 0;
                oNfeItem.Imposto.Icms_ST.BcIcms_ST.Value = itemSQL.ICMS_VL_BC_ST ?? 0;
                oNfeItem.Imposto.Icms_ST.Icms_ST.Value = itemSQL.ICMS_VL_ST ?? 0;
                oNfeItem.Imposto.Icms_ST.PorcentagemReducaoBcIcms_ST.Value = (itemSQL.ICMS_ST_Redu ?? 0);
                oNfeItem.Imposto.Icms_ST.BcIcms_ST_UfOrigem.Value = itemSQL.ICMS_ST_BcOrig ?? 0;
                oNfeItem.Imposto.Icms_ST.ValorIcms_ST_UfOrigem.Value = itemSQL.ICMS_ST_ValorOrig ?? 0;
                oNfeItem.Imposto.Icms_ST.BcIcms_ST_UfDestino.Value = itemSQL.ICMS_ST_BcDest ?? 0;
                oNfeItem.Imposto.Icms_ST.ValorIcms_ST_UfDestino.Value = itemSQL.ICMS_ST_ValorDest ?? 0;
                //Fundo de Combate a Pobreza - FCP
                oNfeItem.Imposto.Icms_ST.Fcp_BcSt.Value = (itemSQL.Fcp_ST_Bc ?? 0);
                oNfeItem.Imposto.Icms_ST.Fcp_AliqSt.Value = (itemSQL.Fcp_ST_Aliq ?? 0);
                oNfeItem.Imposto.Icms_ST.Fcp_ValorSt.Value = (itemSQL.Fcp_ST_Valor ?? 0);
                oNfeItem.Imposto.Icms_ST.Fcp_AliqSuportadaConsumidor.Value = (itemSQL.Fcp_ST_AliqSuport ?? 0);
                oNfeItem.Imposto.Icms_ST.Fcp_BcRetidoAnteriormenteSt.Value = (itemSQL.Fcp_ST_BcRetido ?? 0);
                oNfeItem.Imposto.Icms_ST.Fcp_AliqRetidoAnteriormenteSt.Value = (itemSQL.Fcp_ST_AliqRetido ?? 0);
                oNfeItem.Imposto.Icms_ST.Fcp_ValorRetidoAnteriormenteSt.Value = (itemSQL.Fcp_ST_ValorRetido ?? 0);
                oNfeItem.Imposto.Icms_ST.vIcmsSubstituto.Value = itemSQL.vICMSSubstituto ?? 0;
                oNfeItem.Imposto.Icms_ST.IcmsEfetivo_PorcentoReducao.Value = (itemSQL.IcmsEfet_pRed ?? 0);
                oNfeItem.Imposto.Icms_ST.IcmsEfetivo_BC.Value = (itemSQL.IcmsEfet_BC ?? 0);
                oNfeItem.Imposto.Icms_ST.IcmsEfetivo_Aliquota.Value = (itemSQL.IcmsEfet_Aliq ?? 0);
                oNfeItem.Imposto.Icms_ST.IcmsEfetivo_Valor.Value = (itemSQL.IcmsEfet_Valor ?? 0);
                oNfeItem.Imposto.IcmsSimples.AliquotaCreditoSimples.Value = itemSQL.pCredSN ?? 0;
                oNfeItem.Imposto.IcmsSimples.ValorCreditoSimples.Value = itemSQL.vCredIcmsSN ?? 0;
            }
            oNfeItem.MovimentaEstoque.Value = itemSQL.ind_mov;
            { //IPI
                oNfeItem.Imposto.Ipi.Cst.Value = itemSQL.IPI_CST;
                oNfeItem.Imposto.Ipi.CodEnquad.Value = itemSQL.IPI_COD_ENQ;                
                oNfeItem.Imposto.Ipi.Aliquota.Value = itemSQL.IPI_ALIQ ?? 0;
                oNfeItem.Imposto.Ipi.BaseCalculo.Value = itemSQL.IPI_VL_BC ?? 0;
                oNfeItem.Imposto.Ipi.Valor.Value = itemSQL.IPI_VL ?? 0;
                oNfeItem.Imposto.Ipi.IpiDevolvido.Value = (itemSQL.vIpiDevol ?? 0);
                oNfeItem.Imposto.Ipi.pMercadoriaDevolvida.Value = (itemSQL.pIpiDevol ?? 0);
                // Only "<AT>" is removed from the item's Obs, and its presence turns on
                // CalculoAutomatico; any xP and nI tags remain in oNfeItem.Obs. The save appends
                // "<AT>" again when the flag is set.
                oNfeItem.Obs = itemSQL.Obs ?? "";
                if (oNfeItem.Obs.Contains("<AT>"))
                {
                    oNfeItem.Obs = oNfeItem.Obs.Replace("<AT>", "");
                    oNfeItem.CalculoAutomatico.Value = true;
                }
            }
            { //PIS
                oNfeItem.Imposto.Pis.AliquotaPercentual.Value = itemSQL.PIS_ALIQ ?? 0;
                oNfeItem.Imposto.Pis.Cst.Value = itemSQL.PIS_CST;
                oNfeItem.Imposto.Pis.Valor.Value = itemSQL.PIS_VL ?? 0;
                oNfeItem.Imposto.Pis.BaseCalculo.Value = itemSQL.PIS_VL_BC ?? 0;
            }
            { //Difal
                oNfeItem.Imposto.Difal.vBcUfDest.Value = (itemSQL.vBcUfDest ?? 0);
                oNfeItem.Imposto.Difal.pFcpUfDest.Value = (itemSQL.pFcpUfDest ?? 0);
                oNfeItem.Imposto.Difal.pIcmsUfDest.Value = (itemSQL.pIcmsUfDest ?? 0);
                oNfeItem.Imposto.Difal.pIcmsInter.Value = (itemSQL.pIcmsInter ?? 0);
                oNfeItem.Imposto.Difal.pIcmsInterPart.Value = (itemSQL.pIcmsInterPart ?? 0);
                oNfeItem.Imposto.Difal.vFcpUfDest.Value = (itemSQL.vFcpUfDest ?? 0);
                oNfeItem.Imposto.Difal.vIcmsUfDest.Value = (itemSQL.vIcmsUfDest ?? 0);
                oNfeItem.Imposto.Difal.vIcmsUfRemet.Value = (itemSQL.vIcmsUfRemet ?? 0);
                oNfeItem.Imposto.Difal.vBcFcpUfDest.Value = (itemSQL.vBcFcpUfDest ?? 0);
            }
            // The number of decimal places is overwritten only when the row holds a nonzero count,
            // so 0 keeps the item's default.
            if (itemSQL.decimal_qtd != 0)
                oNfeItem.decimaisQuantidade.Value = itemSQL.decimal_qtd;
            // The model always holds a positive quantity: -3 becomes 3. The save rebuilds the sign
            // from the note type.
            oNfeItem.QtdComercial = itemSQL.quantidade * (itemSQL.quantidade < 0 ? -1 : 1);
            oNfeItem.UnidadeComercial = itemSQL.sigla_unid;
            oNfeItem.Total = itemSQL.SubTotal;
            if ((itemSQL.decimal_unit ?? 0) != 0)
                oNfeItem.decimaisValor.Value = itemSQL.decimal_unit.Value;
            oNfeItem.ValorComercial = itemSQL.ValorUnitario ?? 0;
            oNfeItem.informacoesAdicionais.Value = itemSQL.infAdProd;
            //Tratar de <nItemPed>  e <xPed>
            if (itemSQL.Obs == null)
                itemSQL.Obs = "";
            // Order tags are read from the row's Obs; StrExtract with the last argument false
            // yields the inner text. Example: Obs "<xP>PED1</xP><nI>2</nI>nota" gives xPed "PED1"
            // and nItemPed "2", and each tagged block is removed from itemSQL.Obs. This edits the
            // loaded entity. oNfeItem.Obs was copied earlier and still holds both tags, which the
            // save strips and rebuilds.
            oNfeItem.xPed.Value = Util.StrExtract(itemSQL.Obs, "<xP>", "</xP>", 1, false, false);
            itemSQL.Obs = itemSQL.Obs.Replace("<xP>" + oNfeItem.xPed.Value + "</xP>", "");
            oNfeItem.nItemPed.Value = Util.StrExtract(itemSQL.Obs, "<nI>", "</nI>", 1, false, false);
            itemSQL.Obs = itemSQL.Obs.Replace("<nI>" + oNfeItem.nItemPed.Value + "</nI>", "");
            //informar novos campos a partir do produto
            JetLojaDAL.M_Item DadosMerc = JetLojaDAL.DAL.daoMercadorias.BuscaCodigoSQL(oNfeItem.codigo.Value, false);
            // Product fields come from the registry by item code; an unknown code leaves them at
            // their defaults. ProducaoPropria is true only when propria_terceiros is "P" in either
            // case, and a null value counts as "T".
            if (DadosMerc != null)
            {
                oNfeItem.nCM.Value = DadosMerc.Mercadoria.clas_fisc;
                oNfeItem.nCMEX.Value = DadosMerc.Mercadoria.clas_fisc_ex;
                oNfeItem.cEST.Value = DadosMerc.Mercadoria.cest;
                oNfeItem.Imposto.Origem.Value = DadosMerc.Mercadoria.origem;
                oNfeItem.isGtin.Value = DadosMerc.isGTIN;
                oNfeItem.Codigo_ANP = (DadosMerc.Mercadoria.Cod_ANP_SIMP??"").Trim();
                oNfeItem.Imposto.Icms_ST.BC_ST_RetidoValorUnitario.Value = DadosMerc.Mercadoria.IcmsSTRetido??0;
                oNfeItem.ProducaoPropria = (DadosMerc.Mercadoria.propria_terceiros ?? "T").ToUpper()=="P";
                oNfeItem.Referencia = DadosMerc.referencia ?? "";
            }
            return oNfeItem;
        }
        //NT 007_2014 - Versao 1.9
        public static bool preencherVendedor(ntNFe nfe)
        {
            // Trims the seller code and resolves it. An empty code returns true with no name. A
            // code with no matching employee clears code and name and returns false. A match
            // rewrites the code from Id_Funcionario in two digits (" 7" becomes "07") and sets the
            // trimmed name.
            nfe.CodVendedor.Value = nfe.CodVendedor.Value.Trim();
            if (string.IsNullOrEmpty(nfe.CodVendedor.Value))
            {
                //Sem vendedor
                nfe.NomeVendedor.Value = "";
                return true;
            }
            JetLojaDAL.Funcionario oFunc = JetLojaDAL.DAL.daoRetaguarda.Funcionarios.BuscaPorCodigo(nfe.CodVendedor.Value).FirstOrDefault();
            if (oFunc == null)
            {
                //Nao achado
                nfe.CodVendedor.Value = "";
                nfe.NomeVendedor.Value = "";
                return false;
            }
            nfe.CodVendedor.Value = oFunc.Id_Funcionario.ToString("00");
            nfe.NomeVendedor.Value = oFunc.Nome_Funcionario.Trim();
            return true;
        }
        //Versao 1.0
        public static bool salvarNFeSQL(ntNFe oNfe)
        {
            // The whole save runs in _salvarNFeSQL, handed to daoUtil.TrataErroSQL<bool> as a
            // delegate.
            return JetLojaDAL.DAL.daoUtil.TrataErroSQL<bool>(() => _salvarNFeSQL(oNfe));
        }
        private static bool _salvarNFeSQL(ntNFe oNfe)
        {
            { //Ratear descontos, outras despesas, frete e seguro
                // Apportioning comes first because the per-item DescontoRateio,
                // OutrasDespesasRateio, FreteRateio and SeguroRateio are copied into the item rows
                // further down. Without it, those rows would get whatever values were left from
                // loading or editing.
                oNfe.RatearDesconto();
                oNfe.RatearFrete();
                oNfe.RatearOutrasDespesas();
                oNfe.RatearSeguro();
            }
            // One context covers the whole sale, and every change below is committed together by
            // the single SaveChanges near the end.
            using (JetLojaDAL.Entities pdvado = new JetLojaDAL.Entities(JetLojaDAL.JetLojaSQL.StringConnection()))
            {
                #region Vendas
                JetLojaDAL.Vendas oVenda = null;
                // A note with a number or an id is an update: it is looked up by id first, then by
                // model, number and series. A note with both at zero is new and gets the next
                // number for its model and series (last 150 gives 151). An update whose lookup
                // fails creates a new row that keeps the given number.
                if (oNfe.Numero.Value != 0 || oNfe.ID.Value != 0)
                {
                    //Atualiza
                    oVenda = JetLojaDAL.DAL.daoVendas.BuscarNFe(oNfe.ID.Value);
                    if (oVenda == null)
                        oVenda = JetLojaDAL.DAL.daoVendas.BuscarNFe(oNfe.Modelo, oNfe.Numero.Value, oNfe.Serie.Value.ToString());
                }
                else
                {
                    //Insere
                    oNfe.Numero.Value = JetLojaDAL.DAL.daoVendas.UltimaNota(oNfe.Modelo, oNfe.Serie.Value.ToString()) + 1;
                }
                // A new row is added to the context. A found row came from BuscarNFe outside this
                // context, so it is attached here so that the assignments below are tracked and
                // saved.
                if (oVenda == null)
                {
                    oVenda = new JetLojaDAL.Vendas();
                    pdvado.Vendas.Add(oVenda);
                }
                else
                    pdvado.Vendas.Attach(oVenda);
                oVenda.Numero = oNfe.Numero.Value;
                oVenda.Serie = oNfe.Serie.Value.ToString();
                // cNF is written only when it is non-blank, and int.Parse expects digits there.
                if (!string.IsNullOrWhiteSpace(oNfe.cNF.Value))
                    oVenda.cNF = int.Parse(oNfe.cNF.Value);
                oVenda.ProtocoloAutorizacao = oNfe.ProtocoloAutorizacao.Value;
                oVenda.CHV_NFE = oNfe.ChaveAcesso.Value;
                oVenda.cod_sit = oNfe.cod_sit.Value;
                // The number's editability is recomputed from the saved cod_sit with the same
                // 0/539 rule used on load.
                oNfe.Numero.Habilitado = (oNfe.cod_sit.Value == 0 || oNfe.cod_sit.Value == 539);
                oVenda.Desconto = oNfe.Cobranca.Desconto.Value;
                oVenda.Despesas = oNfe.Transporte.Despesas.Value;
                oVenda.dt_nota = oNfe.DataAutorizacao.Value;
                oVenda.dt_recebimento = oNfe.DataHora.Value;
                // DtRef uses the authorization date, or the issue date when there is none.
                oVenda.DtRef = oNfe.DataAutorizacao.Value ?? oNfe.DataHora.Value;
                oVenda.Emitente = (int)oNfe.Tipo.Value;
                oVenda.Frete = oNfe.Transporte.ValorFrete.Value;
                oVenda.ind_frt = (int)oNfe.Transporte.ModalidadeFrete.Value;
                oVenda.ind_pgto = (int)oNfe.Pagamento.Value;
                oVenda.Modelo = oNfe.Modelo;
                oVenda.NFe_XML = oNfe.XML;
                oVenda.Operator = NtClass.Login.Operador;
                oVenda.Seguro = oNfe.Transporte.Seguro.Value;
                oVenda.NaturezaOp_B04 = oNfe.NaturezaOperacao.Value;
                oVenda.indFinal_B25a = oNfe.ConsumidorFinal.Value == nfeConsumidorFinal.Sim;
                oVenda.finNFe_B25 = (int)oNfe.Finalidade.Value;
                oVenda.indPres_B25b = (int)oNfe.TipoAtendimento.Value;
                // An intermediary id of 0 is stored as null.
                if (oNfe.Intermediador.Id_Intermediador.Value == 0)
                    oVenda.Id_Intermed = null;
                else
                    oVenda.Id_Intermed = oNfe.Intermediador.Id_Intermediador.Value;
                oVenda.idDest_B11a = (int)oNfe.DestinoOperacao.Value;
                oVenda.infAdFisco = oNfe.Informacoes.InformacaoFisco.Value;
                oVenda.infCpl = oNfe.Informacoes.InformacaoContribuinte.Value;
                // The automatic text is appended to infCpl inside the ";<infAuto:" and ":infAuto>"
                // markers, which preencherNFe splits off again. Example: contributor "A" and
                // automatic "B" are stored as "A;<infAuto:B:infAuto>".
                if (!string.IsNullOrWhiteSpace(oNfe.Informacoes.InformacaoAutomatica))
                    oVenda.infCpl += ";<infAuto:" + oNfe.Informacoes.InformacaoAutomatica + ":infAuto>";
                // The note total is read after the Ratear calls at the top of the method.
                oVenda.TotalLiquido = oNfe.Totais.TotalNota.Value;
                #endregion
                { //Salvar novos Registros
                    oNfe.Emitente.Salvar();
                }
                // A seller code that does not parse leaves cod_vendedor at 0, and every item row
                // receives this same code.
                int cod_vendedor = 0;
                int.TryParse(oNfe.CodVendedor.Value, out cod_vendedor);
                #region VendaItens
                int liItens = 0;
                // Items map to rows by position: item i goes to the row with seq_item i + 1,
                // reusing a stored row or creating one. Example: 3 items saved over 5 stored rows
                // update rows 1 to 3, leave liItens at 3, and rows 4 and 5 are deleted after the
                // loop.
                for (int i = 0; i < oNfe.Itens.Count; i++)
                {
                    JetLojaDAL.VendaItens it = oVenda.VendaItens.Where(p => p.seq_item == i + 1).FirstOrDefault();
                    if (it == null)
                    {
                        it = new JetLojaDAL.VendaItens();
                        oVenda.VendaItens.Add(it);
                        it.seq_item = i + 1;
                        // A newly created row writes its sequence back to the model item so both
                        // agree.
                        oNfe.Itens[i].SeqItem = it.seq_item;
                    }
                    it.CFOP = oNfe.Itens[i].CFOP;
                    it.cod_aliq = oNfe.Itens[i].Imposto.SiglaImposto();
                    it.cod_vendedor = cod_vendedor;
                    it.codbar = oNfe.Itens[i].codigo.Value;
                    it.CodmerNFe = oNfe.Itens[i].codigoNaNFe.Value;
                    it.Desconto = oNfe.Itens[i].Desconto;
                    it.DescontoRateio = oNfe.Itens[i].DescontoRateio;
                    it.DespesasRateio = oNfe.Itens[i].OutrasDespesasRateio;
                    it.FreteRateio = oNfe.Itens[i].FreteRateio;
                    it.SeguroRateio = oNfe.Itens[i].SeguroRateio;
                    it.Descricao = oNfe.Itens[i].Descricao;
                    it.ICMS_ALIQ = oNfe.Itens[i].Imposto.IcmsNormal.AliquotaIcms.Value;
                    it.ICMS_CST = oNfe.Itens[i].Imposto.Cst_Csons_ICMS.Value;
                    it.ICMS_VL = oNfe.Itens[i].Imposto.IcmsNormal.Icms.Value;
                    it.ICMS_VL_BC = oNfe.Itens[i].Imposto.IcmsNormal.BcIcms.Value;
                    it.pFcp = oNfe.Itens[i].Imposto.IcmsNormal.FcpAliquota.Value;
                    it.vBcFcp = oNfe.Itens[i].Imposto.IcmsNormal.FcpBc.Value;
                    it.vFcp = oNfe.Itens[i].Imposto.IcmsNormal.FcpValor.Value;
                    it.ICMS_ST_ModBC = (int)oNfe.Itens[i].Imposto.Icms_ST.ModalidadeBC.Value;
                    it.ICMS_ST_Mva = oNfe.Itens[i].Imposto.Icms_ST.MvaAjustada.Value;
                    it.ICMS_ALIQ_ST = oNfe.Itens[i].Imposto.Icms_ST.AliqIcms_ST.Value;
                    it.ICMS_VL_BC_ST = oNfe.Itens[i].Imposto.Icms_ST.BcIcms_ST.Value;
                    it.ICMS_VL_ST = oNfe.Itens[i].Imposto.Icms_ST.Icms_ST.Value;
                    it.ICMS_ST_Redu = oNfe.Itens[i].Imposto.Icms_ST.PorcentagemReducaoBcIcms_ST.Value;
                    it.ICMS_ST_BcOrig = oNfe.Itens[i].Imposto.Icms_ST.BcIcms_ST_UfOrigem.Value;
                    it.ICMS_ST_ValorOrig = oNfe.Itens[i].Imposto.Icms_ST.ValorIcms_ST_UfOrigem.Value;
                    it.ICMS_ST_BcDest = oNfe.Itens[i].Imposto.Icms_ST.BcIcms_ST_UfDestino.Value;
                    it.ICMS_ST_ValorDest = oNfe.Itens[i].Imposto.Icms_ST.ValorIcms_ST_UfDestino.Value;
                    //Fundo de Combate a Pobreza
                    it.Fcp_ST_Bc = oNfe.Itens[i].Imposto.Icms_ST.Fcp_BcSt.Value;
                    it.Fcp_ST_Aliq = oNfe.Itens[i].Imposto.Icms_ST.Fcp_AliqSt.Value;
                    it.Fcp_ST_Valor = oNfe.Itens[i].Imposto.Icms_ST.Fcp_ValorSt.Value;
                    it.Fcp_ST_AliqSuport = oNfe.Itens[i].Imposto.Icms_ST.Fcp_AliqSuportadaConsumidor.Value;
                    it.Fcp_ST_BcRetido = oNfe.Itens[i].Imposto.Icms_ST.Fcp_BcRetidoAnteriormenteSt.Value;
                    it.Fcp_ST_AliqRetido = oNfe.Itens[i].Imposto.Icms_ST.Fcp_AliqRetidoAnteriormenteSt.Value;
                    it.Fcp_ST_ValorRetido = oNfe.Itens[i].Imposto.Icms_ST.Fcp_ValorRetidoAnteriormenteSt.Value;
                    // A zero vIcmsSubstituto is stored as null.
                    if (oNfe.Itens[i].Imposto.Icms_ST.vIcmsSubstituto.Value == 0)
                    {
                        it.vICMSSubstituto = null;
                    }
                    else
                        it.vICMSSubstituto = oNfe.Itens[i].Imposto.Icms_ST.vIcmsSubstituto.Value;
                    // The effective ICMS group is stored as a whole. With a zero rate all four
                    // columns become null; otherwise all four are written.
                    if (oNfe.Itens[i].Imposto.Icms_ST.IcmsEfetivo_Aliquota.Value == 0)
                    {
                        it.IcmsEfet_pRed = null;
                        it.IcmsEfet_BC = null;
                        it.IcmsEfet_Aliq = null;
                        it.IcmsEfet_Valor = null;
                    }
                    else
                    {
                        it.IcmsEfet_pRed = oNfe.Itens[i].Imposto.Icms_ST.IcmsEfetivo_PorcentoReducao.Value;
                        it.IcmsEfet_BC = oNfe.Itens[i].Imposto.Icms_ST.IcmsEfetivo_BC.Value;
                        it.IcmsEfet_Aliq = oNfe.Itens[i].Imposto.Icms_ST.IcmsEfetivo_Aliquota.Value;
                        it.IcmsEfet_Valor = oNfe.Itens[i].Imposto.Icms_ST.IcmsEfetivo_Valor.Value;
                    }
                    it.pCredSN = oNfe.Itens[i].Imposto.IcmsSimples.AliquotaCreditoSimples.Value;
                    it.vCredIcmsSN = oNfe.Itens[i].Imposto.IcmsSimples.ValorCreditoSimples.Value;
                    it.ind_mov = oNfe.Itens[i].MovimentaEstoque.Value;
                    it.IPI_ALIQ = oNfe.Itens[i].Imposto.Ipi.Aliquota.Value;
                    it.IPI_CST = oNfe.Itens[i].Imposto.Ipi.Cst.Value;
                    it.IPI_COD_ENQ = oNfe.Itens[i].Imposto.Ipi.CodEnquad.Value;
                    it.IPI_VL_BC = oNfe.Itens[i].Imposto.Ipi.BaseCalculo.Value;
                    it.IPI_VL = oNfe.Itens[i].Imposto.Ipi.Valor.Value;
                    it.vIpiDevol = oNfe.Itens[i].Imposto.Ipi.IpiDevolvido.Value;
                    // pIpiDevol is null when no IPI is returned, that is when vIpiDevol is 0.
                    it.pIpiDevol = it.vIpiDevol == 0 ? null : (decimal?)oNfe.Itens[i].Imposto.Ipi.pMercadoriaDevolvida.Value;
                    // The "<AT>" suffix records CalculoAutomatico; preencherItem removes it and
                    // sets the flag again.
                    it.Obs = (oNfe.Itens[i].Obs ?? "").Trim() +
                        (oNfe.Itens[i].CalculoAutomatico.Value ? "<AT>" : "");
                    it.PIS_ALIQ = oNfe.Itens[i].Imposto.Pis.AliquotaPercentual.Value;
                    it.PIS_CST = oNfe.Itens[i].Imposto.Pis.Cst.Value;
                    it.PIS_VL = oNfe.Itens[i].Imposto.Pis.Valor.Value;
                    it.PIS_VL_BC = oNfe.Itens[i].Imposto.Pis.BaseCalculo.Value;
                    it.COFINS_ALIQ = oNfe.Itens[i].Imposto.Cofins.AliquotaPercentual.Value;
                    it.COFINS_CST = oNfe.Itens[i].Imposto.Cofins.Cst.Value;
                    it.COFINS_VL = oNfe.Itens[i].Imposto.Cofins.Valor.Value;
                    it.COFINS_VL_BC = oNfe.Itens[i].Imposto.Cofins.BaseCalculo.Value;
                    it.vBcUfDest = oNfe.Itens[i].Imposto.Difal.vBcUfDest.Value;
                    it.pFcpUfDest = oNfe.Itens[i].Imposto.Difal.pFcpUfDest.Value;
                    it.pIcmsUfDest = oNfe.Itens[i].Imposto.Difal.pIcmsUfDest.Value;
                    it.pIcmsInter = oNfe.Itens[i].Imposto.Difal.pIcmsInter.Value;
                    it.pIcmsInterPart = oNfe.Itens[i].Imposto.Difal.pIcmsInterPart.Value;
                    it.vFcpUfDest = oNfe.Itens[i].Imposto.Difal.vFcpUfDest.Value;
                    it.vIcmsUfDest = oNfe.Itens[i].Imposto.Difal.vIcmsUfDest.Value;
                    it.vIcmsUfRemet = oNfe.Itens[i].Imposto.Difal.vIcmsUfRemet.Value;
                    it.vBcFcpUfDest = oNfe.Itens[i].Imposto.Difal.vBcFcpUfDest.Value;
                    it.decimal_qtd = oNfe.Itens[i].decimaisQuantidade.Value;
                    it.quantidade = oNfe.Itens[i].QtdComercial;
                    // On save the sign of the quantity follows the document type: on an incoming
                    // note a positive quantity is stored negative, and on an outgoing note a
                    // negative one is stored positive. For example, 3 units on an incoming note are
                    // stored as -3, and -2 on an outgoing note as 2.
                    if (oNfe.Tipo.Value == nfeTipoDoc.Entrada && oNfe.Itens[i].QtdComercial > 0) it.quantidade *= -1;
                    else if (oNfe.Tipo.Value == nfeTipoDoc.Saída && oNfe.Itens[i].QtdComercial < 0) it.quantidade *= -1;
                    if (!string.IsNullOrWhiteSpace(oNfe.Itens[i].UnidadeComercial))
                        it.sigla_unid = oNfe.Itens[i].UnidadeComercial;
                    else
                        it.sigla_unid = "UN";
                    it.SubTotal = oNfe.Itens[i].Total;
                    it.decimal_unit = oNfe.Itens[i].decimaisValor.Value;
                    it.ValorUnitario = oNfe.Itens[i].ValorComercial;
                    it.infAdProd = oNfe.Itens[i].informacoesAdicionais.Value;
                    //Retirar de <nItemPed>  e <xPed>
                    { //Remover pedido de Obs
                        // The order tags are rebuilt. Any stored nI and xP blocks, tags included
                        // (last argument true), are removed, then the model's values are put in
                        // front, xP first. Example: "<xP>PED1</xP><nI>2</nI>nota<AT>" becomes
                        // "<xP>PED1</xP>nota<AT>", then "nota<AT>", and finally
                        // "<xP>PED1</xP><nI>2</nI>nota<AT>" again. The result is cut to 50
                        // characters, so with a long text the tail, including "<AT>", is lost.
                        string nItemPed = Util.StrExtract(it.Obs, "<nI>", "</nI>", 1, false, true);
                        if (!string.IsNullOrWhiteSpace(nItemPed))
                            it.Obs = it.Obs.Replace(nItemPed, "");
                        string xPed = Util.StrExtract(it.Obs, "<xP>", "</xP>", 1, false, true);
                        if (!string.IsNullOrWhiteSpace(xPed))
                            it.Obs = it.Obs.Replace(xPed, "");
                        if (!string.IsNullOrWhiteSpace(oNfe.Itens[i].nItemPed.Value))
                            it.Obs = "<nI>" + oNfe.Itens[i].nItemPed.Value.Trim() + "</nI>" + it.Obs;
                        if (!string.IsNullOrWhiteSpace(oNfe.Itens[i].xPed.Value))
                            it.Obs = "<xP>" + oNfe.Itens[i].xPed.Value.Trim() + "</xP>" + it.Obs;
                        if (it.Obs.Length > 50)
                            it.Obs = it.Obs.Substring(0, 50);
                    }
                    //Salvar o item da mercadoria
                    JetLojaDAL.M_Item oItemMercadoria = JetLojaDAL.DAL.daoMercadorias.BuscaCodigoSQL(oNfe.Itens[i].codigo.Value, false);
                    // An unknown product code is registered on the spot with type "M", using the
                    // item's code, description, price, unit, ICMS rate, CST and NCM, and is then
                    // read again. If that second read still finds nothing, the comparison below is
                    // skipped.
                    if (oItemMercadoria == null)
                    {
                        JetLojaDAL.DAL.daoMercadorias.CadastrarNovaMercadoria(
                            oNfe.Itens[i].codigo.Value, oNfe.Itens[i].descricao.Value,
                            oNfe.Itens[i].valorComercial.Value, "M",
                            oNfe.Itens[i].unidadeComercial.Value, oNfe.Itens[i].Imposto.IcmsNormal.AliquotaIcms.Value,
                            oNfe.Itens[i].Imposto.Cst_Csons_ICMS.Value, oNfe.Itens[i].nCM.Value
                        );
                        oItemMercadoria = JetLojaDAL.DAL.daoMercadorias.BuscaCodigoSQL(oNfe.Itens[i].codigo.Value, false);
                    }
                    //Comparar dados
                    if (oItemMercadoria != null)
                    {
                        bool changed = false;
                        // A one-character NCM exception is padded on the left to two characters
                        // ("1" becomes "01") before it is compared and saved.
                        if(!string.IsNullOrWhiteSpace(oNfe.Itens[i].nCMEX.Value))
                            if (oNfe.Itens[i].nCMEX.Value.Trim().Length == 1)
                                oNfe.Itens[i].nCMEX.Value = "0" + oNfe.Itens[i].nCMEX.Value;
                        // If NCM, NCM exception, CEST, origin or the GTIN flag differ in any way,
                        // all five are copied from the item and the product is marked for update.
                        if (oItemMercadoria.Mercadoria.clas_fisc != oNfe.Itens[i].NCM ||
                            oItemMercadoria.Mercadoria.clas_fisc_ex != oNfe.Itens[i].nCMEX.Value ||
                            oItemMercadoria.Mercadoria.cest != oNfe.Itens[i].CEST ||
                            oItemMercadoria.Mercadoria.origem != oNfe.Itens[i].Imposto.Origem.Value ||
                            (oItemMercadoria.isGTIN != oNfe.Itens[i].isGtin.Value))
                        {
                            oItemMercadoria.Mercadoria.clas_fisc = oNfe.Itens[i].NCM;
                            oItemMercadoria.Mercadoria.clas_fisc_ex = oNfe.Itens[i].nCMEX.Value;
                            oItemMercadoria.Mercadoria.cest = oNfe.Itens[i].CEST;
                            oItemMercadoria.Mercadoria.origem = oNfe.Itens[i].Imposto.Origem.Value;
                            oItemMercadoria.isGTIN = oNfe.Itens[i].isGtin.Value;
                            changed = true;
                        }
                        // The ANP description is filled only when the item has an ANP code, the
                        // product has no description yet and the ANP table returns one. An
                        // existing description is never replaced.
                        if (!string.IsNullOrWhiteSpace(oNfe.Itens[i].Codigo_ANP))
                            if (string.IsNullOrWhiteSpace(oItemMercadoria.Mercadoria.ANP_Descricao))
                                if (!string.IsNullOrWhiteSpace(JetLojaDAL.Tabela_ANP.BuscaDescricaoANP(oNfe.Itens[i].Codigo_ANP)))
                                {
                                    oItemMercadoria.Mercadoria.ANP_Descricao = JetLojaDAL.Tabela_ANP.BuscaDescricaoANP(oNfe.Itens[i].Codigo_ANP);
                                    changed = true;
                                }
                        // The product is written through AlterarCadastro only when something
                        // changed.
                        if (changed)
                            JetLojaDAL.DAL.daoMercadorias.AlterarCadastro(oItemMercadoria);
                    }
                    // liItens ends as the number of items processed. With no items it stays 0, so
                    // every stored item row is removed next.
                    liItens = i + 1;
                }
                //remover os itens no SQL se for o caso
                List<JetLojaDAL.VendaItens> itens = oVenda.VendaItens.Where(p => p.seq_item > liItens || p.seq_item < 1).ToList();
                foreach (JetLojaDAL.VendaItens item1 in itens)
                    pdvado.VendaItens.Remove(item1);
                #endregion
                #region Destinatario
                // The client snapshot on the sale always receives document, name and e-mail, and
                // its Endereco is blanked. For Modelo "HO" the stored name is replaced by a
                // constant text.
                if (oVenda.VendaCliente == null)
                    oVenda.VendaCliente = new JetLojaDAL.VendaCliente();
                oVenda.VendaCliente.cpf_cnpj = oNfe.Destinatario.CpfCnpj.Value;
                if (oNfe.Modelo == "HO")
                    oVenda.VendaCliente.nome_razao = "NF-E EMITIDA EM AMBIENTE DE HOMOLOGACAO - SEM VALOR FISCAL";
                else
                    oVenda.VendaCliente.nome_razao = oNfe.Destinatario.NomeRazao.Value;
                oVenda.VendaCliente.email = oNfe.Destinatario.Email.Value;
                oVenda.VendaCliente.Endereco = "";
                JetLojaDAL.Cliente oCli = null;
                // Client resolution works in steps. A nonzero idClienteSQL links by id. Otherwise
                // the first client with the same CPF/CNPJ is used. Failing that, a new client is
                // created only when both document and name are filled. With no client at all, the
                // snapshot's id_cliente is left unchanged.
                if (oNfe.Destinatario.idClienteSQL != 0)
                {
                    //seleciona pelo id
                    oVenda.VendaCliente.id_cliente = oNfe.Destinatario.idClienteSQL;
                    oCli = JetLojaDAL.DAL.daoClientes.BuscaPorCodigo(oNfe.Destinatario.idClienteSQL, "JetLoja NFe: salvar NFe");
                }
                else
                {
                    //sem id...
                    if (!string.IsNullOrWhiteSpace(oNfe.Destinatario.CpfCnpj.Value))
                        oCli = JetLojaDAL.DAL.daoClientes.BuscaPorCpfCnpj(oNfe.Destinatario.CpfCnpj.Value, "JetLoja NFe: Salvar NFe").FirstOrDefault();
                    if (oCli == null)
                        if (!string.IsNullOrWhiteSpace(oNfe.Destinatario.CpfCnpj.Value) && !string.IsNullOrWhiteSpace(oNfe.Destinatario.NomeRazao.Value))
                        {
                            //Cliente criado pelo usuário para NF que ainda não tem Cliente no SQL
                            oCli = new JetLojaDAL.Cliente();
                        }
                }
                if (oCli != null)
                {
                    oCli.Cpf_Cnpj = oNfe.Destinatario.CpfCnpj.Value;
                    // Person or company follows the stripped document length: up to 11 characters
                    // gives 1, longer gives 2. Example: "12.345.678/0001-90" has 14 characters, so
                    // 2.
                    if (Util.ChrTran(oNfe.Destinatario.CpfCnpj.Value, ".,-/\\ ", "").Length <= 11)
                        oCli.Fisica_Juridica = 1;  //Pessoa Física
                    else
                        oCli.Fisica_Juridica = 2;   //Pessoa Jurídica
                    oCli.Nome_Razao = oNfe.Destinatario.NomeRazao.Value;
                    oCli.Email = oNfe.Destinatario.Email.Value;
                    oCli.Bairro = oNfe.Destinatario.Endereco.Bairro.Value;
                    // The CEP loses surrounding spaces and all dashes: " 01310-100" becomes
                    // "01310100".
                    oCli.Cep = oNfe.Destinatario.Endereco.CEP.Value.Trim().Replace("-", "");
                    oCli.CodMunicIBGE = oNfe.Destinatario.Endereco.cMunicipio.Value;
                    oCli.Comp_Endereco = oNfe.Destinatario.Endereco.Complemento.Value;
                    oCli.Endereco = oNfe.Destinatario.Endereco.Logradouro.Value;
                    oCli.Num_Endereco = oNfe.Destinatario.Endereco.Numero.Value;
                    oCli.Estado = oNfe.Destinatario.Endereco.UF.Value;
                    oCli.Cidade = oNfe.Destinatario.Endereco.xMunicipio.Value;
                    oCli.Rg_Inscricao = oNfe.Destinatario.InscricaoEstadual.Value;
                    oCli.Insc_Municipal = oNfe.Destinatario.InscricaoMunicipal.Value;
                    oCli.Suframa = oNfe.Destinatario.Suframa.Value;
                    oCli.TipoIE = (int)oNfe.Destinatario.TipoContribuinte.Value;
                    // The phone keeps only digits, and the cleaned value is also written back to
                    // the model: "(11) 4002-8922" becomes "1140028922". If anything other than
                    // digits is left, such as letters, the phone is blanked.
                    oNfe.Destinatario.Endereco.Telefone.Value = Util.ChrTran(oNfe.Destinatario.Endereco.Telefone.Value, "(+)-. ", "");
                    if (!string.IsNullOrWhiteSpace(Util.ChrTran(oNfe.Destinatario.Endereco.Telefone.Value, "0123456789", "")))
                        oNfe.Destinatario.Endereco.Telefone.Value = "";
                    // The client is registered or updated along with the phone. The snapshot then
                    // links to oCli.Id_Cliente as it stands after that call.
                    JetLojaDAL.DAL.daoClientes.CadastrarClienteVenda(oCli, oNfe.Destinatario.Endereco.Telefone.Value, "Salvar NF-e");
                    oVenda.VendaCliente.id_cliente = oCli.Id_Cliente;
                }
                // The delivery document is stripped of punctuation. When nothing remains,
                // LocalEntrega is cleared before its other fields are read. Every delivery value
                // passes through NullIfEmpty before it is stored.
                oVenda.VendaCliente.Entrega_CpfCnpj = Util.ChrTran(oNfe.Destinatario.LocalEntrega.CpfCnpj.Value, ". -/\\,", "").NullIfEmpty();
                if (oVenda.VendaCliente.Entrega_CpfCnpj == null)
                    oNfe.Destinatario.LocalEntrega.Clear();
                oVenda.VendaCliente.Entrega_NomeRazao = oNfe.Destinatario.LocalEntrega.NomeRazao.Value.NullIfEmpty();
                oVenda.VendaCliente.Entrega_IE = Util.ChrTran(oNfe.Destinatario.LocalEntrega.IE.Value, ". -", "").NullIfEmpty();
                oVenda.VendaCliente.Entrega_Email = oNfe.Destinatario.LocalEntrega.Email.Value.NullIfEmpty();
                oVenda.VendaCliente.Entrega_Bairro = oNfe.Destinatario.LocalEntrega.Bairro.Value.NullIfEmpty();
                oVenda.VendaCliente.Entrega_CEP = Util.ChrTran(oNfe.Destinatario.LocalEntrega.CEP.Value, "-", "").NullIfEmpty();
                oVenda.VendaCliente.Entrega_CodMunic = oNfe.Destinatario.LocalEntrega.cMunicipio.Value.NullIfEmpty();
                oVenda.VendaCliente.Entrega_Complemen = oNfe.Destinatario.LocalEntrega.Complemento.Value.NullIfEmpty();
                oVenda.VendaCliente.Entrega_Logradouro = oNfe.Destinatario.LocalEntrega.Logradouro.Value.NullIfEmpty();
                oVenda.VendaCliente.Entrega_Numero = oNfe.Destinatario.LocalEntrega.Numero.Value.NullIfEmpty();
                oVenda.VendaCliente.Entrega_UF = oNfe.Destinatario.LocalEntrega.UF.Value.ToUpper().NullIfEmpty();
                oVenda.VendaCliente.Entrega_Cidade = oNfe.Destinatario.LocalEntrega.xMunicipio.Value.NullIfEmpty();
                oVenda.VendaCliente.Entrega_Telefone = oNfe.Destinatario.LocalEntrega.Telefone.Value.NullIfEmpty();
                #endregion
                #region Transporte
                // A carrier row is created or updated only when there is a carrier document, a
                // volume count, a net weight or a freight value. Otherwise any stored VendaTransp
                // is left as it was.
                if (!string.IsNullOrWhiteSpace(oNfe.Transporte.Cnpj.Value) || oNfe.Transporte.QtdVolumes.Value != 0 ||
                    oNfe.Transporte.PesoLiquido.Value != 0 || oNfe.Transporte.ValorFrete.Value != 0)
                {
                    if (oVenda.VendaTransp == null)
                        oVenda.VendaTransp = new JetLojaDAL.VendaTransp();
                    oVenda.VendaTransp.Cpf_Cnpj = Util.ChrTran(oNfe.Transporte.Cnpj.Value, ".,-/\\ ", "");
                    oVenda.VendaTransp.Endereco = oNfe.Transporte.Endereco.Value;
                    oVenda.VendaTransp.IE = Util.ChrTran(oNfe.Transporte.InscricaoEstadual.Value.ToUpper(), "ISENTOA. ", "").PadRight(14, ' ').Substring(0, 14);
                    oVenda.VendaTransp.Municipio = oNfe.Transporte.Municipio.Value;
                    oVenda.VendaTransp.Nome = oNfe.Transporte.Nome.Value;
                    oVenda.VendaTransp.UF = oNfe.Transporte.UF.Value.ToUpper();
                    // The plate is trimmed, dashes are removed and it is upper-cased: "abc-1234"
                    // becomes "ABC1234".
                    oVenda.VendaTransp.veicPlaca = oNfe.Transporte.VeiculoPlaca.Value.Trim().Replace("-", "").ToUpper();
                    oVenda.VendaTransp.veicRNTC = oNfe.Transporte.VeiculoRNTC.Value.ToUpper();
                    oVenda.VendaTransp.veicUF = oNfe.Transporte.VeiculoUF.Value.ToUpper();
                    oVenda.VendaTransp.qVol = oNfe.Transporte.QtdVolumes.Value;
                    oVenda.VendaTransp.esp = oNfe.Transporte.Especie.Value;
                    oVenda.VendaTransp.marca = oNfe.Transporte.Marca.Value;
                    oVenda.VendaTransp.nVol = oNfe.Transporte.Numeracao.Value;
                    oVenda.VendaTransp.pesoL = oNfe.Transporte.PesoLiquido.Value;
                    oVenda.VendaTransp.pesoB = oNfe.Transporte.PesoBruto.Value;
                }
                // Freight mode, expenses, insurance and freight are written to the sale row
                // whether or not a carrier row is saved.
                oVenda.ind_frt = (int)oNfe.Transporte.ModalidadeFrete.Value;
                oVenda.Despesas = oNfe.Transporte.Despesas.Value;
                oVenda.Seguro = oNfe.Transporte.Seguro.Value;
                oVenda.Frete = oNfe.Transporte.ValorFrete.Value;
                #endregion
                { //Pagamento, Duplicatas
                    // Payment rows are rewritten by position. liItens counts the rows written, and
                    // each one reuses the stored row at that index or appends a new one. Rows past
                    // the final count are deleted at the end.
                    liItens = 0;
                    // Adjustment and return notes store exactly one zero-value payment. They skip
                    // payments, duplicatas, change and the Fatura fields.
                    if (oNfe.Finalidade.Value == nfeFinalidade.Ajuste || oNfe.Finalidade.Value == nfeFinalidade.Devolução)
                    {
                        //zerar pagamento
                        liItens = 1;
                        JetLojaDAL.VendaPag pagSQl;
                        if (oVenda.VendaPag.Count == 0)
                        {
                            pagSQl = new JetLojaDAL.VendaPag();
                            oVenda.VendaPag.Add(pagSQl);
                        }
                        else
                            pagSQl = oVenda.VendaPag.ElementAt(0);
                        // The cash form is the first whose description contains "DINH" in upper
                        // case, or else the first of type dinheiro. Its code is written in two
                        // digits (1 becomes "01"), and the row is typed as outros.
                        JetLojaDAL.FormasPgto forma = JetLojaDAL.DAL.daoFormasPgto.BuscaFormaPagamento().Where(p => p.DescForma.ToUpper().Contains("DINH")).FirstOrDefault();
                        if (forma == null)
                            forma = JetLojaDAL.DAL.daoFormasPgto.BuscaFormaPagamento().Where(p => p.TipoFormaPagamento == (int)formaPgto.dinheiro).FirstOrDefault();
                        pagSQl.AutorizacaoNSU = "";
                        pagSQl.BandeiraCartao = "";
                        pagSQl.CadastrarCheque = false;
                        pagSQl.CodAdmCDC = null;
                        pagSQl.CodForma = forma.CodForma.ToString("00");
                        pagSQl.ConsultarCheque = false;
                        pagSQl.ContraVale = false;
                        pagSQl.Divida = false;
                        pagSQl.obs = null;
                        pagSQl.TEF = 0;
                        pagSQl.TipoFormaPagamento = (int)formaPgto.outros;
                        pagSQl.Troca = false;
                        pagSQl.Valor = 0;
                        pagSQl.Vencimento = null;
                    }
                    else
                    {
                        //pagamento
                        foreach (nfePagamento pagNfe in oNfe.Cobranca.Pagamentos)
                        {
                            // Payments take positions 1 to n in model order, and duplicatas and
                            // change follow. The order of these three loops therefore decides
                            // which stored row each entry reuses.
                            liItens += 1;
                            JetLojaDAL.VendaPag pagSQl;
                            if (liItens > oVenda.VendaPag.Count)
                            {
                                pagSQl = new JetLojaDAL.VendaPag();
                                oVenda.VendaPag.Add(pagSQl);
                            }
                            else
                                pagSQl = oVenda.VendaPag.ElementAt(liItens - 1);
                            pagSQl.AutorizacaoNSU = pagNfe.Autorizacao;
                            pagSQl.BandeiraCartao = pagNfe.Bandeira;
                            pagSQl.Vencimento = null;
                            pagSQl.CadastrarCheque = false;
                            pagSQl.CodAdmCDC = pagNfe.CodAdmCDC;
                            pagSQl.CodForma = pagNfe.CodForma;
                            pagSQl.ConsultarCheque = false;
                            pagSQl.ContraVale = false;
                            pagSQl.Divida = pagNfe.Divida;
                            pagSQl.TEF = pagNfe.Tef;
                            pagSQl.TipoFormaPagamento = pagNfe.TipoPagamento;
                            pagSQl.Troca = pagNfe.Troca;
                            pagSQl.Valor = pagNfe.Valor;
                            pagSQl.obs = pagNfe.Obs;
                            // Observations longer than 50 characters are cut to 50.
                            if (pagSQl.obs != null)
                                if (pagSQl.obs.Length > 50)
                                    pagSQl.obs = pagSQl.obs.Substring(0, 50);
                        }
                        //Duplicatas
                        foreach (nfeDuplicata dup in oNfe.Cobranca.Duplicatas)
                        {
                            // Each duplicata is stored as CodForma "81", with its number in
                            // AutorizacaoNSU and Divida true, which is the form preencherNFe
                            // recognises when loading.
                            liItens += 1;
                            JetLojaDAL.VendaPag pagSQl;
                            if (liItens > oVenda.VendaPag.Count)
                            {
                                pagSQl = new JetLojaDAL.VendaPag();
                                oVenda.VendaPag.Add(pagSQl);
                            }
                            else
                                pagSQl = oVenda.VendaPag.ElementAt(liItens - 1);
                            pagSQl.AutorizacaoNSU = dup.NumeroDuplicata;
                            pagSQl.BandeiraCartao = "";
                            pagSQl.CadastrarCheque = false;
                            pagSQl.CodAdmCDC = null;
                            pagSQl.CodForma = "81"; //Duplicata
                            pagSQl.ConsultarCheque = false;
                            pagSQl.ContraVale = false;
                            pagSQl.Divida = true;
                            pagSQl.obs = null;
                            pagSQl.TEF = 0;
                            pagSQl.TipoFormaPagamento = 0;
                            pagSQl.Troca = false;
                            pagSQl.Valor = dup.ValorDuplicata;
                            pagSQl.Vencimento = dup.DataVencimento;
                        }
                        //Troco
                        if (oNfe.Cobranca.Troco.Value > 0)
                        {
                            // Change is stored as one extra cash row with a negative value: Troco
                            // 5.50 is saved as -5.50. preencherNFe skips negative rows, so it does
                            // not come back as a payment.
                            liItens += 1;
                            JetLojaDAL.VendaPag pagSQl;
                            if (liItens > oVenda.VendaPag.Count)
                            {
                                pagSQl = new JetLojaDAL.VendaPag();
                                oVenda.VendaPag.Add(pagSQl);
                            }
                            else
                                pagSQl = oVenda.VendaPag.ElementAt(liItens - 1);
                            JetLojaDAL.FormasPgto forma = JetLojaDAL.DAL.daoFormasPgto.BuscaFormaPagamento().Where(p => p.DescForma.ToUpper().Contains("DINH")).FirstOrDefault();
                            if (forma == null)
                                forma = JetLojaDAL.DAL.daoFormasPgto.BuscaFormaPagamento().Where(p => p.TipoFormaPagamento == (int)formaPgto.dinheiro).FirstOrDefault();
                            pagSQl.AutorizacaoNSU = "";
                            pagSQl.BandeiraCartao = "";
                            pagSQl.CadastrarCheque = false;
                            pagSQl.CodAdmCDC = null;
                            pagSQl.CodForma = forma.CodForma.ToString("00");
                            pagSQl.ConsultarCheque = false;
                            pagSQl.ContraVale = false;
                            pagSQl.Divida = false;
                            pagSQl.obs = null;
                            pagSQl.TEF = 0;
                            pagSQl.TipoFormaPagamento = (int)formaPgto.dinheiro;
                            pagSQl.Troca = false;
                            pagSQl.Valor = oNfe.Cobranca.Troco.Value * (-1);
                            pagSQl.Vencimento = null;
                        }
                        //Salvar Fatura
                        oVenda.Fatura_Desconto = oNfe.Cobranca.FaturaDesconto.Value;
                        // Invoice number, original value and discount are saved only in this
                        // branch.
                        oVenda.Fatura_Numero = oNfe.Cobranca.FaturaNumero.Value;
                        oVenda.Fatura_ValorOrig = oNfe.Cobranca.FaturaValorOriginal.Value;
                    }
                    //apagar registros não preenchidos
                    while (oVenda.VendaPag.Count > liItens)
                    {
                        // Rows past the last written position are deleted from the context.
                        pdvado.VendaPag.Remove(oVenda.VendaPag.ElementAt(liItens));
                        liItens += 1;
                    }
                }
                { //notas referenciadas
                    // Referenced notes use the same positional reuse. A key is stored with spaces
                    // removed and the ECF columns set to null. Without a key, the ECF COO, model
                    // and sequence are stored and the key is set to null.
                    liItens = 0;
                    foreach (nfeNotaRef r in oNfe.NotaRef)
                    {
                        liItens += 1;
                        JetLojaDAL.VendaRef itSQL;
                        if (liItens > oVenda.VendaRef.Count)
                        {
                            itSQL = new JetLojaDAL.VendaRef();
                            oVenda.VendaRef.Add(itSQL);
                        }
                        else
                            itSQL = oVenda.VendaRef.ElementAt(liItens - 1);
                        if (!string.IsNullOrWhiteSpace(r.ChaveNFe.Value))
                        {
                            itSQL.ChaveNFeRef = r.ChaveNFe.Value.Replace(" ", "");
                            itSQL.EcfCOO = null;
                            itSQL.EcfModelo = null;
                            itSQL.EcfSeq = null;
                            //todas as notas no sistema e retaguarda estão como "HOM" não como "HO"
                            if (oNfe.Modelo == "HO")
                            {
                                //nas homologações vai dar erro de mesma chave semprê.
                                itSQL.ChaveNFeRef = "35200601212683000103550050000002081390708618";
                                break;
                            }
                        }
                        else
                        {
                            itSQL.ChaveNFeRef = null;
                            itSQL.EcfCOO = r.EcfCOO.Value;
                            itSQL.EcfModelo = r.EcfModelo;
                            itSQL.EcfSeq = r.EcfSeq.Value;
                        }
                    }
                    while (oVenda.VendaRef.Count > liItens)
                    {
                        pdvado.VendaRef.Remove(oVenda.VendaRef.ElementAt(liItens));
                        liItens += 1;
                    }
                }
                { //Obs (Observações secundarias)
                    // The sale's Obs is rebuilt from scratch. It gets "<OF>id<\OF>" for the chosen
                    // fiscal operation, which preencherNFe reads back. It then gets "<nPgo>" when
                    // an item's CFOP occurs inside the text "5929_6929" or any payment row is
                    // VoucherDiverso. Example: operation 12 with a 5929 item gives
                    // "<OF>12<\OF><nPgo>". An empty result becomes null, and anything over 50
                    // characters is cut.
                    string obs = "";
                    //ops fiscal
                    if (oNfe.autoPreenchimento.OperacaoFiscal != null)
                        obs += "<OF>" + oNfe.autoPreenchimento.OperacaoFiscal.id_OperacaoFiscal + @"<\OF>";
                    //nPgo para xml
                    if (oNfe.Itens.Where(it => "5929_6929".Contains(it.CFOP)).Count() > 0 ||
                        oVenda.VendaPag.Where(sp => sp.TipoFormaPagamento == (int)formaPgto.VoucherDiverso).Count() > 0)
                    {
                        obs += "<nPgo>";
                    }
                    if (!string.IsNullOrWhiteSpace(obs))
                        oVenda.Obs = obs;
                    else
                        oVenda.Obs = null;
                    if (oVenda.Obs != null)
                        if (oVenda.Obs.Length > 50)
                            oVenda.Obs = oVenda.Obs.Substring(0, 50);
                }
                // The modification time is stamped, and all sections are committed by this one
                // save.
                oVenda.dtModify = System.DateTime.Now;
                pdvado.SaveChanges();
                // Copying the generated id back lets the next save of this model find the row by
                // id in the update branch instead of inserting a new one.
                oNfe.ID.Value = oVenda.id_Venda;
                return true;
            }
        }
        /// <summary>
        /// Cancela uma nota.
        /// Mandando o parâmetro 'justificativa' como string.Empty remove o registro do banco.
        /// Caso a nota não exista no banco cria o registro e salva se a justificativa tiver preenchida.
        /// justificativa é obrigatório
        /// </summary>
        /// <param name="idNotaCancelada">Id da nota no SQL Vendas</param>
        /// <param name="justificativa">Justificativa para o cancelamento</param>
        /// <returns>int do campo ID na tabela VendasCancelametno</returns>
        public static int cancelarNFe(int idNotaCancelada, string justificativa)
        {
            // Short form: stores the justification with empty event id, protocol and XML.
            return cancelarNFe(idNotaCancelada, justificativa, "", "", "");
        }
        /// <summary>
        /// Cancela uma nota.
        /// Mandando o parâmetro 'justificativa' como string.Empty remove o registro do banco.
        /// Caso a nota não exista no banco cria o registro e salva se a justificativa tiver preenchida.
        /// justificativa é obrigatório
        /// </summary>
        /// <param name="idNotaCancelada">Id da nota no SQL Vendas</param>
        /// <param name="justificativa">Justificativa e Eventinfo para o cancelamento</param>
        /// <param name="idCancelamento">Estilo "ID110111" usado no XML e em 'eventinfo'</param>
        /// <param name="protocolo">Da sefaz, estilo: "			                    141200002142395</param>
        /// <param name="xmlEvento"><eventoNFe>...</eventoNFe></param>
        /// <returns>int do campo ID na tabela VendasCancelametno</returns>
        public static int cancelarNFe(int idNotaCancelada, string justificativa, string idCancelamento, string protocolo, string xmlEvento)
        {
            // The cancellation is looked up by sale id. A blank justification deletes any stored
            // cancellation and returns -1, whether or not one existed. Otherwise the row is
            // created if needed (Modelo "55", empty XmlProtocolo) or updated. Every save resets
            // DataHora to now and PDC_Sync to false, and the row's ID is returned after the save.
            JetLojaDAL.VendasCancelamento oSql;
            using (JetLojaDAL.Entities d = new JetLojaDAL.Entities(JetLojaDAL.JetLojaSQL.StringConnection()))
            {
                oSql = d.VendasCancelamento.Where(c => c.IdNotaCancelada == idNotaCancelada).FirstOrDefault();
                if (string.IsNullOrWhiteSpace(justificativa))
                {
                    //Remover do SQL
                    if (oSql != null)
                    {
                        d.VendasCancelamento.Remove(oSql);
                        d.SaveChanges();
                    }
                    return -1;
                }
                //Inserir na tabela de cancelamentos
                if (oSql == null)
                {
                    oSql = new JetLojaDAL.VendasCancelamento()
                    {
                        IdNotaCancelada = idNotaCancelada,
                        Modelo = "55",
                        XmlProtocolo = ""
                    };
                    d.VendasCancelamento.Add(oSql);
                }
                oSql.IdCancelamento = idCancelamento;
                oSql.Justificativa = justificativa;
                oSql.Protocolo = protocolo;
                oSql.XmlCancelamento = xmlEvento;
                oSql.DataHora = DateTime.Now;
                oSql.PDC_Sync = false;
                d.SaveChanges();
            }
            return oSql.ID;
        }
        /// <summary>
        /// Mandando o parametro Texto como string.Empty remove a carta do banco.
        /// </summary>
        /// <param name="id_NFe"></param>
        /// <param name="seqCarta"></param>
        /// <param name="texto"></param>
        /// <param name="dataHora"></param>
        /// <returns></returns>
        public static int CartaCorrecaoNFe(int id_NFe, int seqCarta, string texto, DateTime dataHora)
        {
            // Short form: the letter is stored with empty Id_CCe, protocol and XML. preencherNFe
            // therefore skips it until a call with an Id_CCe updates the same sequence.
            return CartaCorrecaoNFe(id_NFe, seqCarta, texto, dataHora, "", "", "");
        }
        /// <summary>
        /// Mandando o parametro Texto como string.Empty remove a carta do banco.
        /// </summary>
        /// <param name="id_NFe"></param>
        /// <param name="seqCarta"></param>
        /// <param name="texto"></param>
        /// <param name="dataHora"></param>
        /// <param name="id_CCe">ID no formato "ID1102111001655217060522937800168"</param>
        /// <param name="protocolo">Protocolo da SEFAZ</param>
        /// <param name="Xml">Texto XML em "    </param>
        /// <returns></returns>
        public static int CartaCorrecaoNFe(int id_NFe, int seqCarta, string texto, DateTime dataHora, string id_CCe, string protocolo, string Xml)
        {
            using (JetLojaDAL.Entities d = new JetLojaDAL.Entities(JetLojaDAL.JetLojaSQL.StringConnection()))
            {
                JetLojaDAL.VendaCartaCorrecao cSql;
                // A letter is identified by sale id plus sequence. A new row takes dataHora, while
                // a row already stored keeps its earlier DataHora, because dataHora is used only
                // on creation.
                cSql = d.VendaCartaCorrecao.Where(c => c.id_venda == id_NFe && c.seq_Carta == seqCarta).FirstOrDefault();
                if (cSql == null)
                {
                    cSql = new JetLojaDAL.VendaCartaCorrecao()
                    {
                        id_venda = id_NFe,
                        seq_Carta = seqCarta,
                        DataHora = dataHora
                    };
                    d.VendaCartaCorrecao.Add(cSql);
                }
                // A blank text deletes the letter. If the row was created just above, it is added
                // and removed in the same context, so the save inserts nothing.
                if (string.IsNullOrWhiteSpace(texto))
                {
                    d.VendaCartaCorrecao.Remove(cSql);
                }
                else
                {
                    cSql.Id_CCe = id_CCe;
                    cSql.Texto = texto;
                    cSql.XmlCarta = Xml;
                    cSql.Protocolo = protocolo;
                }
                d.SaveChanges();
                // id_carta is read after the save, so it holds the stored key for an inserted or
                // updated letter.
                return cSql.id_carta;
            }
        }
    }
}
