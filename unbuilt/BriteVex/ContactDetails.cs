/*
 * Holds a contact's home, work, mobile and fax numbers and email address, plus three flags for
 * progress SMS, progress email and showing in correspondence. Each property setter stores a new
 * value and calls the inherited OnPropertyChanged with the property's name, but only when the
 * value really differs. The constructors chain from fewest to most arguments, filling omitted
 * strings with empty strings and omitted flags with false. ToString joins the five text values for
 * display.
 */
namespace BriteVex {
    public class ContactDetails : BaseObject {
        /// <summary>
        /// The text fields start as empty strings, so an object that is never assigned returns
        /// empty rather than null; a setter can still store null.
        /// </summary>
        string FHomeTelephone = string.Empty;
        string FWorkTelephone = string.Empty;
        string FMobileTelephone = string.Empty;
        string FFax = string.Empty;
        string FEmail = string.Empty;
        /// <summary>
        /// The three flags take the bool default of false until set.
        /// </summary>
        bool FSendProgressSMS;
        bool FSendProgressEmail;
        bool FShowInCorrespondance;

        /// <summary>
        /// Get/set home telephone number
        /// </summary>
        public string HomeTelephone {
            get { return FHomeTelephone; }
            set {
                // String inequality compares content, so assigning "0123" over "0123" skips both
                // the store and the notification; assigning null over "" counts as a change and
                // notifies.
                if (FHomeTelephone != value) {
                    FHomeTelephone = value;
                    OnPropertyChanged("HomeTelephone");
                }
            }
        }

        /// <summary>
        /// Get/set work telephone number
        /// </summary>
        public string WorkTelephone {
            get { return FWorkTelephone; }
            set {
                if (FWorkTelephone != value) {
                    FWorkTelephone = value;
                    OnPropertyChanged("WorkTelephone");
                }
            }
        }

        /// <summary>
        /// Get/set mobile telephone number
        /// </summary>
        public string MobileTelephone {
            get { return FMobileTelephone; }
            set {
                if (FMobileTelephone != value) {
                    FMobileTelephone = value;
                    OnPropertyChanged("MobileTelephone");
                }
            }
        }

        /// <summary>
        /// Get/set fax telephone number
        /// </summary>
        public string Fax {
            get { return FFax; }
            set {
                if (FFax != value) {
                    FFax = value;
                    OnPropertyChanged("Fax");
                }
            }
        }

        /// <summary>
        /// Get/set email address
        /// </summary>
        public string Email {
            get { return FEmail; }
            set {
                if (FEmail != value) {
                    FEmail = value;
                    OnPropertyChanged("Email");
                }
            }
        }

        public bool SendProgressSMS {
            get { return FSendProgressSMS; }
            set {
                // As with the text properties, assigning the current flag value raises no
                // OnPropertyChanged call.
                if (FSendProgressSMS != value) {
                    FSendProgressSMS = value;
                    OnPropertyChanged("SendProgressSMS");
                }
            }
        }

        public bool SendProgressEmail {
            get { return FSendProgressEmail; }
            set {
                if (FSendProgressEmail != value) {
                    FSendProgressEmail = value;
                    OnPropertyChanged("SendProgressEmail");
                }
            }
        }

        public bool ShowInCorrespondance {
            get { return FShowInCorrespondance; }
            set {
                if (FShowInCorrespondance != value) {
                    FShowInCorrespondance = value;
                    OnPropertyChanged("ShowInCorrespondance");
                }
            }
        }

        /// <summary>
        /// Default Constructor
        /// </summary>
        public ContactDetails()
            : this(string.Empty, string.Empty, string.Empty) { }

        /// <summary>
        /// Telephone-only Constructor
        /// </summary>
        public ContactDetails(string homeTelephone, string workTelephone, string mobileTelephone)
            : this(homeTelephone, workTelephone, mobileTelephone, string.Empty, string.Empty) { }

        /// <summary>
        /// Telephone-And-Fax Constructor
        /// </summary>
        public ContactDetails(string homeTelephone, string workTelephone, string mobileTelephone, string fax, string email)
            : this(homeTelephone, workTelephone, mobileTelephone, fax, email, false, false, false) { }

        /// <summary>
        /// Complete Constructor
        /// </summary>
        public ContactDetails(string homeTelephone, string workTelephone, string mobileTelephone, string fax, string email, bool sendProgressSMS, bool sendProgressEmail, bool showInCorrespondance) {
            // Assigning through the properties rather than the fields means OnPropertyChanged runs
            // during construction for each argument that differs from the field's starting value;
            // for example, homeTelephone "555" notifies "HomeTelephone", while empty strings and
            // false flags notify nothing.
            HomeTelephone = homeTelephone;
            WorkTelephone = workTelephone;
            MobileTelephone = mobileTelephone;
            Fax = fax;
            Email = email;
            SendProgressSMS = sendProgressSMS;
            SendProgressEmail = sendProgressEmail;
            ShowInCorrespondance = showInCorrespondance;
        }

        /// <summary>
        /// String representation (for debugging purposes)
        /// </summary>
        /// <returns>string</returns>
        public override string ToString() {
            // The three flags are left out, and a null value concatenates as empty text, so a null
            // Fax gives "... / F:  / E: ...".
            return "H: " + HomeTelephone + " / W: " + WorkTelephone + " / M: " + MobileTelephone + " / F: " + Fax + " / E: " + Email;
        }
    }
}
