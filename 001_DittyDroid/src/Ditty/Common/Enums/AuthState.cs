namespace Ditty.Common.Enums
{
    public enum AuthState
    {
        Success,

        TimeOutError, 
        NonRequestError, 
        UnknownError,

        EmailNotFound, 
        InvalidPassword,

        // used for adding more extensive error reporting
        EmailExists,
        WeakPassword,
    }
}
