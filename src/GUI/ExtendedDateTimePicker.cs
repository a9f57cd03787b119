using System;
using System.Drawing;
using System.Windows.Forms;

namespace HovedOpgave.GUI
{
    /// <summary>
    /// DateTimePicker som kan vise ugenumre i sin kalender.
    /// </summary>
    public class ExtendedDateTimePicker : DateTimePicker
    {
        private bool kalenderÅben;

        public ExtendedDateTimePicker()
        {
            CalendarFont = new Font(Font.FontFamily, 8F); // Mono tegner ingen dage i kalenderen ved 8,25 pt
            DropDown += (s, e) => kalenderÅben = true;
        }

        public bool ShowWeekNumbers { get; set; }

        // .NET læser teksten som en dato i den aktuelle kultur; Mono kun i vælgerens eget format
        public override string Text
        {
            get { return base.Text; }
            set { Value = DateTime.Parse(value); }
        }

        // Mono rejser ikke CloseUp, når kalenderen lukker; den giver vælgeren fokus igen
        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            if (kalenderÅben)
                OnCloseUp(e);
        }

        protected override void OnCloseUp(EventArgs e)
        {
            kalenderÅben = false;
            base.OnCloseUp(e);
        }
    }
}
