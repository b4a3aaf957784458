/*
 * Help page that applies the shared global styles and then loads its XAML layout.
 */
using GalreLia.ExtendedViews;
using GalreLia.Styles;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalreLia.Pages
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class help : ContentPage
	{
		public help ()
		{
            Resources = new GlobalStyles().Resources;
            InitializeComponent();
		}
	}
}
