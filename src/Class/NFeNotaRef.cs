/*
 * Describes a referenced document: an NFe key when ChaveNFe is filled, otherwise an ECF coupon
 * given by sequence and COO.
 */
using System;

namespace FennoTra.Class
{
    public class nfeNotaRef
    {
        public string EcfModelo 
        { 
            get 
            {
                if (String.IsNullOrWhiteSpace(ChaveNFe.Value)) return "2D";
                else return "";
            } 
        }
        public string Descricao
        {
            get
            {
                // Example: EcfSeq 3 and EcfCOO 1234 give "ECF - 003 - 0001234".
                if (String.IsNullOrWhiteSpace(ChaveNFe.Value)) return "ECF - " + EcfSeq.Value.ToString("000") + " - " + EcfCOO.Value.ToString("0000000");
                else return "NFe - " + ChaveNFe.Value;
            }
        }

        public ntCampo<string> ChaveNFe = new ntCampo<string>("");
        public ntCampo<int> EcfSeq = new ntCampo<int>(0);
        public ntCampo<int> EcfCOO = new ntCampo<int>(0);
    }
}
