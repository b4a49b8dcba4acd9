using System;

namespace OptinManager.Shared
{
    public static class ExceptionExtensions
    {
        /// <summary>
        /// The exception's message with its inner exceptions' messages.
        /// </summary>
        public static string GetDetail(this Exception exception)
        {
            var detail = exception.Message;
            for (var inner = exception.InnerException; inner != null; inner = inner.InnerException)
            {
                detail += " " + inner.Message;
            }
            return detail;
        }
    }
}
