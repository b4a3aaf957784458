/*
 * Lists saved calculation results from the app database as rows with alternating colors and a
 * delete button on each. OnAppearing rebuilds every row each time the page shows. Tapping a row
 * pushes PLRResult with that entry and its products. Deleting asks for confirmation, removes the
 * entry through the database, pops the page and calls OnAppearing again. IsBusy guards both
 * handlers, so taps that arrive while an action is still running are ignored.
 */
using System;
using System.Collections.Generic;
using GalreLia.Shared.ViewModels;
using Xamarin.Forms;
using GalreLia.Helpers;
using GalreLia.Interfaces;
using GalreLia.Styles;
using Xamarin.Forms.Xaml;

namespace GalreLia.Pages
{
	public partial class MyCalculations : ContentPage
	{
		CalculationEntry _CalculationEntry;
		List<PRProduct> _Products;
		public MyCalculations()
		{
			Resources = new GlobalStyles().Resources;
			InitializeComponent();
			NavigationPage.SetBackButtonTitle(this, "");
		}

		protected override async void OnAppearing()
		{
			base.OnAppearing();
			App.HUD.Show("Obteniendo lista de cálculos...", MaskType.Black);
			var results = await App.Database.GetCalculationResults();
			tableResult.Children.Clear();
			bool isBackgroundChanged = false;
			foreach (var item in results)
			{
				// The flag starts false, so the first row uses BGTableAlternateRow and the colors
				// alternate from there.
				var backroundColor = isBackgroundChanged ? (Color)Resources["BGTableRow"] : (Color)Resources["BGTableAlternateRow"];
				var delBtn = new Button
				{
					HorizontalOptions = LayoutOptions.FillAndExpand,
					VerticalOptions = LayoutOptions.Center,
					Text = "Eliminar",
					Style = Device.OS == TargetPlatform.Android ? (Style)Resources["PRButtonSmall"] : (Style)Resources["PRButtonSmalliOS"]
				};
				delBtn.IsVisible = true;

				var row = Util.GetSavedRowBtn(item, backroundColor, delBtn, (Style)Resources["SLDataTextSmaller"], (Style)Resources["SLDataTextSmall"]);

				var tapGestureRecognizer = new TapGestureRecognizer();
				// Each handler captures its own loop item, so every row and button acts on the
				// result it was built from.
				tapGestureRecognizer.Tapped += (s, e) =>
				{
					Btn_Clicked(s, e, item);
				};
				row.GestureRecognizers.Add(tapGestureRecognizer);

				delBtn.Clicked += (s, e) =>
				{
					delBtn_Clicked(s, e, item);
				};
				tableResult.Children.Add(row);

				isBackgroundChanged = !isBackgroundChanged;
			}

			// When there are no results, the page Content is replaced by a single message label,
			// which also replaces the layout that holds tableResult.
			if (results.Count == 0)
			{
				Content = new StackLayout
				{
					Padding = new Thickness(10, 15, 10, 10),
					VerticalOptions = LayoutOptions.FillAndExpand,
					HorizontalOptions = LayoutOptions.FillAndExpand,
					Children = {
						new Label { 
							Text = "Aún no tienes cálculos salvados",
							VerticalOptions = LayoutOptions.Start,
							HorizontalOptions = LayoutOptions.Center,
							Style = (Style)Resources["TitleTextLightBlue"],
						},
					}
				};
			}
			App.HUD.Dismiss();
		}

		private async void Btn_Clicked(object sender, EventArgs e, CalculationResult selectedResult)
		{
			// IsBusy stays set until the push completes, so a second tap during navigation returns
			// early.
			if (IsBusy)
				return;
			IsBusy = true;
			await Navigation.PushAsync(
				new PLRResult(selectedResult.Entry, selectedResult.Products, true)
			);
			IsBusy = false;
		}

		private async void delBtn_Clicked(object sender, EventArgs e, CalculationResult selectedResult)
		{
			if (IsBusy)
				return;
			IsBusy = true;
			var confirmed = await this.DisplayAlert("Confirmación", "¿Estas seguro de eliminar?", "Sí", "No");
			if (!confirmed)
			{
				// Cancelling has to clear IsBusy, or every later tap would return early.
				IsBusy = false;
				return;
			}
			App.HUD.Show("Eliminando...", MaskType.Black);
			string calculationName = selectedResult.Entry.CalculationName;
			_CalculationEntry = selectedResult.Entry;
			_Products = selectedResult.Products;
			// A name longer than 12 characters is cut to its first 11 before the delete call, so a
			// 15-character name becomes 11 characters while a 12-character name stays whole. This
			// changes the Entry object in place.
			var completedName = calculationName.Length > 12 ? calculationName.Substring(0, 11) : calculationName;
			_CalculationEntry.CalculationName = completedName;
			await App.Database.DelCalculationResult(_CalculationEntry, _Products);
			await Navigation.PopAsync();
			App.HUD.ShowToast("Cálculo eliminado correctamente", true, 1000);
			IsBusy = false;
			// OnAppearing is called directly so the list is rebuilt without the deleted entry.
			OnAppearing();
		}
	}
}
