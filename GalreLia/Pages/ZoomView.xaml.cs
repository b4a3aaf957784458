/*
 * Shows the images for a construction type in a swipeable carousel with dot indicators, under a
 * title that is the type's friendly name in upper case. The carousel and the dots both bind to the
 * CarouselViewModel's Pages and CurrentPage, so both follow the same current page, which the
 * carousel writes back through a two-way binding. Tapping btnClose pops the page from the modal
 * stack.
 */
using GalreLia.Helpers;
using GalreLia.Shared;
using GalreLia.ViewModels;
using GalreLia.Views;
using System;

using Xamarin.Forms;

namespace GalreLia.Pages
{
    public partial class ZoomView : ContentPage
    {
        CarouselViewModel viewModel;
        int imageIndex;

		ExtendedViews.CarouselLayout pagesCarousel;

        public ZoomView(ConstructionType _ConstructionType, int imgIndex)
		{
			// Styles are set before InitializeComponent so the XAML can resolve them while it
			// loads.
			Resources = new GalreLia.Styles.GlobalStyles().Resources;

			InitializeComponent();

			imageIndex = imgIndex;
            viewModel = new CarouselViewModel(_ConstructionType, false);

            BindingContext = viewModel;
            lblTitle.Text = Util.GetFriendlyName(_ConstructionType).ToUpper();

			pagesCarousel = CreatePagesCarousel();
			var indicatorsContainer = CreatePagerIndicatorContainer();

			// The chained assignment gives both views StartAndExpand, then the next line overrides
			// the indicators to End, so only the carousel keeps StartAndExpand.
			pagesCarousel.VerticalOptions = indicatorsContainer.VerticalOptions = LayoutOptions.StartAndExpand;
			indicatorsContainer.VerticalOptions = LayoutOptions.End;

			carouselLayout.Children.Add(pagesCarousel);

			carouselLayout.Children.Add(indicatorsContainer);

			var tapGestureRecognizer = new TapGestureRecognizer();
			tapGestureRecognizer.Tapped += TapGestureRecognizer_Tapped;

            // The tap handler calls PopModalAsync, so this page must be shown with PushModalAsync.
            btnClose.GestureRecognizers.Add(tapGestureRecognizer);
		}

		protected override void OnAppearing()
		{
			base.OnAppearing();
		}

        void TapGestureRecognizer_Tapped(object sender, EventArgs e)
		{
            Navigation.PopModalAsync(true);
		}

		ExtendedViews.CarouselLayout CreatePagesCarousel()
		{
			var carouselLayout = new ExtendedViews.CarouselLayout
			{
				HorizontalOptions = LayoutOptions.FillAndExpand,
				VerticalOptions = LayoutOptions.FillAndExpand,
				IndicatorStyle = ExtendedViews.CarouselLayout.IndicatorStyleEnum.Dots,
				ItemTemplate = new DataTemplate(typeof(CarouselImageZoomView))
			};

			// Items come from the view model's Pages, and each one is displayed through a
			// CarouselImageZoomView.
			carouselLayout.SetBinding(ExtendedViews.CarouselLayout.ItemsSourceProperty, "Pages", BindingMode.Default);

			//Bind the current element to the "CurrentPage" property of the view model
			carouselLayout.SetBinding(ExtendedViews.CarouselLayout.SelectedItemProperty, "CurrentPage", BindingMode.TwoWay);

			return carouselLayout;
		}

		View CreatePagerIndicatorContainer()
		{
			var container = new StackLayout();
			// The 20-unit bottom padding keeps the dots off the lower edge.
			container.Padding = new Thickness(0, 0, 0, 20);

			container.Children.Add(CreatePagerIndicators());
			return container;
		}

        View CreatePagerIndicators()
		{
			var selector = new Views.PagerIndicatorDots()
			{
				DotSize = 10,
				DotColor = Color.Gray
			};

			// The dots bind to the same two view model properties as the carousel, so both track
			// one current page.
			selector.SetBinding(Views.PagerIndicatorDots.ItemsSourceProperty, nameof(CarouselViewModel.Pages));
			selector.SetBinding(Views.PagerIndicatorDots.SelectedItemProperty, nameof(CarouselViewModel.CurrentPage));
			return selector;
		}
    }
}
