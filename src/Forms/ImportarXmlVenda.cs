/*
 * Lets the user pick an NF-e XML file and imports it as an issued sale note. The "..." button
 * fills the read-only path box. Importar calls LerXml, then refuses a note whose model, series and
 * number already exist, and only then saves through daoVendas. LerXml fills a new ntNFe in a fixed
 * order: header, referenced notes, recipient and delivery, destination flags, intermediary, items
 * (through LerItem and LerPisCofins), transport, payments, billing and additional information.
 * Last, it has the totals recomputed. The Txt, Dec and Int helpers give "" or 0 for a missing
 * element or a null parent, so optional groups need no null checks.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using FennoTra.Class;
using FennoTra.Class.DAL;
using NtClass.Forms;
using ntClass.Forms;

namespace FennoTra.Forms
{
    /// <summary>
    /// Imports the sale of an NF-e XML file (nfeProc, or a bare NFe) as an issued invoice, so it
    /// appears in the main list.
    /// </summary>
    public partial class ImportarXmlVenda : ntFormBase
    {
        /// <summary>
        /// Every element lookup below puts this namespace before the local name, so an element in
        /// any other namespace is not matched.
        /// </summary>
        private static readonly XNamespace ns = "http://www.portalfiscal.inf.br/nfe";

        public ImportarXmlVenda()
        {
            InitializeComponent();
        }

        private void cmdArquivo_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = "XML da NF-e (*.xml)|*.xml";
                // Only a confirmed choice replaces the path; cancelling keeps the previous one.
                if (dlg.ShowDialog(this) == DialogResult.OK)
                    txtArquivo.Text = dlg.FileName;
            }
        }

        private void cmdImportar_Click(object sender, EventArgs e)
        {
            // A blank path does nothing and shows no message.
            if (string.IsNullOrWhiteSpace(txtArquivo.Text)) return;

            // LerXml turns only XML parse errors and non-NF-e content into null; other exceptions
            // it meets are not caught here.
            ntNFe nfe = LerXml(txtArquivo.Text);
            if (nfe == null)
            {
                Message_Box.Error("O arquivo não é o XML de uma NF-e", "Importar XML Venda");
                return;
            }
            // The save would overwrite a note with the same model, series and number.
            if (JetLojaDAL.DAL.daoVendas.NotaJaExiste(nfe.Modelo, nfe.Serie.Value.ToString(), nfe.Numero.Value))
            {
                Message_Box.Error("A NF-e " + nfe.Numero.Value + " da série " + nfe.Serie.Value + " (modelo " + nfe.Modelo + ") já existe", "Importar XML Venda");
                return;
            }
            // A failed save has already shown its message.
            if (!FennoTra.Class.DAL.daoVendas.salvarNFeSQL(nfe)) return;

            // The form closes only after a successful save, so after any error the chosen path
            // stays for another try.
            Message_Box.Aviso("NF-e " + nfe.Numero.Value + " da série " + nfe.Serie.Value + " importada", "Importar XML Venda");
            Close();
        }

        private void cmdFechar_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Reads the file into a new issued note (cod_sit 100) that keeps the file's XML; null
        /// when the file is not an NF-e (model 55). A test-environment file (tpAmb 2) gets model
        /// "HO". The issuer is not read: it is always the shop's own, from the settings. Totals
        /// are left to the model.
        /// </summary>
        public static ntNFe LerXml(string arquivo)
        {
            XElement raiz;
            try
            {
                // A file that is not well-formed XML raises XmlException, which becomes a null
                // result.
                raiz = XDocument.Load(arquivo).Root;
            }
            catch (XmlException)
            {
                return null;
            }

            // Accepts the nfeProc wrapper, whose NFe child holds the note, or a bare NFe root; any
            // other root leaves nfeXml null.
            XElement nfeXml = raiz.Name == ns + "nfeProc" ? raiz.Element(ns + "NFe") : (raiz.Name == ns + "NFe" ? raiz : null);
            XElement inf = nfeXml?.Element(ns + "infNFe");
            XElement ide = inf?.Element(ns + "ide");
            // The null-conditional chain makes ide null when any level is missing, so this one
            // test rejects every other shape as well as any model other than 55.
            if (ide == null || Txt(ide, "mod") != "55") return null;
            // The authorization protocol exists only in the nfeProc wrapper; for a bare NFe, prot
            // is null and the protocol fields are left unset.
            XElement prot = raiz.Element(ns + "protNFe")?.Element(ns + "infProt");

            ntNFe nfe = new ntNFe();
            // tpAmb "2" gives "HO"; any other value, or a missing tag, gives "55".
            nfe.Modelo = Txt(ide, "tpAmb") == "2" ? "HO" : "55";
            nfe.Serie.Value = Int(ide, "serie");
            // A missing or non-numeric serie or nNF becomes 0 through Int.
            nfe.Numero.Value = Int(ide, "nNF");
            nfe.cNF.Value = Txt(ide, "cNF");
            // The Id attribute is "NFe" followed by the 44-digit access key; removing "NFe" leaves
            // the digits, and a missing attribute gives "".
            nfe.ChaveAcesso.Value = ((string)inf.Attribute("Id") ?? "").Replace("NFe", "");
            nfe.cod_sit.Value = 100;
            // The file is read again as text, so the stored XML is the file's own content rather
            // than a re-serialized XDocument.
            nfe.XML = File.ReadAllText(arquivo);
            // dhSaiEnt is used when present, otherwise dhEmi. Data has no empty-input case, so one
            // of the two must be in the file.
            nfe.DataHora.Value = Data(Txt(ide, ide.Element(ns + "dhSaiEnt") != null ? "dhSaiEnt" : "dhEmi"));
            if (prot != null)
            {
                nfe.ProtocoloAutorizacao.Value = Txt(prot, "nProt");
                nfe.DataAutorizacao.Value = Data(Txt(prot, "dhRecbto"));
            }
            nfe.NaturezaOperacao.Value = Txt(ide, "natOp");
            // tpNF "0" is an entry; "1", any other value or a missing tag is an exit.
            nfe.Tipo.Value = Txt(ide, "tpNF") == "0" ? nfeTipoDoc.Entrada : nfeTipoDoc.Saída;
            // Cast straight to the enum, so a missing finNFe becomes 0.
            nfe.Finalidade.Value = (nfeFinalidade)Int(ide, "finNFe");

            foreach (XElement r in ide.Elements(ns + "NFref"))
            {
                XElement ecf = r.Element(ns + "refECF");
                // Only references to another NF-e or to a fiscal coupon are kept; any other kind
                // of reference is skipped.
                if (r.Element(ns + "refNFe") == null && ecf == null) continue;
                nfeNotaRef nr = new nfeNotaRef();
                // Txt and Int accept a null parent. For an NF-e reference, ecf is null and both
                // ECF fields become 0; for a coupon, ChaveNFe becomes "".
                nr.ChaveNFe.Value = Txt(r, "refNFe");
                nr.EcfSeq.Value = Int(ecf, "nECF");
                nr.EcfCOO.Value = Int(ecf, "nCOO");
                nfe.NotaRef.Add(nr);
            }

            XElement dest = inf.Element(ns + "dest");
            if (dest != null)
            {
                // The register's data are loaded first, as the editor does; the file then
                // overwrites what it carries, so the save does not blank the rest of the register.
                string doc = Txt(dest, "CNPJ") + Txt(dest, "CPF") + Txt(dest, "idEstrangeiro");
                // A recipient carries only one of CNPJ, CPF or idEstrangeiro, so joining the three
                // gives whichever is present.
                nfe.Destinatario.CpfCnpj.Value = doc;
                nfe.Destinatario.CpfCnpj_Atualizar();
                // The document is set again after the register load, so the file's document stays
                // even if the load replaced it.
                Copiar(nfe.Destinatario.CpfCnpj, doc);
                // In the test environment xNome holds a fixed text the authority requires, not the
                // recipient's name.
                if (nfe.Modelo != "HO") Copiar(nfe.Destinatario.NomeRazao, Txt(dest, "xNome"));
                // Set directly, not through Copiar, so a missing indIEDest gives 0 instead of
                // keeping the register's value.
                nfe.Destinatario.TipoContribuinte.Value = (destTipoContribuinte)Int(dest, "indIEDest");
                Copiar(nfe.Destinatario.InscricaoEstadual, Txt(dest, "IE"));
                Copiar(nfe.Destinatario.InscricaoMunicipal, Txt(dest, "IM"));
                Copiar(nfe.Destinatario.Suframa, Txt(dest, "ISUF"));
                Copiar(nfe.Destinatario.Email, Txt(dest, "email"));
                // A missing enderDest passes null; every Txt then returns "" and Copiar leaves the
                // register's address as it was.
                LerEndereco(dest.Element(ns + "enderDest"), nfe.Destinatario.Endereco);
            }
            XElement entrega = inf.Element(ns + "entrega");
            if (entrega != null)
            {
                nfeEnderecoEntrega local = nfe.Destinatario.LocalEntrega;
                Copiar(local.CpfCnpj, Txt(entrega, "CNPJ") + Txt(entrega, "CPF"));
                Copiar(local.NomeRazao, Txt(entrega, "xNome"));
                Copiar(local.IE, Txt(entrega, "IE"));
                Copiar(local.Email, Txt(entrega, "email"));
                // In entrega the address tags sit directly in the group, so the group itself is
                // passed as the address.
                LerEndereco(entrega, local);
            }

            // After the recipient, whose state sets the destination: the file's value prevails.
            nfe.DestinoOperacao.Value = (nfeDestino)Int(ide, "idDest");
            // indFinal "1" means final consumer; anything else, including a missing tag, does not.
            nfe.ConsumidorFinal.Value = Txt(ide, "indFinal") == "1" ? nfeConsumidorFinal.Sim : nfeConsumidorFinal.Não;
            nfe.TipoAtendimento.Value = (nfeAtendimento)Int(ide, "indPres");
            XElement intermed = inf.Element(ns + "infIntermed");
            if (intermed != null)
            {
                // A registered intermediary is matched when its CNPJ, with dots, slashes, hyphens
                // and spaces removed, equals the file's CNPJ. With no match, Id_Intermediador is
                // not set.
                var cadastro = JetLojaDAL.DAL.daoIntermediador.Listar().FirstOrDefault(i => NtClass.Code.Util.ChrTran(i.CNPJ_Intermed ?? "", "./- ", "") == Txt(intermed, "CNPJ"));
                if (cadastro != null) nfe.Intermediador.Id_Intermediador.Value = cadastro.Id_Intermed;
            }

            // Items are read in document order, and each one is added to the note inside LerItem.
            foreach (XElement det in inf.Elements(ns + "det"))
                LerItem(nfe, det);

            XElement transp = inf.Element(ns + "transp");
            XElement transporta = transp?.Element(ns + "transporta");
            XElement veiculo = transp?.Element(ns + "veicTransp");
            XElement reboque = transp?.Element(ns + "reboque");
            XElement vol = transp?.Element(ns + "vol");
            nfeTransporte t = nfe.Transporte;
            // Without transp every group below is null, so the transport fields become "" or 0
            // rather than failing.
            t.ModalidadeFrete.Value = (nfeFrete)Int(transp, "modFrete");
            t.Cnpj.Value = Txt(transporta, "CNPJ") + Txt(transporta, "CPF");
            t.Nome.Value = Txt(transporta, "xNome");
            t.InscricaoEstadual.Value = Txt(transporta, "IE");
            t.Endereco.Value = Txt(transporta, "xEnder");
            t.Municipio.Value = Txt(transporta, "xMun");
            t.UF.Value = Txt(transporta, "UF");
            t.VeiculoPlaca.Value = Txt(veiculo, "placa");
            t.VeiculoUF.Value = Txt(veiculo, "UF");
            t.VeiculoRNTC.Value = Txt(veiculo, "RNTC");
            t.ReboquePlaca.Value = Txt(reboque, "placa");
            t.ReboqueUF.Value = Txt(reboque, "UF");
            t.ReboqueRNTC.Value = Txt(reboque, "RNTC");
            // Only the first vol group is read.
            t.QtdVolumes.Value = Int(vol, "qVol");
            t.Especie.Value = Txt(vol, "esp");
            t.Marca.Value = Txt(vol, "marca");
            t.Numeracao.Value = Txt(vol, "nVol");
            t.PesoLiquido.Value = Dec(vol, "pesoL");
            t.PesoBruto.Value = Dec(vol, "pesoB");
            // Freight, insurance and other expenses are amounts of the note itself, which the
            // model spreads over the items; the other totals it computes from the items.
            XElement total = inf.Element(ns + "total")?.Element(ns + "ICMSTot");
            t.ValorFrete.Value = Dec(total, "vFrete");
            t.Seguro.Value = Dec(total, "vSeg");
            t.Despesas.Value = Dec(total, "vOutro");

            // Payment forms are loaded once and then searched in memory for each detPag.
            var formas = JetLojaDAL.DAL.daoFormasPgto.BuscaFormaPagamento().ToList();
            foreach (XElement detPag in inf.Elements(ns + "pag").Elements(ns + "detPag"))
            {
                nfePagamento p = new nfePagamento();
                p.TipoPagamento = Int(detPag, "tPag");
                p.Valor = Dec(detPag, "vPag");
                // The shop's payment form of that type; failing that, cash, as the program takes
                // for a note issued without payment.
                JetLojaDAL.FormasPgto forma = formas.FirstOrDefault(f => f.TipoFormaPagamento == p.TipoPagamento)
                    ?? formas.FirstOrDefault(f => f.DescForma.ToUpper().Contains("DINH"));
                if (forma != null)
                {
                    // Formatted as two digits, so form 3 is stored as "03".
                    p.CodForma = forma.CodForma.ToString("00");
                    p.BuscaAdmCDC(forma.CodAdmCDC);
                    p.Tef = forma.tef;
                    p.Divida = forma.divida;
                    p.Troca = forma.troca;
                }
                XElement card = detPag.Element(ns + "card");
                // The card's CNPJ replaces CnpjAdmCDC only when the file carries one; brand and
                // authorization are set to "" when there is no card.
                if (Txt(card, "CNPJ") != "") p.CnpjAdmCDC = Txt(card, "CNPJ");
                p.Bandeira = Txt(card, "tBand");
                p.Autorizacao = Txt(card, "cAut");
                // When several detPag carry indPag, the last one read sets the note's payment
                // indicator.
                if (Txt(detPag, "indPag") != "") nfe.Pagamento.Value = (nfePgto)Int(detPag, "indPag");
                nfe.Cobranca.Pagamentos.Add(p);
            }

            XElement fat = inf.Element(ns + "cobr")?.Element(ns + "fat");
            // Without cobr or fat, the invoice number is "" and its amounts are 0.
            nfe.Cobranca.FaturaNumero.Value = Txt(fat, "nFat");
            nfe.Cobranca.FaturaValorOriginal.Value = Dec(fat, "vOrig");
            nfe.Cobranca.FaturaDesconto.Value = Dec(fat, "vDesc");
            // Duplicates are added in document order; with no cobr the loop adds nothing.
            foreach (XElement dup in inf.Elements(ns + "cobr").Elements(ns + "dup"))
            {
                nfeDuplicata d = new nfeDuplicata();
                d.NumeroDuplicata = Txt(dup, "nDup");
                // dVenc holds a date with no time, so it parses to midnight.
                d.DataVencimento = Data(Txt(dup, "dVenc"));
                d.ValorDuplicata = Dec(dup, "vDup");
                nfe.Cobranca.Duplicatas.Add(d);
            }

            XElement adic = inf.Element(ns + "infAdic");
            nfe.Informacoes.InformacaoFisco.Value = Txt(adic, "infAdFisco");
            nfe.Informacoes.InformacaoContribuinte.Value = Txt(adic, "infCpl");

            // Called last, once every item, freight, insurance and other expense is in place,
            // because the totals are built from them.
            nfe.Totais.Atualizar();
            return nfe;
        }

        private static void LerItem(ntNFe nfe, XElement det)
        {
            XElement prod = det.Element(ns + "prod");
            XElement imposto = det.Element(ns + "imposto");
            nfeItem item = new nfeItem(nfe);
            nfe.Itens.Add(item);
            // The product register gives what the file does not carry (reference, decimals, own
            // production...); the file's data then prevail.
            daoItensNFe.preencherItem(Txt(prod, "cProd"), item);
            // Set again after the register fill, so the file's product code is the one kept.
            item.codigo.Value = Txt(prod, "cProd");
            string ean = Txt(prod, "cEAN");
            // "SEM GTIN" is the standard marker for a product without a barcode. Both it and an
            // empty value leave EAN and isGtin as the register fill left them.
            if (ean != "" && ean != "SEM GTIN")
            {
                item.EAN = ean;
                item.isGtin.Value = true;
            }
            item.Descricao = Txt(prod, "xProd");
            item.NCM = Txt(prod, "NCM");
            item.NCMEX = Txt(prod, "EXTIPI");
            item.CEST = Txt(prod, "CEST");
            item.CFOP = Txt(prod, "CFOP");
            item.UnidadeComercial = Txt(prod, "uCom");
            item.QtdComercial = Dec(prod, "qCom");
            item.ValorComercial = Dec(prod, "vUnCom");
            // The file's discount is kept as the item's own; the note has no discount left to spread.
            item.Desconto = Dec(prod, "vDesc");
            item.xPed.Value = Txt(prod, "xPed");
            item.nItemPed.Value = Txt(prod, "nItemPed");
            item.InformacoesAdicionais = Txt(det, "infAdProd");

            // The taxes are the file's, with no automatic calculation. The codes go first (they
            // clear what does not apply to them), then bases and rates, and the values last,
            // because each base or rate recomputes them.
            XElement icms = imposto?.Element(ns + "ICMS")?.Elements().FirstOrDefault();
            XElement ipi = imposto?.Element(ns + "IPI");
            // IPITrib holds a taxed item and IPINT a non-taxed one. With neither, ipiGrupo is null
            // and the IPI CST, base, rate and value read as "" or 0.
            XElement ipiGrupo = ipi?.Element(ns + "IPITrib") ?? ipi?.Element(ns + "IPINT");
            XElement devol = det.Element(ns + "impostoDevol");
            XElement difal = imposto?.Element(ns + "ICMSUFDest");
            nfeImpostoItem imp = item.Imposto;
            // The ICMS element holds one child group named after its CST or CSOSN type. The first
            // child is taken, whatever its name, and each tag that group lacks reads as "" or 0.
            imp.Origem.Value = Txt(icms, "orig");
            // A group carries either CST (normal regime) or CSOSN (Simples Nacional), so joining
            // the two gives whichever exists.
            imp.Cst_Csons_ICMS.Value = Txt(icms, "CST") + Txt(icms, "CSOSN");
            imp.IcmsSimples.AliquotaCreditoSimples.Value = Dec(icms, "pCredSN");
            // The modality is set only when the tag exists, so a group without modBC keeps the
            // item's current modality.
            if (Txt(icms, "modBC") != "") imp.IcmsNormal.ModalidadeBaseCalculoIcms.Value = Txt(icms, "modBC");
            imp.IcmsNormal.PorcentagemReducaoBcIcms.Value = Dec(icms, "pRedBC");
            imp.IcmsNormal.AliquotaIcms.Value = Dec(icms, "pICMS");
            imp.IcmsNormal.BcIcms.Value = Dec(icms, "vBC");
            imp.IcmsNormal.FcpAliquota.Value = Dec(icms, "pFCP");
            imp.IcmsNormal.FcpBc.Value = Dec(icms, "vBCFCP");
            // Likewise, modBCST is cast and set only when present.
            if (Txt(icms, "modBCST") != "") imp.Icms_ST.ModalidadeBC.Value = (nfeModBcSt)Int(icms, "modBCST");
            imp.Icms_ST.MvaAjustada.Value = Dec(icms, "pMVAST");
            imp.Icms_ST.PorcentagemReducaoBcIcms_ST.Value = Dec(icms, "pRedBCST");
            imp.Icms_ST.AliqIcms_ST.Value = Dec(icms, "pICMSST");
            imp.Icms_ST.BcIcms_ST.Value = Dec(icms, "vBCST");
            imp.Icms_ST.Fcp_BcSt.Value = Dec(icms, "vBCFCPST");
            imp.Icms_ST.Fcp_AliqSt.Value = Dec(icms, "pFCPST");
            imp.Icms_ST.BcIcms_ST_UfOrigem.Value = Dec(icms, "vBCSTRet");
            imp.Icms_ST.ValorIcms_ST_UfOrigem.Value = Dec(icms, "vICMSSTRet");
            imp.Icms_ST.BcIcms_ST_UfDestino.Value = Dec(icms, "vBCSTDest");
            imp.Icms_ST.ValorIcms_ST_UfDestino.Value = Dec(icms, "vICMSSTDest");
            imp.Icms_ST.Fcp_AliqSuportadaConsumidor.Value = Dec(icms, "pST");
            imp.Icms_ST.Fcp_BcRetidoAnteriormenteSt.Value = Dec(icms, "vBCFCPSTRet");
            imp.Icms_ST.Fcp_AliqRetidoAnteriormenteSt.Value = Dec(icms, "pFCPSTRet");
            imp.Icms_ST.IcmsEfetivo_PorcentoReducao.Value = Dec(icms, "pRedBCEfet");
            imp.Icms_ST.IcmsEfetivo_BC.Value = Dec(icms, "vBCEfet");
            imp.Icms_ST.IcmsEfetivo_Aliquota.Value = Dec(icms, "pICMSEfet");
            imp.Ipi.Cst.Value = Txt(ipiGrupo, "CST");
            imp.Ipi.CodEnquad.Value = Txt(ipi, "cEnq");
            imp.Ipi.BaseCalculo.Value = Dec(ipiGrupo, "vBC");
            imp.Ipi.Aliquota.Value = Dec(ipiGrupo, "pIPI");
            // impostoDevol sits beside imposto in det, not inside it; its IPI child holds the
            // returned IPI amount.
            imp.Ipi.IpiDevolvido.Value = Dec(devol?.Element(ns + "IPI"), "vIPIDevol");
            imp.Ipi.pMercadoriaDevolvida.Value = Dec(devol, "pDevol");
            // The DIFAL fields are touched only when the group exists; otherwise the item keeps
            // its DIFAL values.
            if (difal != null)
            {
                imp.Difal.vBcUfDest.Value = Dec(difal, "vBCUFDest");
                imp.Difal.vBcFcpUfDest.Value = Dec(difal, "vBCFCPUFDest");
                imp.Difal.pFcpUfDest.Value = Dec(difal, "pFCPUFDest");
                imp.Difal.pIcmsUfDest.Value = Dec(difal, "pICMSUFDest");
                imp.Difal.pIcmsInter.Value = Dec(difal, "pICMSInter");
                imp.Difal.pIcmsInterPart.Value = Dec(difal, "pICMSInterPart");
                imp.Difal.vFcpUfDest.Value = Dec(difal, "vFCPUFDest");
                imp.Difal.vIcmsUfDest.Value = Dec(difal, "vICMSUFDest");
                imp.Difal.vIcmsUfRemet.Value = Dec(difal, "vICMSUFRemet");
            }
            // Like ICMS, PIS and COFINS each hold one child group chosen by CST type, and the
            // first child is the one read.
            LerPisCofins(imposto?.Element(ns + "PIS")?.Elements().FirstOrDefault(), "PIS", imp.Pis);
            LerPisCofins(imposto?.Element(ns + "COFINS")?.Elements().FirstOrDefault(), "COFINS", imp.Cofins);

            // From here each value comes straight from the file. A group that lacks a value sets
            // it to 0, not to a computed amount.
            imp.Ipi.Valor.Value = Dec(ipiGrupo, "vIPI");
            imp.IcmsNormal.Icms.Value = Dec(icms, "vICMS");
            imp.IcmsNormal.FcpValor.Value = Dec(icms, "vFCP");
            imp.Icms_ST.Icms_ST.Value = Dec(icms, "vICMSST");
            imp.Icms_ST.Fcp_ValorSt.Value = Dec(icms, "vFCPST");
            imp.Icms_ST.Fcp_ValorRetidoAnteriormenteSt.Value = Dec(icms, "vFCPSTRet");
            imp.Icms_ST.vIcmsSubstituto.Value = Dec(icms, "vICMSSubstituto");
            imp.Icms_ST.IcmsEfetivo_Valor.Value = Dec(icms, "vICMSEfet");
            imp.IcmsSimples.ValorCreditoSimples.Value = Dec(icms, "vCredICMSSN");
        }

        private static void LerPisCofins(XElement grupo, string tributo, ntPisCofins destino)
        {
            // Only the rate and value tags include the tax name (pPIS and vPIS, or pCOFINS and
            // vCOFINS); vBC, qBCProd and vAliqProd are shared. Both the percentage and the
            // per-unit forms are read, and the one the group lacks becomes 0. The value is set
            // last, after the base and rates.
            destino.Cst.Value = Txt(grupo, "CST");
            destino.AliquotaPercentual.Value = Dec(grupo, "p" + tributo);
            destino.BaseCalculo.Value = Dec(grupo, "vBC");
            destino.QuantidadeVendida.Value = Dec(grupo, "qBCProd");
            destino.AliquotaReais.Value = Dec(grupo, "vAliqProd");
            destino.Valor.Value = Dec(grupo, "v" + tributo);
        }

        private static void LerEndereco(XElement ender, nfeEndereco endereco)
        {
            // Every field goes through Copiar, so a null ender or a missing tag leaves the
            // existing address value in place.
            Copiar(endereco.Logradouro, Txt(ender, "xLgr"));
            Copiar(endereco.Numero, Txt(ender, "nro"));
            Copiar(endereco.Complemento, Txt(ender, "xCpl"));
            Copiar(endereco.Bairro, Txt(ender, "xBairro"));
            Copiar(endereco.cMunicipio, Txt(ender, "cMun"));
            Copiar(endereco.xMunicipio, Txt(ender, "xMun"));
            Copiar(endereco.UF, Txt(ender, "UF"));
            Copiar(endereco.CEP, Txt(ender, "CEP"));
            Copiar(endereco.Telefone, Txt(ender, "fone"));
        }

        /// <summary>
        /// Only a value the file carries replaces the field's.
        /// </summary>
        private static void Copiar(ntCampo<string> campo, string valor)
        {
            // Whitespace-only counts as absent, so a blank tag never clears a register field.
            if (!string.IsNullOrWhiteSpace(valor)) campo.Value = valor;
        }

        /// <summary>
        /// Text of the child element, "" when the element or its parent is missing.
        /// </summary>
        private static string Txt(XElement pai, string nome)
        {
            // Converting a null XElement to string gives null, which becomes ""; the trim makes a
            // tag holding only spaces read as "".
            return ((string)pai?.Element(ns + nome) ?? "").Trim();
        }

        private static decimal Dec(XElement pai, string nome)
        {
            string valor = Txt(pai, nome);
            // Float style with the invariant culture reads the file's dot decimals, so "12.50"
            // gives 12.50 whatever the machine's culture. A non-numeric value throws
            // FormatException.
            return valor == "" ? 0 : decimal.Parse(valor, NumberStyles.Float, CultureInfo.InvariantCulture);
        }

        private static int Int(XElement pai, string nome)
        {
            int valor;
            // TryParse leaves 0 when parsing fails, so a missing or non-integer tag gives 0, and
            // the callers above cast that 0 into their enums.
            int.TryParse(Txt(pai, nome), out valor);
            return valor;
        }

        /// <summary>
        /// The clock time as written in the file ("2024-05-07T10:11:12-03:00" gives 10:11:12).
        /// </summary>
        private static DateTime Data(string valor)
        {
            // DateTime drops the offset without converting it. An empty string throws
            // FormatException.
            return DateTimeOffset.Parse(valor, CultureInfo.InvariantCulture).DateTime;
        }
    }
}
