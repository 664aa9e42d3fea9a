namespace Ditty.Firebase
{
    /// <summary>
    /// An object of a query's answer, with its key.
    /// </summary>
    public class FirebaseObject<T>
    {
        internal FirebaseObject(string key, T obj)
        {
            Key = key;
            Object = obj;
        }

        public string Key { get; }

        public T Object { get; }
    }
}
