using Newtonsoft.Json;

namespace Ditty.Firebase.Streaming
{
    public enum FirebaseEventType
    {
        // the serialization of these values are relevant within the domain of FirebaseDatabase
        InsertOrUpdate,
        Delete
    }

    enum FirebaseServerEventType : int
    {
        Put, //inserts and updates are being sent as put
        Patch,
        KeepAlive,
        Cancel,
        AuthRevoked
    }
}
