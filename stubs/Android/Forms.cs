// Stand-in for Xamarin.Forms' Android platform, which no registry here serves: Forms.Init gives Forms
// its platform services, and FormsAppCompatActivity starts the app, plays the native web view's part
// (it fetches nothing) and prints the screen, a line for each visible view that has no children.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.OS;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms
{
    public static class Forms
    {
        /// <summary>
        /// The activity and bundle are ignored in this stub, whereas the real Android Init sets up
        /// the Android context and renderers from them.
        /// </summary>
        public static void Init(Activity activity, Bundle bundle)
        {
            Device.PlatformServices = new PlatformServices();
            DependencyService.Register<ISystemResourcesProvider, SystemResourcesProvider>();
        }

        class SystemResourcesProvider : ISystemResourcesProvider
        {
            /// <summary>
            /// Gives an empty dictionary in this stub, so the device styles that Android Forms
            /// supplies as system resources are absent.
            /// </summary>
            public IResourceDictionary GetSystemResources() => new ResourceDictionary();
        }

        class PlatformServices : IPlatformServices
        {
            public bool IsInvokeRequired => false;

            public string RuntimePlatform => Device.Android;

            public OSAppTheme RequestedTheme => OSAppTheme.Unspecified;

            /// <summary>
            /// Runs the action at once on the calling thread, unlike Android Forms, which posts it
            /// to the UI thread's queue.
            /// </summary>
            public void BeginInvokeOnMainThread(Action action) => action();

            public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();

            public Ticker CreateTicker() => throw new NotSupportedException();

            public string GetHash(string input) => throw new NotSupportedException();

            public string GetMD5Hash(string input) => throw new NotSupportedException();

            public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) => throw new NotSupportedException();

            public Color GetNamedColor(string name) => throw new NotSupportedException();

            public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => throw new NotSupportedException();

            public IIsolatedStorageFile GetUserStoreForApplication() => throw new NotSupportedException();

            public void OpenUriAction(Uri uri) => throw new NotSupportedException();

            /// <summary>
            /// Throws in this stub, whereas Android Forms schedules the callback again after each
            /// interval for as long as it returns true.
            /// </summary>
            public void StartTimer(TimeSpan interval, Func<bool> callback) => throw new NotSupportedException();

            public void QuitApplication() => throw new NotSupportedException();

            public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => throw new NotSupportedException();
        }
    }
}

namespace Xamarin.Forms.Platform.Android
{
    public class FormsAppCompatActivity : Activity
    {
        /// <summary>
        /// Starts the app, shows its main page and prints what the page shows.
        /// </summary>
        protected void LoadApplication(Application application)
        {
            application.SendStart();
            var page = application.MainPage;
            foreach (var webView in Leaves(page, false).OfType<WebView>())
            {
                webView.PropertyChanged += (sender, e) =>
                {
                    if (e.PropertyName == WebView.SourceProperty.PropertyName)
                    {
                        Load(webView, WebNavigationEvent.NewPage);
                    }
                };
                webView.ReloadRequested += (sender, e) => Load(webView, WebNavigationEvent.Refresh);
                Load(webView, WebNavigationEvent.NewPage);
            }
            page.SendAppearing();
            foreach (var view in Leaves(page, true))
            {
                var text = view switch
                {
                    WebView webView => Address(webView.Source),
                    Label label => label.Text,
                    Image image => (image.Source as FileImageSource)?.File,
                    _ => "",
                };
                Console.WriteLine((view.GetType().Name + " " + text).TrimEnd());
            }
        }

        static string Address(WebViewSource source) => (source as UrlWebViewSource)?.Url ?? (source as HtmlWebViewSource)?.Html;

        static void Load(WebView webView, WebNavigationEvent navigationEvent)
        {
            var source = webView.Source;
            var url = Address(source);
            webView.SendNavigating(new WebNavigatingEventArgs(navigationEvent, source, url));
            webView.SendNavigated(new WebNavigatedEventArgs(navigationEvent, source, url, WebNavigationResult.Success));
        }

        /// <summary>
        /// The elements under this one that have no children, leaving out hidden layers if asked.
        /// </summary>
        static IEnumerable<Element> Leaves(Element element, bool visibleOnly)
        {
            if (visibleOnly && element is VisualElement view && !view.IsVisible)
            {
                return Enumerable.Empty<Element>();
            }
            var children = ((IElementController)element).LogicalChildren;
            return children.Count == 0 ? new[] { element } : children.SelectMany(child => Leaves(child, visibleOnly));
        }
    }
}
