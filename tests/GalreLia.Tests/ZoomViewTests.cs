/*
 * Checks the image carousels for each construction type. A result page's thumbnail carousel opens
 * a ZoomView whose title and full-size images belong to the same type. Scrolling that carousel
 * moves the highlighted pager dot, and closing the view returns to the same result page. The
 * second test checks CarouselViewModel and Util.GetFriendlyName directly for types 1 to 5 and for
 * an unknown value.
 */
using System.Linq;
using GalreLia.ExtendedViews;
using GalreLia.Helpers;
using GalreLia.Pages;
using GalreLia.Shared;
using GalreLia.ViewModels;
using GalreLia.Views;
using Xamarin.Forms;
using Xunit;

namespace GalreLia.Tests
{
	public class ZoomViewTests
	{
		/// <summary>
		/// One opacity per dot: as asserted, the current page's dot is 1 and the others are 0.3.
		/// </summary>
		static double[] DotOpacities (Page page) =>
			Driver.Descendants (page).OfType<PagerIndicatorDots> ().Single ().Children.Select (dot => dot.Opacity).ToArray ();

		[Fact]
		public void ThumbnailsOpenTheTypesImagesWhosePagesAndDotsFollowEachOther ()
		{
			var result = Forms.ADPanelResult ();
			var thumbnails = Driver.Descendants (result).OfType<CarouselLayout> ().Single ();
			Assert.Equal ("ADPanel03thumb.jpg", Images (thumbnails).First ());

			Driver.Tap (thumbnails);

			var zoom = Driver.Visible<ZoomView> ();
			Assert.Equal ("SISTEMA DE FORRADO", zoom.FindByName<Label> ("lblTitle").Text);
			var carousel = Driver.Descendants (zoom).OfType<CarouselLayout> ().Single ();
			Assert.Equal (new [] { "ADPanel0102.jpg", "ADPanel0304.jpg", "ADPanel0506.jpg" }, Images (carousel));
			Assert.Equal (new [] { 1, 0.3, 0.3 }, DotOpacities (zoom));

			// The test assumes pages as wide as the layout. A scroll to x 720 over a width of 360
			// gives index 2, so the third dot becomes 1.
			carousel.Layout (new Rectangle (0, 0, 360, 500));
			((IScrollViewController) carousel).SetScrolledPosition (720, 0);
			Assert.Equal (new [] { 0.3, 0.3, 1 }, DotOpacities (zoom));

			Driver.Tap (zoom.FindByName<View> ("btnClose"));
			Assert.Same (result, Driver.Visible<PLRResult> ());
		}

		[Fact]
		public void EachConstructionTypeHasItsNameAndImages ()
		{
			var names = new [] { "Muro Interior", "Plafón Corrido", "Plafón Registrable", "Muro Fachada", "Sistema de Forrado" };
			// cType runs from 1 to 5 and indexes names at cType - 1, so type 1 is "Muro Interior".
			for (int cType = 1; cType <= 5; cType++) {
				var type = (ConstructionType) cType;
				Assert.Equal (names [cType - 1], Util.GetFriendlyName (type));
				foreach (var isThumb in new [] { true, false }) {
					var viewModel = new CarouselViewModel (type, isThumb);
					// A new view model starts on its first page, in both thumbnail and full mode.
					Assert.Same (viewModel.Pages.First (), viewModel.CurrentPage);
					// Thumbnail mode must list only "thumb.jpg" images, and full mode must list
					// none.
					Assert.All (viewModel.Pages, page => Assert.Equal (isThumb, page.ImageSource.EndsWith ("thumb.jpg")));
				}
			}
			// A value outside 1 to 5 gives an empty name rather than throwing.
			Assert.Equal ("", Util.GetFriendlyName ((ConstructionType) 9));
		}

		/// <summary>
		/// Every image is cast to FileImageSource, so an image with any other source kind makes the
		/// cast throw.
		/// </summary>
		static string[] Images (CarouselLayout carousel) =>
			Driver.Descendants (carousel).OfType<Image> ().Select (image => ((FileImageSource) image.Source).File).ToArray ();
	}
}
