using System;
using System.Drawing;
using System.Windows.Forms;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Tools;
using PriraTor.Connectors.Sdk.UI;

namespace PriraTor.Connectors.iManageWork.UI;

/// <summary>
/// Asks how a document that was saved before is saved again: as a new document, a new version of it, or in place of
/// its current version.
/// </summary>
internal class SaveAsOptions_Dialog : Form
{
    private readonly RadioButton[] _options =
    {
        new RadioButton { Text = "Save as a new document", Tag = SaveAsOption.NewDocument },
        new RadioButton { Tag = SaveAsOption.NewVersion },
        new RadioButton { Tag = SaveAsOption.NewRevision }
    };

    public SaveAsOptions_Dialog()
    {
        Text = "Save to iManage Work";
        FormBorderStyle = FormBorderStyle.FixedDialog;
        MinimizeBox = MaximizeBox = ShowInTaskbar = false;
        ClientSize = new Size(400, 150);
        for (int i = 0; i < _options.Length; i++)
        {
            _options[i].SetBounds(12, 12 + 28 * i, 376, 24);
            Controls.Add(_options[i]);
        }
        var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Left = 232, Top = 114 };
        var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Left = 313, Top = 114 };
        Controls.AddRange(new Control[] { ok, cancel });
        AcceptButton = ok;
        CancelButton = cancel;
    }

    /// <summary>
    /// OK with option set to the user's choice, which starts at option's value.
    /// </summary>
    public DialogResult ShowDialog(IContext context, ISetting form_position, IntPtr owner, Document document, ref SaveAsOption option)
    {
        _options[1].Text = $"Save as a new version of '{document.Name}' ({document.Id})";
        _options[2].Text = $"Replace the current version of '{document.Name}'";
        foreach (var button in _options)
            button.Checked = (SaveAsOption)button.Tag == option;
        var result = DialogHelper.ShowDialog(context, this, form_position, owner == IntPtr.Zero ? null : new SimpleNativeWindow(owner));
        if (result == DialogResult.OK)
            option = (SaveAsOption)Array.Find(_options, x => x.Checked).Tag;
        return result;
    }
}
