/*
 * Each time the page appears, it reloads the view model's data, then sizes the top bar to the
 * layout's full width and the height of the iOS top safe-area inset.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalvaVo
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class HomePage : ContentPage
	{
        public HomePage()
		{
            BindingContext = new HomePageVM();
            InitializeComponent();
            this.Appearing += HomePage_Appearing;

		}

        async void HomePage_Appearing(object sender, EventArgs e)
        {
            // The bar is resized only after the reload finishes.
            await ((HomePageVM)this.BindingContext).ReloadPage();
         

            TopBar.BackgroundColor = Color.FromHex("#0089CE");
            var pageInsets = Xamarin.Forms.PlatformConfiguration.iOSSpecific.Page.SafeAreaInsets(On<Xamarin.Forms.PlatformConfiguration.iOS>());

            // With no proportional flags, the bounds below are absolute units, so the bar's height
            // equals the top inset and is zero when there is none.
            AbsoluteLayout.SetLayoutFlags(TopBar, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(TopBar, new Rectangle(0, 0, ParentLayout.Width, pageInsets.Top));
        }
    }
}
