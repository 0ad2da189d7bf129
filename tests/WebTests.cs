/*
 * End-to-end test of the WebForm1 site. It starts fastcgi-mono-server4 and nginx on free loopback
 * ports, using a temporary copy of the site's nginx.conf with the ports and pid file rewritten,
 * and waits until the page answers. It then drives the calendar by replaying ASP.NET postbacks
 * that carry the page's view state. It checks the label after picking one day and again after
 * picking a week in week mode, and stops both servers and deletes the copied config whatever the
 * outcome.
 */
using System;
using System.Collections.Specialized;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

/// <summary>The web application through its host: fastcgi-mono-server4 behind nginx.</summary>
public class WebTests
{
	private static int FreePort()
	{
		// Port 0 lets the system choose a free port; it is released at once so that a server can
		// bind it.
		var L = new TcpListener(IPAddress.Loopback, 0);
		L.Start();
		int Port = ((IPEndPoint)L.LocalEndpoint).Port;
		L.Stop();
		return Port;
	}

	private static string Field(string Page, string Name)
	{
		// Expects the attributes in the order name, id, value; an absent field yields empty text,
		// and entity encoding is undone.
		return WebUtility.HtmlDecode(Regex.Match(Page, "name=\"" + Name + "\" id=\"" + Name + "\" value=\"([^\"]*)\"").Groups[1].Value);
	}

	// Posts the page back with its hidden fields, the radio list's choice and the event.
	private static string PostBack(WebClient Client, string Url, string Page, string Mode, string Target, string Argument)
	{
		// RadioButtonList1's value is posted every time so the selection mode persists across
		// postbacks.
		var Form = new NameValueCollection {
			{ "__EVENTTARGET", Target }, { "__EVENTARGUMENT", Argument }, { "RadioButtonList1", Mode },
			{ "__VIEWSTATE", Field(Page, "__VIEWSTATE") }, { "__EVENTVALIDATION", Field(Page, "__EVENTVALIDATION") }
		};
		return Encoding.UTF8.GetString(Client.UploadValues(Url, Form));
	}

	private static string Label2(string Page)
	{
		return Regex.Match(Page, "<span id=\"Label2\">([^<]*)</span>").Groups[1].Value;
	}

	[Fact]
	public void CalendarPicksThroughTheHost()
	{
		string Site = Path.Combine(ProgramTests.Root, "001_WebForm1");
		int WebPort = FreePort(), FastCgiPort = FreePort();
		string Conf = Path.Combine(Path.GetTempPath(), "nginx-" + WebPort + ".conf");
		File.WriteAllText(Conf, File.ReadAllText(Path.Combine(Site, "nginx.conf"))
			.Replace("127.0.0.1:8080", "127.0.0.1:" + WebPort).Replace("127.0.0.1:9000", "127.0.0.1:" + FastCgiPort)
			.Replace("pid nginx.pid", "pid " + Conf + ".pid"));
		Process FastCgi = ProgramTests.Start("fastcgi-mono-server4",
			"/applications=/:" + Path.Combine(Site, "site") + " /socket=tcp:127.0.0.1:" + FastCgiPort, Site);
		Process Nginx = ProgramTests.Start("nginx", "-p \"" + Site + "\" -c \"" + Conf + "\"", Site);
		try {
			string Url = "http://127.0.0.1:" + WebPort + "/WebForm1.aspx";
			var Client = new WebClient { Encoding = Encoding.UTF8 };
			string Page = null;
			// Retries once a second while the servers start; the filter lets the 61st failure
			// propagate.
			for (int Try = 0; Page == null; Try++) {
				try {
					Page = Client.DownloadString(Url);
				} catch (WebException) when (Try < 60) {
					Thread.Sleep(1000);
				}
			}
			DateTimeFormatInfo Fmt = CultureInfo.InvariantCulture.DateTimeFormat;
			var Day2000 = new DateTime(2000, 1, 1);

			// Takes the first day link; its argument counts days from 1 January 2000.
			string Day = Regex.Match(Page, @"__doPostBack\('Calendar1','(\d+)'\)").Groups[1].Value;
			Page = PostBack(Client, Url, Page, "1", "Calendar1", Day);
			// Formats with the invariant short date pattern, MM/dd/yyyy.
			string Date = Day2000.AddDays(int.Parse(Day)).ToString(Fmt.ShortDatePattern, Fmt);
			Assert.Equal("Выбрана дата " + Date, Label2(Page));

			// The target names the list's item 2, so this postback switches the calendar to week
			// selection.
			Page = PostBack(Client, Url, Page, "2", "RadioButtonList1$2", "");
			// A week link's argument is R, the first day's number, then two digits; the two digits
			// are dropped below, so R873507 gives day 8735.
			string Week = Regex.Match(Page, @"__doPostBack\('Calendar1','R(\d+)'\)").Groups[1].Value;
			Assert.NotEqual("", Week);
			Page = PostBack(Client, Url, Page, "2", "Calendar1", "R" + Week);
			// The days the calendar shows selected: Mono's Calendar adds one past the week.
			string[] Selected = Regex.Matches(Page, @"color:White[^>]*><a href=""javascript:__doPostBack\('Calendar1','(\d+)'\)""")
				.Cast<Match>().Select(M => Day2000.AddDays(int.Parse(M.Groups[1].Value)).ToString(Fmt.ShortDatePattern, Fmt)).ToArray();
			// The first highlighted day must be the week's first day.
			Assert.Equal(Day2000.AddDays(int.Parse(Week.Substring(0, Week.Length - 2))).ToString(Fmt.ShortDatePattern, Fmt), Selected[0]);
			Assert.Equal("Первая дата: " + Selected[0] + ". Последняя дата: " + Selected.Last(), Label2(Page));
		} finally {
			// TERM lets nginx stop its workers too.
			foreach (Process P in new[] { Nginx, FastCgi }) {
				// Sends TERM through the kill command, then waits up to ten seconds for each
				// server to exit.
				Process.Start("kill", "-TERM " + P.Id).WaitForExit();
				P.WaitForExit(10000);
			}
			File.Delete(Conf);
		}
	}
}
