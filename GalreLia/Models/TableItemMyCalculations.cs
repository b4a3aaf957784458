/*
 * A list cell for one saved calculation. It shows the area name as a black label, then search and
 * delete icons 30 units high, on the background color the caller passes.
 */
using Xamarin.Forms;

namespace GalreLia.Models
{
	public class TableItemMyCalculations : ViewCell
	{
		public TableItemMyCalculations(GalreLia.Shared.ViewModels.CalculationEntry calculationEntry, Color backgroundColor)
		{
			var content = new StackLayout
			{
				Padding = new Thickness(13, 13),
				Orientation = StackOrientation.Horizontal,
				VerticalOptions = LayoutOptions.Center,
				BackgroundColor = backgroundColor,
				Children =
				{
					new Label { 
						Text = calculationEntry.AreaName,TextColor = Color.Black,
						HorizontalOptions = LayoutOptions.StartAndExpand
					},
					new Image { HeightRequest = 30, Aspect = Aspect.AspectFill, Source = "ic_search.png" },
					new Image { HeightRequest = 30, Aspect = Aspect.AspectFill, Source = "ic_delete.png" }
				}
			};
			View = content;
		}
	}
}
