/*
 * Wraps a single DateTime given at construction, which callers may later reassign.
 */
using System;

namespace Cricket.App.ViewModels.Items
{
    public class MatchesHeaderViewModel
    {
        public MatchesHeaderViewModel(DateTime dateTime)
        {
            DateTime = dateTime;
        }

        public DateTime DateTime { get; set; }
    }
}
