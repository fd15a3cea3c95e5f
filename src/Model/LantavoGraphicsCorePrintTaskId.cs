/*
 * Wraps a print task identifier string in its own type, set only by the constructor.
 */
namespace De.Lantavo.Common.Model {
    public class LantavoGraphicsCorePrintTaskId {
        public string Id {
            get;
            private set;
        }

        /// <summary>
        /// The id is stored as given, with no check for null or empty.
        /// </summary>
        public LantavoGraphicsCorePrintTaskId(string id) {
            this.Id = id;
        }
    }
}
