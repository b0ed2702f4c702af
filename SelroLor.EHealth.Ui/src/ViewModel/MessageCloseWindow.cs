/*
 * Message object that carries only a DateTime value used as a view identifier.
 */
using System;

namespace SelroLor.EHealth.Ui.ViewModel
{
    public class MessageCloseWindow
    {

        public MessageCloseWindow(DateTime viewId)
        {
            ViewId = viewId;
        }

        public DateTime ViewId { get; set; }
    }
}
