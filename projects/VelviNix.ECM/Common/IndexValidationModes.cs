using System.ComponentModel;

namespace PriraTor.Connectors.VelviNix.Ecm.Common
{
    /// <summary>
    /// Whether an index validation passes when its lookup finds something, or when it finds nothing.
    /// </summary>
    public enum IndexValidationModes
    {
        [Description("Success When Exists")]
        SuccessWhenExists,

        [Description("Fail When Exists")]
        FailWhenExists
    }
}
