/*
 * Contact page whose tap handlers open the web site and social profiles. Each handler sets IsBusy
 * while it runs and returns at once if it is already set, so a repeated tap is ignored. The social
 * handlers try the native app by URI scheme first, fall back to the browser if that throws, and
 * show an alert only when both fail.
 */
using System;
using Xamarin.Forms;
using Plugin.Share;

namespace GalreLia.Pages
{
	
	public partial class Contacto : ContentPage
	{
		public Contacto ()
		{
			// Shared styles are loaded before InitializeComponent so the XAML can resolve them.
			Resources = new Styles.GlobalStyles ().Resources;
			InitializeComponent ();
				
		}

		protected override void OnAppearing()
		{
			base.OnAppearing ();
		}

		void OnTapWWW(object sender, EventArgs e)
		{
			if (IsBusy)
				return;
			IsBusy = true;
			try {
				CrossShare.Current.OpenBrowser("http://galrelia.example");
			} catch(Exception ex) {
				DisplayAlert("Lo sentimos", "No se pudo abrir la página web galrelia.example", "Ok");
			} finally {
				IsBusy = false;
			}

		}

		void OnTapTwitter(object sender, EventArgs e)
		{
			if (IsBusy)
				return;
			IsBusy = true;

			try {
				Device.OpenUri(new Uri("twitter://user?user_id=100000001"));
			} catch (Exception ex) {
				try {
					CrossShare.Current.OpenBrowser("https://www.twitter.com/galreliamexico");
				} catch (Exception ex2) {
					DisplayAlert("Lo sentimos", "No se pudo abrir Twitter", "Ok");
				}
			} finally {
				IsBusy = false;
			}

		}

		void OnTapFacebook(object sender, EventArgs e)
		{
			if (IsBusy)
				return;
			IsBusy = true;

			try {
				// Only iOS tries the app scheme; other platforms go straight to the browser, and
				// the catch retries the browser once.
				if (Device.OS == TargetPlatform.iOS) {
					Device.OpenUri(new Uri("fb://page/100000000000001"));
				} else {
					CrossShare.Current.OpenBrowser("https://www.facebook.com/GalreLiaMX");
				}
			} catch (Exception ex) {
				try {
					CrossShare.Current.OpenBrowser("https://www.facebook.com/GalreLiaMX");
				} catch (Exception ex2) {
					DisplayAlert("Lo sentimos", "No se pudo abrir facebook", "Ok");
				}
			}
			IsBusy = false;

		}

		void OnTapYouTube(object sender, EventArgs e)
		{
			if (IsBusy)
				return;
			IsBusy = true;

			try {
				if (Device.OS == TargetPlatform.iOS) {
					Device.OpenUri(new Uri("youtube://c/galreliamx"));
				} else {
					// Platforms other than iOS use the vnd.youtube scheme instead.
					Device.OpenUri(new Uri("vnd.youtube://user/galreliamx"));
				}
			} catch (Exception ex) {
				try {
					CrossShare.Current.OpenBrowser("https://www.youtube.com/galreliamx");
				} catch (Exception ex2) {
					DisplayAlert("Lo sentimos", "No se pudo abrir YouTube", "Ok");
				}
			}
			IsBusy = false;
		}
	}
}
