/*
 * Adapts one account to the host's IPlugin2 contract. The constructor builds the working form
 * first, because the template form is handed that form. Start, Stop and ResetCount all go to the
 * working form, and Stop closes it.
 */
using System.Threading.Tasks;
using Microsoft.CSharp.RuntimeBinder;
using System.Runtime.CompilerServices;

namespace Obsalin
{
    public class AppPlugin : IPlugin2
    {
        public readonly Account Account;
        public readonly FrmTemplate FrmTemplate;
        public readonly FrmMatrimonioComPe FrmPlugin;
        public AppPlugin(Account account, object frmMenu)
        {
            Account = account;
            FrmPlugin = new FrmMatrimonioComPe(account, (dynamic)frmMenu);
            FrmTemplate = new FrmTemplate(account, (dynamic)frmMenu, FrmPlugin);
        }

        public string Name()
        {

            // The name is the account code and id, joined by a separator that Module1.SERT
            // returns.
            return Account.Code + Module1.SERT("\uD83B", 245422102) + Account.Id;
        }
        public FrmTemplate PluginForm()
        {
            return FrmTemplate;
        }

        public void Stop()
        {

            FrmPlugin.Close();
        }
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
