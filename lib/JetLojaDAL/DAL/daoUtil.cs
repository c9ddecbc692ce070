using System;

namespace JetLojaDAL.DAL
{
    public static class daoUtil
    {
        /// <summary>
        /// Executa a ação; se ela lançar exceção, registra no log e mostra a mensagem (com as
        /// exceções internas, onde vem o erro do PostgreSQL) e devolve default(T).
        /// </summary>
        public static T TrataErroSQL<T>(Func<T> acao)
        {
            try
            {
                return acao();
            }
            catch (Exception ex)
            {
                string msg = ex.Message;
                for (Exception i = ex.InnerException; i != null; i = i.InnerException)
                    msg += "\n" + i.Message;
                NtClass.Login.Log(msg + "\n" + ex.StackTrace, "TrataErroSQL");
                ntClass.Forms.Message_Box.Error("Erro ao gravar no banco de dados:\n" + msg, "Erro", false);
                return default(T);
            }
        }

        /// <summary>Série normalizada para comparação: sem espaços e sem zeros à esquerda ("001" = "1").</summary>
        internal static string Serie(string serie)
        {
            int n;
            if (serie == null) return null;
            serie = serie.Trim();
            return int.TryParse(serie, out n) ? n.ToString() : serie;
        }

        /// <summary>Só os dígitos do texto ("" para null).</summary>
        internal static string Digitos(string texto)
        {
            if (texto == null) return "";
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            foreach (char c in texto)
                if (char.IsDigit(c)) sb.Append(c);
            return sb.ToString();
        }
    }
}
