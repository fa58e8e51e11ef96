/*
 * Carries one date for a header row, set at construction, without change notification.
 */
using System;

namespace Cricket.App.ViewModels.Items
{
    public class SeriesHeaderViewModel
    {
        public SeriesHeaderViewModel(DateTime dateTime)
        {
            DateTime = dateTime;
        }

        public DateTime DateTime { get; set; }
    }
}
