/*
 * Publishes events by their type and exposes each event type as an observable stream.
 */
using System;

namespace ValvaLin.Events
{
  public interface IEventPublisher
  {
    void Publish<TEvent>(TEvent sampleEvent);
    IObservable<TEvent> GetEvent<TEvent>();
  }
}
