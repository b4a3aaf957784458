// Stand-in for the Plugin.Share package, which no registry here serves. It holds only what
// GalreLia calls: opening an address in the browser, handed on to the device through
// Xamarin.Forms' Device.OpenUri.
using System;
using Xamarin.Forms;

namespace Plugin.Share
{
	public static class CrossShare
	{
		public static Share Current { get; } = new Share();
	}

	public class Share
	{
		public void OpenBrowser(string url)
		{
			Device.OpenUri(new Uri(url));
		}
	}
}
