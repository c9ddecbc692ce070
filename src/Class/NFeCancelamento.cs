/*
 * Holds one cancellation's identifiers, justification, protocol, event XML and emission time,
 * mostly as bindable ntCampo fields.
 */
using System;

namespace FennoTra.Class
{
    public class nfeCancelamento
    {
        public int id_cancelamento { get; set; }
        public ntCampo<string> IdCancelamento = new ntCampo<string>("");
        public ntCampo<string> Justificativa = new ntCampo<string>("");
        public ntCampo<string> Protocolo = new ntCampo<string>("");
        public ntCampo<string> XmlEvento = new ntCampo<string>("");
        public ntCampo<DateTime?> DataHoraEmissaoCancelamento = new ntCampo<DateTime?>(null);
    }
}
