using System;
using System.Windows.Forms;

namespace NtClass.Controls
{
    public class ntTextDate : DateTimePicker
    {
        public ntTextDate()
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

    /// <summary>
    /// Date and time; the designer gives it the format "dd-MM-yyyy HH:mm".
    /// </summary>
    public class ntTextDateTime : ntTextDate
    {
    }
}
