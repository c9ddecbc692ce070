/*
 * Models one invoice item that belongs to an ntNFe, keeping each value in an ntCampo field that a
 * public property wraps and announces through PropertyChanged. The constructor hooks valueChanged
 * callbacks on those fields into Atualizar, which acts on a tag. Quantity, price, discount and
 * apportioned amounts recompute the rounded total and refresh the item's tax object. A CFOP change
 * sets whether the stock-movement flag can be edited. NCM or exception changes reload the
 * tax-transparency record. Imposto is built in the constructor with a reference back to this item,
 * and the ICMS/IPI accessors read straight through it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Boleto2Net.Exceptions;
using Boleto2Net;
using System.Security.Permissions;
using ntClass.Extensions;

namespace FennoTra.Class
{
    public class nfeItem : INotifyPropertyChanged
    {
        /// <summary>
        /// Setting SeqItem raises both SeqItem and Seq, because Seq is computed from it and bound
        /// views would otherwise show a stale value.
        /// </summary>
        public int SeqItem { get => seqItem; set { seqItem = value; RaisePropertyChanged("SeqItem"); RaisePropertyChanged("Seq"); } }

        /// <summary>
        /// Zero or negative sequence numbers show as empty, so 0 gives "" and 3 gives "3".
        /// </summary>
        public string Seq { get => (seqItem > 0 ? seqItem.ToString() : "");  }

        public ntNFe nfe { get; set; }

        /// <summary>
        /// Shows only codigo when codigoNaNFe is blank. Otherwise it joins both, so "A1" and "B7"
        /// give "A1 -&gt; B7".
        /// </summary>
        public string Codigo { get =>  (String.IsNullOrWhiteSpace(codigoNaNFe.Value)? codigo.Value:codigo.Value + " -> " + codigoNaNFe.Value); }

        public int idMerc { get; set; }

        public string EAN { get => eAN.Value; set { eAN.Value = value; RaisePropertyChanged("EAN"); } }

        public string Referencia { get; set; }

        public string Descricao
        {
            get => descricao.Value;
            set
            {
                string v = value;
                // The marker is found by position in a lowercased copy, and 9 characters are cut
                // because that is the length of "<alterar>". Replace then removes every occurrence
                // of that exact text, so "Parafuso <alterar>" is stored as "Parafuso ".
                if (v.Contains("<alterar>"))
                {
                    string lixo = v.Substring(v.ToLower().IndexOf("<alterar>"), 9);
                    v = v.Replace(lixo, "");
                }
                descricao.Value = v;
                RaisePropertyChanged("Descricao");
            }
        }

        /// <summary>
        /// The stored value may keep dots, but readers get them stripped, so "8471.30.12" reads as
        /// "84713012".
        /// </summary>
        public string NCM { get => nCM.Value.Replace(".",""); set { nCM.Value = value; RaisePropertyChanged("NCM"); } }

        public string NCMEX { get => nCMEX.Value; set {  nCMEX.Value = value; RaisePropertyChanged("NCMEX"); } }

        /// <summary>
        /// Starts as an empty record and is replaced by a lookup whenever the NCM or its exception
        /// changes.
        /// </summary>
        public WelroRelDAL.DeOlhoNoImposto.Registro_Ncm_Nbs deOlhoNoImposto { get; set; } = new WelroRelDAL.DeOlhoNoImposto.Registro_Ncm_Nbs();

        public string CEST { get => cEST.Value.Replace(".", ""); set { cEST.Value = value; RaisePropertyChanged("CEST"); } }

        public string CFOP { get => cFOP.Value.Replace(".","") ; set { cFOP.Value = value; RaisePropertyChanged("CFOP"); } }

        public string UnidadeComercial // O
        {
            get => unidadeComercial.Value;
            set {
                unidadeComercial.Value = value;
                RaisePropertyChanged("UnidadeComercial");
            }
        }

        public decimal QtdComercial // O
        {
            get => qtdComercial.Value;
            set { qtdComercial.Value = value; RaisePropertyChanged("QtdComercial"); }
        }

        public decimal ValorComercial { get => valorComercial.Value; set { valorComercial.Value = value; RaisePropertyChanged("ValorComercial");  } }

        public decimal SeguroRateio { get => seguroRateio.Value; set { seguroRateio.Value = value; RaisePropertyChanged("SeguroRateio");
            } }

        public decimal Desconto { get => desconto.Value; set { desconto.Value = value; RaisePropertyChanged("Desconto"); }  }

        public decimal DescontoRateio { get => descontoRateio.Value; set { descontoRateio.Value = value; RaisePropertyChanged("DescontoRateio");
            }}

        public decimal FreteRateio { get => freteRateio.Value; set { freteRateio.Value = value; RaisePropertyChanged("FreteRateio");
            } }

        public decimal OutrasDespesasRateio { get => outrasDespesasRateio.Value; set { outrasDespesasRateio.Value = value; RaisePropertyChanged("OutrasDespesasRateio");
            } }

        public decimal Total { get => total.Value; set { total.Value = value; RaisePropertyChanged("Total"); } }  //  O

        public string InformacoesAdicionais { get => informacoesAdicionais.Value; set { informacoesAdicionais.Value = value; RaisePropertyChanged("InformacoesAdicionais"); } }

        public bool isCombo { get; set; }

        public int Kit { get; set; }

        /// <summary>
        /// The constructor does not create this list, so it stays null until something assigns it.
        /// </summary>
        public List<nfeItem> KitLista;

        public nfeImpostoItem Imposto;

        /// <summary>
        /// MaxLength on each field caps its text. The numeric fields start at zero, and
        /// MovimentaEstoque starts true.
        /// </summary>
        public ntCampo<string> codigo = new ntCampo<string>("") { MaxLength = 60 };
        public ntCampo<string> codigoNaNFe = new ntCampo<string>("") { MaxLength = 60 };
        public ntCampo<string> eAN = new ntCampo<string>("") { MaxLength = 14 };
        public ntCampo<string> descricao = new ntCampo<string>("") { MaxLength = 120 };  // O
        public ntCampo<string> nCM = new ntCampo<string>("") { MaxLength = 8 };
        public ntCampo<string> nCMEX = new ntCampo<string>("") { MaxLength = 3 };
        public ntCampo<string> cEST = new ntCampo<string>("") { MaxLength = 7 };
        public ntCampo<string> cFOP = new ntCampo<string>("") { MaxLength = 4 };  // O
        public ntCampo<string> unidadeComercial = new ntCampo<string>("") { MaxLength = 3 };  // O
        public ntCampo<decimal> qtdComercial = new ntCampo<decimal>(0);  // O
        public ntCampo<int> decimaisQuantidade = new ntCampo<int>(3);
        public ntCampo<decimal> valorComercial = new ntCampo<decimal>(0);  //O
        public ntCampo<int> decimaisValor = new ntCampo<int>(2);
        public ntCampo<decimal> seguroRateio = new ntCampo<decimal>(0);
        public ntCampo<decimal> desconto = new ntCampo<decimal>(0);
        public ntCampo<decimal> descontoRateio = new ntCampo<decimal>(0);
        public ntCampo<decimal> freteRateio = new ntCampo<decimal>(0);        
        public ntCampo<decimal> outrasDespesasRateio = new ntCampo<decimal>(0);
        public ntCampo<decimal> total = new ntCampo<decimal>(0);  // O
        public ntCampo<string> informacoesAdicionais = new ntCampo<string>("");
        public ntCampo<string> xPed = new ntCampo<string>("") { MaxLength = 15 };
        public ntCampo<string> nItemPed = new ntCampo<string>("") { MaxLength = 6 };
        public ntCampo<bool> CalculoAutomatico = new ntCampo<bool>(false);
        public ntCampo<bool> isGtin = new ntCampo<bool>(false);
        public ntCampo<bool> MovimentaEstoque = new ntCampo<bool>(true);

        public nfeItem(ntNFe NFe)
        {
            nfe = NFe;
            // Imposto receives this item so it can read the item's values back when it
            // recalculates.
            Imposto = new nfeImpostoItem(this);
            isCombo = false;
            Kit = 0;

            qtdComercial.valueChanged = new ntCampo<decimal>.atualizar(() => Atualizar("qtdComercial"));
            valorComercial.valueChanged = new ntCampo<decimal>.atualizar(() => Atualizar("valorComercial"));
            desconto.valueChanged = new ntCampo<decimal>.atualizar(() => Atualizar("desconto"));
            // All four apportioned amounts share the "Rateio" tag, so they take the same branch in
            // Atualizar as quantity and price.
            descontoRateio.valueChanged = new ntCampo<decimal>.atualizar(() => Atualizar("Rateio"));
            freteRateio.valueChanged = new ntCampo<decimal>.atualizar(() => Atualizar("Rateio"));
            seguroRateio.valueChanged = new ntCampo<decimal>.atualizar(() => Atualizar("Rateio"));
            outrasDespesasRateio.valueChanged = new ntCampo<decimal>.atualizar(() => Atualizar("Rateio"));

            cFOP.valueChanged = new ntCampo<string>.atualizar(() => Atualizar("CFOP"));
            // A change to automatic calculation goes straight to the tax object and skips this
            // item's Atualizar.
            CalculoAutomatico.valueChanged = new ntCampo<bool>.atualizar(() => Imposto.Atualizar("CalculoAutomatico"));

            unidadeComercial.valueChanged = new ntCampo<string>.atualizar(() => Atualizar("unidadeComercial"));

            nCM.valueChanged = new ntCampo<string>.atualizar(() => Atualizar("nCM"));
            nCMEX.valueChanged = new ntCampo<string>.atualizar(() => Atualizar("nCMEX"));

        }

        /// <summary>
        /// Each branch is tested on its own against the tag passed by the field callbacks. Only the
        /// NCM test compares case-insensitively; the others need the exact spelling.
        /// </summary>
        public void Atualizar(string campo)
        {
            
            if (campo.InList("unidadeComercial")) { unidadeComercial.Value = unidadeComercial.Value.ToUpper(); }

            if (campo.InList("CFOP"))
            {
                string vCFOP = CFOP.Replace(".", "");
                // The flag is locked first. CFOPs starting with 59 or 69 then unlock it and keep
                // its current value, and every other CFOP leaves it locked and forces it to true.
                // For example, "5949" stays editable, while "5102" is locked to true.
                MovimentaEstoque.Habilitado = false;
                if (vCFOP.StartsWith("59") || vCFOP.StartsWith("69"))
                {
                    MovimentaEstoque.Habilitado = true;
                }
                else
                {
                    MovimentaEstoque.Value = true;
                }

                // The tax object is told about the CFOP after the stock flag is settled.
                Imposto.Atualizar("CFOP");
            }

            if (campo.InList("qtdComercial", "valorComercial", "desconto", "Rateio"))
            {
                // Total is quantity times unit price, minus the item discount and the apportioned
                // discount. Freight, insurance and other apportioned costs trigger this
                // recomputation but are not part of the formula. Decimal.Round uses banker's
                // rounding, so 1 × 2.125 gives 2.12.
                total.Value = Decimal.Round(qtdComercial.Value * valorComercial.Value - desconto.Value - descontoRateio.Value, 2);

                // The taxes are refreshed from the new total.
                Imposto.Atualizar("total");
            }

            // The tag is uppercased so that both "nCM" and "nCMEX" match here.
            if (campo.ToUpper().InList("NCM", "NCMEX"))
            {
                // A single-character exception code is padded to two digits, so "1" becomes "01"
                // before the lookup.
                if (nCMEX.Value.Trim().Length == 1) nCMEX.Value = nCMEX.Value.Trim().PadLeft(2, '0');
                // The lookup gets the raw field values, not the dot-stripped NCM property.
                deOlhoNoImposto = WelroRelDAL.DeOlhoNoImposto.BuscarNCM_SQL(nCM.Value, nCMEX.Value, true);
            }


        }

        /// <summary>
        /// These pass-throughs write directly into the tax object's fields and raise no
        /// PropertyChanged on this item.
        /// </summary>
        public decimal AliqICMS { get => Imposto.IcmsNormal.AliquotaIcms.Value; set => Imposto.IcmsNormal.AliquotaIcms.Value = value; }
        public decimal BcICMS { get => Imposto.IcmsNormal.BcIcms.Value; set => Imposto.IcmsNormal.BcIcms.Value = value; }

        public decimal AliqIPI { get => Imposto.Ipi.Aliquota.Value; set => Imposto.Ipi.Aliquota.Value = value; }

        /// <summary>
        /// Like obs and producaoPropria, this is a plain field with no change notification.
        /// </summary>
        string codigo_ANP = "";

        public string Obs
        {
            get { return obs; }
            set { obs = value; }
        }



        public string Codigo_ANP
        {
            get { return codigo_ANP; }
            set { codigo_ANP = value;          }
        }


        bool producaoPropria = false;


        public bool ProducaoPropria
        {
            get { return producaoPropria; }
            set { producaoPropria = value; }
        }

        public int id_GrupoFiscal { get; set; }



        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Only the property setters call this. Values that Atualizar writes straight into fields,
        /// such as total, raise no event here.
        /// </summary>
        void RaisePropertyChanged(string prop)
        {
            if (PropertyChanged != null) { PropertyChanged(this, new PropertyChangedEventArgs(prop)); }
        }

        #region Get_Set
        int seqItem;
        string obs;


        #endregion
    }
}
