/*
 * Shows one calculation's result: header rows with the measures that suit the entry's construction
 * type, a product table with striped rows, a thumbnail carousel that opens a zoom view, and a save
 * section. The constructor builds all of it once from the entry and the product list.
 * BtnSave_Clicked later stores that same entry and list under the typed name through App.Database,
 * then hides the save section. IsBusy keeps a second tap from starting another save while the
 * first one runs.
 */
using System;
using System.Collections.Generic;
using GalreLia.ExtendedViews;
using GalreLia.Helpers;
using GalreLia.Shared;
using GalreLia.Shared.ViewModels;
using GalreLia.Styles;
using GalreLia.ViewModels;
using GalreLia.Views;
using Xamarin.Forms;

namespace GalreLia.Pages
{
	public partial class PLRResult : ContentPage
	{
		CalculationEntry _CalculationEntry;
		List<PRProduct> _Products;

		/// <summary>
		/// Shows the entry's construction type, its measures and its products. A calculation
		/// already saved (isSaved) has nothing to save.
		/// </summary>
		public PLRResult (CalculationEntry entry, List<PRProduct> products, bool isSaved)
		{
			// The style and the row colours looked up below by key come from these resources.
			Resources = new GlobalStyles ().Resources;
			InitializeComponent ();
			NavigationPage.SetBackButtonTitle (this, "");
			_CalculationEntry = entry;
			_Products = products;

			// CType is cast to the enum; a value that matches no case adds no measure rows, so
			// only the type label shows.
			var constructionType = (ConstructionType) entry.CType;
			var style = (Style) Resources ["SLDataTextSmall"];
			lblType.Text = Util.GetFriendlyName (constructionType);

			switch (constructionType) {
			case ConstructionType.MuroInt:
				AddMeasures (style, entry.WallHeight, entry.WallLongitude);
				break;
			// Both ceiling types show length and width instead of height and longitude.
			case ConstructionType.PlafonCorrido:
			case ConstructionType.PlafonReticular:
				entryData.Children.Add (Util.GetResultHeaderRow ("Largo:", entry.longitudePlafone + " m", style));
				entryData.Children.Add (Util.GetResultHeaderRow ("Ancho:", entry.widthPlafone + " m", style));
				break;
			case ConstructionType.MuroFachada:
				AddMeasures (style, entry.MFHeightF, entry.MFLongitudF);
				break;
			case ConstructionType.ADPanel:
				// The panel's measures are not strings, so they are converted before " m" is
				// appended.
				AddMeasures (style, entry.ADPAltura.ToString (), entry.ADPLongitud.ToString ());
				break;
			}

			// The row colours alternate: the first product gets BGTableRow, the second
			// BGTableAlternateRow, the third BGTableRow again.
			bool isBackgroundChanged = false;
			foreach (var product in products) {
				var backgroundColor = isBackgroundChanged ? (Color) Resources ["BGTableAlternateRow"] : (Color) Resources ["BGTableRow"];
				tableResult.Children.Add (Util.GetRow (product, backgroundColor, style));
				isBackgroundChanged = !isBackgroundChanged;
			}

			thumbnails.Children.Add (CreateThumbnails (constructionType));
			// A calculation that is already saved never shows the save section.
			slSave.IsVisible = !isSaved;
		}

		void AddMeasures (Style style, string height, string longitude)
		{
			entryData.Children.Add (Util.GetResultHeaderRow ("Altura:", height + " m", style));
			entryData.Children.Add (Util.GetResultHeaderRow ("Longitud:", longitude + " m", style));
		}

		/// <summary>
		/// The type's thumbnails; a tap opens the full-size images of that type.
		/// </summary>
		CarouselLayout CreateThumbnails (ConstructionType constructionType)
		{
			var carousel = new CarouselLayout {
				HeightRequest = 120,
				IndicatorStyle = CarouselLayout.IndicatorStyleEnum.Dots,
				ItemTemplate = new DataTemplate (typeof (CarouselImageZoomView)),
				BindingContext = new CarouselViewModel (constructionType, true)
			};
			// SelectedItem is bound two-way to CurrentPage, so the page the user scrolls to is the
			// one SelectedIndex reports when the carousel is tapped.
			carousel.SetBinding (CarouselLayout.ItemsSourceProperty, nameof (CarouselViewModel.Pages));
			carousel.SetBinding (CarouselLayout.SelectedItemProperty, nameof (CarouselViewModel.CurrentPage), BindingMode.TwoWay);

			var tapGestureRecognizer = new TapGestureRecognizer ();
			tapGestureRecognizer.Tapped += (s, e) => {
				// SelectedIndex is -1 when the selected item is not in the pages or there are no
				// pages.
				Navigation.PushModalAsync (new ZoomView (constructionType, carousel.SelectedIndex));
			};
			carousel.GestureRecognizers.Add (tapGestureRecognizer);
			return carousel;
		}

		async void BtnSave_Clicked (object sender, EventArgs e)
		{
			// IsBusy is set only while a save runs, so a tap during that time does nothing.
			if (IsBusy)
				return;
			// A name that is empty or only whitespace gets an alert, and nothing is saved.
			if (string.IsNullOrWhiteSpace (calculationName.Text)) {
				await DisplayAlert ("Lo sentimos", "Escribe un nombre para guardar el cálculo", "OK");
				return;
			}
			IsBusy = true;
			_CalculationEntry.CalculationName = calculationName.Text;
			await App.Database.SaveCalculationResult (_CalculationEntry, _Products);
			App.HUD.ShowToast ("Cálculo guardado correctamente", true, 1000);
			// Hiding the section after the save keeps the same calculation from being saved a
			// second time.
			slSave.IsVisible = false;
			IsBusy = false;
		}
	}
}
