/*
 * Checks the menu's two web fetches against a one-request HTTP server on the loopback address. The
 * server is set as HttpClient's proxy, so the request lines carry the full target address. Sunucu
 * answers with the given page and hands back the request line. The last test points the proxy at a
 * closed port to make the fetch fail.
 */
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using UnityEngine;
using Xunit;
using static MenuTests;

public class WebTests {

	// A server on 127.0.0.1 answers in place of the one that the code names, reached as HttpClient's proxy; it returns the request line.
	static Task<string> Sunucu (string sayfa) {
		// Port 0 lets the system choose a free port, which is read back from LocalEndpoint for the
		// proxy.
		TcpListener dinleyici = new TcpListener (IPAddress.Loopback, 0);
		dinleyici.Start ();
		HttpClient.DefaultProxy = new WebProxy ("http://127.0.0.1:" + ((IPEndPoint)dinleyici.LocalEndpoint).Port);
		return Task.Run (() => {
			using (TcpClient istemci = dinleyici.AcceptTcpClient ())
			using (NetworkStream akim = istemci.GetStream ()) {
				StreamReader okuyucu = new StreamReader (akim);
				string istek = okuyucu.ReadLine ();
				// The headers are read up to their blank line before any reply is written.
				while (okuyucu.ReadLine () != "") {
				}
				byte[] govde = Encoding.UTF8.GetBytes (sayfa);
				akim.Write (Encoding.ASCII.GetBytes ("HTTP/1.1 200 OK\r\nContent-Length: " + govde.Length + "\r\nConnection: close\r\n\r\n"));
				akim.Write (govde);
				// Only one request is served per call.
				dinleyici.Stop ();
				return istek;
			}
		});
	}

	[Fact]
	public async Task GetExtIpStoresTheWanAddress () {
		Task<string> istek = Sunucu ("<p>IP: <b id=\"yazip\">203.0.113.7</b></p>");
		string ekran = Oyna ("frames 1\nsend Menu GetExtIp\n");
		Assert.StartsWith ("GET http://www.ipadresi.net/ ", await istek);
		Assert.Contains ("203.0.113.7\n", ekran);
		Assert.Equal ("203.0.113.7", PlayerPrefs.GetString ("WANIP"));
	}

	[Fact]
	public async Task WServerSorcamHandsTheChosenRowToTheMenu () {
		Task<string> istek = Sunucu ("198.51.100.1,25001,3,4 Ankara\n198.51.100.2,25002,1,2 Izmir\n");
		// Row 2 selects the second line of the page, whose first two comma-separated fields become
		// IPn and Port.
		Oyna ("frames 1\nset Menu Wserversor Row 2\nsend Menu WServerSorcam\n");
		Assert.StartsWith ("GET http://gameserver.example/tr/servip.htm ", await istek);
		Menu menu = GameObject.Find ("Menu").GetComponent<Menu> ();
		Assert.Equal ("198.51.100.2", menu.IPn);
		Assert.Equal (25002, menu.Port);
	}

	[Fact]
	public void AFailedFetchIsLoggedAndChangesNothing () {
		TcpListener kapali = new TcpListener (IPAddress.Loopback, 0);
		kapali.Start ();
		HttpClient.DefaultProxy = new WebProxy ("http://127.0.0.1:" + ((IPEndPoint)kapali.LocalEndpoint).Port);
		// Stopping the listener at once leaves a port that nothing listens on, so the connection
		// is refused.
		kapali.Stop ();
		string ekran = Oyna ("frames 1\nset Menu Wserversor Row 1\nsend Menu WServerSorcam\nsend Menu GetExtIp\n");
		Assert.Contains ("WWW Error: ", ekran);
		Menu menu = GameObject.Find ("Menu").GetComponent<Menu> ();
		// After the failed fetch, IPn, Port and WANIP keep the values they start with.
		Assert.Equal ("127.0.0.1", menu.IPn);
		Assert.Equal (25001, menu.Port);
		Assert.Equal ("", PlayerPrefs.GetString ("WANIP"));
	}
}
