// The phone's part: creates XTxT's App, shows its pages as text and passes typed commands to them.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Xamarin.Forms;

namespace XTxT.Example
{
    public class Phone
    {
        /// <summary>
        /// Every page action runs inside this context, so continuations posted by awaits in async
        /// void handlers run before Command or the constructor returns.
        /// </summary>
        readonly UiThread ui = new UiThread();

        public Phone()
        {
            ui.Run(() => App = new App());
            // App.MainPage is read only after the first Run has returned, so App is set by then;
            // SendAppearing reaches the Home page, whose async OnAppearing finishes inside this
            // Run.
            ui.Run(App.MainPage.SendAppearing);
        }

        public App App { get; private set; }
        MasterDetailPage Main => (MasterDetailPage)App.MainPage;
        public Page Current => ((NavigationPage)Main.Detail).CurrentPage;

        /// <summary>select NAME N, tap NAME, type NAME TEXT or pick NAME N; its handlers run to their end.</summary>
        public void Command(string line)
        {
            // Splitting into at most three parts lets typed text keep its spaces: "type Cara_ori A
            // B D" gives type, Cara_ori and "A B D".
            ui.Run(() => Do(line.Trim().Split(new[] { ' ' }, 3)));
        }

        void Do(string[] words)
        {
            // The shown detail page is searched before the menu, each depth-first, and the first
            // element with that StyleId wins; hidden views and their children are never found.
            var element = Find(Current, words[1]) ?? Find(Main.Master, words[1])
                ?? throw new ArgumentException($"no element named {words[1]}");
            switch (words[0])
            {
                case "select":
                    var list = (ListView)element;
                    // Picks by position in ItemsSource; an index past the end throws from
                    // ElementAt.
                    list.SelectedItem = list.ItemsSource.Cast<object>().ElementAt(int.Parse(words[2]));
                    break;
                case "tap": ((Button)element).SendClicked(); break;
                case "type": ((InputView)element).Text = words.Length > 2 ? words[2] : ""; break;
                case "pick": ((Picker)element).SelectedIndex = int.Parse(words[2]); break;
                default: throw new ArgumentException($"unknown command {words[0]}");
            }
        }

        public string Screen() =>
            $"== {Current.Title} ==\n" + string.Concat(Tree(Current).Select(Show));

        static Element Find(Page page, string name) => Tree(page).FirstOrDefault(e => e.StyleId == name);

        /// <summary>
        /// Pre-order walk; a null child, or a View whose IsVisible is false, adds nothing, not even
        /// its children.
        /// </summary>
        static IEnumerable<Element> Tree(Element element) =>
            element == null || (element as View)?.IsVisible == false ? Enumerable.Empty<Element>()
            : new[] { element }.Concat(element.LogicalChildren.SelectMany(Tree));

        static string Show(Element element)
        {
            switch (element)
            {
                case Label label: return label.Text + "\n";
                case InputView input: return $"{input.StyleId}: {input.Text}\n";
                case Button button: return $"[{button.Text}] {button.StyleId}\n";
                case Picker picker:
                    return $"{picker.StyleId}:\n" + string.Concat(picker.ItemsSource.Cast<object>().Select((item, i) =>
                        $"  {i}. {item}{(i == picker.SelectedIndex ? " *" : "")}\n"));
                case ListView list:
                    // Each item is shown through a new cell from ItemTemplate bound to that item,
                    // with the cell's label texts joined, e.g. "  0. Secret / Ann"; a null
                    // ItemsSource leaves only the name line.
                    return $"{list.StyleId}:\n" + string.Concat((list.ItemsSource ?? new object[0]).Cast<object>().Select((item, i) =>
                    {
                        var cell = (Element)list.ItemTemplate.CreateContent();
                        cell.BindingContext = item;
                        return $"  {i}. " + string.Join(" / ", Tree(cell).OfType<Label>().Select(l => l.Text)) + "\n";
                    }));
                default: return "";
            }
        }

        /// <summary>The UI thread: runs what async handlers post to it until none of them has work left.</summary>
        class UiThread : SynchronizationContext
        {
            readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();
            int running;

            public override void Post(SendOrPostCallback d, object state) => queue.Add(() => d(state));
            /// <summary>
            /// Async void methods call these while this context is current, so running counts
            /// handlers that have not finished yet.
            /// </summary>
            public override void OperationStarted() => Interlocked.Increment(ref running);
            public override void OperationCompleted() => Interlocked.Decrement(ref running);

            public void Run(Action action)
            {
                var previous = Current;
                SetSynchronizationContext(this);
                try
                {
                    // Queued continuations then run until no async void method is running and none
                    // is queued; Take waits if a handler awaits work on another thread. An
                    // exception from an async void handler is posted here and rethrown by its
                    // queued call.
                    action();
                    while (running > 0 || queue.Count > 0) queue.Take()();
                }
                finally { SetSynchronizationContext(previous); }
            }
        }
    }
}
