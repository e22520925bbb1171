/*
 * Abstract holder for an OdGsModule given at construction, kept read-only and exposed through
 * Module; subclasses supply three boolean-returning operations.
 */
using Teigha.Core;

namespace A
{
    internal abstract class GsModuleHolder
    {
        protected readonly OdGsModule module;

        public abstract bool FirstOperation();

        public abstract bool SecondOperation();

        public abstract bool ThirdOperation();

        internal GsModuleHolder(OdGsModule module)
        {
            this.module = module;
        }

        public OdGsModule Module
        {
            get
            {
                return module;
            }
        }
    }
}
