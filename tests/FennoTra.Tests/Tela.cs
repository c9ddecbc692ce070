using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace FennoTra.Tests
{
    /// <summary>
    /// Reaching into the program's forms as a user would: their controls and handlers, and the
    /// modal dialogs they open.
    /// </summary>
    internal static class Tela
    {
        internal static T Campo<T>(object o, string nome) =>
            (T)o.GetType().GetField(nome, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o);

        internal static void Chamar(object o, string metodo, EventArgs e = null) =>
            o.GetType().GetMethod(metodo, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, new object[] { o, e ?? EventArgs.Empty });

        /// <summary>Runs acao on the modal form the predicate picks, once its loop runs; acao closes it. Dispose stops the wait.</summary>
        internal static System.Windows.Forms.Timer AoAbrir(Func<Form, bool> qual, Action<Form> acao)
        {
            var relogio = new System.Windows.Forms.Timer { Interval = 200 };
            relogio.Tick += (s, e) =>
            {
                Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Visible && qual(x));
                if (f == null) return;
                relogio.Stop();
                acao(f);
            };
            relogio.Start();
            return relogio;
        }

        internal static System.Windows.Forms.Timer AoAbrir<T>(Action<T> acao) where T : Form =>
            AoAbrir(f => f is T && f.Modal, f => acao((T)f));

        /// <summary>Picks the row whose item satisfies the predicate in an F11 search and closes it.</summary>
        internal static void Escolher<T>(JetLojaDAL.Forms.BuscaBase busca, Func<T, bool> qual)
        {
            var grade = Campo<NtClass.Controls.ntGrid>(busca, "grdBusca");
            grade.CurrentCell = grade.Rows.Cast<DataGridViewRow>().First(r => r.Tag is T && qual((T)r.Tag)).Cells[0];
            busca.GetType().GetMethod("EscolherAtual", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(busca, null);
        }
    }

    /// <summary>
    /// The settings ("Parametros") a test changes: Guardar keeps the rows under a prefix as they
    /// are, Ajustar keeps a key and sets it, and Dispose puts back what each Guardar kept, the last
    /// kept first.
    /// </summary>
    internal sealed class ParametrosGuardados : IDisposable
    {
        private readonly List<KeyValuePair<string, Dictionary<string, string>>> guardados = new List<KeyValuePair<string, Dictionary<string, string>>>();

        internal void Guardar(string prefixo)
        {
            using (var db = new JetLojaDAL.Entities())
                guardados.Add(new KeyValuePair<string, Dictionary<string, string>>(prefixo,
                    db.Parametros.Where(p => p.Chave.StartsWith(prefixo)).ToDictionary(p => p.Chave, p => p.Valor)));
        }

        internal void Ajustar(string chave, string valor)
        {
            Guardar(chave);
            new JetLojaDAL.ParametrosSQL.ParametroSQL_string(chave, false).Valor = valor;
        }

        public void Dispose()
        {
            foreach (var g in Enumerable.Reverse(guardados))
            {
                using (var db = new JetLojaDAL.Entities())
                {
                    db.Parametros.RemoveRange(db.Parametros.Where(x => x.Chave.StartsWith(g.Key)).ToList().Where(x => !g.Value.ContainsKey(x.Chave)));
                    db.SaveChanges();
                }
                foreach (var p in g.Value)
                    new JetLojaDAL.ParametrosSQL.ParametroSQL_string(p.Key, false).Valor = p.Value;
            }
        }
    }
}
