// Stand-in for the phone platform (the app's Android project and Android itself), which does not
// run here. It gives Xamarin.Forms what a platform would: main-thread calls (run at once), named
// sizes, the device's screen, and opening an address (kept and printed). Nothing is drawn.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace GalreLia.Host
{
	public class PhonePlatform : IPlatformServices
	{
		/// <summary>
		/// Every address the app asked the device to open, in order.
		/// </summary>
		public List<Uri> OpenedUris { get; } = new List<Uri> ();

		public bool IsInvokeRequired => false;

		public string RuntimePlatform => Device.Android;

		public OSAppTheme RequestedTheme => OSAppTheme.Light;

		public void BeginInvokeOnMainThread (Action action) => action ();

		public Assembly[] GetAssemblies () => AppDomain.CurrentDomain.GetAssemblies ();

		public string GetHash (string input) => GetMD5Hash (input);

		public string GetMD5Hash (string input)
		{
			using (var md5 = MD5.Create ())
				return Convert.ToHexString (md5.ComputeHash (Encoding.UTF8.GetBytes (input)));
		}

		public Color GetNamedColor (string name) => Color.Default;

		public double GetNamedSize (NamedSize size, Type targetElementType, bool useOldSizes)
		{
			switch (size) {
			case NamedSize.Micro: return 10;
			case NamedSize.Small: return 12;
			case NamedSize.Medium: return 16;
			case NamedSize.Large: return 20;
			default: return 14;
			}
		}

		/// <summary>
		/// With no renderer to measure a view, every view asks for the same small box.
		/// </summary>
		public SizeRequest GetNativeSize (VisualElement view, double widthConstraint, double heightConstraint)
			=> new SizeRequest (new Size (40, 20));

		public void OpenUriAction (Uri uri)
		{
			OpenedUris.Add (uri);
			Console.WriteLine ("[device] open " + uri);
		}

		public void StartTimer (TimeSpan interval, Func<bool> callback)
		{
			Task.Run (async () => {
				do
					await Task.Delay (interval);
				while (callback ());
			});
		}

		public Ticker CreateTicker () => throw new NotSupportedException ("No animations run on this stand-in.");

		public Task<Stream> GetStreamAsync (Uri uri, CancellationToken cancellationToken) => throw new NotSupportedException ();

		public IIsolatedStorageFile GetUserStoreForApplication () => throw new NotSupportedException ();

		public void QuitApplication () => Environment.Exit (0);
	}

	/// <summary>
	/// A phone screen of 360 x 640 units at three pixels a unit.
	/// </summary>
	public class PhoneInfo : DeviceInfo
	{
		public override Size PixelScreenSize => new Size (1080, 1920);

		public override Size ScaledScreenSize => new Size (360, 640);

		public override double ScalingFactor => 3;
	}

	public class PhoneResources : ISystemResourcesProvider
	{
		public IResourceDictionary GetSystemResources () => new ResourceDictionary ();
	}
}
