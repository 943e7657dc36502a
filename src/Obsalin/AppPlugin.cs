/*
 * Wraps one account's automation form and template form behind the host's plugin interface,
 * forwarding start, stop and counter reset to the automation form.
 */
using Obsalin.MyhomeIe;
using System.Threading.Tasks;

namespace Obsalin
{
    public class AppPlugin : IPlugin2
    {
        public readonly Account Account;

        public readonly FrmMyhomeIe FrmPlugin;
        public readonly FrmTemplate FrmTemplate;
        public AppPlugin(Account account, object frmMenu)
        {
            Account = account;

            FrmPlugin = new FrmMyhomeIe(account, (dynamic)frmMenu);
            // The template form receives the automation form, so the automation form must be built
            // first.
            FrmTemplate = new FrmTemplate(account, (dynamic)frmMenu, FrmPlugin);
        }

        public string Name() => Account.Code + Module1.SERT("膇", 1182630314) + Account.Id;

        public FrmTemplate PluginForm()
        {
            return FrmTemplate;
        }

        public void Stop()
        {
            FrmPlugin.Close();
        }

        /// <summary>
        /// With no await, Start runs synchronously and a completed task is returned.
        /// </summary>
        public async Task Start()
        {
            FrmPlugin.Start();
        }

        public void ResetCount()
        {
            FrmPlugin.ResetCount();
        }
    }
}
