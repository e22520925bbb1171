/*
 * Base class for handlers that each wrap one IUC element and take part in a pass driven by a RED
 * context. ShouldProcess skips an element only when one attribute holds one fixed value. Prepare,
 * Process and Finish do nothing here and exist for subclasses to override. GetObjectName turns the
 * element's FF into an identifier-style string, and the disposable pattern leaves the actual
 * release work to overrides of Dispose(bool).
 */
using System;
using System.Windows;

namespace A
{
    internal abstract class ElementHandler : DependencyObject, IDisposable
    {

        #region --- Internal fields ---

        /// <summary>
        /// The wrapped element, set by the constructor without a null check; GetObjectName
        /// tolerates it being null.
        /// </summary>
        protected IUC element;

        #endregion

        #region --- Initialization/termination ---

        protected ElementHandler(IUC element)
        {
            this.element = element;
        }

        /// <summary>
        /// Runs only if Dispose was not called, because Dispose suppresses finalization; it passes
        /// false so overrides can tell the call comes from the finalizer.
        /// </summary>
        ~ElementHandler()
        {
            this.Dispose(false);
        }

        #endregion

        #region --- Public properties ---

        public IUC Element
        {
            get
            {
                return this.element;
            }
        }

        /// <summary>
        /// Defaults to false; subclasses override it to report that they act as containers.
        /// </summary>
        public virtual bool IsContainer
        {
            get
            {
                return false;
            }
        }

        #endregion

        #region --- Public methods ---

        /// <summary>
        /// Returns false only when the attribute read by one key equals one specific value; any
        /// other value, including a missing one, means the element is processed.
        /// </summary>
        public virtual bool ShouldProcess(RED context)
        {
            if (this.element.GetAttribute(NQD.B(1593)) == NQD.B(1608))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// These hooks are empty by default and all receive the same context, so a subclass
        /// overrides only the steps it needs.
        /// </summary>
        public virtual void Prepare(RED context)
        {
        }

        public virtual void Process(RED context)
        {
        }

        public virtual void Finish(RED context)
        {
        }

        // Transforms the element name to meet the WPF object name standard
        public string GetObjectName()
        {
            if (this.element == null)
            {
                return string.Empty;
            }

            // Trimming comes before the emptiness test, so a name of only spaces is treated as
            // empty and yields an empty result.
            string name = this.element.FF;
            if (name != null)
            {
                name = name.Trim();
            }

            if (string.IsNullOrEmpty(name))
            {
                return string.Empty;
            }

            // A name containing this marker substring is first rewritten by RZC.L, and only then
            // does it go through the replacements below.
            if (name.Contains(NQD.B(1617)))
            {
                name = RZC.L(name);
            }

            // Only one of these branches runs: the exact-match substitutions are checked only when
            // the substring is absent.
            if (name.Contains(NQD.B(1624)))
            {
                name = name.Replace(NQD.B(1624), NQD.B(1633));
            }
            else if (name.Equals(NQD.B(1644)))
            {
                name = NQD.B(1649);
            }
            else if (name.Equals(NQD.B(1660)))
            {
                name = NQD.B(1673);
            }

            int num = 0;
            // A name that parses as an integer returns empty instead of being underscored; for
            // example, "-7" is caught here before its '-' could become '_'.
            if (int.TryParse(name, out num))
            {
                return string.Empty;
            }

            // Each separator becomes an underscore, so "a.b-c d:e" becomes "a_b_c_d_e"; other
            // characters pass through unchanged.
            name = name.Replace(':', '_');
            name = name.Replace(' ', '_');
            name = name.Replace('.', '_');
            name = name.Replace('-', '_');

            return name;
        }

        /// <summary>
        /// Follows the same steps as the instance method but adds two more exact-name
        /// substitutions, and it takes the element explicitly so no handler instance is needed.
        /// </summary>
        public static string GetObjectName(IUC element)
        {
            if (element == null)
            {
                return string.Empty;
            }

            string name = element.FF;
            if (name != null)
            {
                name = name.Trim();
            }

            if (string.IsNullOrEmpty(name))
            {
                return string.Empty;
            }

            if (name.Contains(NQD.B(1617)))
            {
                name = RZC.L(name);
            }

            if (name.Contains(NQD.B(1624)))
            {
                name = name.Replace(NQD.B(1624), NQD.B(1633));
            }
            else if (name.Equals(NQD.B(1688)))
            {
                name = NQD.B(1697);
            }
            else if (name.Equals(NQD.B(1644)))
            {
                name = NQD.B(1649);
            }
            else if (name.Equals(NQD.B(1660)))
            {
                name = NQD.B(1673);
            }
            else if (name.Equals(NQD.B(1722)))
            {
                name = NQD.B(1727);
            }

            int num = 0;
            if (int.TryParse(name, out num))
            {
                return string.Empty;
            }

            name = name.Replace(':', '_');
            name = name.Replace(' ', '_');
            name = name.Replace('.', '_');
            name = name.Replace('-', '_');

            return name;
        }

        /// <summary>
        /// Calls Dispose(true) and then suppresses finalization, so the finalizer's Dispose(false)
        /// does not also run.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion

        #region --- Protected methods ---

        /// <summary>
        /// Empty here; overrides release their resources and use disposing to tell an explicit
        /// Dispose from finalization.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
        }

        #endregion

    }
}
