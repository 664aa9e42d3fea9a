namespace Ditty.Firebase.Streaming
{
    /// <summary>
    /// A change of an object that a query streams: inserted or updated, or deleted.
    /// </summary>
    public class FirebaseEvent<T> : FirebaseObject<T>
    {
        public FirebaseEvent(string key, T obj, FirebaseEventType eventType) : base(key, obj)
        {
            EventType = eventType;
        }

        public FirebaseEventType EventType { get; }
    }
}
