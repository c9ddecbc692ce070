using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using NtClass.Controls;

namespace NtClass.Forms
{
    /// <summary>
    /// Base of the program's forms: edit and view mode, Enter as Tab, and the screen preferences
    /// of each operator.
    /// </summary>
    public class ntFormBase : Form
    {
        /// <summary>
        /// One file per operator and form. Off Windows the backslashes become slashes, so it is
        /// in a folder "C:" in the working directory.
        /// </summary>
        private static readonly string PastaPreferencias = @"C:\NtDir\Preferencias\".Replace('\\', Path.DirectorySeparatorChar);

        private bool editMode;
        private bool sempreEditando;
        /// <summary>
        /// Input controls that view mode made read-only or disabled, so edit mode undoes exactly
        /// that and nothing the form set itself.
        /// </summary>
        private readonly HashSet<Control> bloqueados = new HashSet<Control>();
        private readonly HashSet<Control> vigiados = new HashSet<Control>();

        /// <summary>
        /// Off is view mode: the input boxes become read-only, and combos, check boxes and date
        /// boxes are disabled. Buttons and grids are left to the form.
        /// </summary>
        public bool EditMode
        {
            get { return editMode; }
            set
            {
                editMode = value;
                AplicarEditMode();
            }
        }

        /// <summary>
        /// A form that is always editing, with no New/Edit/Save cycle: turning it on turns on
        /// EditMode.
        /// </summary>
        public bool SempreEditando
        {
            get { return sempreEditando; }
            set
            {
                sempreEditando = value;
                if (value) EditMode = true;
            }
        }

        /// <summary>
        /// A dialog shown without a using is finalized at exit; Mono's Form.Dispose(false) then
        /// detaches it from its owner and lays the owner out on the finalizer thread, which fails
        /// once the owner's fonts are gone. Only an explicit Dispose does that work.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing) base.Dispose(disposing);
        }

        /// <summary>
        /// Mono's own message boxes are never disposed, and ShowDialog makes the active form their
        /// owner; when one is finalized, this form is laid out on the finalizer thread. Layout
        /// belongs to the thread that created the form, so it is skipped on any other.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs e)
        {
            if (!InvokeRequired) base.OnLayout(e);
        }

        /// <summary>
        /// Enter moves to the next field and Shift+Enter to the previous one, except in buttons,
        /// multi-line text boxes and grids, which keep their own Enter.
        /// </summary>
        public bool EnterProximoCampo { get; set; }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The Load handlers bind Enabled to the model; view mode goes on top of those.
            AplicarEditMode();
        }

        /// <summary>
        /// Mono calls this when a form closes and would validate every child control, running the
        /// Validated handlers of fields never visited; Windows validates none in a modal dialog
        /// (and Mono's Validate() of the active control is empty). Closing validates nothing.
        /// </summary>
        public override bool ValidateChildren()
        {
            return true;
        }

        private void AplicarEditMode()
        {
            if (!editMode)
            {
                Bloquear(this);
                return;
            }

            foreach (Control c in bloqueados)
            {
                if (c is TextBoxBase)
                {
                    ((TextBoxBase)c).ReadOnly = false;
                    continue;
                }
                // A control whose Enabled is bound to the model gets the model's value back.
                Binding habilitado = c.DataBindings["Enabled"];
                if (habilitado != null) habilitado.ReadValue();
                else c.Enabled = true;
            }
            bloqueados.Clear();
        }

        private void Bloquear(Control pai)
        {
            foreach (Control c in pai.Controls)
            {
                if (c is ntText || c is ntTextNumber || c is ntMaskedTextBox)
                {
                    // ReadOnly rather than Enabled, which the model's bindings own.
                    var caixa = (TextBoxBase)c;
                    if (!caixa.ReadOnly)
                    {
                        caixa.ReadOnly = true;
                        bloqueados.Add(c);
                    }
                }
                else if (c is ntComboBox || c is ntCheckBox || c is ntTextDate)
                {
                    if (c.Enabled)
                    {
                        c.Enabled = false;
                        bloqueados.Add(c);
                    }
                    // Whatever turns it on again in view mode (a binding to the model's
                    // Habilitado) is undone: view mode wins until EditMode returns.
                    if (vigiados.Add(c))
                        c.EnabledChanged += (s, e) =>
                        {
                            var controle = (Control)s;
                            if (editMode || !controle.Enabled) return;
                            controle.Enabled = false;
                            bloqueados.Add(controle);
                        };
                }
                else if (!(c is DataGridView))
                {
                    Bloquear(c);
                }
            }
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (EnterProximoCampo && (keyData == Keys.Enter || keyData == (Keys.Enter | Keys.Shift)))
            {
                Control atual = ActiveControl;
                while (atual is ContainerControl && ((ContainerControl)atual).ActiveControl != null)
                    atual = ((ContainerControl)atual).ActiveControl;

                bool multilinha = atual is TextBoxBase && ((TextBoxBase)atual).Multiline;
                if (atual != null && !(atual is IButtonControl) && !multilinha && !DentroDeGrid(atual))
                {
                    SelectNextControl(atual, keyData == Keys.Enter, true, true, true);
                    return true;
                }
            }
            return base.ProcessDialogKey(keyData);
        }

        private static bool DentroDeGrid(Control c)
        {
            for (; c != null; c = c.Parent)
                if (c is DataGridView) return true;
            return false;
        }

        /// <summary>
        /// Reads this form's saved preferences for the logged-in operator, or new ones with their
        /// defaults, and applies them (RecuperarPreferencias).
        /// </summary>
        protected void ntLoadPreferences<T>(out T prefs) where T : PreferenciasTela, new()
        {
            try
            {
                prefs = null;
                string arquivo = ArquivoPreferencias();
                if (File.Exists(arquivo))
                    using (var leitor = File.OpenRead(arquivo))
                        prefs = (T)new XmlSerializer(typeof(T)).Deserialize(leitor);
                if (prefs == null) prefs = new T();
                prefs.frm = this;
                prefs.RecuperarPreferencias();
            }
            catch (Exception ex)
            {
                // An unreadable or outdated file must not stop the form: the defaults are used.
                Login.Log(ex.Message, "ntLoadPreferences " + GetType().Name);
                prefs = new T();
                prefs.frm = this;
                prefs.RecuperarPreferencias();
            }
        }

        /// <summary>
        /// Collects the preferences from the form (SalvarPreferencias) and writes them to the
        /// operator's file. A failure is logged and does not stop the form from closing.
        /// </summary>
        protected void ntSavePreferences(PreferenciasTela prefs)
        {
            if (prefs == null) return;
            try
            {
                prefs.frm = this;
                prefs.SalvarPreferencias();
                Directory.CreateDirectory(PastaPreferencias);
                using (var escritor = File.Create(ArquivoPreferencias()))
                    new XmlSerializer(prefs.GetType()).Serialize(escritor, prefs);
            }
            catch (Exception ex)
            {
                Login.Log(ex.Message, "ntSavePreferences " + GetType().Name);
            }
        }

        private string ArquivoPreferencias()
        {
            string operador = new string((Login.Operador ?? "").Select(c => "\\/:*?\"<>|".IndexOf(c) >= 0 ? '_' : c).ToArray());
            return PastaPreferencias + operador + "." + GetType().Name + ".xml";
        }

        /// <summary>
        /// A screen's saved state. A form derives from it, adds public fields for what it keeps,
        /// and overrides RecuperarPreferencias / SalvarPreferencias; it is stored as XML.
        /// </summary>
        public class PreferenciasTela
        {
            /// <summary>
            /// The form the preferences belong to; not stored.
            /// </summary>
            protected internal Form frm;

            /// <summary>
            /// Column layout of the grids kept by SalvarGrid.
            /// </summary>
            public List<ColunaGrid> Colunas = new List<ColunaGrid>();

            /// <summary>
            /// Applies the loaded values to frm.
            /// </summary>
            public virtual void RecuperarPreferencias()
            {
            }

            /// <summary>
            /// Takes the values to keep from frm.
            /// </summary>
            public virtual void SalvarPreferencias()
            {
            }

            /// <summary>
            /// Puts back the order, width and visibility of the grid's columns.
            /// </summary>
            protected void RecuperarGrid(DataGridView grid)
            {
                // Placed in ascending saved position, so each column lands where it was.
                foreach (ColunaGrid salva in Colunas.Where(c => c.Grid == grid.Name).OrderBy(c => c.Posicao))
                {
                    DataGridViewColumn coluna = grid.Columns.Cast<DataGridViewColumn>().FirstOrDefault(c => c.Name == salva.Coluna);
                    if (coluna == null) continue;
                    coluna.Visible = salva.Visivel;
                    if (salva.Largura > 0) coluna.Width = salva.Largura;
                    // Only when it differs: Mono renumbers the other columns on every change.
                    int posicao = Math.Min(salva.Posicao, grid.Columns.Count - 1);
                    if (coluna.DisplayIndex != posicao) coluna.DisplayIndex = posicao;
                }
            }

            /// <summary>
            /// Keeps the order, width and visibility of the grid's columns.
            /// </summary>
            protected void SalvarGrid(DataGridView grid)
            {
                Colunas.RemoveAll(c => c.Grid == grid.Name);
                foreach (DataGridViewColumn coluna in grid.Columns)
                    Colunas.Add(new ColunaGrid { Grid = grid.Name, Coluna = coluna.Name, Posicao = coluna.DisplayIndex, Largura = coluna.Width, Visivel = coluna.Visible });
            }

            public class ColunaGrid
            {
                public string Grid;
                public string Coluna;
                public int Posicao;
                public int Largura;
                public bool Visivel;
            }
        }
    }
}
