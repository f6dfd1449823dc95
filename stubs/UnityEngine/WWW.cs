// Stand-in for UnityEngine's WWW and WWWForm. File paths and file:// URLs read the file; http(s) goes
// through HttpClient in the background (GET, or a form POST). Environment variable GAME_HOSTS, e.g.
// "host1=127.0.0.1:8080,host2=127.0.0.1:9000", sends requests for those host names to those loopback
// addresses; any other host or address but loopback is not reached (it fails as an unknown host would).
// https checks the server's certificate and name: against the PEM certificate that GAME_CA_CERT names
// (a loopback server's own), or else against the system's roots.
// Simulated frames do not wait on the network: isDone waits (up to the 10 s timeout) for the answer.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
	public sealed class WWWForm
	{
		internal readonly List<KeyValuePair<string, string>> m_fields = new List<KeyValuePair<string, string>>();
		public void AddField(string fieldName, string value) { m_fields.Add(new KeyValuePair<string, string>(fieldName, value ?? "")); }
	}

	public sealed class WWW : IDisposable
	{
		static HttpClient s_http;
		static string s_ca;
		readonly Task m_task;
		byte[] m_bytes = new byte[0];
		string m_error;

		public WWW(string url) : this(url, null) { }
		public WWW(string url, WWWForm form)
		{
			if (url.StartsWith("http://", StringComparison.OrdinalIgnoreCase) || url.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
			{
				string target = MapHost(url);
				if (target == null) m_error = "Couldn't resolve host " + new Uri(url).Host;
				else m_task = Task.Run(() => Fetch(target, form));
				return;
			}
			string path = url;
			if (url.StartsWith("file://", StringComparison.OrdinalIgnoreCase))
			{
				try { path = new Uri(url).LocalPath; } catch (Exception) { path = url.Substring(7); }
			}
			try { m_bytes = File.ReadAllBytes(path); }
			catch (Exception) { m_error = "Couldn't open file " + path; }
		}

		async Task Fetch(string target, WWWForm form)
		{
			try
			{
				HttpClient http = Client();
				HttpResponseMessage r = form == null ? await http.GetAsync(target)
					: await http.PostAsync(target, new FormUrlEncodedContent(form.m_fields));
				m_bytes = await r.Content.ReadAsByteArrayAsync();
				if (!r.IsSuccessStatusCode) m_error = (int)r.StatusCode + " " + r.ReasonPhrase;
			}
			catch (Exception e) { m_error = e is TaskCanceledException ? "Request timeout" : e.Message; }
		}

		static HttpClient Client()
		{
			string ca = Environment.GetEnvironmentVariable("GAME_CA_CERT") ?? "";
			lock (typeof(WWW))
			{
				if (s_http != null && s_ca == ca) return s_http;
				SocketsHttpHandler h = new SocketsHttpHandler();
				if (ca != "")
				{
					h.SslOptions.CertificateChainPolicy = new X509ChainPolicy { TrustMode = X509ChainTrustMode.CustomRootTrust };
					h.SslOptions.CertificateChainPolicy.CustomTrustStore.Add(X509CertificateLoader.LoadCertificateFromFile(ca));
				}
				s_ca = ca;
				return s_http = new HttpClient(h) { Timeout = TimeSpan.FromSeconds(10) };
			}
		}

		static string MapHost(string url)
		{
			string map = Environment.GetEnvironmentVariable("GAME_HOSTS") ?? "";
			UriBuilder b = new UriBuilder(url);
			if (b.Uri.IsLoopback) return url;
			foreach (string entry in map.Split(','))
			{
				string[] kv = entry.Split('=');
				if (kv.Length != 2 || !string.Equals(kv[0].Trim(), b.Host, StringComparison.OrdinalIgnoreCase)) continue;
				string[] hp = kv[1].Trim().Split(':');
				b.Host = hp[0];
				if (hp.Length > 1) b.Port = int.Parse(hp[1]);
				return b.Uri.IsLoopback ? b.Uri.ToString() : null;
			}
			return null;
		}

		public bool isDone { get { return m_task == null || m_task.Wait(TimeSpan.FromSeconds(15)); } }
		public string error { get { return isDone ? m_error : null; } }
		public byte[] bytes { get { return isDone ? m_bytes : new byte[0]; } }
		public string text { get { return isDone ? Encoding.UTF8.GetString(m_bytes) : ""; } }
		public void Dispose() { }
	}
}
