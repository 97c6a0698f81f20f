/*
 * Two attributes for fields, such as enum members, that attach an error message and an exception
 * type; each value is set once by its constructor and is read-only afterwards.
 */
using System;

namespace Garnero
{
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class LorviniaErrorMessageAttribute : Attribute
    {
        public LorviniaErrorMessageAttribute(string message) { Message = message; }
        public string Message { get; private set; }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class LorviniaExceptionTypeAttribute : Attribute
    {
        public LorviniaExceptionTypeAttribute(Type exceptionType) { ExceptionType = exceptionType; }
        public Type ExceptionType { get; private set; }
    }
}
