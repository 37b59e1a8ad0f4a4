// Stand-in for Unity's WWW, WWWForm, AssetBundle and TextAsset: real HTTP (GET or urlencoded POST) in the background;
// a downloaded bundle is a zip whose entries load as TextAssets named by file stem.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
namespace UnityEngine
{
	public class WWW
	{
		static readonly HttpClient client = new HttpClient();
		volatile bool done;
		byte[] data;
		string err;
		AssetBundle bundle;

		static readonly List<Task> inFlight = new List<Task>();

		public WWW(string url) { this.url = url; Track(Fetch(() => client.GetAsync(url))); }
		public WWW(string url, WWWForm form)
		{
			this.url = url;
			Track(Fetch(() => client.PostAsync(url, new FormUrlEncodedContent(form.fields))));
		}

		static void Track(Task t) { lock (inFlight) inFlight.Add(t); }
		// Host.Frame without real time: requests in flight complete before the frame (zero latency in game time).
		internal static void WaitInFlight()
		{
			Task[] all;
			lock (inFlight) { all = inFlight.ToArray(); inFlight.Clear(); }
			// A request still running after ten seconds is no longer waited for, since the list
			// was already cleared, so a later call will not wait for it either.
			Task.WaitAll(all, 10000);
		}

		async Task Fetch(Func<Task<HttpResponseMessage>> send)
		{
			try
			{
				using (HttpResponseMessage r = await Task.Run(send).ConfigureAwait(false))
				{
					data = await r.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
					if (!r.IsSuccessStatusCode) err = (int)r.StatusCode + " " + r.ReasonPhrase;
				}
			}
			catch (Exception e) { err = (e.InnerException ?? e).Message; }
			done = true;
		}

		public string url { get; private set; }
		public bool isDone { get { return done; } }
		public string error { get { return done ? err : null; } }
		public byte[] bytes { get { return done && data != null ? data : new byte[0]; } }
		public string text
		{
			get
			{
				byte[] b = bytes;
				int skip = b.Length >= 3 && b[0] == 0xEF && b[1] == 0xBB && b[2] == 0xBF ? 3 : 0;
				return Encoding.UTF8.GetString(b, skip, b.Length - skip);
			}
		}
		public AssetBundle assetBundle
		{
			get
			{
				if (bundle == null && done && data != null)
					try { bundle = new AssetBundle(data); } catch (Exception e) { Host.Log("WWW.assetBundle: " + e.Message); }
				return bundle;
			}
		}
	}

	public class WWWForm
	{
		internal readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
		public void AddField(string fieldName, string value) { fields.Add(new KeyValuePair<string, string>(fieldName, value ?? "")); }
		public void AddField(string fieldName, int i) { AddField(fieldName, i.ToString(System.Globalization.CultureInfo.InvariantCulture)); }
	}

	public class AssetBundle : Object
	{
		readonly byte[] zip;
		/// <summary>
		/// The archive is opened once here only so that bytes which are not a zip throw at once;
		/// the assetBundle getter catches that, logs it, and keeps returning null.
		/// </summary>
		internal AssetBundle(byte[] zip) { this.zip = zip; using (new ZipArchive(new MemoryStream(zip))) { } }

		public Object[] LoadAll()
		{
			var assets = new List<Object>();
			using (var archive = new ZipArchive(new MemoryStream(zip)))
				foreach (ZipArchiveEntry e in archive.Entries)
				{
					if (e.Name.Length == 0) continue;
					using (var s = e.Open())
					using (var m = new MemoryStream())
					{
						s.CopyTo(m);
						assets.Add(new TextAsset(m.ToArray()) { name = Path.GetFileNameWithoutExtension(e.Name) });
					}
				}
			return assets.ToArray();
		}
	}

	public class TextAsset : Object
	{
		readonly byte[] data;
		internal TextAsset(byte[] data) { this.data = data; }
		public byte[] bytes { get { return data; } }
		public string text { get { using (var r = new StreamReader(new MemoryStream(data), Encoding.UTF8)) return r.ReadToEnd(); } }
		// Unity returns the text here; the game parses obj.ToString().
		public override string ToString() { return text; }
	}
}
