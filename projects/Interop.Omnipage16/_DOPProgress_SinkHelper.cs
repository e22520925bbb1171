/*
 * Receives the four _DOPProgress callbacks and passes each one to the matching public delegate
 * field. A callback that has no delegate assigned does nothing, except Progress, which then
 * returns 0. Only code in this assembly can create an instance, because the constructor is
 * internal, and every field starts as null or 0.
 */
using System;
using System.Runtime.InteropServices;

namespace Omnipage16
{
    /// <summary>
    /// FHidden keeps the type out of type-library browsers. ClassInterface None means no class
    /// interface is generated, so COM sees only _DOPProgress.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _DOPProgress_SinkHelper : _DOPProgress
    {
        public _DOPProgress_StartEventHandler m_StartDelegate;
        public _DOPProgress_ProgressEventHandler m_ProgressDelegate;
        public _DOPProgress_SetPageNumberEventHandler m_SetPageNumberDelegate;
        public _DOPProgress_StopEventHandler m_StopDelegate;
        /// <summary>
        /// This class only ever sets the field to 0; any other value must come from outside code.
        /// </summary>
        public int m_dwCookie;
        public void Start(int value)
        {
            if (m_StartDelegate != null)
            {
                m_StartDelegate(value);
                return;
            }
        }

        /// <summary>
        /// Returns whatever int the handler produces, or 0 when no handler is attached.
        /// </summary>
        public int Progress(int value, int secondValue)
        {
            int result;
            if (m_ProgressDelegate != null)
            {
                result = m_ProgressDelegate(value, secondValue);
                return result;
            }
            result = 0;
            return result;
        }

        public void SetPageNumber(int value)
        {
            if (m_SetPageNumberDelegate != null)
            {
                m_SetPageNumberDelegate(value);
                return;
            }
        }

        public void Stop(int value)
        {
            if (m_StopDelegate != null)
            {
                m_StopDelegate(value);
                return;
            }
        }

        internal _DOPProgress_SinkHelper()
        {
            m_dwCookie = 0;
            m_StartDelegate = null;
            m_ProgressDelegate = null;
            m_SetPageNumberDelegate = null;
            m_StopDelegate = null;
        }
    }
}
