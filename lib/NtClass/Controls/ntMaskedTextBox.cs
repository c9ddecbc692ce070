using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace NtClass.Controls
{
    /// <summary>
    /// MaskedTextBox whose Text leaves out the mask's literals and prompts: with mask
    /// "00000-000" the text is "01310100". Text is set either way.
    /// </summary>
    public class ntMaskedTextBox : MaskedTextBox
    {
        private static readonly System.Reflection.FieldInfo escrevendoTexto =
            typeof(MaskedTextBox).GetField("setting_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);

        public ntMaskedTextBox()
        {
            AtualizacaoBindings.Acompanhar(this);
        }

        /// <summary>
        /// Read from the mask's provider: Mono's MaskedTextBox resets TextMaskFormat whenever
        /// Mask changes, so that property cannot be relied on. While Mono writes the shown text
        /// (its field setting_text), the shown text is returned: Mono compares against Text, and a
        /// full mask without literals ("0000000") would otherwise never be painted.
        /// </summary>
        public override string Text
        {
            get
            {
                MaskedTextProvider mascara = MaskedTextProvider;
                if (mascara == null || (escrevendoTexto != null && (bool)escrevendoTexto.GetValue(this))) return base.Text;
                return mascara.ToString(false, false);
            }
            // Mono's MaskedTextBox throws on null; .NET takes it as empty.
            set { base.Text = value ?? ""; }
        }

        /// <summary>
        /// Mono's MaskedTextBox empties the text whenever Mask is set, even to the same mask (and a
        /// binding sets it again when the box is first shown); the text is kept, as on .NET.
        /// </summary>
        public new string Mask
        {
            get { return base.Mask; }
            set
            {
                if (base.Mask == value) return;
                string texto = Text;
                base.Mask = value;
                Text = texto;
            }
        }

        private string textAnterior;

        /// <summary>
        /// The text the box held before the current edit, taken when it gets focus and again once
        /// it is validated. Mono may validate a box before its Enter has run: a box never entered,
        /// or not entered since it was validated, counts as unchanged.
        /// </summary>
        public string TextAnterior
        {
            get { return textAnterior ?? Text; }
            set { textAnterior = value; }
        }

        protected override void OnEnter(EventArgs e)
        {
            TextAnterior = Text;
            base.OnEnter(e);
        }

        protected override void OnValidated(EventArgs e)
        {
            base.OnValidated(e);
            TextAnterior = Text;
        }
    }
}
