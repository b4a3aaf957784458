/*
 * Builds Xamarin.Forms row layouts for product lists and saved calculations, and handles the text
 * of picker items. Each Get*Row method creates a new StackLayout and returns it without attaching
 * it to any page. Styles and colours come from the caller. The saved-row builders show a local
 * date next to the calculation name and the label from GetFriendlyName. SetPickerArrow and
 * delPickerArrow share the " ▼" suffix. The first moves the suffix onto the selected picker item.
 * The second strips it from a string, so text read back from an arrowed picker should pass through
 * delPickerArrow before it is compared.
 */
using System;
using Xamarin.Forms;
using GalreLia.Shared;
using GalreLia.Shared.ViewModels;

namespace GalreLia.Helpers
{
    public class Util
    {
        /// <summary>
        /// Lays the product out in two star columns sized 75:25, so the name gets three quarters of
        /// the width. For example, a 300-unit-wide row gives 225 units to the name and 75 to the
        /// quantity.
        /// </summary>
        public static StackLayout GetRow (PRProduct product, Color backgroundColor, Style style){
            var grid = new Grid
            {
                Padding = 0,
                ColumnSpacing = 0,
                RowSpacing = 0,
                BackgroundColor = Color.Transparent,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand
            };

	        grid.
	        ColumnDefinitions.Add(new ColumnDefinition{ Width = new GridLength(75,GridUnitType.Star)});
	        grid.
	        ColumnDefinitions.Add(new ColumnDefinition{ Width = new GridLength(25,GridUnitType.Star)});

            var labelNameSL = new StackLayout();

	        var labelName = new Label{ Text = product.Name,
                Style = style,
                VerticalOptions = LayoutOptions.Center
            };
            
            var labelPriceSL = new StackLayout
            {
                HorizontalOptions = LayoutOptions.EndAndExpand
            };

            // N0 rounds the quantity to a whole number and adds the current culture's group
            // separators, so 1234.6 shows as "1,235" under en-US. The unit follows after a space.
            var labelPrice = new Label {
                Text = String.Format("{0:N0}", product.Quantity) + " " + product.Unit,
                Style = style,
                FontAttributes = FontAttributes.Bold
            };
        
            labelNameSL.Children.Add(labelName);
            labelPriceSL.Children.Add(labelPrice);

	        grid.Children.Add( labelNameSL,0, 0);
	        grid.Children.Add( labelPriceSL ,1, 0);

	        // The grid is transparent, so the backgroundColor set on this outer layout is what the
	        // row shows.
	        var mainLayout = new StackLayout {
                Padding = new Thickness(7),
				Orientation = StackOrientation.Horizontal,
				VerticalOptions = LayoutOptions.FillAndExpand,
				BackgroundColor = backgroundColor
			};
	        mainLayout.Children.Add(grid);
	        return mainLayout;
        }

        /// <summary>
        /// Uses three star columns sized 25:65:10. They hold the creation date, the name with its
        /// construction type, and an arrow image.
        /// </summary>
        public static StackLayout GetSavedRow (CalculationResult result, Color backgroundColor, Style dtStyle, Style style){
            var grid = new Grid
            {
                Padding = 0,
                ColumnSpacing = 5,
                BackgroundColor = Color.Transparent
            };

	        grid.
	        ColumnDefinitions.Add(new ColumnDefinition{ Width = new GridLength(25, GridUnitType.Star)});
            grid.
	        ColumnDefinitions.Add(new ColumnDefinition{ Width = new GridLength(65, GridUnitType.Star)});
	        grid.
	        ColumnDefinitions.Add(new ColumnDefinition{ Width = new GridLength(10, GridUnitType.Star)});


	        // CreatedOn is converted to local time before formatting, so the day shown depends on
	        // the device's time zone. The "/" in the pattern becomes the current culture's date
	        // separator.
	        var labelDT = new Label{
                Text = String.Format("{0:dd/MM/yy}", result.Entry.CreatedOn.ToLocalTime()),
                Style = dtStyle,
                HorizontalOptions = LayoutOptions.StartAndExpand,
                VerticalOptions = LayoutOptions.Center
            };

	        // CType is cast to ConstructionType. A value outside the mapped cases gets an empty
	        // friendly name, which leaves the calculation name followed by two trailing spaces.
	        var labelName = new Label{ Text = result.Entry.CalculationName + "  " +GetFriendlyName((ConstructionType)result.Entry.CType),
                Style = style,
                HorizontalOptions = LayoutOptions.StartAndExpand,
                VerticalOptions = LayoutOptions.Center
            };

            grid.Children.Add( labelDT,0, 0);
            grid.Children.Add(labelName ,1, 0);

            var view = new Image{
                Source = "arrowright.png",
                HeightRequest = 25,
                HorizontalOptions = LayoutOptions.StartAndExpand,
                VerticalOptions = LayoutOptions.Center
            };

            grid.Children.Add(view,2,0);

	        var mainLayout = new StackLayout {
                Padding = new Thickness(10),
				Orientation = StackOrientation.Horizontal,
				VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.FillAndExpand,
				BackgroundColor = backgroundColor
			};
	        mainLayout.Children.Add(grid);

            // Only on Android is the row height fixed, here at 30. On other platforms the row
            // sizes to its content.
            if (Device.OS == TargetPlatform.Android) {
                mainLayout.HeightRequest = 30;
            }

	        return mainLayout;
        }

         /// <summary>
         /// Works like GetSavedRow, but the name column has a fixed width and the caller's button
         /// sits between the name and the arrow.
         /// </summary>
         public static StackLayout GetSavedRowBtn (CalculationResult result, Color backgroundColor, Button btn, Style dtStyle, Style style){
            var grid = new Grid
            {
                Padding = 0,
                ColumnSpacing = 5,
                BackgroundColor = Color.Transparent
            };

            // The name column is half of App.ScreenWidth, so a 360-unit screen gives it 180 units.
            // The star columns, sized 25:25:5, split whatever width is left after that column and
            // the spacing.
            double width = App.ScreenWidth*.5;

	        grid.
	        ColumnDefinitions.Add(new ColumnDefinition{ Width = new GridLength(25, GridUnitType.Star)});
            grid.
	        ColumnDefinitions.Add(new ColumnDefinition{ Width = new GridLength(width, GridUnitType.Absolute)});
	        grid.
	        ColumnDefinitions.Add(new ColumnDefinition{ Width = new GridLength(25, GridUnitType.Star)});
	        grid.
	        ColumnDefinitions.Add(new ColumnDefinition{ Width = new GridLength(5, GridUnitType.Star)} );


	        var labelDT = new Label{
                Text = String.Format("{0:dd/MM/yy}", result.Entry.CreatedOn.ToLocalTime()),
                Style = dtStyle,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.Center
            };

	        // Tail truncation trims long names with an ellipsis so they stay inside the
	        // fixed-width column.
	        var labelName = new Label{ Text = result.Entry.CalculationName + " " +GetFriendlyName((ConstructionType)result.Entry.CType),
                Style = style,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.Center,
                LineBreakMode = LineBreakMode.TailTruncation
            };

            grid.Children.Add( labelDT,0, 0);
            grid.Children.Add(labelName ,1, 0);

            var view = new Image{
                Source = "arrowright.png",
                HeightRequest = 25,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.Center
            };

            // The caller's button goes in the third column, and the arrow goes in the narrow
            // fourth column.
            grid.Children.Add(btn,2,0);
            grid.Children.Add(view,3,0);

	        var mainLayout = new StackLayout {
                Padding = new Thickness(10),
				Orientation = StackOrientation.Horizontal,
				VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.FillAndExpand,
				BackgroundColor = backgroundColor
			};
	        mainLayout.Children.Add(grid);

            // On Android this row is fixed at 35 units tall, against 30 in GetSavedRow.
            if (Device.OS == TargetPlatform.Android) {
                mainLayout.HeightRequest = 35;
            }

	        return mainLayout;
        }


        /// <summary>
        /// Lays out the date label, the area-name label and the caller's button side by side, with
        /// no grid. Their widths therefore come from the StartAndExpand options of the labels.
        /// </summary>
        public static StackLayout GetEntryRow (CalculationEntry entry, Color backgroundColor, Button btn){
            var mainLayout = new StackLayout {
                Padding = new Thickness(13,13),
                Orientation = StackOrientation.Horizontal,
                VerticalOptions = LayoutOptions.Center,
                BackgroundColor = backgroundColor
            };

            // Shows the moment the row is built (DateTime.Now), not a date stored on the entry.
            // The d/M/yyyy pattern drops leading zeros, so day 5 of month 3 prints as 5/3 followed
            // by the four-digit year.
            mainLayout.Children.Add(new Label{Text = String.Format("{0:d/M/yyyy}", DateTime.Now), TextColor = Color.Black,
                HorizontalOptions=LayoutOptions.StartAndExpand, VerticalOptions=LayoutOptions.Center});
            mainLayout.Children.Add(new Label{Text = entry.AreaName, TextColor = Color.Black, 
                HorizontalOptions=LayoutOptions.StartAndExpand, VerticalOptions=LayoutOptions.Center});
            mainLayout.Children.Add(btn);

            return mainLayout;
        }


        /// <summary>
        /// Joins the name and the value with one space into a single styled label.
        /// </summary>
        public static StackLayout GetResultHeaderRow (string entryName, string entryValue, Style style){
            StackLayout mainLayout = new StackLayout {
                Padding = new Thickness(0),
                Spacing=0,
                Orientation = StackOrientation.Horizontal,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };

            mainLayout.Children.Add(new Label{Text = entryName + " " + entryValue, 
                Style = style,
                HorizontalOptions=LayoutOptions.StartAndExpand, VerticalOptions=LayoutOptions.Center});

            return mainLayout;
        }

        /// <summary>
        /// Maps each construction type to its Spanish display name. Any value not listed returns an
        /// empty string.
        /// </summary>
        public static string GetFriendlyName(ConstructionType ctype){

            switch (ctype)
            {
                case ConstructionType.PlafonReticular:
                  return "Plafón Registrable";
                case ConstructionType.PlafonCorrido:
                   return "Plafón Corrido";
                case ConstructionType.MuroInt:
                    return "Muro Interior";
                case ConstructionType.MuroFachada:
                    return "Muro Fachada";
                case ConstructionType.ADPanel:
                    return "Sistema de Forrado";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// First strips the arrow from every item, then appends it to the item at SelectedIndex, so
        /// repeated calls still leave only that one item marked. For example, items "A" and "B ▼"
        /// with index 0 selected become "A ▼" and "B". If SelectedIndex is -1, no item gets the
        /// arrow.
        /// </summary>
        public static void SetPickerArrow(Picker picker){

            string arrow = " ▼";

            for (int i = 0; i < picker.Items.Count; i++) {
                // Replace removes every occurrence of " ▼", including one that an item's own text
                // might contain.
                picker.Items[i] = picker.Items[i].Replace(arrow,string.Empty);
                if (i == picker.SelectedIndex) {
                    picker.Items[i] += arrow;
                }
            }
        }

        /// <summary>
        /// Returns the item with every " ▼" removed. The item must not be null, because calling
        /// Replace on a null string throws.
        /// </summary>
        public static string delPickerArrow(string item){
            string arrow = " ▼";
            item = item.Replace(arrow,string.Empty);
            return item;
        }
    }
}
