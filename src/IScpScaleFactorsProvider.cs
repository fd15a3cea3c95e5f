/*
 * Contract for a type that exposes a sequence of double scale factors.
 */
using System.Collections.Generic;

namespace De.Lantavo.Common
{
    public interface IScpScaleFactorsProvider
    {
        IEnumerable<double> ScaleFactors { get; }
    }
}
