using System;
using System.Windows.Forms;

namespace NtClass.Controls
{
    public class ntText : TextBox
    {
        public ntText()
        {
            AtualizacaoBindings.Acompanhar(this);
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
