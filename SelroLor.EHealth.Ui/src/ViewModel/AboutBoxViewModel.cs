/*
 * Dialog view model that lists the assemblies loaded in the current application domain.
 * LoadDataAsync runs synchronously, wrapping each assembly that passes the optional filter in an
 * AssemblyInfoViewModel and refilling the bound Libraries collection in name order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Collections.ObjectModel;
using SelroLor.Wpf.ViewModels;
using SelroLor.Utils.Extensions;
using System.Reflection;

namespace SelroLor.EHealth.Ui.ViewModel
{
    public class AboutBoxViewModel : SelroLor.Wpf.ViewModels.NavigableDialogViewModel
    {
        /// <summary>
        /// Optional filter from the constructor; when null, every loaded assembly is listed.
        /// </summary>
        private Func<Assembly, bool> _assembliesFilterPredicate;

        protected override string ViewModelId { get; set; } = "AboutBoxViewModel";

        public AboutBoxViewModel(Func<Assembly, bool> assembliesFilterPredicate = null)
        {
            Title = "O programe";

            _assembliesFilterPredicate = assembliesFilterPredicate;
        }

        public ObservableCollection<AssemblyInfoViewModel> Libraries
        {
            get { return PropertyHelper.Get(new ObservableCollection<AssemblyInfoViewModel>()); }
            set { PropertyHelper.Set(value); }
        }

        public override Task LoadDataAsync(object parameter)
        {
            LoadLibraries();

            return Task.CompletedTask;
        }

        private void LoadLibraries()
        {
            var assembliesInfo = GetAssembliesInfo(_assembliesFilterPredicate);

            Libraries.Clear();
            // Clearing before adding keeps repeated loads from duplicating entries; OrderBy sorts
            // by the string Name, so entries whose Name is null come first.
            Libraries.AddRange(assembliesInfo.OrderBy(x => x.Name));
        }

        private static IList<AssemblyInfoViewModel> GetAssembliesInfo(Func<Assembly, bool> predicate)
        {
            try
            {
                var appDomain = AppDomain.CurrentDomain;
                var assemblies = appDomain.GetAssemblies();
                // With no predicate the whole assembly array is used unfiltered.
                var assembliesFiltered = predicate != null ? assemblies.Where(predicate) : assemblies;
                var assembliesInfo = new List<AssemblyInfoViewModel>();

                foreach (var assembly in assembliesFiltered)
                {
                    assembliesInfo.Add(new AssemblyInfoViewModel(assembly));
                }

                return assembliesInfo;
            }
            catch (Exception)
            {
                // Any failure, including one thrown by the caller's predicate or an
                // AssemblyInfoViewModel constructor, yields an empty list rather than a partial
                // one.
                return new List<AssemblyInfoViewModel>();
            }
        }
    }
}
