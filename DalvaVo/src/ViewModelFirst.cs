/*
 * Base view model that tracks a refreshing flag around a data reload. The command and ReloadPage
 * both set IsRefreshing true, await the overridable RefreshData, then set it false. Each change
 * raises a notification for bindings.
 */
using System;
using Xamarin.Forms;
using System.Threading.Tasks;
using System.Security.Principal;

namespace DalvaVo
{
    public class ViewModelFirst : ViewModelBase
    {
		bool _isRefreshing;
		public bool IsRefreshing
		{
			get
			{
				return _isRefreshing;
			}
			set
			{
				_isRefreshing = value;
				RaisePropertyChanged("IsRefreshing");
			}
		}

		/// <summary>
		/// Expression-bodied, so each read of this property builds a new Command.
		/// </summary>
		public System.Windows.Input.ICommand RefreshCommand => new Command(async () =>
		{
			IsRefreshing = true;

			await RefreshData();

			IsRefreshing = false;
		});

		public async Task ReloadPage()
		{
			IsRefreshing = true;

			await RefreshData();

			IsRefreshing = false;
		}

		public static readonly BindableProperty RefreshingProperty =
			BindableProperty.Create("IsRefreshing", typeof(bool), typeof(ViewModelFirst), default(bool), BindingMode.TwoWay, propertyChanged: (bindable, oldValue, newValue) => ((ViewModelFirst)(object)bindable).RefreshingChanged(bindable, (bool)oldValue, (bool)newValue));

		protected virtual void RefreshingChanged(BindableObject bindable, bool oldValue, bool newValue) { }

		protected virtual void IsBusyChanged(BindableObject bindable, bool oldValue, bool newValue) { }

		/// <summary>
		/// By default this completes without doing any work, and subclasses override it.
		/// </summary>
		protected virtual async Task RefreshData() => await Task.Run(() => { });


		/// <summary>
		/// Protected, so only subclasses can create an instance.
		/// </summary>
		protected ViewModelFirst()
        {
            IsRefreshing = false;
        }
    }


}
