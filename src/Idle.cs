/*
 * Counts the seconds since the last keyboard or mouse input anywhere in the application. The
 * constructor registers the instance as an application-wide message filter that resets the
 * counter, tmrIdle_Tick increments it once per tick, and IdleInt reads it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace HovedOpgave
{
    /// <summary>
    /// Tæller sekunder (tick af Form1's timer på 1 sekund) siden sidste
    /// tast eller musebevægelse i programmet.
    /// </summary>
    class Idle : IMessageFilter
    {
        private const int WM_KEYFIRST = 0x100, WM_KEYLAST = 0x109, WM_MOUSEMOVE = 0x200, WM_MOUSELAST = 0x20E;
        private int sekunder = 0;
        /// <summary>
        /// Last known cursor position. A mouse-move message resets the counter only if the cursor
        /// has actually moved away from this point.
        /// </summary>
        private Point musPosition = Control.MousePosition;

        public Idle()
        {
            Application.AddMessageFilter(this);
        }

        #region Idle
        public void tmrIdle_Tick(object sender, EventArgs e)
        {
            sekunder++;
        }

        public int IdleInt()
        {
            return sekunder;
        }

        //Tast eller mus nulstiller tælleren
        public bool PreFilterMessage(ref Message m)
        {
            if (m.Msg >= WM_KEYFIRST && m.Msg <= WM_KEYLAST)
                sekunder = 0;
            else if (m.Msg >= WM_MOUSEMOVE && m.Msg <= WM_MOUSELAST && (m.Msg != WM_MOUSEMOVE || Control.MousePosition != musPosition))
            {
                musPosition = Control.MousePosition;
                sekunder = 0;
            }
            // Returning false lets every message continue to its control, so the filter only
            // watches input.
            return false;
        }
        #endregion
    }
}
