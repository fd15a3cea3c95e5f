/*
 * Nesting modes, from Unknown at zero and None at one through MultipleJobs at five.
 */
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace De.Lantavo.Common
{
    public enum ScpNestMode
    {
        Unknown,
        None,
        Copies,
        InOrder,
        Reorder,
        MultipleJobs
    }
}
