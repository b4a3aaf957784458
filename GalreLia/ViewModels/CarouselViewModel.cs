/*
 * Builds the list of images a carousel shows for one construction type, either as thumbnails or at
 * full size. The constructor picks a fixed list for the type and mode, appending "thumb" to each
 * file name in thumbnail mode, and assigns it to Pages. The Pages setter then moves CurrentPage to
 * the first item, so the carousel starts at the first image of each new list.
 */
using GalreLia.Models;
using System.Collections.Generic;
using System.Linq;
using GalreLia.Shared;

namespace GalreLia.ViewModels
{
	/// <summary>
	/// One carousel slide: the image file to show and the color behind it; every slide built here
	/// uses white and an empty title.
	/// </summary>
	public class CarouselItemViewModel: BaseViewModel, Interfaces.ITabProvider
	{
		public CarouselItemViewModel ()
		{
		}

		public Xamarin.Forms.Color Background { get; set; }
		public string ImageSource { get; set; }
	}

	public class CarouselViewModel : BaseViewModel
	{
		/// <summary>
		/// Backing field for Pages; stays null until one of the constructor branches assigns a
		/// list.
		/// </summary>
		IEnumerable<CarouselItemViewModel> _pages;
		/// <summary>
		/// Backing field for the selected slide, reset by the Pages setter whenever the list
		/// changes.
		/// </summary>
		CarouselItemViewModel _currentPage;

		/// <summary>
		/// The list depends on both arguments; the branches are separate ifs, but each tests a
		/// different type, so at most one of them runs.
		/// </summary>
		public CarouselViewModel (ConstructionType _ConstructionType, bool IsThumb)
		{
			
			// Suffix placed before the extension, e.g. "PlafonCorrido01" becomes
			// "PlafonCorrido01thumb.jpg" in thumbnail mode and "PlafonCorrido01.jpg" otherwise;
			// inside branches that test IsThumb it is "thumb" in the thumbnail list and empty in
			// the other.
			var strThumb = IsThumb ? "thumb" : string.Empty;
			// ADPanel
			if (_ConstructionType == ConstructionType.ADPanel) {
				// Thumbnail
				if (IsThumb) {
					// Six thumbnails from single-number files, in the order 03, 04, 05, 06, 02,
					// 01.
					Pages = new List<CarouselItemViewModel> {
      					new CarouselItemViewModel { Title = "", Background = Xamarin.Forms.Color.White, ImageSource = "ADPanel03"+strThumb+".jpg" },
      					new CarouselItemViewModel { Title = "", Background = Xamarin.Forms.Color.White, ImageSource = "ADPanel04"+strThumb+".jpg" },
      					new CarouselItemViewModel { Title = "", Background = Xamarin.Forms.Color.White, ImageSource = "ADPanel05"+strThumb+".jpg" },
      					new CarouselItemViewModel { Title = "", Background = Xamarin.Forms.Color.White, ImageSource = "ADPanel06"+strThumb+".jpg" },
      					new CarouselItemViewModel { Title = "", Background = Xamarin.Forms.Color.White, ImageSource = "ADPanel02"+strThumb+".jpg" },
						new CarouselItemViewModel { Title = "", Background = Xamarin.Forms.Color.White, ImageSource = "ADPanel01"+strThumb+".jpg" }
                            };
				} else {
					// Full-size mode has only three images, whose names join two numbers, e.g.
					// ADPanel0102.jpg, so it has fewer positions than the thumbnail list.
					Pages = new List<CarouselItemViewModel> {
						new CarouselItemViewModel { Title = "", Background = Xamarin.Forms.Color.White, ImageSource = "ADPanel0102"+strThumb+".jpg" },
						new CarouselItemViewModel { Title = "", Background = Xamarin.Forms.Color.White, ImageSource = "ADPanel0304"+strThumb+".jpg" },
						new CarouselItemViewModel { Title = "", Background = Xamarin.Forms.Color.White, ImageSource = "ADPanel0506"+strThumb+".jpg" }
					};
				}
			}

			// MuroInterior
			if (_ConstructionType == ConstructionType.MuroInt) {
				// The two modes differ in count: seven thumbnails, the first three with joined
				// numbers, against ten single-number full images.
				if (IsThumb) {
					Pages = new List<CarouselItemViewModel> {
						new CarouselItemViewModel { Title = "", Background = Xamarin.Forms.Color.White, ImageSource = "MuroInterior0102"+strThumb+".jpg" },
						new CarouselItemViewModel { Title = "", Background = Xamarin.Forms.Color.White, ImageSource = "MuroInterior0304"+strThumb+".jpg" },
						new CarouselItemViewModel { Title = "", Background = Xamarin.Forms.Color.White, ImageSource = "MuroInterior0506"+strThumb+".jpg" },

      					new CarouselItemViewModel { Title = "", Background = Xamarin.Forms.Color.White, ImageSource = "MuroInterior07"+strThumb+".jpg" },
						new CarouselItemViewModel { Title = "", Background = Xamarin.Forms.Color.White, ImageSource = "MuroInterior08"+strThumb+".jpg" },
						new CarouselItemViewModel { Title = "", Background = Xamarin.Forms.Color.White, ImageSource = "MuroInterior09"+strThumb+".jpg" },
						new CarouselItemViewModel { Title = "", Background = Xamarin.Forms.Color.White, ImageSource = "MuroInterior10"+strThumb+".jpg" }
                            };
				} else {
					// Ten full-size images numbered 01 through 10.
					Pages = new List<CarouselItemViewModel> {
						new CarouselItemViewModel { Title = "", Background = Xamarin.Forms.Color.White, ImageSource = "MuroInterior01"+strThumb+".jpg" },
						new CarouselItemViewModel { Title = "", Background = Xamarin.Forms.Color.White, ImageSource = "MuroInterior02"+strThumb+".jpg" },
						new CarouselItemViewModel { Title = "", Background = Xamarin.Forms.Color.White, ImageSource = "MuroInterior03"+strThumb+".jpg" },
						new CarouselItemViewModel { Title = "", Background = Xamarin.Forms.Color.White, ImageSource = "MuroInterior04"+strThumb+".jpg" },
						new CarouselItemViewModel { Title = "", Background = Xamarin.Forms.Color.White, ImageSource = "MuroInterior05"+strThumb+".jpg" },
						new CarouselItemViewModel { Title = "", Background = Xamarin.Forms.Color.White, ImageSource = "MuroInterior06"+strThumb+".jpg" },
						new CarouselItemViewModel { Title = "", Background = Xamarin.Forms.Color.White, ImageSource = "MuroInterior07"+strThumb+".jpg" },
						new CarouselItemViewModel { Title = "", Background = Xamarin.Forms.Color.White, ImageSource = "MuroInterior08"+strThumb+".jpg" },
						new CarouselItemViewModel { Title = "", Background = Xamarin.Forms.Color.White, ImageSource = "MuroInterior09"+strThumb+".jpg" },
						new CarouselItemViewModel { Title = "", Background = Xamarin.Forms.Color.White, ImageSource = "MuroInterior10"+strThumb+".jpg" }
					};    
				}
				}

			// PlafonCorrido
			if (_ConstructionType == ConstructionType.PlafonCorrido) {
				// One list serves both modes; only the suffix differs, so thumbnails and full
				// images line up one to one across the four slides.
				Pages = new List<CarouselItemViewModel> {
					new CarouselItemViewModel { Title = "", Background = Xamarin.Forms.Color.White, ImageSource = "PlafonCorrido01"+strThumb+".jpg" },
					new CarouselItemViewModel { Title = "", Background = Xamarin.Forms.Color.White, ImageSource = "PlafonCorrido02"+strThumb+".jpg" },
					new CarouselItemViewModel { Title = "", Background = Xamarin.Forms.Color.White, ImageSource = "PlafonCorrido03"+strThumb+".jpg" },
					new CarouselItemViewModel { Title = "", Background = Xamarin.Forms.Color.White, ImageSource = "PlafonCorrido04"+strThumb+".jpg" }
				};
			}

			// MuroFachada
			if (_ConstructionType == ConstructionType.MuroFachada) {
				if (IsThumb) {
					// Seven thumbnails: one name joining two numbers, then the numbered names from
					// 03 to 06, then the two extra files the full list also ends with.
					Pages = new List<CarouselItemViewModel> {
						new CarouselItemViewModel { Title = "", Background = Xamarin.Forms.Color.White, ImageSource = "Murofachada0102"+strThumb+".jpg" },
						new CarouselItemViewModel { Title = "", Background = Xamarin.Forms.Color.White, ImageSource = "Murofachada_cel03"+strThumb+".jpg" },
						new CarouselItemViewModel { Title = "", Background = Xamarin.Forms.Color.White, ImageSource = "Murofachada_cel04"+strThumb+".jpg" },
      					new CarouselItemViewModel { Title = "", Background = Xamarin.Forms.Color.White, ImageSource = "Murofachada_cel05"+strThumb+".jpg" },
						new CarouselItemViewModel { Title = "", Background = Xamarin.Forms.Color.White, ImageSource = "Murofachada_cel06"+strThumb+".jpg" },
						new CarouselItemViewModel { Title = "", Background = Xamarin.Forms.Color.White, ImageSource = "shutterstock_126936059"+strThumb+".jpg" },
						new CarouselItemViewModel { Title = "", Background = Xamarin.Forms.Color.White, ImageSource = "shutterstock_217564204"+strThumb+".jpg" }
                            };
                    } else {
					// Eight full-size images: six numbered files followed by the same two extra
					// files the thumbnail list ends with.
					Pages = new List<CarouselItemViewModel> {
						new CarouselItemViewModel { Title = "", Background = Xamarin.Forms.Color.White, ImageSource = "Murofachada_cel01"+strThumb+".jpg" },
						new CarouselItemViewModel { Title = "", Background = Xamarin.Forms.Color.White, ImageSource = "Murofachada_cel02"+strThumb+".jpg" },
						new CarouselItemViewModel { Title = "", Background = Xamarin.Forms.Color.White, ImageSource = "Murofachada_cel03"+strThumb+".jpg" },
						new CarouselItemViewModel { Title = "", Background = Xamarin.Forms.Color.White, ImageSource = "Murofachada_cel04"+strThumb+".jpg" },
						new CarouselItemViewModel { Title = "", Background = Xamarin.Forms.Color.White, ImageSource = "Murofachada_cel05"+strThumb+".jpg" },
						new CarouselItemViewModel { Title = "", Background = Xamarin.Forms.Color.White, ImageSource = "Murofachada_cel06"+strThumb+".jpg" },
      					new CarouselItemViewModel { Title = "", Background = Xamarin.Forms.Color.White, ImageSource = "shutterstock_126936059"+strThumb+".jpg" },
						new CarouselItemViewModel { Title = "", Background = Xamarin.Forms.Color.White, ImageSource = "shutterstock_217564204"+strThumb+".jpg" }
                            };    
				}
				}

			// PlafonRegistrable
			if (_ConstructionType == ConstructionType.PlafonReticular) {
				// Checked against PlafonReticular; five images shared by both modes, differing
				// only by suffix.
				Pages = new List<CarouselItemViewModel> {
					new CarouselItemViewModel { Title = "", Background = Xamarin.Forms.Color.White, ImageSource = "PlafonRegistrable01"+strThumb+".jpg" },
					new CarouselItemViewModel { Title = "", Background = Xamarin.Forms.Color.White, ImageSource = "PlafonRegistrable02"+strThumb+".jpg" },
					new CarouselItemViewModel { Title = "", Background = Xamarin.Forms.Color.White, ImageSource = "PlafonRegistrable03"+strThumb+".jpg" },
					new CarouselItemViewModel { Title = "", Background = Xamarin.Forms.Color.White, ImageSource = "PlafonRegistrable04"+strThumb+".jpg" },
					new CarouselItemViewModel { Title = "", Background = Xamarin.Forms.Color.White, ImageSource = "PlafonRegistrable05"+strThumb+".jpg" }
				};
			}


			// Needs one of the branches above to have set Pages; First() then selects the opening
			// slide, which the Pages setter has already chosen as well.
			CurrentPage = Pages.First ();
		}

		/// <summary>
		/// After each assignment the selection is the new list's first slide, or null if the list
		/// is empty.
		/// </summary>
		public IEnumerable<CarouselItemViewModel> Pages {
			get { return _pages; }
			set {
				// Stored through BaseViewModel's SetObservableProperty before CurrentPage is
				// reset, so the reset reads the new list.
				SetObservableProperty (ref _pages, value);
				CurrentPage = Pages.FirstOrDefault ();
			}
		}

		/// <summary>
		/// Selected slide; set by the Pages setter and the constructor, and writable from outside.
		/// </summary>
		public CarouselItemViewModel CurrentPage {
			get { return _currentPage; }
			set { SetObservableProperty (ref _currentPage, value); }
		}

	}
}
