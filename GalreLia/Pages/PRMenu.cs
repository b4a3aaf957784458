/*
 * The main menu page, which sends a tap on each calculation type to its page by pushing it on the
 * navigation stack. IsLoaded is reset in every OnAppearing, so only the first tap is let through
 * until the menu shows again, which blocks double pushes. For interior walls, a two-button alert
 * chooses between ADPanel and MuroInterior. The button order is swapped on Android, but both
 * branches lead to the same pages.
 */
using System;
using GalreLia.Styles;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalreLia.Pages
{
	public partial class PRMenu : ContentPage
	{
		private bool IsLoaded;
		public PRMenu()
		{
			Resources = new GlobalStyles().Resources;
			InitializeComponent();
			NavigationPage.SetBackButtonTitle(this, string.Empty);
		}

		protected override void OnAppearing()
		{
			App.ShowHeader = true;
			base.OnAppearing();
			IsLoaded = false;
			Title = "Calculadora de Materiales";
		}

		void OnTapMurosFachada(object sender, EventArgs e)
		{
			if (IsLoaded)
				return;
			IsLoaded = true;
			Navigation.PushAsync(new MuroFachada());
		}

		async void OnTapMurosInteriores(object sender, EventArgs e)
		{
			if (IsLoaded)
				return;
			IsLoaded = true;
			if (Device.OS == TargetPlatform.Android)
			{
				// DisplayAlert returns true for its first button, which is Forrado AD Panel on
				// Android and Muro Interior on other platforms.
				var accepted = await DisplayAlert("Elige una opción", "¿Cuál cálculo deseas realizar?", "Forrado AD Panel", "Muro Interior");
				if (accepted)
				{
					await Navigation.PushAsync(new ADPanel());
				}
				else
				{
					await Navigation.PushAsync(new MuroInterior());
				}
			}
			else
			{
				var accepted = await DisplayAlert("Elige una opción", "¿Cuál cálculo deseas realizar?", "Muro Interior", "Forrado AD Panel");
				if (accepted)
				{
					await Navigation.PushAsync(new MuroInterior());
				}
				else
				{
					await Navigation.PushAsync(new ADPanel());
				}
			}
		}

		void OnTapPlafonCorrido(object sender, EventArgs e)
		{
			if (IsLoaded)
				return;
			IsLoaded = true;
			Navigation.PushAsync(new PlafonCorrido());
		}

		void OnTapPlafonRegistrable(object sender, EventArgs e)
		{
			if (IsLoaded)
				return;
			IsLoaded = true;
			// The header is hidden only for PlafonRect; OnAppearing turns it back on when the menu
			// shows again.
			App.ShowHeader = false;
			Navigation.PushAsync(new PlafonRect());
		}
	}
}
