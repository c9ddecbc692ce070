/*
 * Keeps the intermediary id and its display name in step with the NF-e attendance type. Changing
 * the id reruns Atualizar. For presencial or indifferent service, Atualizar zeroes and disables
 * the id; otherwise it resolves the name, caching the last record found.
 */
using JetLojaDAL.DAL;
using ntClass;
using System.Linq;

namespace FennoTra.Class
{
    public class nfeIntermediador
    {
        private ntNFe NFe;

        /// <summary>
        /// Cached last lookup, dropped only when the id differs, so repeated updates do not reload
        /// the list.
        /// </summary>
        private JetLojaDAL.Intermediador intermediador = null;

        public ntCampo<int> Id_Intermediador = new ntCampo<int>(0);
        public ntCampo<string> Nome_Intermediador = new ntCampo<string>("") { Habilitado = false };

        public nfeIntermediador(ntNFe nfe)
        {
            NFe = nfe;
            Id_Intermediador.valueChanged = () => Atualizar("");
            Atualizar("");
        }
        public void Atualizar(string campo = "")
        {
            if (NFe.TipoAtendimento.Value == nfeAtendimento.Presencial ||
                NFe.TipoAtendimento.Value == nfeAtendimento.Indifere)
            {
                Id_Intermediador.Value = 0;
                Id_Intermediador.Habilitado = false;
                Nome_Intermediador.Value = "";
            }
            else
            {
                Id_Intermediador.Habilitado = true;
                // Negative ids are raised to 0, which shows the fixed no-intermediary text.
                if (Id_Intermediador.Value < 0) Id_Intermediador.Value = 0;

                if (Id_Intermediador.Value == 0)
                {
                    Nome_Intermediador.Value = "Operação sem intermediador (em site ou plataforma própria)";
                }
                else if (Id_Intermediador.Value > 0)
                {
                    if (intermediador != null && intermediador.Id_Intermed != Id_Intermediador.Value)
                        intermediador = null;

                    if (intermediador == null)
                        intermediador = daoIntermediador.Listar().Where(i => i.Id_Intermed == Id_Intermediador.Value).FirstOrDefault();

                    // An id with no matching record leaves the name empty.
                    if (intermediador == null)
                        Nome_Intermediador.Value = "";
                    else
                        Nome_Intermediador.Value = intermediador.Nome;
                }
            }
        }
    }
}
