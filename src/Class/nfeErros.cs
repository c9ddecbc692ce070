/*
 * Checks an ntNFe before transmission and collects every problem found into a bindable list
 * instead of stopping at the first one. VerificarNFe clears the list, runs note-level checks
 * (referenced notes, recipient, payments, installments, addresses), then per-item checks (NCM,
 * CEST, CST/CSOSN, CFOP, PIS/COFINS, IPI, origin), and finally checks the departure time. Each
 * nfeErro carries a category, a message and, for item checks, the offending item. The method
 * returns true only when the list is empty, so warnings also make it return false.
 */
using System.Linq;
using ntClass.Extensions;
using NtClass.Code;
using NtClass.Controls;

namespace FennoTra.Class {
    public class clNFe_Erros {
        private ntNFe nfe;
        
        /// <summary>
        /// Cleared at the start of each check, so it holds only the results of the latest call.
        /// </summary>
        public SortableBindingList<nfeErro> ListagemErros=new SortableBindingList<nfeErro>();
        /// <summary>
        /// Reset to true on each call and set to false only when 5.929/6.929 items share a note
        /// with other CFOPs.
        /// </summary>
        public bool PodeTentarNaSefaz = true;

        public clNFe_Erros(ntNFe Nfe) {
            nfe = Nfe;
        }

        public bool VerificarNFe() {
            ListagemErros.Clear();
            PodeTentarNaSefaz = true;

            // Substring test against one combined string, so both dotted and undotted forms match:
            // "5929" and "6.929" both pass.
            if (nfe.Itens.Where(i => "5929_6929_5.929_6.929".Contains(i.CFOP) && !string.IsNullOrWhiteSpace(i.CFOP)).Count() > 0) {
                if (nfe.NotaRef.Count == 0) ListagemErros.Add(new nfeErro(eTipoErro.NotaRef, "CFOPs 5.929 / 6.929 precisam informar Nota Referenciada"));

                // Each item whose CFOP is not in that string gets its own error, and the note is
                // also marked as not worth sending.
                var Erros = nfe.Itens.Where(i => !"5929_6929_5.929_6.929".Contains(i.CFOP)).ToList();
                if (Erros.Count > 0) {
                    PodeTentarNaSefaz = false;
                    foreach (var ErroNfeItem in Erros) {
                        ListagemErros.Add(new nfeErro(eTipoErro.CfopIncompatível, "CFOPs 5.929 / 6.929 não podem estar na mesma nota com outros CFOPs") { ItemComErro = ErroNfeItem });
                    }
                }
            }

            // Dots are removed first, so "5.656" becomes "5656" and matches.
            var ListaCfopEspecial = nfe.Itens.Where(i => "5656_6656".Contains(i.CFOP.Replace(".", "")) && !string.IsNullOrWhiteSpace(i.CFOP)).ToList();
            foreach (var ItemEspecial in ListaCfopEspecial) {
                if (string.IsNullOrWhiteSpace(ItemEspecial.Codigo_ANP)) {
                    ListagemErros.Add(new nfeErro(eTipoErro.CfopIncompatível, "CFOPs 5.656 / 6.656 sem Código da ANP informado") { ItemComErro = ItemEspecial });
                }
            }
            
            if (nfe.Finalidade.Value == nfeFinalidade.Devolução || nfe.Finalidade.Value == nfeFinalidade.Complementar) if (nfe.NotaRef.Count == 0) ListagemErros.Add(new nfeErro(eTipoErro.NotaRef, "NF-e de Devolução ou Complementar precisam informar Documento Referenciado"));

            // After stripping punctuation, a document of 7 to 11 characters is treated as a
            // person. A formatted 11-digit CPF passes; a 14-digit CNPJ does not.
            string cpfCnpj = Util.ChrTran(nfe.Destinatario.CpfCnpj.Value, ".,-/\\ ", "");
            if ((cpfCnpj.Length > 6) && (cpfCnpj.Length <= 11))
                if (nfe.Destinatario.TipoContribuinte.Value == destTipoContribuinte.NaoContribuinte)
                    if (nfe.ConsumidorFinal.Value == nfeConsumidorFinal.Não)
                        ListagemErros.Add(new nfeErro(eTipoErro.ConsumidorFinal, "Pessoa Física e Não Contribuinte deve ser Consumidor Final"));

            if (nfe.Destinatario.TipoContribuinte.Value == destTipoContribuinte.ContribuinteICMS)
                if (string.IsNullOrWhiteSpace(nfe.Destinatario.InscricaoEstadual.Value))
                    ListagemErros.Add(new nfeErro(eTipoErro.ConsumidorFinal, "Contribuinte do ICMS sem informar a Inscrição Estadual"));

            if (string.IsNullOrWhiteSpace(nfe.NaturezaOperacao.Value)) ListagemErros.Add(new nfeErro(eTipoErro.NaturezaDaOperacao, "Natureza da Operação é um campo Obrigatório"));
            // Skipped for Devolução and Ajuste, where payment fields are disabled in nfeCobranca.
            if (nfe.Finalidade.Value != nfeFinalidade.Devolução && nfe.Finalidade.Value != nfeFinalidade.Ajuste)
            {
                // Counts items whose CFOP, without dots, does not start with 59 or 69. For
                // example, "5.929" becomes "5929" and is exempt, while "5102" counts. Payment is
                // demanded only when at least one counted item exists.
                var semPagamento = nfe.Itens.Where(i => !i.CFOP.Replace(".", "").StartsWith("59") && !i.CFOP.Replace(".", "").StartsWith("69")).Count();
                if (semPagamento > 0)
                    if (nfe.Cobranca.TotalPagamentos.Value == 0m) ListagemErros.Add(new nfeErro(eTipoErro.FaltaPagamento, "Obrigatório informar os meios de Pagamento"));
            }

            // The comparison is exact. With no installments the sum is 0, so the net invoice value
            // must also be 0.
            decimal somaDuplicatas = nfe.Cobranca.Duplicatas.Sum(d => d.ValorDuplicata);
            if (nfe.Cobranca.FaturaValorLiquido.Value != somaDuplicatas) ListagemErros.Add(new nfeErro(eTipoErro.Duplicatas, "Soma das parcelar difere do Valor Líquido da Fatura"));
            // Warns only when there is an invoice and neither its net nor its original value
            // equals the note total. This still counts as an error for the return value.
            if (nfe.Cobranca.FaturaValorLiquido.Value != 0m)
                if (nfe.Cobranca.FaturaValorLiquido.Value != nfe.Totais.TotalNota.Value && 
                    nfe.Cobranca.FaturaValorOriginal.Value != nfe.Totais.TotalNota.Value) {
                    ListagemErros.Add(new nfeErro(eTipoErro.Duplicatas, "AVISO! Valor da Fatura diferente do Valor da Nota. Tem certeza ?"));
                }

            if (nfe.Destinatario.Endereco.cMunicipio.Value.Length < 7) ListagemErros.Add(new nfeErro(eTipoErro.EnderecoDestino, "Código do Município inválido"));
            int codigoUFDoMunicipio = -1;
            // The first two digits of the IBGE code must match the UF code. PadRight(2) keeps
            // Substring from throwing on shorter values. If parsing fails, TryParse leaves 0,
            // overwriting the -1.
            int.TryParse(nfe.Destinatario.Endereco.cMunicipio.Value.PadRight(2).Substring(0, 2), out codigoUFDoMunicipio);
            if (codigoUFDoMunicipio != FennoTra.Class.DAL.tabelas.CódigoUF(nfe.Destinatario.Endereco.UF.Value)) ListagemErros.Add(new nfeErro(eTipoErro.EnderecoDestino, "Código do Município do IBGE não pertence à UF"));
            if (string.IsNullOrWhiteSpace(nfe.Destinatario.Endereco.Numero.Value)) ListagemErros.Add(new nfeErro(eTipoErro.EnderecoDestino, "Obrigatório o preenchimento do campo Número do endereço de destino"));
            if (string.IsNullOrWhiteSpace(nfe.Destinatario.Endereco.Bairro.Value)) ListagemErros.Add(new nfeErro(eTipoErro.EnderecoDestino, "Obrigatório o preenchimento do campo Bairro do endereço de destino"));
            // The two checks together require DestinoOperacao to be Interna exactly when both
            // parties share a UF.
            if (nfe.Destinatario.Endereco.UF.Value == nfe.Emitente.Endereco.UF.Value && nfe.DestinoOperacao.Value != nfeDestino.Interna) ListagemErros.Add(new nfeErro(eTipoErro.EnderecoDestino, "Destinatário com mesma UF do Emitente mas destino " + nfe.DestinoOperacao.Value.ToString()));
            if (nfe.Destinatario.Endereco.UF.Value != nfe.Emitente.Endereco.UF.Value && nfe.DestinoOperacao.Value == nfeDestino.Interna) ListagemErros.Add(new nfeErro(eTipoErro.EnderecoDestino, "Destinatário de outra UF do Emitente mas destino " + nfe.DestinoOperacao.Value.ToString()));

            int cstCson, cstPis, cstCofins;
            string PrimeiroDigitoCFOP;
            foreach (nfeItem item in nfe.Itens) {
                // Length is measured after removing dots, so only 2 or 8 characters pass. A blank
                // value is caught by the first branch. The deOlhoNoImposto check runs only when
                // the length is valid and that object exists.
                int tamanho = item.nCM.Value.Replace(".", "").Trim().Length;
                if (string.IsNullOrWhiteSpace(item.nCM.Value.Replace(".", ""))) ListagemErros.Add(new nfeErro(eTipoErro.SemNcm, "NCM é obrigatório, mercadoria: " + item.Descricao) { ItemComErro = item });
                else if (!tamanho.InList(0, 2, 8)) ListagemErros.Add(new nfeErro(eTipoErro.SemNcm, "NCM com tamanho incorreto: " + item.Descricao) { ItemComErro = item });
                else if (item.deOlhoNoImposto != null && !item.deOlhoNoImposto.Ncm_IsValid()) ListagemErros.Add(new nfeErro(eTipoErro.SemNcm, item.deOlhoNoImposto.GetMensagemErro() + ": " + item.Descricao) { ItemComErro = item });

                // A blank NCM EX is allowed; otherwise it must have 2 or 3 characters.
                tamanho = item.nCMEX.Value.Trim().Length;
                if (!tamanho.InList(0, 2, 3)) ListagemErros.Add(new nfeErro(eTipoErro.SemNcm, "NCM EX com tamanho incorreto: " + item.Descricao) { ItemComErro = item });

                // The "0" prefix turns a blank code into 0 and "60" into "060", which parses as
                // 60. A non-numeric code makes int.Parse throw.
                cstCson = int.Parse("0" + item.Imposto.Cst_Csons_ICMS.Value.Trim());
                if (string.IsNullOrWhiteSpace(item.cEST.Value.Replace(".", "")) && cstCson.InList(60, 500)) ListagemErros.Add(new nfeErro(eTipoErro.SemCest, "CEST é obrigatório em mercadorias de Substituição Tributária, mercadoria: " + item.Descricao) { ItemComErro = item });
                
                // For regime 1 or 4, two-digit regular CSTs are rejected; for any other regime,
                // three-digit CSOSN codes are rejected. A value of 0 from a blank code is treated
                // as CST 00.
                if(nfe.Emitente.RegimeTributario.Value.InList(1, 4)) {
                    if (cstCson.InList(0, 10, 20, 30, 40, 41, 50, 51, 60, 70, 90)) ListagemErros.Add(new nfeErro(eTipoErro.CfopIncompatível, "CST de Regime Normal, incompatível com Simples Nacional: " + item.Descricao) { ItemComErro = item });
                } else {
                    if(cstCson.InList(101, 102, 103, 201, 202, 203, 300, 400, 500, 900)) ListagemErros.Add(new nfeErro(eTipoErro.CfopIncompatível, "CSOSN de Simples Nacional, incompatível com Regime Normal / Excesso de sublimite: " + item.Descricao) { ItemComErro = item });
                }

                if (string.IsNullOrWhiteSpace(item.CFOP.Trim()))
                    ListagemErros.Add(new nfeErro(eTipoErro.CfopIncompatível, "Item sem CFOP: " + item.Descricao) { ItemComErro = item });
                else {
                    // The first character of the CFOP sets the direction it needs. For example,
                    // "6.102" starts with 6, so it requires a Saída note with an Interestadual
                    // destination. Any other first character, such as 4, is unknown.
                    PrimeiroDigitoCFOP = item.CFOP.Trim().Substring(0, 1);
                    switch (PrimeiroDigitoCFOP) {
                        case "1": 
                            if (nfe.Tipo.Value != nfeTipoDoc.Entrada || nfe.DestinoOperacao.Value != nfeDestino.Interna) ListagemErros.Add(new nfeErro(eTipoErro.CfopIncompatível, "CFOP de Entrada (dentro do Estado) é incompatível com esta NFe: " + item.CFOP) { ItemComErro = item });
                            break;
                        
                        case "2": 
                            if (nfe.Tipo.Value != nfeTipoDoc.Entrada || nfe.DestinoOperacao.Value != nfeDestino.Interestadual) ListagemErros.Add(new nfeErro(eTipoErro.CfopIncompatível, "CFOP de Entrada (fora do Estado) é incompatível com esta NFe: " + item.CFOP) { ItemComErro = item });
                            break;
                        
                        case "3": 
                            if (nfe.Tipo.Value != nfeTipoDoc.Entrada || nfe.DestinoOperacao.Value != nfeDestino.Exterior) ListagemErros.Add(new nfeErro(eTipoErro.CfopIncompatível, "CFOP de Entrada (Exterior) é incompatível com esta NFe: " + item.CFOP) { ItemComErro = item });
                            break;

                        case "5": 
                            if (nfe.Tipo.Value != nfeTipoDoc.Saída || nfe.DestinoOperacao.Value != nfeDestino.Interna) ListagemErros.Add(new nfeErro(eTipoErro.CfopIncompatível, "CFOP de Saídas para dentro do Estado é incompatível com esta NFe: " + item.CFOP) { ItemComErro = item });
                            break;

                        case "6": 
                            if (nfe.Tipo.Value != nfeTipoDoc.Saída || nfe.DestinoOperacao.Value != nfeDestino.Interestadual) ListagemErros.Add(new nfeErro(eTipoErro.CfopIncompatível, "CFOP de Saídas para fora do Estado é incompatível com esta NFe: " + item.CFOP) { ItemComErro = item });
                            break;

                        case "7": 
                            if (nfe.Tipo.Value != nfeTipoDoc.Saída || nfe.DestinoOperacao.Value != nfeDestino.Exterior) ListagemErros.Add(new nfeErro(eTipoErro.CfopIncompatível, "CFOP de Saídas para o Exterior é incompatível com esta NFe: " + item.CFOP) { ItemComErro = item });
                            break;

                        default:
                            ListagemErros.Add(new nfeErro(eTipoErro.CfopIncompatível, "CFOP Desconhecido: " + item.CFOP) { ItemComErro = item }); 
                            break;
                    }

                    // item.CFOP gives the digits only, so a dotted form such as "5.102" matches
                    // these lists too.
                    if (item.CFOP.InList("5102", "5405", "5101", "6404", "6102", "6101")) 
                        if (nfe.Finalidade.Value == nfeFinalidade.Devolução) 
                            ListagemErros.Add(new nfeErro(eTipoErro.CfopIncompatível, "CFOP de Venda em uma NFe de Devolução: " + item.CFOP) { ItemComErro = item });

                    // The reverse pairing: return CFOPs are rejected in a Normal note.
                    if (item.CFOP.InList("5411", "5202", "6411", "6202")) 
                        if (nfe.Finalidade.Value == nfeFinalidade.Normal) 
                            ListagemErros.Add(new nfeErro(eTipoErro.CfopIncompatível, "CFOP de Devolução em uma NFe de Venda: " + item.CFOP) { ItemComErro = item });
                }
                
                // Compares the CFOP with the ICMS code parsed above: sale CFOPs may not carry
                // substitution codes 60/500, and substitution CFOPs may not carry 0, 101 or 102.
                if (!string.IsNullOrWhiteSpace(item.CFOP.Trim())) {
                    if (item.CFOP.InList("5102", "5101", "6102", "6101")) 
                        if (cstCson.InList(60, 500))
                            ListagemErros.Add(new nfeErro(eTipoErro.CfopIncompatível, "CFOP: " + item.CFOP + " de mercadoria TRIBUTADA com CST/CSOSN: " + cstCson.ToString() + " de SUBSTITUIÇÃO TRIBUTÁRIA") { ItemComErro = item });

                    if (item.CFOP.InList("5405", "6404"))
                        if (cstCson.InList(0, 101, 102))
                            ListagemErros.Add(new nfeErro(eTipoErro.CfopIncompatível, "CFOP: " + item.CFOP + " de SUBSTITUIÇÃO TRIBUTÁRIA com CST/CSOSN: " + cstCson.ToString() + " de mercadoria TRIBUTADA") { ItemComErro = item });
                }
                
                // The same "0" prefix applies here. A blank CST becomes 0 and is reported as "00".
                cstPis = int.Parse("0" + item.Imposto.Pis.Cst.Value.Trim());
                cstCofins = int.Parse("0" + item.Imposto.Cofins.Cst.Value.Trim());
                if (cstPis <= 0) ListagemErros.Add(new nfeErro(eTipoErro.PisCofins, "CST de PIS inválido: " + cstPis.ToString("00")) { ItemComErro = item });
                if (cstCofins <= 0) ListagemErros.Add(new nfeErro(eTipoErro.PisCofins, "CST de COFINS inválido: " + cstCofins.ToString("00")) { ItemComErro = item });

                // An IPI CST requires an enquadramento code; with no IPI CST, the code is not
                // checked.
                if (!string.IsNullOrWhiteSpace(item.Imposto.Ipi.Cst.Value) && string.IsNullOrWhiteSpace(item.Imposto.Ipi.CodEnquad.Value))
                {
                    ListagemErros.Add(new nfeErro(eTipoErro.Imposto, "Não preencheu o Código de Enquadramento do IPI") { ItemComErro = item });
                }

                // After trimming, the origin must be exactly one digit from 0 to 7.
                if (!item.Imposto.Origem.Value.Trim().InList("0","1","2","3","4","5","6","7")) ListagemErros.Add(new nfeErro(eTipoErro.CfopIncompatível, "ORIGEM da mercadoria inválida: " + item.Descricao) { ItemComErro = item });
            }

            // DataHora is the goods' departure ("Dt. Saída" on the editor) and the note is issued
            // now, so a departure already past would come before the emission.
            if (nfe.DataHora.Value.Ticks < System.DateTime.Now.Ticks) ListagemErros.Add(new nfeErro(eTipoErro.DataSaída, "Data e Hora de Saída da mercadoria inferior à Data e Hora de Emissão da NF-e"));

            // A true result means no message of any category, including warnings.
            return ListagemErros.Count == 0;
        }
    }

    /// <summary>
    /// ItemComErro stays null for note-level errors, because only per-item checks set it.
    /// </summary>
    public class nfeErro {
        public eTipoErro TipoErro { get; set; }
        public string DescricaoErro { get; set; }
        public nfeItem ItemComErro { get; set; }

        public nfeErro(eTipoErro tipoErro, string descricaoErro) {
            TipoErro = tipoErro;
            DescricaoErro = descricaoErro;
        }
    }
}
