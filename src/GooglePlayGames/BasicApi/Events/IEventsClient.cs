/*
 * Declares fetching all events or one event by id, each answered through a status callback, and
 * raising an event's count by a number of steps.
 */
using System;
using System.Collections.Generic;

namespace GooglePlayGames.BasicApi.Events
{
    public interface IEventsClient 
    {
        void FetchAllEvents(DataSource source, Action<ResponseStatus, List<IEvent>> callback);
        void FetchEvent(DataSource source, string eventId, Action<ResponseStatus,
                        IEvent> callback);
        void IncrementEvent(string eventId, uint stepsToIncrement);
    }
}
