using System;
using System.Runtime.InteropServices;

namespace ValvaLin
{
    /// <summary>
    /// A COM failure in a late-bound Outlook call, carrying the name of the method that failed.
    /// </summary>
    [Serializable]
    public class VelviZoCOMException : Exception
    {
        public VelviZoCOMException(string methodName, COMException innerException)
            : base(string.Format("Outlook call {0} failed: {1}", methodName, innerException.Message), innerException)
        {
            MethodName = methodName;
            ErrorCode = innerException.ErrorCode;
        }

        public string MethodName { get; }

        public int ErrorCode { get; }
    }
}
