using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace ntClass.Forms
{
    /// <summary>
    /// Small message windows: a notice that closes by itself, and a "please wait" window shown
    /// while a piece of work runs.
    /// </summary>
    public static class WaitWindow
    {
        /// <summary>
        /// Shows the message for the given seconds without waiting for it. Callable from any
        /// thread: the window is shown on the UI thread of the open forms. A background caller
        /// with no form open yet (e.g. at start-up) hands the notice to the first form that opens
        /// within ten seconds; with none, it is dropped. Mono's X11 driver does not take a second
        /// UI thread beside the program's, so the notice never gets one of its own.
        /// </summary>
        public static void NoWait(string msg, int seconds)
        {
            Form aberto = FormularioAberto();
            if (aberto != null && aberto.InvokeRequired)
            {
                try
                {
                    aberto.BeginInvoke((Action)(() => NoWait(msg, seconds)));
                }
                catch (InvalidOperationException)
                {
                    // The form closed in the meantime; the notice is dropped.
                }
                return;
            }

            if (aberto == null && Thread.CurrentThread.GetApartmentState() != ApartmentState.STA)
            {
                var espera = new Thread(() =>
                {
                    for (int i = 0; i < 100 && FormularioAberto() == null; i++) Thread.Sleep(100);
                    if (FormularioAberto() != null) NoWait(msg, seconds);
                });
                espera.IsBackground = true;
                espera.Start();
                return;
            }

            CriarAviso(msg, seconds).Show();
        }

        /// <summary>
        /// The notice window, which closes itself the given seconds after it is shown. It is
        /// disposed, not closed: Mono ignores Close on a form while another form is modal.
        /// </summary>
        private static Form CriarAviso(string msg, int seconds)
        {
            var janela = new frmEspera(msg, true);
            var relogio = new System.Windows.Forms.Timer { Interval = Math.Max(1, seconds) * 1000 };
            relogio.Tick += (s, e) => janela.Dispose();
            janela.Shown += (s, e) => relogio.Start();
            janela.Disposed += (s, e) => relogio.Dispose();
            return janela;
        }

        /// <summary>
        /// An open form of the program (not one of these message windows), or null. Read by index
        /// and guarded, because a background thread reads the list while the UI thread may be
        /// changing it.
        /// </summary>
        private static Form FormularioAberto()
        {
            try
            {
                FormCollection abertos = Application.OpenForms;
                for (int i = abertos.Count - 1; i >= 0; i--)
                {
                    Form f = abertos[i];
                    if (!(f is frmEspera) && f.IsHandleCreated && !f.IsDisposed) return f;
                }
            }
            catch (SystemException)
            {
            }
            return null;
        }

        /// <summary>
        /// Runs the work on the calling thread, with a wait window showing the message, and returns
        /// its result. The work may show message boxes of its own.
        /// </summary>
        public static T WaitProcess<T>(Func<T> work, string msg)
        {
            Cursor cursorAnterior = Cursor.Current;
            // Not topmost, so message boxes shown by the work are not hidden behind it.
            using (var janela = new frmEspera(msg, false))
            {
                try
                {
                    janela.Show();
                    // One pass of the message loop, so the window appears before the work takes
                    // the thread.
                    Application.DoEvents();
                    Cursor.Current = Cursors.WaitCursor;
                    return work();
                }
                finally
                {
                    Cursor.Current = cursorAnterior;
                    janela.Close();
                }
            }
        }

        /// <summary>
        /// Box with the message and a thin frame, no title bar, centred on the screen; it does not
        /// take focus.
        /// </summary>
        private class frmEspera : Form
        {
            public frmEspera(string msg, bool sempreNaFrente)
            {
                FormBorderStyle = FormBorderStyle.None;
                StartPosition = FormStartPosition.CenterScreen;
                ShowInTaskbar = false;
                TopMost = sempreNaFrente;
                BackColor = Color.LightYellow;
                AutoSize = true;
                AutoSizeMode = AutoSizeMode.GrowAndShrink;
                Controls.Add(new Label
                {
                    Text = msg,
                    AutoSize = true,
                    MaximumSize = new Size(480, 0),
                    MinimumSize = new Size(240, 0),
                    Padding = new Padding(16),
                    Font = new Font(SystemFonts.MessageBoxFont.FontFamily, 10f),
                });
            }

            protected override bool ShowWithoutActivation { get { return true; } }

            protected override void OnPaint(PaintEventArgs e)
            {
                base.OnPaint(e);
                ControlPaint.DrawBorder(e.Graphics, ClientRectangle, Color.Gray, ButtonBorderStyle.Solid);
            }
        }
    }
}
