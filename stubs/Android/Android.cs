// Stand-in for the parts of Mono.Android that XTxT calls (Android can't run here):
// a toast is shown by printing its message on standard output.
using System;

namespace Android.Content
{
    public class Context { }
}

namespace Android.App
{
    public static class Application
    {
        public static Content.Context Context { get; } = new Content.Context();
    }
}

namespace Android.Widget
{
    public enum ToastLength { Short, Long }

    public class Toast
    {
        readonly string text;

        Toast(string text) { this.text = text; }

        /// <summary>
        /// The context and the duration are ignored here.
        /// </summary>
        public static Toast MakeText(Content.Context context, string text, ToastLength duration) => new Toast(text);

        public void Show() => Console.WriteLine(text);
    }
}
