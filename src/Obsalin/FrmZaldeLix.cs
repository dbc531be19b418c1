/*
 * The site form: the search keyword, the settings, the leads found, the log and the counters.
 * Start collects leads (seller name and phone) from OLX search results in the background; closing
 * the form ends a run in progress.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Obsalin.Models;
using Serenity;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Obsalin
{
	public class FrmZaldeLix : Form
	{
		public readonly AppSession Session;
		private readonly TextBox txtKeyword = new TextBox { Dock = DockStyle.Top };
		private readonly DataGridView gridResults = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true };
		private readonly ListBox listLogs = new ListBox { Dock = DockStyle.Bottom, Height = 150 };
		private readonly Label lblCount = new Label { Dock = DockStyle.Bottom };
		private readonly CancellationTokenSource closed = new CancellationTokenSource();
		private readonly Random random = new Random();
		// OLX_URL points the run at another server, such as the stand-in in stubs/.
		private readonly string baseUrl = Environment.GetEnvironmentVariable("OLX_URL") ?? "https://www.olx.co.id";

		public FrmZaldeLix(Account account, dynamic frmMenu)
		{
			Session = new AppSession(account.Code, account.Id, new AppSettings());
			Width = 900;
			Height = 600;
			Controls.Add(gridResults);
			Controls.Add(new PropertyGrid { Dock = DockStyle.Right, Width = 300, SelectedObject = Session.Cfg });
			Controls.Add(txtKeyword);
			Controls.Add(new Label { Dock = DockStyle.Top, Text = "Search keyword:" });
			Controls.Add(listLogs);
			Controls.Add(lblCount);
		}

		public void ResetCount()
		{
			Session.JmlInsert = Session.JmlUpdate = Session.JmlIgnored = 0;
			lblCount.Text = Counters();
		}

		public void Start()
		{
			if (Session.IsProcessing)
			{
				AddLog("A run is going on");
				return;
			}
			Session.SetData(new List<Lead>(), new List<Log>());
			Session.SearchKeyword = txtKeyword.Text;
			Session.Page = 1;
			Session.IsProcessing = true;
			Task.Run(() => Run());
		}

		private void Run()
		{
			AddLog("Run started: " + Session.SearchKeyword);
			try
			{
				using (var web = new WebClient { Encoding = Encoding.UTF8 })
					while (!IsRunDone)
					{
						var ads = JObject.Parse(web.DownloadString($"{baseUrl}/api/relevance/v4/search?query={Uri.EscapeDataString(Session.SearchKeyword)}&page={Session.Page}"))["data"].ToList();
						AddLog($"Page {Session.Page}: {ads.Count} ads");
						if (ads.Count == 0)
							break;
						Wait(Session.Cfg.IntervalListMin, Session.Cfg.IntervalListMax);
						foreach (var ad in ads)
						{
							if (IsRunDone)
								break;
							string id = (string)ad["id"];
							if (Session.ListIds.Contains(id))
								continue;
							Session.ListIds.Add(id);
							var target = new LeadTarget { Id = id, UserId = (string)ad["user_id"], Url = $"{baseUrl}/item/{id}" };
							Session.Targets.Add(target);
							Save(JsonConvert.DeserializeObject<OlxUser>(web.DownloadString($"{baseUrl}/api/users/{target.UserId}")).data, target);
							Wait(Session.Cfg.IntervalDetailMin, Session.Cfg.IntervalDetailMax);
						}
						Session.Page++;
						Wait(Session.Cfg.IntervalNextPageMin, Session.Cfg.IntervalNextPageMax);
					}
			}
			catch (Exception ex)
			{
				AddLog("Error: " + ex.Message);
			}
			AddLog("Run ended");
			Session.IsProcessing = false;
		}

		// A run ends once the leads reach TargetLimit or the form is closed.
		private bool IsRunDone => Session.Results.Count >= Session.TargetLimit || closed.IsCancellationRequested;

		private void Save(OlxUserData user, LeadTarget target)
		{
			string phone = Digits(user.phone);
			if (phone == "" && Session.Cfg.IsSaveOnlyHasPhone)
			{
				Session.JmlIgnored++;
				AddLog($"Ignored {user.name}: no phone");
				return;
			}
			if (phone != "")
			{
				string code = Digits(Session.Cfg.PhoneFormat);
				string national = phone.StartsWith("0") ? phone.Substring(1) : phone.StartsWith(code) ? phone.Substring(code.Length) : phone;
				if (!string.IsNullOrEmpty(Session.Cfg.FilterPhoneInitial) && !national.StartsWith(Session.Cfg.FilterPhoneInitial))
				{
					Session.JmlIgnored++;
					AddLog($"Ignored {user.name}: {phone}");
					return;
				}
				phone = code + national;
			}
			var lead = new Lead { Id = user.id, Name = user.name, Phone = phone, Url = target.Url };
			int index = Session.Results.FindIndex(r => r.Id == lead.Id);
			if (index >= 0)
			{
				Session.Results[index] = lead;
				Session.JmlUpdate++;
				AddLog($"Updated {lead.Name}: {lead.Phone}");
			}
			else
			{
				Session.Results.Add(lead);
				Session.JmlInsert++;
				AddLog($"Inserted {lead.Name}: {lead.Phone}");
			}
		}

		private static string Digits(string text)
		{
			return new string((text ?? "").Where(char.IsDigit).ToArray());
		}

		private void Wait(int min, int max)
		{
			closed.Token.WaitHandle.WaitOne(random.Next(min, max + 1) * 1000);
		}

		private string Counters()
		{
			return $"Insert: {Session.JmlInsert}   Update: {Session.JmlUpdate}   Ignored: {Session.JmlIgnored}";
		}

		private void AddLog(string message)
		{
			lock (Session.Logs)
				Session.Logs.Add(new Log { Time = DateTime.Now, Message = message });
			RefreshView();
		}

		// Shows the session on the UI thread, while the form's handle exists.
		private void RefreshView()
		{
			var results = Session.Results.ToArray();
			string[] logs;
			lock (Session.Logs)
				logs = Session.Logs.Select(l => $"{l.Time:T} {l.Message}").ToArray();
			string counters = Counters();
			if (IsHandleCreated)
				BeginInvoke((Action)(() => { gridResults.DataSource = results; listLogs.DataSource = logs; lblCount.Text = counters; }));
		}

		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated(e);
			RefreshView();
		}

		protected override void Dispose(bool disposing)
		{
			closed.Cancel();
			base.Dispose(disposing);
		}
	}
}
