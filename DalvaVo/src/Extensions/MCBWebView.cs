/*
 * Extends the Xamarin.Forms WebView with bindable properties so a view model can drive it. Setting
 * Uri or Html replaces Source with a URL source or a markup source, and any change of Reload calls
 * WebView.Reload. IsLoading is set to true by each Navigating event and to false by each Navigated
 * event, and its two-way default mode carries those values back to the bound model.
 */
using Xamarin.Forms;

namespace DalvaVo.Extensions
{
    /// <summary>
    /// Web view whose address, markup, reload and loading state can be bound.
    /// </summary>
    public class MCBWebView : WebView
    {
        /// <summary>
        /// The callback runs only when the value actually changes, so setting the same Uri again
        /// does not reload the page. Uri and Html both overwrite Source, so whichever was set last
        /// wins.
        /// </summary>
        public static readonly BindableProperty UriProperty =
            BindableProperty.Create("Uri", typeof(string), typeof(MCBWebView), propertyChanged: (bindable, oldValue, newValue) => ((MCBWebView)bindable).Source = new UrlWebViewSource { Url = (string)newValue });

        public static readonly BindableProperty HtmlProperty =
            BindableProperty.Create("Html", typeof(string), typeof(MCBWebView), propertyChanged: (bindable, oldValue, newValue) => ((MCBWebView)bindable).Source = new HtmlWebViewSource { Html = (string)newValue });

        /// <summary>
        /// Every change of this value reloads the page.
        /// </summary>
        public static readonly BindableProperty ReloadProperty =
            BindableProperty.Create("Reload", typeof(bool), typeof(MCBWebView), default(bool), propertyChanged: (bindable, oldValue, newValue) => ((WebView)bindable).Reload());

        /// <summary>
        /// True from Navigating until Navigated.
        /// </summary>
        public static readonly BindableProperty IsLoadingProperty =
            BindableProperty.Create("IsLoading", typeof(bool), typeof(MCBWebView), default(bool), BindingMode.TwoWay);

        public string Uri
        {
            get => (string)GetValue(UriProperty);
            set => SetValue(UriProperty, value);
        }

        public string Html
        {
            get => (string)GetValue(HtmlProperty);
            set => SetValue(HtmlProperty, value);
        }

        /// <summary>
        /// new hides WebView's Reload() method behind a bindable flag. The ReloadProperty callback
        /// reaches the method again by casting to WebView, and only the flip of the value matters,
        /// not whether it is true or false.
        /// </summary>
        public new bool Reload
        {
            get => (bool)GetValue(ReloadProperty);
            set => SetValue(ReloadProperty, value);
        }

        public bool IsLoading
        {
            get => (bool)GetValue(IsLoadingProperty);
            set => SetValue(IsLoadingProperty, value);
        }

        public MCBWebView()
        {
            Navigating += (sender, e) => IsLoading = true;
            Navigated += (sender, e) => IsLoading = false;
        }
    }
}
