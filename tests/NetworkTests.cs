/*
 * Sends EduNetworkManager requests to CannedHttp, a local TLS listener, and checks which of the
 * Ok, Failed or Null callbacks fire and what was posted. Requests queue and go out one at a time
 * while the engine steps, and Until steps frames until the expected callbacks arrive. CannedHttp
 * points GAME_HOSTS and GAME_CA_CERT at itself while alive, and each test opens it inside a
 * GameRun.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading.Tasks;
using UnityEngine;
using Xunit;

// A test fixture of the WWW transport, not the launcher server: an https listener on 127.0.0.1 (ephemeral
// port, a certificate of its own that GAME_CA_CERT names) that gives every request the same canned status
// and body; GAME_HOSTS sends the launcher host to it. It speaks TLS only.
sealed class CannedHttp : IDisposable
{
	public readonly List<string> Requests = new List<string>();   // "METHOD PATH BODY"
	readonly TcpListener tcp = new TcpListener(IPAddress.Loopback, 0);
	/// <summary>
	/// The earlier GAME_HOSTS value, put back on Dispose.
	/// </summary>
	readonly string hosts = Environment.GetEnvironmentVariable("GAME_HOSTS");
	/// <summary>
	/// A temporary file holding the certificate as PEM, deleted on Dispose.
	/// </summary>
	readonly string ca = Path.GetTempFileName();
	readonly X509Certificate2 cert;

	public CannedHttp(string status, string body)
	{
		CertificateRequest req = new CertificateRequest("CN=127.0.0.1", ECDsa.Create(), HashAlgorithmName.SHA256);
		SubjectAlternativeNameBuilder san = new SubjectAlternativeNameBuilder();
		san.AddIpAddress(IPAddress.Loopback);
		req.CertificateExtensions.Add(san.Build());
		cert = req.CreateSelfSigned(DateTimeOffset.Now.AddDays(-1), DateTimeOffset.Now.AddDays(1));
		File.WriteAllText(ca, cert.ExportCertificatePem());
		Environment.SetEnvironmentVariable("GAME_CA_CERT", ca);
		tcp.Start();
		// Port 0 lets the system choose a port, so the real one is read from LocalEndpoint after
		// Start and MyHostAddr is mapped to it.
		Environment.SetEnvironmentVariable("GAME_HOSTS", EduNetworkMod.Instance.MyHostAddr + "=127.0.0.1:" + ((IPEndPoint)tcp.LocalEndpoint).Port);
		// The catch sits outside the loop, so stopping the listener ends it, and so does any
		// exception thrown inside Answer.
		Task.Run(() => { try { for (;;) Answer(tcp.AcceptTcpClient(), status, body); } catch (Exception) { } });
	}

	void Answer(TcpClient c, string status, string body)
	{
		using (c)
		{
			c.ReceiveTimeout = 5000;
			SslStream s = new SslStream(c.GetStream());
			s.AuthenticateAsServer(cert);
			StreamReader r = new StreamReader(s, Encoding.ASCII);
			// The first line is the request line. Headers are read up to the blank line, and only
			// Content-Length is taken from them.
			string line = r.ReadLine(), h;
			int length = 0;
			while (!string.IsNullOrEmpty(h = r.ReadLine()))
				if (h.StartsWith("Content-Length:", StringComparison.OrdinalIgnoreCase)) length = int.Parse(h.Substring(15));
			// The body is read as that many characters, which under ASCII decoding matches the
			// byte count.
			char[] form = new char[length];
			r.ReadBlock(form, 0, length);
			// The HTTP version is cut off, so "POST /p HTTP/1.1" with its body becomes "POST /p
			// body". The lock is needed because Answer runs on a pool thread while the test reads
			// the list.
			lock (Requests) Requests.Add(line.Substring(0, line.LastIndexOf(' ')) + " " + new string(form));
			// Content-Length is the body's UTF-8 byte count, not its character count.
			s.Write(Encoding.UTF8.GetBytes("HTTP/1.1 " + status + "\r\nContent-Length: " + Encoding.UTF8.GetByteCount(body) + "\r\nConnection: close\r\n\r\n" + body));
		}
	}

	public int Count { get { lock (Requests) return Requests.Count; } }

	public void Dispose()
	{
		tcp.Stop();
		Environment.SetEnvironmentVariable("GAME_HOSTS", hosts);
		Environment.SetEnvironmentVariable("GAME_CA_CERT", null);
		File.Delete(ca);
	}
}

public class NetworkTests
{
	readonly List<string> got = new List<string>();
	void Ok(string s) { got.Add("ok " + s); }
	void Failed(string s) { got.Add("failed " + s); }
	void Null() { got.Add("null"); }
	/// <summary>
	/// The failure is recorded before the throw, so got shows it even though the callback throws.
	/// </summary>
	void FailedThenThrows(string s) { Failed(s); throw new InvalidOperationException(s); }

	// Frames until n callbacks came, at most 10 s of real time.
	void Until(int n)
	{
		// The 10 s limit is real time, so a request that never answers fails the assert instead of
		// hanging the test.
		Stopwatch sw = Stopwatch.StartNew();
		while (got.Count < n && sw.Elapsed.TotalSeconds < 10) Engine.Step();
		Assert.Equal(n, got.Count);
	}

	[Fact]
	public void AnAnswerCallsSuccessOneRequestAtATime()
	{
		using (new GameRun())
		using (CannedHttp http = new CannedHttp("200 OK", "Produk+7%21"))
		{
			// The first success callback sees exactly one request served, so the second had not
			// yet been sent.
			EduNetworkManager.Instance.GetProductDetail("7", s => { Assert.Equal(1, http.Count); Ok(s); }, Failed, Null);
			EduNetworkManager.Instance.CekLogin("a@b.c", "pw", Ok, Failed, Null);
			Until(2);
			// Both bodies are form-decoded, with + becoming a space and %21 becoming !.
			Assert.Equal(new[] { "ok Produk 7!", "ok Produk 7!" }, got);
			// The form body encodes @ as %40.
			Assert.Equal(new[] { "POST /EduGames_Launcher/Product.php M=3&IDP=7", "POST /EduGames_Launcher/Customer.php M=3&EMAIL=a%40b.c&PASS=pw" }, http.Requests);
		}
	}

	// A failure callback that throws does not stop the queue: the next request still runs.
	[Fact]
	public void AnErrorAnswerOrARefusalCallsFailure()
	{
		using (new GameRun())
		{
			using (new CannedHttp("200 OK", "Error%3A+no+user"))
			{
				// A 200 answer carrying Error: no user goes to failure with the decoded text.
				EduNetworkManager.Instance.GetCustomerData("1", Ok, FailedThenThrows, Null);
				Until(1);
			}
			using (CannedHttp refusing = new CannedHttp("403 Forbidden", ""))
			{
				EduNetworkManager.Instance.GetProductList(Ok, FailedThenThrows, Null);
				EduNetworkManager.Instance.GetProductList(Ok, Failed, Null);
				Until(3);
				// Both queued requests reached the server, although the first failure callback
				// threw.
				Assert.Equal(2, refusing.Count);
			}
			// The 403 is reported with the text Network Request Time Out.
			Assert.Equal(new[] { "failed Error: no user", "failed Network Request Time Out", "failed Network Request Time Out" }, got);
		}
	}

	[Fact]
	public void AnEmptyAnswerCallsNullValue()
	{
		using (new GameRun())
		using (new CannedHttp("200 OK", " \n"))
		{
			// A body of only whitespace calls the null callback.
			EduNetworkManager.Instance.GetVoucherData("V1", Ok, Failed, Null);
			Until(1);
			Assert.Equal("null", got[0]);
		}
	}

	[Fact]
	public void TheQueueWaitsWhilePausedAndCancelDropsIt()
	{
		using (new GameRun())
		using (CannedHttp http = new CannedHttp("200 OK", "ya"))
		{
			// With timeScale at 0 the queue holds, so after a second nothing has reached the
			// server.
			Time.timeScale = 0;
			EduNetworkManager.Instance.GetLatestNews(Ok, Failed, Null);
			EduNetworkManager.Instance.GetAvatar("1", Ok, Failed, Null);
			Engine.Run(1);
			Assert.Equal(0, http.Count);
			// CancelRequest drops both queued requests, so restoring time sends nothing and no
			// callback fires.
			EduNetworkMod.Instance.CancelRequest();
			Time.timeScale = 1;
			Engine.Run(1);
			Assert.Equal(0, http.Count);
			Assert.Empty(got);
			EduNetworkManager.Instance.GetAvatar("2", Ok, Failed, Null);
			Until(1);
			// Only the request queued after the cancel was sent.
			Assert.Equal(new[] { "POST /EduGames_Launcher/ForumClass.php M=8&ID=2" }, http.Requests);
		}
	}

	[Fact]
	public void EduSecurityEncryptsAndDecryptsLocalTextAndHashes()
	{
		using (new GameRun())
		{
			EduSecurity sec = EduSecurity.Instance;
			string cipher = sec.EncryptLocalText("Bobby 123");
			Assert.NotEqual("Bobby 123", cipher);
			Assert.Equal("Bobby 123", sec.DecryptLocalText(cipher));
			// Empty text encrypts to empty text.
			Assert.Equal("", sec.EncryptLocalText(""));
			// This is the known MD5 digest of abc, so GenerateHash returns MD5 as lowercase hex,
			// and the byte overload agrees with it.
			Assert.Equal("900150983cd24fb0d6963f7d28e17f72", sec.GenerateHash("abc"));
			Assert.Equal(sec.GenerateHash("abc"), sec.GenerateHash(Encoding.ASCII.GetBytes("abc")));
		}
	}
}
