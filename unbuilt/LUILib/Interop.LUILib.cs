/*
 * Enumerations shared by the COM types, each tagged with its own Guid.
 */
namespace LUILib
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    [Guid("3690ECD7-AADF-4F8A-A5A4-53AB9E9BD9F7")]
    public enum DASFieldType
    {
        /// <summary>
        /// Values run implicitly from 0 (FieldShort) to 9 (FieldDataset).
        /// </summary>
        FieldShort,
        FieldLong,
        FieldText,
        FieldDate,
        FieldBoolean,
        FieldFloat,
        FieldDouble,
        FieldCurrency,
        FieldBlob,
        FieldDataset
    }

    [Guid("3690ECD6-AADF-4F8A-A5A4-53AB9E9BD9F7")]
    public enum DASAuthentication
    {
        /// <summary>
        /// Apart from AuthDetect at 0, each value is a distinct bit, so schemes can be ORed:
        /// AuthBasic | AuthNTLM is 3.
        /// </summary>
        AuthDetect = 0,
        AuthBasic = 1,
        AuthNTLM = 2,
        AuthPassport = 4,
        AuthDigest = 8,
        AuthNegotiate = 0x10
    }

    [Guid("3690ECD6-AADF-4F8A-A6B4-53AB9E9BD9F7")]
    public enum DASClientCmdType
    {
        CmdDasClientFile = 0,
        CmdLogon = 1,
        CmdLogoff = 2,
        CmdExecute = 3,
        CmdHelp = 4,
        CmdProperties = 5,
        CmdInfoAlert = 6,
        CmdErrorAlert = 7,
        CmdMenu = 8,
        CmdBatchPrint = 9,
        CmdPrint = 10,
        CmdFax = 11,
        /// <summary>
        /// CmdKill sits outside the 0 to 11 run, at -1.
        /// </summary>
        CmdKill = -1
    }
}
