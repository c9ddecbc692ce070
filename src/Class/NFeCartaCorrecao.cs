/*
 * A plain property bag for one correction letter: identifiers, sequence, text, XML, date and
 * protocol.
 */
using System;

namespace FennoTra.Class
{
    public class nfeCartaCorrecao
    {
        public int id_carta { get; set; }
        public string id_CCe { get; set; }
        public int Seq_Carta { get; set; }
        public string Texto { get; set; }
        public string XmlCarta { get; set; }
        public DateTime Data { get; set; }
        public string Protocolo { get; set; }
    }
}
