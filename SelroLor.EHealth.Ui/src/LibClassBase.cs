/*
 * Base class whose static constructor prepares a WPF environment for the library, which matters
 * when it is hosted by a process that has no WPF Application. It creates the shared
 * ViewModelLocator once and makes sure an Application object exists. It then merges the library's
 * XAML resource dictionaries into that application's resources. Every step logs through an
 * optional NLog logger, which may be null.
 */
using System.Windows;
using SelroLor.EHealth.Ui.ViewModel;
using System;
using System.Diagnostics;

namespace SelroLor.EHealth.Ui
{
    public class LibClassBase
    {
        public static ViewModelLocator Locator { get; private set; }
        /// <summary>
        /// Static initializers run in textual order before the static constructor body, so the
        /// logger already exists when Initialize starts.
        /// </summary>
        protected static NLog.Logger Logger { get; set; } = LibClassBase.CreateLogger();
        private static bool _resourcesAdded = false;

        static LibClassBase()
        {
            // The static constructor runs once per AppDomain, before the first use of any static
            // member.
            Initialize();
        }

        private static void Initialize()
        {
            Logger?.Trace("Initialize BEGIN");

            if (Locator == null)
            {
                Locator = new ViewModelLocator();
            }

            // Failures are logged rather than rethrown; an exception escaping a static constructor
            // would make the type unusable for the rest of the process.
            try
            {
                LibClassBase.CreateApplicationCurrentIfNull();
                LibClassBase.AddResourcesIfMissing();
            }
            catch (Exception e)
            {
                Logger?.Error(e, "Initialize");
            }

            Logger?.Trace("Initialize END");
        }

        private static void CreateApplicationCurrentIfNull()
        {
            Logger?.Trace("CreateApplicationCurrentIfNull BEGIN");
            if (System.Windows.Application.Current == null)
            {
                Logger?.Debug($"CreateApplicationCurrentIfNull Application.Current == null");
                // Constructing an Application registers it as Application.Current.
                // OnExplicitShutdown keeps it alive when dialog windows close.
                new Application().ShutdownMode = ShutdownMode.OnExplicitShutdown;
                Logger?.Debug($"CreateApplicationCurrentIfNull Application.Current {(System.Windows.Application.Current == null ? "stale" : "!=")} null.");
            }
            Logger?.Trace("CreateApplicationCurrentIfNull END");
        }

        private static void AddResourcesIfMissing()
        {
            Logger?.Trace("AddResourcesIfMissing BEGIN");

            if (_resourcesAdded)
            {
                Logger?.Trace("AddResourcesIfMissing END (_resourcesAdded == true)");
                return;
            }

            Logger?.Debug($"AddResourcesIfMissing Application.ResourceAssembly.Location == {Application.ResourceAssembly?.Location}");
            // If no resource collection is available, _resourcesAdded stays false and the
            // dictionaries are not merged.
            if (System.Windows.Application.Current?.Resources?.MergedDictionaries != null)
            {
                Logger?.Debug("AddResourcesIfMissing Idem pridat LibraryResources.xaml a DataTemplates.xaml...");
                System.Windows.Application.Current.Resources.MergedDictionaries.Add(System.Windows.Application.LoadComponent(new Uri("SelroLor.EHealth.Ui;component/LibraryResources.xaml", UriKind.Relative)) as ResourceDictionary);
                System.Windows.Application.Current.Resources.MergedDictionaries.Add(System.Windows.Application.LoadComponent(new Uri("SelroLor.EHealth.Ui;component/DataTemplates.xaml", UriKind.Relative)) as ResourceDictionary);
                _resourcesAdded = true;
            }
            else
            {
                Logger?.Debug("AddResourcesIfMissing Application.Current?.Resources?.MergedDictionaries == null");
            }

            Logger?.Trace("AddResourcesIfMissing END");
        }

        /// <summary>
        /// Returns null on any failure, which is why every logging call uses the ?. operator.
        /// </summary>
        private static NLog.Logger CreateLogger()
        {
            try
            {
                return NLog.LogManager.GetCurrentClassLogger();
            }
            catch (Exception e)
            {
                Debug.WriteLine($"LibClassBase.CreateLogger(): Chyba pri vytvarani loggera: {e.Message}");
                return null;
            }
        }
    }
}
