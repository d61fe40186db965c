/*
 * Event client contract: fetch all events, or one by ID, from the chosen DataSource, with each
 * answer delivered to a callback alongside a ResponseStatus; and increment an event by an unsigned
 * step count.
 */
namespace GooglePlayGames.BasicApi.Events
{
    using GooglePlayGames.BasicApi;
    using GooglePlayGames.BasicApi.Events;
    using System;
    using System.Collections.Generic;

    public interface IEventsClient
    {
        void FetchAllEvents(DataSource source, Action<ResponseStatus, List<IEvent>> callback);
        void FetchEvent(DataSource source, string eventId, Action<ResponseStatus, IEvent> callback);
        void IncrementEvent(string eventId, uint stepsToIncrement);
    }
}
