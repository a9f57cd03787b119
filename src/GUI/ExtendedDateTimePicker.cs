using System;
using System.Windows.Forms;

namespace HovedOpgave.GUI
{
    /// <summary>
    /// DateTimePicker som kan vise ugenumre i sin kalender.
    /// </summary>
    public class ExtendedDateTimePicker : DateTimePicker
    {
        public bool ShowWeekNumbers { get; set; }
    }
}
