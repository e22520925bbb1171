/*
 * Event data for a finished usage report, raised through VCB's E event. It holds only whether the
 * request completed without an error.
 */
using System;

namespace A
{
    internal sealed class ZCB : EventArgs
    {
        private bool successful;
        public ZCB(bool successful)
        {
            Successful = successful;
        }
        public bool Successful
        {
            get
            {
                return this.successful;
            }
            private set
            {
                this.successful = value;
            }
        }
    }
}
