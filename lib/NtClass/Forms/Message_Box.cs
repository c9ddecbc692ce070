using System;
using System.Drawing;
using System.Windows.Forms;

namespace ntClass.Forms
{
    /// <summary>
    /// The program's message boxes: error, notice and yes/no question.
    /// </summary>
    public static class Message_Box
    {
        /// <summary>
        /// When set, no dialog is shown: every message is passed to it instead, and SN returns
        /// its answer. Only tests set it.
        /// </summary>
        public static Func<string, bool> RespostaAutomatica { get; set; }

        /// <summary>
        /// Error box. With log the message is also written to the log.
        /// </summary>
        public static void Error(string msg, string title, bool log = false)
        {
            if (log) NtClass.Login.Log(msg, title);
            if (RespostaAutomatica != null) { RespostaAutomatica(msg); return; }
            MessageBox.Show(msg, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Notice box. With n greater than 0 it closes by itself after n milliseconds.
        /// </summary>
        public static void Aviso(string msg, string title = "", int n = 0)
        {
            if (RespostaAutomatica != null) { RespostaAutomatica(msg); return; }
            if (n <= 0)
            {
                MessageBox.Show(msg, title, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            using (var aviso = new frmAvisoTemporario(msg, title, n))
                aviso.ShowDialog();
        }

        /// <summary>
        /// Yes ("Sim") / No question; true means yes.
        /// </summary>
        public static bool SN(string msg, string title, MessageBoxDefaultButton defaultButton)
        {
            if (RespostaAutomatica != null) return RespostaAutomatica(msg);
            return MessageBox.Show(msg, title, MessageBoxButtons.YesNo, MessageBoxIcon.Question, defaultButton) == DialogResult.Yes;
        }

        /// <summary>
        /// Notice with an OK button that closes by itself after the given time.
        /// </summary>
        private class frmAvisoTemporario : Form
        {
            private readonly Timer relogio = new Timer();

            public frmAvisoTemporario(string msg, string title, int milissegundos)
            {
                Text = title;
                FormBorderStyle = FormBorderStyle.FixedDialog;
                StartPosition = FormStartPosition.CenterScreen;
                MaximizeBox = false;
                MinimizeBox = false;
                ShowInTaskbar = false;
                AutoSize = true;
                AutoSizeMode = AutoSizeMode.GrowAndShrink;
                Padding = new Padding(12);

                var texto = new Label { Text = msg, AutoSize = true, MaximumSize = new Size(480, 0), Location = new Point(12, 12) };
                var ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
                Controls.Add(texto);
                ok.Location = new Point(12, texto.Bottom + 12);
                Controls.Add(ok);
                AcceptButton = ok;

                relogio.Interval = milissegundos;
                relogio.Tick += (s, e) => Close();
            }

            protected override void OnShown(EventArgs e)
            {
                base.OnShown(e);
                relogio.Start();
            }

            protected override void Dispose(bool disposing)
            {
                if (disposing) relogio.Dispose();
                base.Dispose(disposing);
            }
        }
    }
}
