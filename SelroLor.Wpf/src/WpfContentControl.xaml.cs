using GalaSoft.MvvmLight.Threading;
using System.Drawing;    // Kvoli prekladu System.Drawing musi byt pridana do zavislosti

namespace SelroLor.Wpf
{
    [ToolboxBitmap(@"C:\Work\Projects\trunk\SelroLor.Wpf\Code\Controls\WpfContentControl\Resources\ToolboxBitmap.bmp")]
    public partial class WpfContentControl
    {
        /// <summary>
        /// Konštruktor.
        /// </summary>
        public WpfContentControl()
        {
            InitializeComponent();
            // Runs on the UI thread, so DispatcherHelper captures this thread's dispatcher for
            // later marshalling.
            DispatcherHelper.Initialize();
        }
    }
}
