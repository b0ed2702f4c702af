/*
 * Sets up a shared WPF Application for the library. The static constructor runs on first use of
 * the type: it creates the view-model locator and reads CurrentApplication. That getter creates an
 * Application if none exists, picks a resource assembly and merges Resources.xaml into the
 * application resources once. The constructor also installs a handler that turns unhandled
 * dispatcher exceptions into an error message box, and that handler is removed when the
 * application exits. The static Logger is created lazily by the getter, and the logging calls
 * tolerate it being null.
 */
using NLog;
using NLog.Fluent;
using System;
using System.Diagnostics;
using System.Reflection;
using System.Windows;
using System.Windows.Threading;
using SelroLor.Wpf;
using SelroLor.WinRecepcia.ViewModel;

namespace SelroLor.WinRecepcia
{
    public class LibClassBase
    {
        /// <summary>
        /// Reading CurrentApplication to attach the Exit handler runs the whole getter setup first,
        /// so the application and resources exist before either handler is attached.
        /// </summary>
        static LibClassBase()
        {
            _isLoaded = false;
            Locator = new ViewModelLocator();

            CurrentApplication.Exit += Application_Exit;
            CurrentApplication.DispatcherUnhandledException += Application_DispatcherUnhandledException;
        }

        static void Application_DispatcherUnhandledException(object sender, System.Windows.Threading.DispatcherUnhandledExceptionEventArgs e)
        {
            MessageBox.Show(GetExceptionMessage(e.Exception), "Neočakávaná chyba", MessageBoxButton.OK, MessageBoxImage.Error);
            // Marking the exception handled keeps the application running instead of terminating
            // after the message box.
            e.Handled = true;
        }
        /// <summary>
        /// Joins the outer message with the first inner exception's message only, e.g. "A" with
        /// inner "B" gives "A\nB"; deeper inner exceptions are left out.
        /// </summary>
        static string GetExceptionMessage(Exception ex)
        {
            var msg = ex.Message;
            if (null != ex.InnerException)
                msg += "\n" + ex.InnerException.Message;
            return msg;
        }

        static void Application_Exit(object sender, ExitEventArgs e)
        {
            CurrentApplication.DispatcherUnhandledException -= Application_DispatcherUnhandledException;
        }

        public static Application CurrentApplication
        {
            get
            {
                if (null == Logger)
                    CreateLogger();

                if (null == Application.Current)
                {
                    Logger?.Trace("CurrentApplication GET Application.Current == null, creating new Application.");
                    // Constructing an Application makes it Application.Current. OnExplicitShutdown
                    // keeps it alive when windows close, until Shutdown is called.
                    var app = new Application { ShutdownMode = ShutdownMode.OnExplicitShutdown };
                }

                if (null == Application.ResourceAssembly)
                {
                    // GetCallingAssembly gives the assembly whose code called this getter; it is
                    // tried first, then the executing assembly, then the entry assembly.
                    var originalAssembly = Assembly.GetCallingAssembly();
                    var entryAssembly = Assembly.GetEntryAssembly();
                    var executingAssembly = Assembly.GetExecutingAssembly();


                    if (originalAssembly != null)
                    {
                        Logger?.Trace("CurrentApplication GET Application.ResourceAssembly == null, getting CallingAssembly '" + originalAssembly.FullName + "'.");
                        Application.ResourceAssembly = originalAssembly;
                    }
                    else if (executingAssembly != null)
                    {
                        Logger?.Trace("CurrentApplication GET Application.ResourceAssembly == null, getting ExecutingAssembly '" + executingAssembly.FullName + "'.");
                        Application.ResourceAssembly = executingAssembly;
                    }
                    else if (entryAssembly != null)
                    {
                        Logger?.Trace("CurrentApplication GET Application.ResourceAssembly == null, getting EntryAssembly '" + entryAssembly.FullName + "'.");
                        Application.ResourceAssembly = entryAssembly;
                    }
                }

                // _isLoaded stays false if loading throws, so each later read retries the merge;
                // once the merge succeeds the dictionary is not added again.
                if (null != Application.ResourceAssembly && !_isLoaded)
                {
                    Logger?.Trace("CurrentApplication GET _isLoaded == false.");

                    try
                    {
                        Logger?.Trace("CurrentApplication GET var dict = new ResourceDictionary() { Source = new Uri(\"pack://application:,,,/SelroLor.WinRecepcia;component/Resources.xaml\", UriKind.RelativeOrAbsolute) };");

                        var dict = new ResourceDictionary
                        { Source = new Uri("pack://application:,,,/SelroLor.WinRecepcia;component/Resources.xaml", UriKind.RelativeOrAbsolute) };
                        Logger?.Trace("CurrentApplication GET Application.Current.Resources.MergedDictionaries.Add(dict);");
                        Application.Current.Resources.MergedDictionaries.Add(dict);
                        _isLoaded = true;
                    }
                    catch (Exception ex)
                    {
                        var exm = GetExceptionMessage(ex);
                        Debug.WriteLine("Problem pri nacitavani Resources.xaml: " + exm);
                        Logger?.Error("CurrentApplication GET Problem pri nacitavani Resources.xaml: " + exm);
                    }
                }
                return Application.Current;
            }
        }

        /// <summary>
        /// Created once in the static constructor and shared by all users of the type.
        /// </summary>
        public static ViewModelLocator Locator { get; private set; }
        static bool _isLoaded;

        #region Logovanie
        static Logger Logger { get; set; }

        static void CreateLogger()
        {
            try
            {
                Logger = LogManager.GetCurrentClassLogger();
            }
            catch (Exception)
            {
                Debug.WriteLine("LibClassBase.ctor(): Chyba pri vytvarani loggera.");
            }
        }
        #endregion
    }
}
