// Stand-in for the Rg.Plugins.Popup package, which no registry here serves. It holds only the
// members that GalreLia calls: a popup page, pushing it and popping it. Nothing is drawn; the
// open popups are kept on a stack so that a caller can see which one is open.
using System.Collections.Generic;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;

namespace Rg.Plugins.Popup.Pages
{
	public class PopupPage : ContentPage
	{
	}
}

namespace Rg.Plugins.Popup.Services
{
	public static class PopupNavigation
	{
		static readonly List<PopupPage> stack = new List<PopupPage>();

		/// <summary>
		/// The open popups, the last one on top.
		/// </summary>
		public static IReadOnlyList<PopupPage> PopupStack => stack;

		public static Task PushAsync(PopupPage page, bool animate = true)
		{
			stack.Add(page);
			return Task.CompletedTask;
		}

		public static Task PopAsync(bool animate = true)
		{
			if (stack.Count > 0)
				stack.RemoveAt(stack.Count - 1);
			return Task.CompletedTask;
		}
	}
}

namespace Rg.Plugins.Popup.Extensions
{
	public static class NavigationExtension
	{
		public static Task PushPopupAsync(this INavigation navigation, PopupPage page, bool animate = true)
		{
			return Services.PopupNavigation.PushAsync(page, animate);
		}
	}
}
