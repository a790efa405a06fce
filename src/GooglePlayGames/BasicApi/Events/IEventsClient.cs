namespace GooglePlayGames.BasicApi.Events
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Represents supported types of <see cref="IEvent"/> visibility in the UI.
    /// </summary>
    public enum EventVisibility
    {
        /// <summary>
        /// Indicates that this <see cref="IEvent"/> should be hidden from
        /// any UI display.
        /// </summary>
        Hidden = 1,

        /// <summary>
        /// Indicates that this <see cref="IEvent"/> should be revealed in
        /// UI displays.
        /// </summary>
        Revealed = 2
    }

    /// <summary>
    /// Interface for reporting and fetching <see cref="IEvent"/>s to/from
    /// the server.
    ///
    /// See the <a href="https://developers.google.com/games/services/ios/events">Events</a>
    /// developer's guide for more details.
    ///
    /// Instances are obtained via <see cref="GooglePlayGames.PlayGamesPlatform.Events"/>.
    /// </summary>
    public interface IEventsClient
    {
        /// <summary>
        /// Asynchronously fetches all events visible to the current player.
        /// </summary>
        ///
        /// <param name="source">Source of the data.
        /// The options are :</param>
        /// <param name="callback">Callback to be invoked after the event data
        /// is loaded.</param>
        void FetchAllEvents(DataSource source, Action<ResponseStatus, List<IEvent>> callback);

        /// <summary>
        /// Asynchronously fetches information about the event with the given id.
        ///
        /// <para><b>See</b> The Requirements section of the <a
        /// href="https://developers.google.com/games/services/android/events">Events Android developer's guide</a>
        /// for information about use of this method and asynchronous callback invocation.</para>
        /// </summary>
        ///
        /// <param name="source">Source of the data.</param>
        /// <param name="eventId">Identifier of the event to load.</param>
        /// <param name="callback">Callback to be invoked after the event data
        /// is loaded.</param>
        void FetchEvent(DataSource source, string eventId, Action<ResponseStatus, IEvent> callback);

        /// <summary>
        /// Increments an event with the specified number of steps.  The updated
        /// count for this event will be synchronized to the server when connectivity is
        /// available.  This method returns immediately and does not wait for the player's
        /// current state to be fetched from the server.
        /// <para>
        /// If the increment operation overflows past UINT_MAX for the event,
        /// the local increment will be ignored as an invalid operation.  No error
        /// will be posted to the log in this case.
        /// </para>
        /// </summary>
        ///
        /// <param name="eventId">Identifier of the event to increment.</param>
        /// <param name="stepsToIncrement">The number of steps to increment by.</param>
        void IncrementEvent(string eventId, uint stepsToIncrement);
    }
}
