/*
 * Lets code await the result of a WPF PageFunction instead of handling its Return event.
 * GetResultAsync asks the DataContext for the result when it implements IHasResult; otherwise it
 * waits on a TaskCompletionSource that OnReturn completes. Setting the bindable Result property
 * after Start has run calls OnReturn with the new value, so a binding can finish the page
 * function. A set before Start navigates back instead, when that is possible.
 */
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Navigation;

namespace SelroLor.Wpf
{
    /// <summary>
    /// A page function result container.
    /// </summary>
    /// <typeparam name="T">The type of the page function result.</typeparam>
    public class AwaitablePageFunction<T> : PageFunction<T>
    {
        /// <summary>
        /// These two flags let ResultChanged tell the reset done by Start apart from a real result.
        /// </summary>
        private bool HasStarted { get; set; } = false;
        private bool IsStarting { get; set; } = false;

        private TaskCompletionSource<T> _tcs;

        public async Task<T> GetResultAsync()
        {
            var dataContext = DataContext;
            if (dataContext is IHasResult hasResult)
            {
                return await GetResultFromDataContextAsync(hasResult);
            }
            return await GetOwnResultAsync();
        }

        /// <summary>
        /// A pending source is reused so several callers await the same result. It is dropped after
        /// completing, so the next call waits for a new return.
        /// </summary>
        private async Task<T> GetOwnResultAsync()
        {
            if (_tcs == null)
            {
                _tcs = new TaskCompletionSource<T>();
            }

            var result = await _tcs.Task;
            _tcs = null;
            return result;
        }

        /// <summary>
        /// A result of the wrong type is swallowed and default(T) returned: a string result for T =
        /// int, or a null one, yields 0.
        /// </summary>
        private static async Task<T> GetResultFromDataContextAsync(IHasResult hasResult)
        {
            var resultObject = await hasResult.GetResultAsync();
            var result = default(T);
            try
            {
                result = (T)resultObject;
            }
            catch (Exception)
            {
            }
            return result;
        }

        /// <summary>
        /// Result is reset while IsStarting is true so the change callback ignores it. HasStarted
        /// is set only afterwards, which makes later Result changes count as returns.
        /// </summary>
        protected override void Start()
        {
            base.Start();

            IsStarting = true;
            Result = default;
            IsStarting = false;
            HasStarted = true;
        }

        /// <summary>
        /// With an IHasResult DataContext the caller gets its value from there, so the source is
        /// left alone. If nobody is awaiting yet, _tcs is null and the result is not kept.
        /// </summary>
        protected override void OnReturn(ReturnEventArgs<T> e)
        {
            if (!(this.DataContext is IHasResult))
            {
                _tcs?.TrySetResult(e.Result);
            }

            base.OnReturn(e);
        }


        /// <summary>
        /// Binds two-way by default so a view model bound to Result can push a value back and
        /// trigger ResultChanged.
        /// </summary>
        public static readonly DependencyProperty ResultProperty = DependencyProperty.Register(nameof(Result), typeof(T), typeof(AwaitablePageFunction<T>), new FrameworkPropertyMetadata(defaultValue: default(T), flags: FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, propertyChangedCallback: ResultChanged));

        public T Result
        {
            get => (T)GetValue(ResultProperty);
            set => SetValue(ResultProperty, value);
        }

        private static void ResultChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is AwaitablePageFunction<T> instance)
            {
                if (instance.IsStarting)
                {
                    return;
                }
                else if (instance.HasStarted)
                {
                    instance.OnReturn(new ReturnEventArgs<T>((T)e.NewValue));
                }
                else
                {
                    // Before Start, setting a result goes back through the DataContext's
                    // navigation service when it is INavigable, else the page's own, and only if
                    // there is an entry to go back to.
                    if (instance.DataContext is Navigation.INavigable navDataContext)
                    {
                        if (navDataContext.NavigationService.CanGoBack)
                            navDataContext.NavigationService.GoBack();
                    }
                    else
                    {
                        if (instance.NavigationService.CanGoBack)
                            instance.NavigationService.GoBack();
                    }

                }
            }
        }
    }
}
