/*
 * Repeats a callback on the Xamarin.Forms device timer until stopped. Start registers a tick that
 * checks the cancellation source current at that moment. Stop swaps in a fresh source and cancels
 * the old one, so loops begun earlier end on their next tick, while a later Start watches the new
 * source.
 */
using Xamarin.Forms;
using System;
using System.Threading;

namespace Cricket.App.ViewModels.Items
{
    public class CustomTimer
    {
        private readonly Action _callback;
        private readonly TimeSpan _timespan;
        private CancellationTokenSource _cancellation;

        public CustomTimer(TimeSpan timespan, Action callback)
        {
            _timespan = timespan;
            _callback = callback;
            _cancellation = new CancellationTokenSource();
        }

        public bool IsClocking { get; private set; }

        public void Start()
        {
            // The local copy keeps this loop bound to the source that was current when it began,
            // even after Stop replaces the field.
            var cts = _cancellation;

            Device.StartTimer(_timespan, () =>
            {
                if (cts.IsCancellationRequested)
                {
                    IsClocking = false;
                    return false;
                }
                else
                {
                    _callback();
                    // IsClocking turns true only on a tick, not when Start is called, and turns
                    // false on the first tick after Stop.
                    IsClocking = true;
                    return true;
                }
            });
        }

        public void Stop()
        {
            // The old source is swapped out and returned in one atomic step, then cancelled.
            Interlocked.Exchange(ref _cancellation, new CancellationTokenSource()).Cancel();
        }
    }
}
