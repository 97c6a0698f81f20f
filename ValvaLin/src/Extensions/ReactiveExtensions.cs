using System;
using System.Reactive.Linq;

namespace ValvaLin.Extensions
{
    public static class ReactiveExtensions
    {
        /// <summary>
        /// Passes every item on, in order, but at most one per interval: an item that arrives
        /// sooner after the previous one waits. Nothing is dropped.
        /// </summary>
        public static IObservable<T> Regulate<T>(this IObservable<T> source, TimeSpan interval)
        {
            return source
                .Select(item => Observable.Return(item).Concat(Observable.Empty<T>().Delay(interval)))
                .Concat();
        }
    }
}
