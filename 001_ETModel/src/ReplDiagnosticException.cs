using System;

namespace ETModel
{
    /// <summary>
    /// An expected console diagnostic (a mistyped name, a syntax error, a failed check). The
    /// console prints only its message; any other exception is printed with its stack.
    /// </summary>
    public class ReplDiagnosticException : FormatException
    {
        public ReplDiagnosticException(string message) : base(message)
        {
        }

        public ReplDiagnosticException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
