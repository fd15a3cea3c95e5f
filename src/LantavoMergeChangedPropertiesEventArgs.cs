using System;

namespace De.Lantavo.Common
{
    /// <summary>
    /// Event arguments for merging changed properties.
    /// </summary>
    public class LantavoMergeChangedPropertiesEventArgs : EventArgs
    {
        /// <summary>
        /// Default setup
        /// </summary>
        public LantavoMergeChangedPropertiesEventArgs() : base()
        {
        }
    }
}
