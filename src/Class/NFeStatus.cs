/*
 * Four independent status flags, all false at first. Nothing here stops several of them from being
 * set together; nfeInformacoes checks them to freeze its text.
 */
namespace FennoTra.Class
{
    public class nfeStatus
    {
        public bool Emitida { get { return emitida; } set { emitida = value; } }
        public bool Cancelada { get { return cancelada; } set { cancelada = value; } }
        public bool Inutilizada{ get { return inutilizada; } set { inutilizada = value; } }
        public bool LoteRecebido { get { return loteRecebido; } set { loteRecebido = value; } }
        private  bool emitida = false;
        private  bool cancelada = false;
        private  bool inutilizada = false;
        private bool loteRecebido = false;
    }
}
