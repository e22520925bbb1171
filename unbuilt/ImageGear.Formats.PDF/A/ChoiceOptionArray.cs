/*
 * Presents a choice field's options as a list backed by the native library. Each numbered hook
 * forwards to a CPDFAcroformChoiceField call on the parent's handle S, and C wraps each returned
 * handle in a new ChoiceOption. Options cannot be added through the list; the AddOption methods of
 * ListBox, CheckBox and RadioGroup create them natively and pass the new handle to m_options.L.
 */
using System;

using A;

using ImageGear.Core;
using ImageGear.Formats.PDF.Forms;
using ImageGear.Formats.PDF.Forms.Internal;

namespace A
{
    class ChoiceOptionArray : NativeObjectArray<ChoiceOption, ChoiceField>
    {
        public ChoiceOptionArray( ChoiceField parent ) : base( parent )
        {
        }

        /// <summary>
        /// Runs the base B step first. When updateWidgets is true and the parent is a CheckBox or
        /// RadioGroup, it then calls B(false) on the parent's widget collection, because in those
        /// two field types each option is tied to a widget.
        /// </summary>
        internal void B( bool updateWidgets )
        {
            base.B();

            if ( updateWidgets )
            {
                if ( m_parent is CheckBox || m_parent is RadioGroup )
                {
                    m_parent.m_widgets.B( false );
                }
            }
        }

        /// <summary>
        /// The parameterless override always includes the widget step.
        /// </summary>
        internal override void B()
        {
            B( true );
        }

        /// <summary>
        /// Adding a ready-made option is refused; only the field types' own AddOption methods
        /// create options.
        /// </summary>
        public override void Add( ChoiceOption option )
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Returns false when IndexOf finds nothing, without calling into the native field;
        /// otherwise it removes by index.
        /// </summary>
        public override bool Remove( ChoiceOption option )
        {
            bool returnValue;

            int index = IndexOf( option );

            if ( index >= 0 )
            {
                RemoveAt( index );
                returnValue = true;
            }
            else
            {
                returnValue = false;
            }

            return returnValue;
        }

        internal override ChoiceOption C( IntPtr handle )
        {
            return new ChoiceOption( handle );
        }

        internal override int D()
        {
            return ChoiceField.CPDFAcroformChoiceField_GetChoiceOptionCount( m_parent.S );
        }

        internal override IntPtr E( int index )
        {
            return ChoiceField.CPDFAcroformChoiceField_GetChoiceOption( m_parent.S, index );
        }

        internal override void F( IntPtr handle )
        {
            throw new NotSupportedException();
        }

        internal override void G( IntPtr handle )
        {
            throw new NotSupportedException();
        }

        internal override void H( int index )
        {
            ChoiceField.CPDFAcroformChoiceField_RemoveChoiceOption( m_parent.S, index );
        }

        internal override int I( IntPtr handle )
        {
            return ChoiceField.CPDFAcroformChoiceField_IndexOfOption( m_parent.S, handle );
        }
    }
}
