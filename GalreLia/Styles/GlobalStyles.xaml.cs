/*
 * Page whose XAML resources other pages copy into their own Resources.
 */
using Xamarin.Forms;

namespace GalreLia.Styles
{
	
	public partial class GlobalStyles : ContentPage
	{
		public GlobalStyles ()
		{
			InitializeComponent ();
		}
	}
}
