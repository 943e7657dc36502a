/*
 * Stand-in for the Sunny.UI control library, which no registry serves here: each control is the
 * plain Windows Forms control it is named for, with only what this project uses.
 */
using System.Windows.Forms;

namespace Sunny.UI
{
    public class UIForm : Form { }

    /// <summary>A UIForm with OK and Cancel at its foot, closing it with DialogResult OK or Cancel.</summary>
    public class UIEditForm : UIForm
    {
        protected Button btnOK = new Button { Text = "OK", DialogResult = DialogResult.OK };
        protected Button btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };

        public UIEditForm()
        {
            var foot = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            foot.Controls.AddRange(new Control[] { btnCancel, btnOK });
            Controls.Add(foot);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }
    }

    public class UITabControl : TabControl { }
    public class UITextBox : TextBox { }
    public class UILabel : Label { }
    public class UISymbolButton : Button { }
    public class UICheckBox : CheckBox { }
    public class UIComboBox : ComboBox { }
    public class UIDataGridView : DataGridView { }
}
