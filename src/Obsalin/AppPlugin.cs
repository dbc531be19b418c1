/*
 * Connects one account's automation form to the host's plugin interface. The constructor builds
 * the site form and wraps it in the template window. Start, Stop and ResetCount go straight to
 * that site form.
 */
using Serenity;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Obsalin
{
	public class AppPlugin : IPlugin2
	{
		public readonly Account Account;
		public readonly FrmZaldeLix FrmPlugin;
		public readonly FrmTemplate FrmTemplate;

		public AppPlugin(Account account, dynamic frmMenu)
		{
			Account = account;
			FrmPlugin = new FrmZaldeLix(account, frmMenu);
			// The template receives the site form that was just built, so FrmPlugin must be
			// created first.
			FrmTemplate = new FrmTemplate(account, frmMenu, FrmPlugin);
		}

		public string Name()
		{
			// The separator between code and id comes from Module1.SERT.
			return Account.Code + Module1.SERT("꒳", 1343530142) + Account.Id;
		}

		public FrmTemplate PluginForm()
		{
			return FrmTemplate;
		}

		public void Stop()
        {
			FrmPlugin.Close();
		}

        public void ResetCount()
        {
			FrmPlugin.ResetCount();
		}

        public async Task Start()
		{
			FrmPlugin.Start();
		}
	}
}
