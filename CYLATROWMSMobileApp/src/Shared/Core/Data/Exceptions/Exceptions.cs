namespace CYLATRO.MobileApp.Shared.Core.Data.Exceptions
{
    using System;

    /// <summary>
    /// The server or a data source answered with an error that the user can read.
    /// </summary>
    public class DataProviderException : Exception
    {
        public DataProviderException(string message, Exception innerException = null)
            : base(message, innerException)
        { }

        public string ErrorId { get; set; }
    }

    public class ConnectionFailedException : Exception
    {
        public ConnectionFailedException(string message, Exception innerException = null)
            : base(message, innerException)
        { }
    }

    public class UnauthorizedException : Exception
    {
        public UnauthorizedException()
            : base("Unauthorized")
        { }
    }

    public class NotFoundException : Exception
    {
        public NotFoundException(string message)
            : base(message)
        { }
    }

    public class ForbiddenContentException : Exception
    {
        public ForbiddenContentException(string message)
            : base(message)
        { }

        public string Index { get; set; }

        public string Content { get; set; }
    }
}
