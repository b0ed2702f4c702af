/*
 * Registers the application's services and the main view model in MvvmLight's SimpleIoc once, in
 * the static constructor, and exposes them as properties for XAML bindings. Each getter asks the
 * container, which returns its cached default instance, so repeated reads give the same object.
 */
using GalaSoft.MvvmLight.Ioc;
using NLog;
using SelroLor.Wpf.Dialogs;
using SelroLor.WinRecepcia.Data;
using SelroLor.WinRecepcia.Data.Interfaces;
using SelroLor.WinRecepcia.Fx;
using SelroLor.WinRecepcia.Fx.Interfaces;
using System;
using System.Diagnostics;
using System.Windows;

namespace SelroLor.WinRecepcia.ViewModel
{
    // In App.xaml:
    // <Application.Resources>
    //     <vm:ViewModelLocator x:Key="Locator" d:IsDataSource="True" xmlns:vm="clr-namespace:SelroLor.WinRecepcia.ViewModel"/>
    // </Application.Resources>
    // 
    // In the View:
    // DataContext="{Binding Source={StaticResource Locator}, Path=ViewModelName}"
    // 
    // You can also use Blend to do all this with the tool's support.
    // See http://www.galasoft.ch/mvvm

    public class ViewModelLocator
    {
        static ViewModelLocator()
        {
            CreateLogger();
            Logger?.Trace("ctor BEGIN");
            SimpleIoc.Default.Register<IDataService, DataService>();
            SimpleIoc.Default.Register<IJsonSerializer, DesktopJsonSerializer>();
            SimpleIoc.Default.Register<MainViewModel>();
            Logger?.Trace("ctor END");
        }

        /// <summary>
        /// The registered IDataService is cast with as, so this is null if the container holds a
        /// different implementation.
        /// </summary>
        public DataService DataService => SimpleIoc.Default.GetInstance<IDataService>() as DataService;
        /// <summary>
        /// IDialogService is not registered in this constructor, so it has to be registered in the
        /// container before this property is read.
        /// </summary>
        public IDialogService DialogService => SimpleIoc.Default.GetInstance<IDialogService>();
        public MainViewModel Main
        {
            get
            {
                return SimpleIoc.Default.GetInstance<MainViewModel>();
            }
        }
        public IJsonSerializer JsonSerializer => SimpleIoc.Default.GetInstance<IJsonSerializer>();

        public static void Cleanup()
        {
        }

        #region logger helpers
        /// <summary>
        /// Stays null if creation fails, in which case Logger?. calls skip logging.
        /// </summary>
        private static Logger Logger { get; set; }
        private static void CreateLogger()
        {
            try
            {
                Logger = LogManager.GetCurrentClassLogger();
            }
            catch (Exception e)
            {
                Debug.WriteLine($"{nameof(ViewModelLocator)}.ctor(): Chyba pri vytvarani loggera: {e.Message}.");
            }
        }
        #endregion
    }
}
