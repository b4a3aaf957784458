/*
 * A NavigationPage with a settable ShowHeader flag; the constructor hands the root page to the
 * base.
 */
using Xamarin.Forms;

namespace GalreLia.ExtendedViews
{
	public class CustomNavigationPage : NavigationPage
	{
		public bool ShowHeader { get; set; }

		public CustomNavigationPage(Page root) : base (root){
		}
	}
}
