/*
 * Data-contract enum of user field types with implicit values. String is 0 and Xml is 10, so
 * inserting a member shifts the numbers of every member after it.
 */
using Interop.TRIMSDK;
using System;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.HPRecordsManager.Library
{
    [DataContract]
    public enum UserFieldTypes
    {
        [EnumMember]
        String,
        [EnumMember]
        Number,
        [EnumMember]
        Boolean,
        [EnumMember]
        Date,
        [EnumMember]
        DateTime,
        [EnumMember]
        Decimal,
        [EnumMember]
        Text,
        [EnumMember]
        Currency,
        [EnumMember]
        Object,
        [EnumMember]
        BigNumber,
        [EnumMember]
        Xml
    }
}
