using System;

namespace Belsavel.Core.API
{
    /// <summary>
    /// Compatibility wrappers: every overload builds a RequestBuilder and performs it, some with an
    /// observer.
    /// </summary>
    public static class IStormAPIExtensions
    {
        #pragma warning disable 618
        [Obsolete("Use RequestBuilder.MakeWithMessage<T>().Perform(stormAPI)")]
        public static void PerformRequest<T>(this IStormAPI stormAPI) where T : IAPIRequest, new()
        {
            RequestBuilder.WithMessage<T>().Perform();
        }
        #pragma warning restore 618

        /// <summary>
        /// this method allows you to specify an observer to handle the callbacks
        /// </summary>
        /// <param name="stormAPI">Storm API.</param>
        /// <param name="observer">Observer for the callbacks.</param>
        /// <typeparam name="T">Type of the request.</typeparam>
        [Obsolete("Use RequestBuilder")]
        public static void PerformRequest<T>(this IStormAPI stormAPI, IAPIRequestObserver observer) where T : IAPIRequest, new()
        {
            // Creates a new T through the new() constraint, so callers cannot set its fields
            // first.
            var requestBuilder = RequestBuilder.WithMessage<T>();
            requestBuilder
                .WithObserver(observer)
                .Perform();
        }


        /// <summary>
        /// General method for making a request
        /// Use this method if the type of the API is not determined at the compile time.
        /// 
        /// The API observer can be specified separately for the each request message, so
        /// it is not necessary to use the API with the observer
        /// </summary>
        /// <param name="stormAPI">Storm API.</param>
        /// <param name="requestMessage">Request message</param>
        /// <typeparam name="T">Type of the request.</typeparam>
        [Obsolete("Use RequestBuilder")]
        public static void PerformRequest<T>(this IStormAPI stormAPI, T requestMessage) where T : IAPIRequest
        {
            // Takes a message that is already built, so T needs no parameterless constructor.
            var requestBuilder = new RequestBuilder(requestMessage);
            requestBuilder.Perform();
        }

        /// <summary>
        /// General method for making a request with a custom observer
        /// Use this method if the type of the API is not determined at the compile time.
        /// 
        /// The API observer can be specified separately for the each request message, so
        /// it is not necessary to use the API with the observer
        /// </summary>
        /// <param name="stormAPI">Storm API.</param>
        /// <param name="requestMessage">Request message</param>
        /// <param name="observer">Observer for the callbacks.</param>
        /// <typeparam name="T">Type of the request.</typeparam>
        [Obsolete("Use RequestBuilder")]
        public static void PerformRequest<T>(this IStormAPI stormAPI, T requestMessage, IAPIRequestObserver observer) 
            where T : IAPIRequest
        {
            // Same as the overload above, but callbacks go to the given observer.
            var requestBuilder = new RequestBuilder(requestMessage);
            requestBuilder
                .WithObserver(observer)
                .Perform();
        }
    }
}
