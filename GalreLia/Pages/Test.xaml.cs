/*
 * A page that only loads its XAML layout.
 */
using Xamarin.Forms;

namespace GalreLia.Pages
{
    public partial class test : ContentPage
    {
        public test()
        {
            InitializeComponent();
        }
    }
}
