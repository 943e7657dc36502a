/*
 * Example host: the program that loads this plug-in can't be had here, so this one does its part
 * and no more: a menu for one account, with Start, Stop and Reset, and the plug-in's page.
 */
using Obsalin;
using System;
using System.Windows.Forms;

static class Program
{
    [STAThread]
    static void Main()
    {
        var menu = new Form { Width = 320, Height = 90 };
        var account = new Account { Code = "DEMO", Id = 1 };
        IPlugin2 plugin = new AppPlugin(account, menu);
        menu.Text = plugin.Name();
        var buttons = new FlowLayoutPanel { Dock = DockStyle.Fill };
        foreach (var (text, action) in new (string, Action)[] { ("Start", () => plugin.Start()), ("Stop", plugin.Stop), ("Reset", plugin.ResetCount) })
        {
            var button = new Button { Text = text };
            button.Click += (s, e) => action();
            buttons.Controls.Add(button);
        }
        menu.Controls.Add(buttons);
        menu.Shown += (s, e) => plugin.PluginForm().Show(menu);
        Application.Run(menu);
    }
}
