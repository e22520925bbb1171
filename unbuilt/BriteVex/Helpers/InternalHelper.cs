/*
 * Provides static helpers used inside the library: converting addresses between the API Address
 * type and the stored VisibleAddress, comparing the two, and reading the caller's method name and
 * the application's build number and version. The address helpers map Line1 and Line2 on the API
 * side to Line3 and Line4 on the stored side, in both directions and in the comparison.
 */
using System;
using NorraTo;
using NorraTo.Log;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace BriteVex.Helpers
{
    internal class InternalHelper
    {
        /// <summary>
        /// Converts an address represented by a ConveyanceLink.Core.VisibleAddress to BriteVex.Address.
        /// - rpmAddress is the original object.
        /// - connection is used to communicate with the database.
        /// </summary>
        internal static BriteVex.Address RPMVisibleAddressToAPIAddress(ConveyanceLink.Core.VisibleAddress rpmAddress, ConveyanceLink.Core.Communications.Connection connection)
        {
            BriteVex.Command.GeneralCommand com = new BriteVex.Command.GeneralCommand(connection);            
            // The county is looked up from the stored county text through a GeneralCommand on the
            // given connection, and the resulting County object is passed to the Address
            // constructor.
            BriteVex.County county = com.GetCounty(rpmAddress.County);            
            BriteVex.Address newAddress = new Address(rpmAddress.BuildingName, rpmAddress.Number, rpmAddress.Line3, rpmAddress.Line4, rpmAddress.City, county, rpmAddress.Postcode);               
                
            return newAddress;
        }

        /// <summary>
        /// Converts a BriteVex.Address object to a ConveyanceLink.Core.VisibleAddress object.
        /// </summary>
        internal static ConveyanceLink.Core.VisibleAddress APIAddressToRPMVisibleAddress(BriteVex.Address apiAddress, ConveyanceLink.Core.Communications.Connection connection)
        {           
            ConveyanceLink.Core.VisibleAddress newAddress = new ConveyanceLink.Core.VisibleAddress();
                newAddress.BuildingName = apiAddress.BuildingName;
                newAddress.Number = apiAddress.BuildingNumber;
                newAddress.Line3 = apiAddress.Line1;
                newAddress.Line4 = apiAddress.Line2;
                newAddress.City = apiAddress.City;
                // The county is copied as its name string, so the reverse direction needs no
                // county lookup.
                newAddress.County = apiAddress.CountyName;
                newAddress.Postcode = apiAddress.Postcode;
            return newAddress;
        }

        /// <summary>
        /// Compares field by field, ignoring surrounding whitespace but not case, and returns false
        /// at the first difference. For example, " 12" and "12 " match, but "Flat A" and "flat a"
        /// do not. Every field on both sides must be non-null, since each one is trimmed.
        /// </summary>
        internal static bool APIAddressEqualsRPMVisibleAddress(BriteVex.Address apiAddress, ConveyanceLink.Core.VisibleAddress rpmAddress)
        {
            if (apiAddress.BuildingName.Trim() != rpmAddress.BuildingName.Trim())
            {
                return false;
            }
            if (apiAddress.BuildingNumber.Trim() != rpmAddress.Number.Trim())
            {
                return false;
            }
            if (apiAddress.Line1.Trim() != rpmAddress.Line3.Trim())
            {
                return false;
            }
            if (apiAddress.Line2.Trim() != rpmAddress.Line4.Trim())
            {
                return false;
            }
            if (apiAddress.City.Trim() != rpmAddress.City.Trim())
            {
                return false;
            }
            if (apiAddress.CountyName.Trim() != rpmAddress.County.Trim())
            {
                return false;
            }
            if (apiAddress.Postcode.Trim() != rpmAddress.Postcode.Trim())
            {
                return false;
            }
                

            return true;
        }

        /// <summary>
        /// Gets the name of the current method.
        /// </summary>
        /// <returns>string</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetCurrentMethodName()
        {
            StackTrace st = new StackTrace();
            // Frame 0 is this method and frame 1 is its caller; NoInlining keeps this method as
            // its own frame so that index stays correct.
            StackFrame sf = st.GetFrame(1);
            
            return sf.GetMethod().Name;
        }

        internal static int GetBuildAPIBuildNumber()
        {
            // FilePrivatePart is the fourth part of the file version, e.g. 4 for version 1.2.3.4.
            return LANREROApplication.FileVersionInfo.FilePrivatePart;
        }

        internal static string GetVersion()
        {
            return LANREROApplication.Version;
        }
    }
}
