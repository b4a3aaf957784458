using Xamarin.Forms;

namespace GalreLia.Views
{
	/// <summary>
	/// One carousel page: its item's ImageSource on its Background colour.
	/// </summary>
	public class CarouselImageZoomView : ContentView
	{
		public CarouselImageZoomView ()
		{
			var image = new Image { Aspect = Aspect.AspectFit };
			image.SetBinding (Image.SourceProperty, "ImageSource");
			this.SetBinding (BackgroundColorProperty, "Background");
			Content = image;
		}
	}
}
