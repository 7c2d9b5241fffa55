/*
 * Holds the daily VIP XP and a time-since-last-login value for binding. Assigning CurrentVipState
 * recomputes that time from the server clock, and showing or hiding the page changes nothing.
 */
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using System;

namespace MileRa
{
    public class VipProtectionDialog : GuiPageContent
    {
        public readonly Bindable<int> CurrentXpPerDay = new Bindable<int>();
        public readonly Bindable<TimeSpan> TimeSinceLastLogin = new Bindable<TimeSpan>();
        VipState currentVipState;

        public VipState CurrentVipState { set { currentVipState = value; Refresh(); } }
        public int DailyXp { set { CurrentXpPerDay.Value = value; } }

        public override void OnShow(GuiPageParameters parameters)
        {
        }

        public override void OnHide(GuiPageParameters parameters)
        {
        }

        private void Refresh()
        {
            TimeSinceLastLogin.Value = CalculateCalendarTimeSinceLastLogin();
        }

        private TimeSpan CalculateCalendarTimeSinceLastLogin()
        {
            if (currentVipState != null)
            {
                // Measured from the last second of the login day, so any gap over one day is
                // rounded up to whole days. For example, a login at 10:00 seen at 12:00 three days
                // later gives ts of about 2.5 days and a result of 3 days.
                var endOfDayDate = new DateTime(currentVipState.LastLoginDate.Year, currentVipState.LastLoginDate.Month, currentVipState.LastLoginDate.Day, 23, 59, 59);
                var ts = ServerTime.CurrentTime - endOfDayDate;
                if (ts > TimeSpan.FromDays(1))
                {
                    return new TimeSpan((int)(ts.TotalDays) + 1, 0, 0, 0);
                }
                else
                {
                    // Within one day of the end of the login day, including while still on that
                    // day, the exact time since login is returned. For example, a login at 10:00
                    // seen at 12:00 the next day gives 26 hours.
                    return ServerTime.CurrentTime - currentVipState.LastLoginDate;
                }
            }
            else
            {
                return TimeSpan.Zero;
            }
        }
    }
}
