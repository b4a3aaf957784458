/*
 * Style page whose XAML resources load through InitializeComponent in its constructor.
 */
using Xamarin.Forms;

namespace GalreLia.Styles
{
	
	public partial class GlobalStyles_Droid : ContentPage
	{
		public GlobalStyles_Droid ()
		{
			InitializeComponent ();
		}
	}
}
