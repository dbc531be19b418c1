/*
 * The plug-in's jobs through AppPlugin, created as the host creates it; runs go to the OLX
 * stand-in in stubs/, which the fixture starts.
 */
using Obsalin;
using Serenity;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

public class OlxServer : IDisposable
{
	private readonly Process process = Process.Start(new ProcessStartInfo("python3", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/olx.py") + " 8765") { UseShellExecute = false });

	public OlxServer()
	{
		Thread.Sleep(1000);
	}

	public void Dispose()
	{
		process.Kill();
	}
}

public class AppPluginTests : IClassFixture<OlxServer>
{
	private static AppPlugin NewPlugin(string olxUrl = "http://127.0.0.1:8765")
	{
		Environment.SetEnvironmentVariable("OLX_URL", olxUrl);
		var plugin = new AppPlugin(new Account { Code = "AB", Id = "12" }, new Form());
		var cfg = plugin.FrmPlugin.Session.Cfg;
		cfg.IntervalListMin = cfg.IntervalListMax = cfg.IntervalNextPageMin = cfg.IntervalNextPageMax = cfg.IntervalDetailMin = cfg.IntervalDetailMax = 0;
		cfg.PhoneFormat = "+62";
		cfg.FilterPhoneInitial = "8";
		return plugin;
	}

	private static void Start(AppPlugin plugin, string keyword)
	{
		plugin.FrmPlugin.Controls.OfType<TextBox>().First().Text = keyword;
		plugin.Start().Wait();
	}

	private static AppSession Run(AppPlugin plugin, string keyword)
	{
		Start(plugin, keyword);
		Assert.True(SpinWait.SpinUntil(() => !plugin.FrmPlugin.Session.IsProcessing, 10000));
		return plugin.FrmPlugin.Session;
	}

	private static int[] Counters(AppSession session)
	{
		return new[] { session.JmlInsert, session.JmlUpdate, session.JmlIgnored };
	}

	[Fact]
	public void NameIsCodeSeparatorAndId()
	{
		string name = NewPlugin().Name();
		Assert.StartsWith("AB", name);
		Assert.EndsWith("12", name);
		Assert.Equal(5, name.Length);
	}

	[Fact]
	public void ResetCountZeroesCounters()
	{
		var plugin = NewPlugin();
		var session = plugin.FrmPlugin.Session;
		session.JmlInsert = 3;
		session.JmlUpdate = 2;
		session.JmlIgnored = 1;
		plugin.ResetCount();
		Assert.Equal(new[] { 0, 0, 0 }, Counters(session));
	}

	[Fact]
	public void StopClosesSiteFormAndEndsRun()
	{
		var plugin = NewPlugin();
		plugin.FrmPlugin.Session.Cfg.IntervalDetailMin = plugin.FrmPlugin.Session.Cfg.IntervalDetailMax = 5;
		Start(plugin, "honda");
		Assert.True(SpinWait.SpinUntil(() => plugin.FrmPlugin.Session.Results.Count == 1, 5000));
		plugin.Stop();
		Assert.True(plugin.FrmPlugin.IsDisposed);
		Assert.True(SpinWait.SpinUntil(() => !plugin.FrmPlugin.Session.IsProcessing, 2000));
		Assert.Single(plugin.FrmPlugin.Session.Results);
	}

	[Fact]
	public void StartCollectsLeadsOfMatchingSellers()
	{
		var session = Run(NewPlugin(), "honda");
		Assert.Equal(new[] { "101 6281234567890", "102 6281311112222", "103 ", "105 6285700001111" }, session.Results.Select(l => l.Id + " " + l.Phone));
		Assert.Equal("http://127.0.0.1:8765/item/1007", session.Results[3].Url);
		Assert.Equal(new[] { 4, 1, 1 }, Counters(session));
	}

	[Fact]
	public void OnlySellersWithPhoneAreSavedWhenSetAndNoInitialFilters()
	{
		var plugin = NewPlugin();
		plugin.FrmPlugin.Session.Cfg.IsSaveOnlyHasPhone = true;
		plugin.FrmPlugin.Session.Cfg.FilterPhoneInitial = "";
		var session = Run(plugin, "honda");
		Assert.Equal(new[] { "101 6281234567890", "102 6281311112222", "104 62215551234", "105 6285700001111" }, session.Results.Select(l => l.Id + " " + l.Phone));
		Assert.Equal(new[] { 4, 1, 1 }, Counters(session));
	}

	[Fact]
	public void RunEndsAtTargetLimit()
	{
		var plugin = NewPlugin();
		plugin.FrmPlugin.Session.TargetLimit = 2;
		Assert.Equal(2, Run(plugin, "honda").Results.Count);
	}

	[Fact]
	public void FailedRequestEndsRunWithLogEntry()
	{
		var session = Run(NewPlugin("http://127.0.0.1:9"), "honda");
		Assert.Contains(session.Logs, l => l.Message.StartsWith("Error"));
		Assert.Empty(session.Results);
	}
}
