using System.Drawing;
using System.Windows.Forms;

namespace NtClass.Controls
{
    public class ntLabel : Label
    {
    }

    public class ntButton : Button
    {
        public ntButton()
        {
            AtualizacaoBindings.Acompanhar(this);
        }
    }

    public class ntComboBox : ComboBox
    {
        public ntComboBox()
        {
            AtualizacaoBindings.Acompanhar(this);
        }
    }

    public class ntCheckBox : CheckBox
    {
        public ntCheckBox()
        {
            AtualizacaoBindings.Acompanhar(this);
        }
    }

    /// <summary>
    /// The tab control of the forms.
    /// </summary>
    public class ntFrame : TabControl
    {
    }

    /// <summary>
    /// An etched frame drawn around a group of fields; a shape a few pixels high is a line.
    /// It never takes focus and never validates.
    /// </summary>
    public class ntShape : UserControl
    {
        public ntShape()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.ResizeRedraw, true);
            BackColor = Color.Transparent;
            TabStop = false;
            CausesValidation = false;
            Margin = new Padding(2, 3, 2, 3);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            ControlPaint.DrawBorder3D(e.Graphics, ClientRectangle, Border3DStyle.Etched);
        }
    }
}
