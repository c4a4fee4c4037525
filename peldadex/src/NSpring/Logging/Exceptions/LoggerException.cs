using System;

namespace NSpring.Logging.Exceptions
{
    /// <summary>
    /// An exception that occurred inside a logger, passed to an IExceptionHandler.
    /// </summary>
    public class LoggerException : Exception
    {
    }
}
