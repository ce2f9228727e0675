/*
 * Shared application object that loads its XAML resources and then makes a new HomePage the first
 * page shown.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalvaVo
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class App : Application
    {
        public App()
        {
            InitializeComponent();
            MainPage = new HomePage();
        }
    }
}
