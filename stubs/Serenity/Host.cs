/*
 * A plain stand-in of the host program, Serenity, that loads this plug-in: its contract types, and
 * a Main that loads the plug-in's dll as the host does. Arguments: dll path, account code, account id.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Serenity
{
	public interface IPlugin2
	{
		string Name();
		FrmTemplate PluginForm();
		Task Start();
		void Stop();
		void ResetCount();
	}

	public class Account
	{
		public string Code { get; set; }
		public string Id { get; set; }
	}

	public class FrmTemplate : Form
	{
		public FrmTemplate(Account account, dynamic frmMenu, Form plugin)
		{
			ClientSize = plugin.Size;
			plugin.TopLevel = false;
			plugin.Dock = DockStyle.Fill;
			Controls.Add(plugin);
			plugin.Show();
		}
	}

	public static class Host
	{
		[STAThread]
		public static void Main(string[] args)
		{
			var type = Assembly.LoadFrom(args[0]).GetTypes().First(t => typeof(IPlugin2).IsAssignableFrom(t));
			var menu = new Form { Width = 400, Height = 100 };
			var plugin = (IPlugin2)Activator.CreateInstance(type, new Account { Code = args[1], Id = args[2] }, menu);
			menu.Text = plugin.Name();
			var buttons = new FlowLayoutPanel { Dock = DockStyle.Fill };
			buttons.Controls.Add(NewButton("Start", () => plugin.Start()));
			buttons.Controls.Add(NewButton("Stop", plugin.Stop));
			buttons.Controls.Add(NewButton("Reset count", plugin.ResetCount));
			menu.Controls.Add(buttons);
			menu.Shown += (s, e) => plugin.PluginForm().Show();
			Application.Run(menu);
		}

		private static Button NewButton(string text, Action click)
		{
			var button = new Button { Text = text, AutoSize = true };
			button.Click += (s, e) => click();
			return button;
		}
	}
}
