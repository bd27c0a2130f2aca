// Stand-in for the FastReport library, which no registry here serves: the project only imports the
// namespace FastReport and marks model members with this attribute. The .frx XML is the project's own code.
using System;

namespace FastReport
{
    internal static class StandIn
    {
    }
}

namespace FastReport.Utils.Json.Serialization
{
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class JsonIgnoreAttribute : Attribute
    {
    }
}
