using System;

namespace Garnero.Services.Rest
{
    // Marker of the REST service interfaces.
    public interface IRestService { }

    public enum RestMethodHttpVerb { Get, Post, Put, Delete }

    // Describes a member's route; nothing reads it at run time.
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class RestMethodAttribute : Attribute
    {
        public RestMethodAttribute(string pathTemplate, RestMethodHttpVerb verb)
        {
            PathTemplate = pathTemplate;
            Verb = verb;
        }
        public string PathTemplate { get; private set; }
        public RestMethodHttpVerb Verb { get; private set; }
        public int MinimumHttpApiLevel { get; set; }
    }
}
