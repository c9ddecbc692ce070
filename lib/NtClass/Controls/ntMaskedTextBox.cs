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
        public ntMaskedTextBox()
        {
            AtualizacaoBindings.Acompanhar(this);
        }

        /// <summary>
        /// Read from the mask's provider: Mono's MaskedTextBox resets TextMaskFormat whenever
        /// Mask changes, so that property cannot be relied on.
        /// </summary>
        public override string Text
        {
            get
            {
                MaskedTextProvider mascara = MaskedTextProvider;
                return mascara == null ? base.Text : mascara.ToString(false, false);
            }
            set { base.Text = value; }
        }

        /// <summary>
        /// The text the box held before the current edit, taken when it gets focus.
        /// </summary>
        public string TextAnterior { get; set; }

        protected override void OnEnter(EventArgs e)
        {
            TextAnterior = Text;
            base.OnEnter(e);
        }
    }
}
