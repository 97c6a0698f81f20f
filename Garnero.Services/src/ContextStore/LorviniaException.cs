/*
 * A RestException that also carries a LorviniaError value; its constructors are internal, so only
 * this assembly creates it.
 */
using Garnero.Services.Rest;
using System;
using System.Xml.Serialization;

namespace Garnero.Services.ContextStore
{
    public sealed class LorviniaException : RestException
    {
        internal LorviniaException(string message, RestErrorType restError, LorviniaError lorviniaError) : base(message, restError)
        {
            LorviniaError = lorviniaError;
        }

        internal LorviniaException(string message, RestErrorType restError, LorviniaError lorviniaError, Exception e) : base(message, restError, e)
        {
            LorviniaError = lorviniaError;
        }

        /// <summary>
        /// Set only by the constructors; LorviniaMethodCall supplies it when it turns a reply
        /// carrying a LorviniaError header into this exception.
        /// </summary>
        public LorviniaError LorviniaError { get; private set; }
    }
}
