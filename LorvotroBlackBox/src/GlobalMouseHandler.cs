/*
 * Inspects messages from the application's message loop. When a message targets a window inside a
 * registered control, it raises the matching mouse or media event with that control as sender.
 * Mouse messages map to left-button down, up, double-click and move. A notify message with a media
 * code in WParam maps to open, error or end. An error code only sets a flag, and the next end code
 * raises the error event instead of the end event. No message is consumed.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows.Forms;

namespace Lorvotro.BlackBox
{
    public class GlobalMouseHandler : IMessageFilter
    {

        public delegate void OCX_DoubleClickEventHandler(object sender, EventArgs e);
        public delegate void OCX_LeftMouseDownEventHandler(object sender, MouseEventArgs e);
        public delegate void OCX_LeftMouseUpEventHandler(object sender, MouseEventArgs e);
        public delegate void OCX_MouseMoveEventHandler(object sender, MouseEventArgs e);
        public delegate void OCX_MediaEndEventHandler(object sender, EventArgs e);
        public delegate void OCX_MediaErrorEventHandler(object sender, EventArgs e);
        public delegate void OCX_MediaOpenEventHandler(object sender, EventArgs e);

        /// <summary>
        /// 0x0055 is the standard notify-format message number. Here it carries a media status code
        /// in WParam, which is matched against the media constants below.
        /// </summary>
        private const int WM_NOTIFYFORMAT = 0x0055;         // Notify Active X Message
        private const int WM_LBUTTONDOWN = 0x0201;
        private const int WM_LBUTTONUP = 0x0202;
        private const int WM_LBUTTONDBLCLK = 0x0203;
        private const int WM_MOUSEMOVE = 0x0200;
        private const int MEDIA_OPEN = 3;
        private const int MEDIA_STOP = 5;
        private const int MEDIA_ERROR = 6;
        private const int MEDIA_END = 7;
        /// <summary>
        /// An error code sets this flag and only a later end code clears it, so it carries state
        /// between two messages. There is one flag for all listed controls.
        /// </summary>
        private bool bErrorflag = false;

        /// <summary>
        /// A message matches a listed control when its target window is that control or a window
        /// nested inside it.
        /// </summary>
        public ObservableCollection<System.Windows.Forms.Control> controlList = new ObservableCollection<System.Windows.Forms.Control>();

        public event OCX_DoubleClickEventHandler OcxDoubleClick;
        public event OCX_LeftMouseDownEventHandler OcxLeftMouseDown;
        public event OCX_LeftMouseUpEventHandler OcxLeftMouseUp;
        public event OCX_MouseMoveEventHandler OcxMouseMove;
        public event OCX_MediaOpenEventHandler OcxMediaOpen;
        public event OCX_MediaEndEventHandler OcxMediaEnd;
        public event OCX_MediaErrorEventHandler OcxMediaError;
        
        public bool PreFilterMessage(ref System.Windows.Forms.Message m)
        {
            System.Windows.Forms.Control control = null;

            foreach (System.Windows.Forms.Control item in controlList )
            {
                // FromChildHandle walks up from the target window to the nearest window owned by a
                // Control. A click in a hosted child window therefore resolves to the listed
                // control, and the first match wins.
                if ( System.Windows.Forms.Control.FromChildHandle(m.HWnd) == item )
                {
                    control = item;
                    break;
                }
            }

            // Messages whose target lies outside every listed control are passed through without
            // raising anything.
            if ( control != null )
            {
                switch (m.Msg)
                {
                    case WM_LBUTTONDBLCLK:

                        if( OcxDoubleClick != null ) OcxDoubleClick(control, EventArgs.Empty);

                        break;

                    case WM_LBUTTONDOWN:

                        // LParam packs client coordinates, with X in the low 16 bits and Y in the
                        // high 16 bits. For example, 0x00C80064 gives X = 0x64 = 100 and Y = 0xC8
                        // = 200. Masking as uint keeps the shift logical, so Y stays within
                        // 0..65535.
                        if( OcxLeftMouseDown != null ) OcxLeftMouseDown(control, new MouseEventArgs(MouseButtons.Left, 0, (int)m.LParam & 0xffff, (int)(((uint)(int)m.LParam & 0xffff0000) >> 16), 0));

                        break;

                    case WM_LBUTTONUP:

                        if (OcxLeftMouseUp != null) OcxLeftMouseUp(control, new MouseEventArgs(MouseButtons.Left, 0, (int)m.LParam & 0xffff, (int)(((uint)(int)m.LParam & 0xffff0000) >> 16), 0));

                        break;

                    case WM_MOUSEMOVE:

                        // The button is reported as Left on every move, whether or not any button
                        // is held.
                        if (OcxMouseMove != null) OcxMouseMove(control, new MouseEventArgs(MouseButtons.Left, 0, (int)m.LParam & 0xffff, (int)(((uint)(int)m.LParam & 0xffff0000) >> 16), 0));

                        break;

                    case WM_NOTIFYFORMAT:

                        // Media codes other than open, error and end fall through with no event.
                        switch ((int)m.WParam)
                        {

                            case MEDIA_OPEN:

                                if (OcxMediaOpen != null) OcxMediaOpen(control, EventArgs.Empty);

                                break;

                            case MEDIA_ERROR:

                                bErrorflag = true;

                                break;

                            case MEDIA_END:

                                // An error is reported when the end that follows it arrives, not
                                // when the error code itself arrives.
                                if (bErrorflag == true)
                                {
                                    // Media Error Case
                                    if (OcxMediaError != null) OcxMediaError(control, EventArgs.Empty);
                                    bErrorflag = false;
                                }
                                else
                                {
                                    //Normal Media End Case
                                    if (OcxMediaEnd != null) OcxMediaEnd(control, EventArgs.Empty);
                                }
                                break;
                        }

                        break;
                }
            }
            

            // Returning false lets every message continue to its target window, so this filter
            // only observes.
            return false;
        }
        
    }
}
