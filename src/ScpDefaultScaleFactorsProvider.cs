using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace De.Lantavo.Common
{
    /// <summary>
    /// The  default provider for scale factors.
    /// </summary>
    public class ScpDefaultScaleFactorsProvider : IScpScaleFactorsProvider
    {
        /// <summary>
        /// The scale factors.
        /// </summary>
        public IEnumerable<double> ScaleFactors { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="ScpDefaultScaleFactorsProvider"/> class.
        /// </summary>
        #pragma warning disable CA1053 // Static holder types should not have constructors
        public ScpDefaultScaleFactorsProvider ()
        #pragma warning restore CA1053 // Static holder types should not have constructors
        {
            this.ScaleFactors = new ObservableCollection<double>
            {
                0.25,
                0.354,
                0.5,
                0.667,
                0.707,
                1.0,
                1.414,
                1.5,
                2.0,
                2.828,
                4.0,
                5.657,
                8.0
            };
        }
    }
}
