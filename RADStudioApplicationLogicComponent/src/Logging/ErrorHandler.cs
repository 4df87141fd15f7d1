using System;

namespace RADStudioApplicationLogicComponent.Logging
{
    /// <summary>
    /// Keeps the last exception a controller caught and writes one line for it to the error stream.
    /// </summary>
    public class ErrorHandler
    {
        private Exception exception;

        public void LogError(string methodName, string objectName, Exception exception)
        {
            Exception = exception;
            Console.Error.WriteLine(objectName + "." + methodName + ": " + exception.Message);
        }

        public Exception Exception
        {
            get { return exception; }
            set { exception = value; }
        }
    }
}
