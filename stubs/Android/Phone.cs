// Stand-in for the Android phone that hosts the app. It starts the activity marked MainLauncher
// on its own main thread, as the launcher does, and plays the part of Xamarin.Forms' Android
// renderers: it marks the pages it shows as platform-enabled, sends Appearing and Disappearing as
// pages and tabs are shown and hidden, realizes list items through their templates (parented to
// their list), draws custom views through their registered renderer and shows alerts and action
// sheets. The screen is plain text: once nothing is loading, the page on top is printed with its
// title, its tab bars (the selected tab in brackets) and its content; list items, table cells,
// ads and dialog buttons are numbered. Actions, one a line: a tab's name, a number, back,
// refresh, quit; an empty line prints the screen again. Timers run on the phone's clock, which
// moves in real time when run by hand and only through AdvanceTime under test.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Threading;
using Android.App;
using Android.Content;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Platform.Android;

namespace Android
{
    public sealed class Phone : IDisposable
    {
        private static readonly TimeSpan LoadingTimeout = TimeSpan.FromSeconds(15);

        private readonly BlockingCollection<Action> _queue = new BlockingCollection<Action>();
        private readonly Thread _mainThread;
        private readonly List<(TimeSpan Due, TimeSpan Interval, Func<bool> Callback)> _timers = new List<(TimeSpan, TimeSpan, Func<bool>)>();
        private readonly List<Page> _shown = new List<Page>();
        private readonly List<(string Title, string Message, string[] Buttons, Action<int> Answer)> _dialogs = new List<(string, string, string[], Action<int>)>();
        private readonly List<Action> _targets = new List<Action>();
        private readonly ConditionalWeakTable<VisualElement, IVisualElementRenderer> _renderers = new ConditionalWeakTable<VisualElement, IVisualElementRenderer>();
        private readonly ConditionalWeakTable<CollectionView, Dictionary<int, (object Item, View View)>> _itemViews = new ConditionalWeakTable<CollectionView, Dictionary<int, (object, View)>>();
        private readonly List<Exception> _crashes = new List<Exception>();
        private Timer _clockPump;
        private TimeSpan _now;

        private Phone()
        {
            Current = this;
            _mainThread = new Thread(() =>
            {
                SynchronizationContext.SetSynchronizationContext(new MainThreadContext(this));
                foreach (var action in _queue.GetConsumingEnumerable())
                    Execute(action);
            }) { IsBackground = true, Name = "main" };
            _mainThread.Start();
        }

        public static Phone Current { get; private set; }

        public Context Context { get; internal set; }

        public Application Application { get; private set; }

        public string Screen { get; private set; }

        internal bool IsInvokeRequired => Thread.CurrentThread != _mainThread;

        /// <summary>
        /// Starts the activity marked MainLauncher in the app's assembly and shows its first screen.
        /// </summary>
        public static Phone Start(Assembly app)
        {
            var phone = new Phone();
            phone.OnMain(() =>
            {
                var type = app.GetTypes().Single(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
                var activity = (Activity)Activator.CreateInstance(type);
                activity.Create(null);
                phone.Application = (activity as FormsAppCompatActivity)?.Application;
                // Alerts and action sheets queue up and are answered one at a time, by number or
                // by button text, instead of showing as native dialogs. For an alert with Accept
                // "Yes" and Cancel "No", answering 1 gives true and 2 gives false.
                MessagingCenter.Subscribe<Page, AlertArguments>(phone, Page.AlertSignalName, (page, alert) =>
                    phone._dialogs.Add((alert.Title, alert.Message, new[] { alert.Accept, alert.Cancel }.Where(b => b != null).ToArray(),
                        i => alert.SetResult(alert.Accept != null && i == 0))));
                MessagingCenter.Subscribe<Page, ActionSheetArguments>(phone, Page.ActionSheetSignalName, (page, sheet) =>
                {
                    var buttons = sheet.Buttons.Concat(new[] { sheet.Destruction, sheet.Cancel }).Where(b => b != null).ToArray();
                    phone._dialogs.Add((sheet.Title, null, buttons, i => sheet.SetResult(buttons[i])));
                });
                return 0;
            });
            phone.Settle();
            return phone;
        }

        /// <summary>
        /// Runs the app by hand: reads one action a line and prints the screen after each.
        /// </summary>
        public static void Run(Assembly app, TextReader input, TextWriter output)
        {
            using (var phone = Start(app))
            {
                var clock = System.Diagnostics.Stopwatch.StartNew();
                phone._clockPump = new Timer(_ => phone.Post(() => phone.RunTimers(clock.Elapsed)), null, 10, 10);
                output.WriteLine(phone.Screen);
                string line;
                while ((line = input.ReadLine()) != null && line.Trim() != "quit")
                    output.WriteLine(phone.Perform(line));
            }
        }

        /// <summary>
        /// Does what the user asks and returns the screen once nothing is loading.
        /// </summary>
        public string Perform(string action)
        {
            var message = OnMain(() => Act(action.Trim()));
            Settle();
            return message == null ? Screen : message + "\n" + Screen;
        }

        /// <summary>
        /// Moves the phone's clock on, running the timers that fall due in order.
        /// </summary>
        public string AdvanceTime(TimeSpan span)
        {
            OnMain(() => { RunTimers(_now + span); return 0; });
            Settle();
            return Screen;
        }

        public void Dispose()
        {
            _clockPump?.Dispose();
            OnMain(() =>
            {
                MessagingCenter.Unsubscribe<Page, AlertArguments>(this, Page.AlertSignalName);
                MessagingCenter.Unsubscribe<Page, ActionSheetArguments>(this, Page.ActionSheetSignalName);
                return 0;
            });
            _queue.CompleteAdding();
        }

        internal void Post(Action action)
        {
            if (!_queue.IsAddingCompleted)
                _queue.Add(action);
        }

        internal void StartTimer(TimeSpan interval, Func<bool> callback)
        {
            lock (_timers)
                _timers.Add((_now + interval, interval, callback));
        }

        private void Execute(Action action)
        {
            try
            {
                action();
            }
            catch (Exception exception)
            {
                // On Android an uncaught exception on the main thread ends the app. Here it is
                // only recorded, and the pending OnMain call and every later one throw
                // InvalidOperationException with the first recorded exception inside.
                _crashes.Add(exception);
            }
        }

        private T OnMain<T>(Func<T> function)
        {
            var result = default(T);
            using (var done = new ManualResetEventSlim())
            {
                Post(() =>
                {
                    try
                    {
                        result = function();
                    }
                    finally
                    {
                        done.Set();
                    }
                });
                done.Wait();
            }
            if (_crashes.Count > 0)
                throw new InvalidOperationException("The app stopped.", _crashes[0]);
            return result;
        }

        /// <summary>
        /// Unlike Device.StartTimer on a device, timers fire only as this clock is moved, by Run's
        /// pump or by AdvanceTime, and the queue is drained after each run. For example,
        /// AdvanceTime of 50 ms runs a 16 ms timer that keeps returning true at 16, 32 and 48 ms.
        /// </summary>
        private void RunTimers(TimeSpan until)
        {
            while (true)
            {
                (TimeSpan Due, TimeSpan Interval, Func<bool> Callback) timer;
                lock (_timers)
                {
                    if (_timers.Count == 0 || _timers.Min(t => t.Due) > until)
                        break;
                    timer = _timers.OrderBy(t => t.Due).First();
                    _timers.Remove(timer);
                }
                _now = timer.Due;
                if (timer.Callback())
                    StartTimer(timer.Interval, timer.Callback);
                while (_queue.TryTake(out var queued))
                    Execute(queued);
            }
            _now = until;
        }

        /// <summary>
        /// Waits until the main thread is idle and no list on show is refreshing, then prints.
        /// </summary>
        private void Settle()
        {
            var deadline = DateTime.UtcNow + LoadingTimeout;
            var idleTimes = 0;
            while (idleTimes < 2 && DateTime.UtcNow < deadline)
            {
                Thread.Sleep(20);
                // Drawing may start work of its own (an ad loading), so it counts as a step too.
                idleTimes = OnMain(() =>
                {
                    var quiet = ShowPages();
                    Screen = Render();
                    return quiet && _queue.Count == 0;
                }) ? idleTimes + 1 : 0;
            }
        }

        private IEnumerable<Page> VisiblePages()
        {
            var page = Application?.MainPage;
            if (page is Shell shell)
            {
                yield return shell;
                var section = shell.CurrentItem?.CurrentItem;
                page = section == null ? null
                    : section.Stack.Count > 1 ? section.Stack.Last()
                    : ((IShellContentController)section.CurrentItem).GetOrCreateContent();
            }
            for (; page != null; page = (page as TabbedPage)?.CurrentPage)
                yield return page;
        }

        /// <summary>
        /// Sends Disappearing to the pages no longer on show and Appearing to the new ones; true
        /// when nothing on show is loading.
        /// </summary>
        private bool ShowPages()
        {
            // Appearing and Disappearing are sent only when Settle redraws, not at the moment of
            // navigation. Pages that left are told first, the most recently shown first, before
            // the new pages appear.
            var visible = VisiblePages().ToList();
            foreach (var page in _shown.Except(visible).Reverse().ToList())
            {
                _shown.Remove(page);
                page.SendDisappearing();
            }
            foreach (var page in visible.Except(_shown).ToList())
            {
                _shown.Add(page);
                page.IsPlatformEnabled = true;
                page.SendAppearing();
            }
            return !visible.SelectMany(Descendants).OfType<RefreshView>().Any(r => r.IsRefreshing);
        }

        private static IEnumerable<Element> Descendants(Element element) =>
            new[] { element }.Concat(((IElementController)element).LogicalChildren.SelectMany(Descendants));

        private string Act(string action)
        {
            if (_dialogs.Count > 0)
            {
                var dialog = _dialogs[0];
                var index = int.TryParse(action, out var number) ? number - 1 : Array.IndexOf(dialog.Buttons, action);
                if (index < 0 || index >= dialog.Buttons.Length)
                    return "Answer the dialog first.";
                _dialogs.RemoveAt(0);
                dialog.Answer(index);
                return null;
            }
            var pages = VisiblePages().ToList();
            var top = pages.Last();
            if (action.Length == 0)
                return null;
            if (int.TryParse(action, out var target) && target >= 1 && target <= _targets.Count)
            {
                _targets[target - 1]();
                return null;
            }
            if (action == "back")
            {
                if (pages.Count > 1 && pages[0] is Shell shell && shell.CurrentItem.CurrentItem.Stack.Count > 1)
                    shell.Navigation.PopAsync();
                return null;
            }
            if (action == "refresh")
            {
                var refreshView = Descendants(top).OfType<RefreshView>().FirstOrDefault();
                if (refreshView != null)
                    refreshView.IsRefreshing = true;
                return null;
            }
            foreach (var tabbed in pages.OfType<TabbedPage>().Reverse())
            {
                var tab = tabbed.Children.FirstOrDefault(c => string.Equals(c.Title, action, StringComparison.OrdinalIgnoreCase));
                if (tab != null)
                {
                    tabbed.CurrentPage = tab;
                    return null;
                }
            }
            if (pages[0] is Shell root && Shell.GetTabBarIsVisible(top))
            {
                var section = root.CurrentItem.Items.FirstOrDefault(s => string.Equals(s.Title, action, StringComparison.OrdinalIgnoreCase));
                if (section != null)
                {
                    root.CurrentItem.CurrentItem = section;
                    return null;
                }
            }
            return $"Unknown action: {action}";
        }

        private string Render()
        {
            _targets.Clear();
            var pages = VisiblePages().ToList();
            var top = pages.Last();
            var lines = new List<string> { $"== {pages.First(p => !(p is Shell)).Title} ==" };
            if (pages[0] is Shell shell && Shell.GetTabBarIsVisible(top))
                lines.Add(TabBar(shell.CurrentItem.Items.Select(s => s.Title), shell.CurrentItem.CurrentItem.Title));
            foreach (var tabbed in pages.OfType<TabbedPage>())
                lines.Add(TabBar(tabbed.Children.Select(c => c.Title), tabbed.CurrentPage?.Title));
            lines.AddRange(Lines(top));
            foreach (var dialog in _dialogs.Take(1))
            {
                lines.Add($"-- {dialog.Title ?? "Choose"} --");
                if (!string.IsNullOrEmpty(dialog.Message))
                    lines.Add(dialog.Message);
                lines.AddRange(dialog.Buttons.Select((b, i) => $"{i + 1}. {b}"));
            }
            return string.Join("\n", lines);
        }

        private static string TabBar(IEnumerable<string> titles, string selected) =>
            string.Join(" | ", titles.Select(t => t == selected ? $"[{t}]" : t));

        private List<string> Lines(Element element)
        {
            if (element is VisualElement visual && !visual.IsVisible)
                return new List<string>();
            switch (element)
            {
                case TabbedPage _:
                    return new List<string>();
                case Label label:
                    // Icon-font glyphs (private use characters) draw as icons, not text.
                    var text = Regex.Replace(LabelText(label), "[\uE000-\uF8FF]", "");
                    return text.Split('\n').Select(l => l.Trim()).Where(l => l.Length > 0).ToList();
                case ProgressBar progress:
                    var filled = (int)Math.Round(Math.Max(0, Math.Min(1, progress.Progress)) * 20);
                    return new List<string> { "[" + new string('#', filled) + new string('.', 20 - filled) + "]" };
                case CollectionView list:
                    return ListLines(list);
                case TableView table:
                    return TableLines(table);
                case View view when Registrar.Registered.GetHandlerType(view.GetType()) != null:
                    // Each view gets one renderer, kept while the view is alive and never disposed
                    // here; Xamarin.Forms on Android disposes a renderer once its view is removed.
                    var renderer = _renderers.GetValue(view, v =>
                    {
                        var created = Registrar.Registered.GetHandlerForObject<IVisualElementRenderer>(v, Context);
                        created.SetElement(v);
                        return created;
                    });
                    _targets.Add(() => renderer.NativeView?.PerformClick());
                    return new List<string> { $"{_targets.Count}. {renderer.NativeView}" };
                case Grid grid:
                    return grid.Children.GroupBy(Grid.GetRow).OrderBy(g => g.Key)
                        .SelectMany(row => Row(row.OrderBy(Grid.GetColumn))).ToList();
                case StackLayout stack when stack.Orientation == StackOrientation.Horizontal:
                    return Row(stack.Children);
                default:
                    return ((IElementController)element).LogicalChildren.SelectMany(Lines).ToList();
            }
        }

        /// <summary>
        /// Views side by side: their first lines share a line, then their second lines, and so on.
        /// </summary>
        private List<string> Row(IEnumerable<View> views)
        {
            var cells = views.Select(Lines).Where(l => l.Count > 0).ToList();
            return Enumerable.Range(0, cells.Select(c => c.Count).DefaultIfEmpty(0).Max())
                .Select(i => string.Join("  ", cells.Where(c => c.Count > i).Select(c => c[i]))).ToList();
        }

        private static string LabelText(Label label)
        {
            var text = label.FormattedText != null
                ? string.Concat(label.FormattedText.Spans.Select(s => s.Text))
                : label.Text ?? "";
            if (label.TextType != TextType.Html)
                return text;
            // Android would draw the HTML. Here newlines with their spaces become one space, each
            // <br> becomes a line break, other tags are dropped and entities are decoded, so
            // "<b>4</b> &amp; out<br/>next" prints as "4 & out" and then "next".
            text = Regex.Replace(Regex.Replace(text, @"\s*\n\s*", " "), "<br ?/?>", "\n");
            return WebUtility.HtmlDecode(Regex.Replace(text, "<[^>]+>", ""));
        }

        private List<string> ListLines(CollectionView list)
        {
            var items = list.ItemsSource?.Cast<object>().ToList() ?? new List<object>();
            if (items.Count == 0)
            {
                if (list.EmptyView is View empty)
                {
                    empty.Parent = list;
                    return Lines(empty);
                }
                return new List<string> { list.EmptyView?.ToString() ?? "" };
            }
            var views = _itemViews.GetOrCreateValue(list);
            var lines = new List<string>();
            // Views are made for every item, not only for the rows on screen as on Android. A held
            // view is reused only for the very same item object, so a list rebuilt with new but
            // equal items gets new views.
            for (var index = 0; index < items.Count; index++)
            {
                var item = items[index];
                // A position keeps its view while it holds the same item, as a recycled row would.
                var view = views.TryGetValue(index, out var held) && held.Item == item ? held.View : null;
                if (view == null)
                {
                    var template = list.ItemTemplate is DataTemplateSelector selector ? selector.SelectTemplate(item, list) : list.ItemTemplate;
                    view = (View)template.CreateContent();
                    view.Parent = list;
                    view.BindingContext = item;
                    views[index] = (item, view);
                }
                var itemLines = Lines(view);
                if (itemLines.Count == 0)
                    continue;
                _targets.Add(() =>
                {
                    if (list.SelectionMode != SelectionMode.None)
                        list.SelectedItem = item;
                });
                lines.Add($"{_targets.Count}. {itemLines[0]}");
                lines.AddRange(itemLines.Skip(1).Select(l => "   " + l));
            }
            return lines;
        }

        private List<string> TableLines(TableView table)
        {
            var lines = new List<string>();
            foreach (var section in table.Root)
            {
                if (!string.IsNullOrEmpty(section.Title))
                    lines.Add(section.Title);
                foreach (var cell in section.OfType<TextCell>())
                {
                    _targets.Add(() => cell.Command?.Execute(cell.CommandParameter));
                    lines.Add($"{_targets.Count}. {cell.Text}");
                }
            }
            return lines;
        }

        private sealed class MainThreadContext : SynchronizationContext
        {
            private readonly Phone _phone;

            public MainThreadContext(Phone phone)
            {
                _phone = phone;
            }

            public override void Post(SendOrPostCallback callback, object state) => _phone.Post(() => callback(state));
        }
    }
}
