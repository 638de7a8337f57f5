using System;

namespace Common
{
    /// <summary>
    /// Thrown by frmHelp when a form has no help; CF.ShowHelp catches it and says the help files
    /// are not installed.
    /// </summary>
    public class ErrorException : Exception
    {
    }
}
