/*
 * A list cell that shows one product as a horizontal row, with its name and quantity as black
 * labels. The background color comes from the caller, so a list can alternate row shading.
 */
using Xamarin.Forms;

namespace GalreLia.Models
{
	public class TableItem : ViewCell
	{
		public TableItem(GalreLia.Shared.ViewModels.PRProduct product, Color backgroundColor)
		{
			var content = new StackLayout
			{
				Padding = new Thickness(11, 11),
				Orientation = StackOrientation.Horizontal,
				VerticalOptions = LayoutOptions.Center,
				BackgroundColor = backgroundColor,
				Children =
				{
					new Label { 
						// Both labels use StartAndExpand, so they split the spare row width
						// between them.
						Text = product.Name,TextColor = Color.Black,
						HorizontalOptions = LayoutOptions.StartAndExpand
					},
					new Label { 
						Text = product.Quantity.ToString(),TextColor = Color.Black,
						HorizontalOptions = LayoutOptions.StartAndExpand
					},
				}
			};
			View = content;
		}
	}
}
