/*
 * Keeps per-item tax fields up to date by themselves: each watched ntCampo calls back into its
 * owner's Atualizar with its own name, and Atualizar works out enabled states and values again for
 * that trigger. ntIpi builds its base from the item's totals and apportioned charges, works out
 * the tax value and then has the item's IcmsNormal recompute. ntDifal splits a rate difference
 * between sender and destination, but only for interstate operations. ntCampo fires callbacks only
 * on a real change, so writes inside Atualizar can re-enter it but stop once values settle.
 */
using System;
using ntClass.Extensions;


namespace FennoTra.Class
{
    public class ntIpi
    {
        private nfeItem item;
        public ntCampo<string> Cst = new ntCampo<string>("") { MaxLength = 2 };
        public ntCampo<string> CodEnquad = new ntCampo<string>("") { MaxLength = 3};
        public ntCampo<decimal> BaseCalculo = new ntCampo<decimal>(0);
        public ntCampo<decimal> Aliquota = new ntCampo<decimal>(0);
        public ntCampo<decimal> IpiDevolvido = new ntCampo<decimal>(0);
        public ntCampo<decimal> pMercadoriaDevolvida = new ntCampo<decimal>(0);
        public ntCampo<decimal> Valor = new ntCampo<decimal>(0);

        public ntIpi(nfeItem Item)
        {
            item = Item;
            // Each watched field reruns Atualizar under its own name. pMercadoriaDevolvida and
            // Valor have no callback, so editing them recalculates nothing.
            BaseCalculo.valueChanged = () => Atualizar("BaseCalculo");
            Aliquota.valueChanged = () => Atualizar("Aliquota");
            Cst.valueChanged = () => Atualizar("Cst");
            CodEnquad.valueChanged = () => Atualizar("CodEnquad");
            IpiDevolvido.valueChanged = () => Atualizar("IpiDevolvido");
            Valor.Habilitado = false;
            // Runs the Cst branch once so that enabled states match the starting empty Cst, which
            // leaves the base, framing code and rate disabled.
            Atualizar("Cst");
        }

        public void Atualizar(string campo)
        {
            // One name can match several branches. CalculoAutomatico runs the first three in
            // order, so the base is rebuilt before the value uses it.
            if (campo.InList(new string[] { "Cst", "CodEnquad", "CalculoAutomatico" }))
            {
                // A blank Cst disables the base and sets it to zero. A filled Cst leaves the base
                // editable only while automatic calculation is off.
                BaseCalculo.Habilitado = !string.IsNullOrWhiteSpace(Cst.Value);
                CodEnquad.Habilitado = !string.IsNullOrWhiteSpace(Cst.Value);
                if (!BaseCalculo.Habilitado) BaseCalculo.Value = 0;
                else BaseCalculo.Habilitado = !item.CalculoAutomatico.Value;

                // Setting the rate to zero fires its callback, which recomputes Valor to zero.
                Aliquota.Habilitado = !string.IsNullOrWhiteSpace(Cst.Value) && !string.IsNullOrWhiteSpace(CodEnquad.Value);
                if (!Aliquota.Habilitado) Aliquota.Value = 0;
            }

            if (campo.InList(new string[] { "total", "CalculoAutomatico" }) && item.CalculoAutomatico.Value)
            {
                // Example: total 100, discount 10, apportioned discount 0, freight 5 under
                // Remetente_CIF, insurance 2 and other 3 give 120. Any other freight mode leaves
                // freight out, giving 115. Each partial write fires the base callback again.
                BaseCalculo.Value = item.total.Value + item.desconto.Value + item.descontoRateio.Value;
                if(item.nfe.Transporte.ModalidadeFrete.Value == nfeFrete.Remetente_CIF) 
                    BaseCalculo.Value += item.freteRateio.Value; 
                BaseCalculo.Value += item.seguroRateio.Value; 
                BaseCalculo.Value += item.outrasDespesasRateio.Value;
            }

            if (campo.InList(new string[] { "BaseCalculo", "Aliquota", "CalculoAutomatico", "ConsumidorFinal" }))
            {
                // A zero base or zero rate forces zero. Base 120 at rate 5 gives 6.00.
                // Decimal.Round uses banker's rounding, so 0.125 becomes 0.12.
                if (BaseCalculo.Value == 0 || Aliquota.Value == 0) Valor.Value = 0;
                else Valor.Value = Decimal.Round(BaseCalculo.Value * (Aliquota.Value / 100), 2);

                // Each recompute of the value is followed by an IcmsNormal recompute under the
                // total trigger.
                item.Imposto.IcmsNormal.Atualizar("total");
            }

            if (campo == "IpiDevolvido")
            {
                // Zero returned tax disables the percentage and clears it. A nonzero amount
                // enables it and sets it to 100 only while it is still zero, so a typed percentage
                // is kept.
                if (IpiDevolvido.Value == 0)
                {
                    pMercadoriaDevolvida.Habilitado = false;
                    pMercadoriaDevolvida.Value = 0;
                }
                else
                {
                    pMercadoriaDevolvida.Habilitado = true;
                    if (pMercadoriaDevolvida.Value == 0)
                        pMercadoriaDevolvida.Value = 100;
                }
            }

        }

    }

    public class ntDifal
    {
        private nfeItem item;
        public ntCampo<decimal> vBcUfDest = new ntCampo<decimal>(0);
        public ntCampo<decimal> vBcFcpUfDest = new ntCampo<decimal>(0);
        public ntCampo<decimal> pFcpUfDest = new ntCampo<decimal>(0);
        public ntCampo<decimal> pIcmsUfDest = new ntCampo<decimal>(0);
        public ntCampo<decimal> pIcmsInter = new ntCampo<decimal>(0);
        public ntCampo<decimal> pIcmsInterPart = new ntCampo<decimal>(0);
        public ntCampo<decimal> vFcpUfDest = new ntCampo<decimal>(0);
        public ntCampo<decimal> vIcmsUfDest = new ntCampo<decimal>(0);
        public ntCampo<decimal> vIcmsUfRemet = new ntCampo<decimal>(0);

        public ntDifal(nfeItem Item)
        {
            item = Item;
            // The share is picked only here, from the note's year: the three listed years give 40,
            // 60 and 80, and any other year gives 100. Callbacks aren't wired yet, so no
            // recalculation runs.
            if (item.nfe.DestinoOperacao.Value == nfeDestino.Interestadual)
            {
                switch (item.nfe.DataHora.Value.Year)
                {
                    case 2016:
                        pIcmsInterPart.Value = 40;
                        break;
                    case 2017:
                        pIcmsInterPart.Value = 60;
                        break;
                    case 2018:
                        pIcmsInterPart.Value = 80;
                        break;
                    default:
                        pIcmsInterPart.Value = 100;
                        break;
                }
            }

            vBcUfDest.valueChanged = () => Atualizar("vBcUfDest");
            pIcmsUfDest.valueChanged = () => Atualizar("pIcmsUfDest");
            pIcmsInter.valueChanged = () => Atualizar("pIcmsInter");
            pIcmsInterPart.valueChanged = () => Atualizar("pIcmsInterPart");
            vBcFcpUfDest.valueChanged = () => Atualizar("vBcFcpUfDest");
            pFcpUfDest.valueChanged = () => Atualizar("pFcpUfDest");

            // The trigger name is ignored, because every call evaluates every field again.
            Atualizar("");
        }

        public void Atualizar(string campo)
        {
            // Outside interstate operations each input is disabled and set to zero. Each zeroing
            // re-enters this method, which reaches the same result.
            pFcpUfDest.Habilitado = item.nfe.DestinoOperacao.Value == nfeDestino.Interestadual;
            if (!pFcpUfDest.Habilitado) pFcpUfDest.Value = 0;

            pIcmsInter.Habilitado = item.nfe.DestinoOperacao.Value == nfeDestino.Interestadual;
            if (!pIcmsInter.Habilitado) pIcmsInter.Value = 0;
            
            pIcmsInterPart.Habilitado = item.nfe.DestinoOperacao.Value == nfeDestino.Interestadual;
            if (!pIcmsInterPart.Habilitado) pIcmsInterPart.Value = 0;

            pIcmsUfDest.Habilitado = item.nfe.DestinoOperacao.Value == nfeDestino.Interestadual;
            if (!pIcmsUfDest.Habilitado) pIcmsUfDest.Value = 0;
            
            vBcFcpUfDest.Habilitado = item.nfe.DestinoOperacao.Value == nfeDestino.Interestadual;
            if (!vBcFcpUfDest.Habilitado) vBcFcpUfDest.Value = 0;

            vBcUfDest.Habilitado = item.nfe.DestinoOperacao.Value == nfeDestino.Interestadual;
            if (!vBcUfDest.Habilitado) vBcUfDest.Value = 0;

            vFcpUfDest.Habilitado = false;
            if (item.nfe.DestinoOperacao.Value != nfeDestino.Interestadual) vFcpUfDest.Value = 0;

            vIcmsUfDest.Habilitado = false;
            if (item.nfe.DestinoOperacao.Value != nfeDestino.Interestadual) vIcmsUfDest.Value = 0;

            vIcmsUfRemet.Habilitado = false;
            if (item.nfe.DestinoOperacao.Value != nfeDestino.Interestadual) vIcmsUfRemet.Value = 0;

            

            if (item.nfe.DestinoOperacao.Value == nfeDestino.Interestadual)
            {
                decimal vFCPUFDest = 0, vICMSUFDest = 0, vICMSPartDest = 0, vICMSPartRemet = 0;

                // Example: base 1000, destination rate 18, interstate rate 12 and share 40 give a
                // difference of 60, split as 24 to the destination and 36 to the sender. A fund
                // base of 1000 at 2 gives 20. Only the stored results are rounded.
                vFCPUFDest = vBcFcpUfDest.Value * (pFcpUfDest.Value / 100);
                vICMSUFDest = vBcUfDest.Value * ((pIcmsUfDest.Value - pIcmsInter.Value) / 100);
                vICMSPartRemet = vICMSUFDest * ((100 - pIcmsInterPart.Value) / 100);
                vICMSPartDest = vICMSUFDest * (pIcmsInterPart.Value / 100);

                vFcpUfDest.Value = Decimal.Round(vFCPUFDest, 2);
                vIcmsUfRemet.Value = Decimal.Round(vICMSPartRemet, 2);
                vIcmsUfDest.Value = Decimal.Round(vICMSPartDest, 2);
            }
        }

    }

}
