namespace De.Lantavo.Common
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// Denotes a request for a specific instance of a specific type of template.
    /// </summary>
    [DataContract]
    public class LantavoTemplateRequestOption
    {
        /// <summary>
        /// The type of the requested template matching this request.
        /// </summary>
        [DataMember]
        public LantavoTemplateType RequestedTemplateType { get; set; }

        /// <summary>
        /// The ID of the requested template matching this request.
        /// </summary>
        [DataMember]
        public Guid TemplateId { get; set; }

        /// <summary>
        /// The type of the job the template represented by 
        /// <see cref="TemplateId"/> should be used in.
        /// </summary>
        [DataMember]
        public ScpJobTypes JobType { get; set; }
        
        /// <summary>
        /// Whether a working template should be built for this request.
        /// </summary>
        [DataMember]
        public bool CreateWorkingTemplate { get; set; }
    }
}
