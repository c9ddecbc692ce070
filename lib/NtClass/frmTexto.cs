using System;
using System.Drawing;
using System.Windows.Forms;

namespace NtClass
{
    /// <summary>
    /// Asks for a text (a justification, a correction letter): a multi-line box with OK and
    /// Cancelar. OK tells whether the user confirmed.
    /// </summary>
    public class frmTexto : Form
    {
        private readonly TextBox txtTexto;

        public frmTexto(string caption)
        {
            Text = caption;
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(480, 230);

            txtTexto = new TextBox
            {
                Multiline = true,
                AcceptsReturn = true,
                ScrollBars = ScrollBars.Vertical,
                Location = new Point(12, 12),
                Size = new Size(456, 170),
                TabIndex = 0,
            };
            var cmdOK = new Button { Text = "OK", Location = new Point(312, 192), Size = new Size(75, 26), TabIndex = 1 };
            var cmdCancelar = new Button { Text = "Cancelar", Location = new Point(393, 192), Size = new Size(75, 26), TabIndex = 2, DialogResult = DialogResult.Cancel };
            cmdOK.Click += (s, e) => { OK = true; Close(); };

            Controls.Add(txtTexto);
            Controls.Add(cmdOK);
            Controls.Add(cmdCancelar);
            CancelButton = cmdCancelar;
        }

        /// <summary>As in ntFormBase: only an explicit Dispose detaches the dialog from its owner (not Mono's finalizer at exit).</summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing) base.Dispose(disposing);
        }

        public string Texto
        {
            get { return txtTexto.Text; }
            set { txtTexto.Text = value; }
        }

        /// <summary>
        /// True only when the dialog was closed with OK.
        /// </summary>
        public bool OK { get; private set; }
    }
}
