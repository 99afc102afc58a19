/*
 * Weekly time window at a location: a start day, a start time stored as digits, and a duration in
 * ticks, exposed as TimeSpans.
 */
using System;
using System.Collections.Generic;
using Common.Mobile.Models.Extensions;
using Common.Mobile.Models.Order;

namespace Common.Mobile.Models.Helper
{
    public class ModelHourSpan
    {
        public ModelHourSpan()
        {
            Menus = new List<ModelMenu>();
        }

        public Guid Id { get; set; }
        public int LocationId { get; set; }
        public byte StartDayOfWeek { get; set; }
        public string StartTimeOfDay { get; set; }
        public long DurationInTicks { get; set; }
        public string Description { get; set; }
        public string SiteAddress { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }

        public TimeSpan StartTime
        {
            get
            {
                // Pads to four digits, so "930" becomes "0930", giving 9 hours 30 minutes; null
                // becomes "0000", which is midnight.
                string time = ("0000" + StartTimeOfDay).Right(4);
                int hour = Convert.ToInt32(time.Left(2)),
                    minute = Convert.ToInt32(time.Right(2));

                return new TimeSpan(0, hour, minute, 0);
            }
        }

        /// <summary>
        /// Can pass 24 hours: 22:00 plus four hours gives one day two hours, which
        /// ToFormattedString prints as 2:00a.
        /// </summary>
        public TimeSpan StopTime => StartTime.Add(TimeSpan.FromTicks(DurationInTicks));

        public IList<ModelMenu> Menus { get; set; }
    }
}
