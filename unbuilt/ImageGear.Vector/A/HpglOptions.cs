/*
 * Options object derived from BY carrying two public integers, Resolution and Mode.
 */
using A;
using ImageGear.Core;
using ImageGear.Formats.HPGL;
using System.Security.Permissions;

namespace A
{
    internal class HpglOptions : BY
    {
        #region Fields

        public int Resolution;
        public int Mode;

        #endregion Fields
    }
}
