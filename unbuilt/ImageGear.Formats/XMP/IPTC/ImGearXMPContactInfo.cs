/*
 * Models a contact record for the IPTC Core schema: eight optional address, email, phone and web
 * fields, each an XMP string, with conversion to and from name/value pair arrays. The IPTC
 * metadata class reads a record by passing pairs from its property tree to the internal
 * constructor. It writes one by calling XMPArray and handing the pairs to SetPropsFromURIAsValues,
 * using URL and Name here to place the structure's namespace.
 */
namespace ImageGear.Formats.XMP.IPTC
{
    using System.Collections.Generic;
    using ImageGear.Core;
    using ImageGear.Formats.XMP;

    public class ImGearXMPContactInfo : ImGearXMPStructure
    {

        /// <summary>
        /// Same URL as the IPTC Core schema itself; when no prefix is registered for it, the
        /// metadata class falls back to Name as the structure prefix.
        /// </summary>
        internal new const string URL = "http://iptc.org/std/Iptc4xmpCore/1.0/xmlns/";
        internal new const string Name = "Iptc4xmpCore";

        #region Variables

        ImGearXMPString ciAdrCity;
        ImGearXMPString ciAdrCtry;
        ImGearXMPString ciAdrExtadr;
        ImGearXMPString ciAdrPcode;
        ImGearXMPString ciAdrRegion;
        ImGearXMPString ciEmailWork;
        ImGearXMPString ciTelWork;
        ImGearXMPString ciURLWork;
        #endregion // Variables

        #region Construct

        /// <summary>
        /// Initializes a new instance of the ImGearXMPContactInfo class.
        /// </summary>
        public ImGearXMPContactInfo() { }

        /// <summary>
        /// GetContactInfo calls this only after it has found pairs, so that path never builds an
        /// instance from a null array.
        /// </summary>
        internal ImGearXMPContactInfo(ImGearNameValuePair[] nameValuePairs)
            : base(nameValuePairs) { }
        #endregion // Construct

        #region Properties
        public ImGearXMPString CiAdrCity
        {
            get { return ciAdrCity; }
            set { ciAdrCity = value; }
        }

        public ImGearXMPString CiAdrCtry
        {
            get { return ciAdrCtry; }
            set { ciAdrCtry = value; }
        }

        public ImGearXMPString CiAdrExtadr
        {
            get { return ciAdrExtadr; }
            set { ciAdrExtadr = value; }
        }

        public ImGearXMPString CiAdrPcode
        {
            get { return ciAdrPcode; }
            set { ciAdrPcode = value; }
        }

        public ImGearXMPString CiAdrRegion
        {
            get { return ciAdrRegion; }
            set { ciAdrRegion = value; }
        }

        public ImGearXMPString CiEmailWork
        {
            get { return ciEmailWork; }
            set { ciEmailWork = value; }
        }

        public ImGearXMPString CiTelWork
        {
            get { return ciTelWork; }
            set { ciTelWork = value; }
        }

        public ImGearXMPString CiURLWork
        {
            get { return ciURLWork; }
            set { ciURLWork = value; }
        }
        #endregion // Properties

        #region Internal

        internal override void DecodeXMP(string xmpData) { return; }

        internal override void DecodeXMP(ImGearNameValuePair[] nameValuePairs)
        {
            // Keys are matched exactly: a pair named CiAdrCity fills ciAdrCity, while City or
            // ciAdrCity is ignored, and a repeated key keeps the last value parsed.
            for (int i = 0; i < nameValuePairs.Length; i++)
                switch (nameValuePairs[i].Name)
                {
                    case "CiAdrCity": ciAdrCity = ImGearXMPString.ParseXMP(nameValuePairs[i].Value); break;
                    case "CiAdrCtry": ciAdrCtry = ImGearXMPString.ParseXMP(nameValuePairs[i].Value); break;
                    case "CiAdrExtadr": ciAdrExtadr = ImGearXMPString.ParseXMP(nameValuePairs[i].Value); break;
                    case "CiAdrPcode": ciAdrPcode = ImGearXMPString.ParseXMP(nameValuePairs[i].Value); break;
                    case "CiAdrRegion": ciAdrRegion = ImGearXMPString.ParseXMP(nameValuePairs[i].Value); break;
                    case "CiEmailWork": ciEmailWork = ImGearXMPString.ParseXMP(nameValuePairs[i].Value); break;
                    case "CiTelWork": ciTelWork = ImGearXMPString.ParseXMP(nameValuePairs[i].Value); break;
                    case "CiURLWork": ciURLWork = ImGearXMPString.ParseXMP(nameValuePairs[i].Value); break;
                }
        }

        internal override ImGearNameValuePair[] XMPArray()
        {
            List<ImGearNameValuePair> nvp = new List<ImGearNameValuePair>();

            // Output order follows the field declarations, and a field holding null is left out.
            if (ciAdrCity != null)
                nvp.Add(new ImGearNameValuePair("CiAdrCity", ciAdrCity.Value.ToString()));
            if (ciAdrCtry != null)
                nvp.Add(new ImGearNameValuePair("CiAdrCtry", ciAdrCtry.Value.ToString()));
            if (ciAdrExtadr != null)
                nvp.Add(new ImGearNameValuePair("CiAdrExtadr", ciAdrExtadr.Value.ToString()));
            if (ciAdrPcode != null)
                nvp.Add(new ImGearNameValuePair("CiAdrPcode", ciAdrPcode.Value.ToString()));
            if (ciAdrRegion != null)
                nvp.Add(new ImGearNameValuePair("CiAdrRegion", ciAdrRegion.Value.ToString()));
            if (ciEmailWork != null)
                nvp.Add(new ImGearNameValuePair("CiEmailWork", ciEmailWork.Value.ToString()));
            if (ciTelWork != null)
                nvp.Add(new ImGearNameValuePair("CiTelWork", ciTelWork.Value.ToString()));
            if (ciURLWork != null)
                nvp.Add(new ImGearNameValuePair("CiURLWork", ciURLWork.Value.ToString()));
            // Returning null for an empty record means SetContactInfo passes the same null props
            // as when its value itself is null.
            return (nvp.Count > 0) ? nvp.ToArray() : null;
        }
        #endregion // Internal
    }

}
