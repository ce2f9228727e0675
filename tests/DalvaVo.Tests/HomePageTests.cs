/*
 * xUnit tests that open the app through Activity.Main and then drive HomePage and its HomePageVM
 * binding context. They check the web view's source, the background colour, the loading and
 * no-internet layers, and the reload path. Each test starts a fresh app, which replaces
 * Application.Current, so the tests run one at a time. Layer picks the children of ParentLayout by
 * position, so the tests depend on the order of those children.
 */
using System;
using System.Collections.Generic;
using System.Net.NetworkInformation;
using Android.App;
using DalvaVo.Extensions;
using Xamarin.Forms;
using Xunit;

// The tests share Application.Current and Device.PlatformServices.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DalvaVo.Tests
{
    public class HomePageTests
    {
        // Opens the app as Android does and returns the page it shows.
        static HomePage Start()
        {
            Activity.Main();
            return Assert.IsType<HomePage>(Application.Current.MainPage);
        }

        /// <summary>
        /// Index 1 is the layer these tests tie to web-page loading, and index 2 is the one tied to
        /// network loss.
        /// </summary>
        static View Layer(HomePage page, int index) => page.FindByName<AbsoluteLayout>("ParentLayout").Children[index];

        [Fact]
        public void StartShowsTheLoginPageLoadedOnTheBrandBlue()
        {
            var page = Start();

            var source = Assert.IsType<UrlWebViewSource>(page.FindByName<MCBWebView>("webPageControl").Source);
            Assert.Equal(Constants.ApplicationURL, source.Url);
            Assert.Equal(Color.FromHex("#0089CE"), page.BackgroundColor);
            // Start has already sent one Navigating and Navigated pair through the stub's Load, so
            // the loading layer is hidden again by now.
            Assert.False(Layer(page, 1).IsVisible);
        }

        [Fact]
        public void LoadingLayerShowsOnlyWhileTheWebPageLoads()
        {
            var page = Start();
            var webView = page.FindByName<MCBWebView>("webPageControl");

            webView.SendNavigating(new WebNavigatingEventArgs(WebNavigationEvent.NewPage, webView.Source, Constants.ApplicationURL));
            Assert.True(Layer(page, 1).IsVisible);
            webView.SendNavigated(new WebNavigatedEventArgs(WebNavigationEvent.NewPage, webView.Source, Constants.ApplicationURL, WebNavigationResult.Success));
            Assert.False(Layer(page, 1).IsVisible);
        }

        [Fact]
        public void NoInternetLayerShowsOnlyWithoutNetwork()
        {
            var page = Start();
            var model = (HomePageVM)page.BindingContext;

            model.HasInternet = false;
            Assert.True(Layer(page, 2).IsVisible);
            model.HasInternet = true;
            Assert.False(Layer(page, 2).IsVisible);
        }

        // The reload shows the refreshing state, checks the network again and, with a network, reloads the web view.
        static void AssertReloads(Action<HomePage> reload)
        {
            var page = Start();
            var model = (HomePageVM)page.BindingContext;
            var refreshing = new List<bool>();
            var navigations = 0;
            var network = NetworkInterface.GetIsNetworkAvailable();
            // Starting from the opposite of the real network state lets the later assertion prove
            // that RefreshData checked the network again.
            model.HasInternet = !network;
            model.PropertyChanged += (sender, e) =>
            {
                if (e.PropertyName == "IsRefreshing")
                {
                    refreshing.Add(model.IsRefreshing);
                }
            };
            // Counting Navigated events shows whether the reload reached the web view, since the
            // stub answers each ReloadRequested with one navigation.
            page.FindByName<MCBWebView>("webPageControl").Navigated += (sender, e) => navigations++;

            reload(page);

            Assert.Equal(new[] { true, false }, refreshing);
            Assert.Equal(network, model.HasInternet);
            // With a network, ToggleReload flips once, which gives one reload and one Navigated
            // event. Without a network nothing reloads, so the count is zero.
            Assert.Equal(network ? 1 : 0, navigations);
        }

        [Fact]
        public void EveryAppearingReloadsAndSizesTheTopBar()
        {
            AssertReloads(page =>
            {
                // The page already appeared during Start, so it has to disappear before
                // SendAppearing raises Appearing again.
                page.SendDisappearing();
                page.SendAppearing();
                Assert.Equal(AbsoluteLayoutFlags.None, AbsoluteLayout.GetLayoutFlags(page.FindByName<StackLayout>("TopBar")));
            });
        }

        [Fact]
        public void RefreshCommandReloads()
        {
            AssertReloads(page => ((HomePageVM)page.BindingContext).RefreshCommand.Execute(null));
        }

        [Fact]
        public void WebViewShowsTheMarkupSetOnHtml()
        {
            var page = Start();

            ((HomePageVM)page.BindingContext).HTMLData = "<p>Hello</p>";

            var source = Assert.IsType<HtmlWebViewSource>(page.FindByName<MCBWebView>("webPageControl").Source);
            Assert.Equal("<p>Hello</p>", source.Html);
        }
    }
}
