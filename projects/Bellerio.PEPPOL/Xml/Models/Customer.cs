/*
 * Customer XML model, a data contract adding nothing to Contact.
 */
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Bellerio.PEPPOL.Xml.Models;

[DataContract]
public class Customer : Contact;
