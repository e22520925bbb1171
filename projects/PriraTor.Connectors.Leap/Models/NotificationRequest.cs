using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace PriraTor.Connectors.Leap.Models
{
    /// <summary>
    /// A request to send a notification to the user
    /// </summary>
    [DataContract]
    public class NotificationRequest
    {
        /// <summary>
        /// Gets or Sets FirmId
        /// </summary>
        [DataMember(Name = "firmId", EmitDefaultValue = false)]
        public Guid? FirmId { get; set; }

        /// <summary>
        /// Gets or Sets SenderId
        /// </summary>
        [DataMember(Name = "senderId", EmitDefaultValue = false)]
        public Guid? SenderId { get; set; }

        /// <summary>
        /// Gets or Sets Topic
        /// </summary>
        [DataMember(Name = "topic", EmitDefaultValue = false)]
        public string Topic { get; set; }

        /// <summary>
        /// Gets or Sets StaffId
        /// </summary>
        [DataMember(Name = "staffId", EmitDefaultValue = false)]
        public Guid? StaffId { get; set; }

        /// <summary>
        /// Gets or Sets Entity
        /// </summary>
        [DataMember(Name = "entity", EmitDefaultValue = false)]
        public NotificationEntity Entity { get; set; }

        /// <summary>
        /// Gets or Sets Title
        /// </summary>
        [DataMember(Name = "title", EmitDefaultValue = false)]
        public string Title { get; set; }

        /// <summary>
        /// Gets or Sets Body
        /// </summary>
        [DataMember(Name = "body", EmitDefaultValue = false)]
        public string Body { get; set; }

        /// <summary>
        /// Gets or Sets VisibleDate
        /// </summary>
        [DataMember(Name = "visibleDate", EmitDefaultValue = false)]
        public DateTime? VisibleDate { get; set; }

        /// <summary>
        /// Gets or Sets Format
        /// </summary>
        [DataMember(Name = "format", EmitDefaultValue = false)]
        public string Format { get; set; }

        /// <summary>
        /// Gets or Sets TitleTemplate
        /// </summary>
        [DataMember(Name = "titleTemplate", EmitDefaultValue = false)]
        public string TitleTemplate { get; set; }

        /// <summary>
        /// Gets or Sets BodyTemplate
        /// </summary>
        [DataMember(Name = "bodyTemplate", EmitDefaultValue = false)]
        public string BodyTemplate { get; set; }

        /// <summary>
        /// Gets or Sets ContextExtra
        /// </summary>
        [DataMember(Name = "contextExtra", EmitDefaultValue = false)]
        public object ContextExtra { get; set; }
    }

}
