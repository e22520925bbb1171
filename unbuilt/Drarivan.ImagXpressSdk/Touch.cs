/*
 * Exposes the touch-gesture settings of a native view that is reached through the handle given to
 * the internal constructor. Each settable property mirrors one native setting in a private field.
 * While the handle is nonzero, a getter refreshes that field from the native call. A setter checks
 * the value's range, pushes it to the native side, runs CheckError, and only then updates the
 * field. With a zero handle, getters return the cached field and setters only store into it, while
 * the two read-only capability properties report false. Every member ends with GC.KeepAlive(this)
 * so the object stays reachable until its native calls have returned.
 */
using System;
using System.ComponentModel;
namespace Drarivan.ImagXpressSdk
{
    /// <summary>
    /// The Touch object exposes the built-in functionality in ImagXpress  that allows the user to 
    /// use a touch-enabled device to manipulate images via touch gestures. <br />
    /// <br />
    /// When a Touch is attached to an ImageXView, ImageXView Properties and Methods may no longer work as expected 
    /// since the user can change the properties while using a touch device. <br />
    /// <br />
    /// </summary>
    public sealed class Touch
    {
        /// <summary>
        /// These constants serve twice, as the starting values of most cached fields and in the
        /// DefaultValue attributes on the matching properties, so changing one changes both.
        /// </summary>
        private const TouchMode DefaultTouchMode = TouchMode.GesturesEnabled;
        private const bool DefaultImagePanEnabled = true;
        private const bool DefaultImageZoomEnabled = true;
        private const bool DefaultImageRotateEnabled = true;
        private const bool DefaultImageContextMenuEnabled = true;

        private const bool DefaultRequireTwoFingerPan = false;
        private const FireGestureOccurringEvent DefaultGestureOccurringEventsFiringMode = FireGestureOccurringEvent.OnlyWhenThereIsFingerMovement;
        private const double DefaultMinimumRotationAngle = 10;
        private const double DefaultTriggerRotationAngle = 45;

        /// <summary>
        /// These two fields have no initializer and start at their type defaults until a setter
        /// runs or an attached getter refreshes them.
        /// </summary>
        private bool _requireTwoFingerPan;
        private FireGestureOccurringEvent _gestureOccurringEventsFiringMode;

        /// <summary>
        /// The internal mode of touch interface.
        /// </summary>
        private TouchMode _touchMode = DefaultTouchMode;

        private bool _imagePanEnabled = DefaultImagePanEnabled;

        private bool _imageZoomEnabled = DefaultImageZoomEnabled;

        private bool _imageRotateEnabled = DefaultImageRotateEnabled;

        private bool _imageContextMenuEnabled = DefaultImageContextMenuEnabled;

        private double _minimumRotationAngle = DefaultMinimumRotationAngle;
        private double _triggerRotationAngle = DefaultTriggerRotationAngle;

        /// <summary>
        /// The native view handle; IntPtr.Zero means detached, and every member checks this through
        /// IsAttached before making a native call.
        /// </summary>
        private IntPtr _viewPointer = IntPtr.Zero;

        /// <summary>
        /// The handle is stored as given; a caller passing IntPtr.Zero gets an object that only
        /// caches values locally.
        /// </summary>
        internal Touch(IntPtr viewPointer)
        {
            _viewPointer = viewPointer;
        }

        /// <summary>
        /// This is the single test every member uses to choose between the native path and the
        /// cached-field path.
        /// </summary>
        internal bool IsAttached
        {
            get { return _viewPointer != IntPtr.Zero; }
        }

        /// <summary>
        /// Checks for an error reported by PS_GetIXError and raises an exception if there is one.
        /// </summary>
        private void CheckError()
        {
            Int32 err = 0;
            Result newError = Result.Ok;
            if (IsAttached)
            {
                // Reads the view's pending error code from the native side.
                err = WorkerImports.PS_GetIXError(_viewPointer, false);
                if (err != 0)
                {
                    // The sign is dropped before the cast, so a code of -5 and a code of 5 both
                    // map to (Result)5 before it is passed to ErrorHandler.
                    if (err < 0)
                        err = -err;
                    newError = (Result)err;
                    ErrorHandler.HandleError(typeof(ImageXView), newError);
                }
            }
            else
                ErrorHandler.HandleError(typeof(ImageXView), Result.ErrorInternalFailure);
            // Keeps this object reachable until the native error query above has returned.
            GC.KeepAlive(this);
        }

        #region Properties
        /// <summary>
        /// This property returns whether the operating system supports touch.
        /// </summary>
        [
        Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        Description("This property returns whether the operating system supports touch.")
        ]
        public bool DoesOperatingSystemSupport
        {
            get
            {
                // Starts at false, so a detached object reports no operating-system support; no
                // value is cached and no error check follows the native call.
                bool b = false;
                if (IsAttached)
                {
                    WorkerImports.PS_GetTouchCapableOS(_viewPointer, out b);
                }
                GC.KeepAlive(this);
                return b;
            }
        }

        /// <summary>
        /// This property returns whether the computer system has a touch device.
        /// </summary>
        [
        Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        Description("This property returns whether the computer system has a touch device.")
        ]
        public bool IsDeviceAvailable
        {
            get
            {
                // Same pattern as above: false when detached, otherwise whatever the native query
                // writes into b.
                bool b = false;
                if (IsAttached)
                {
                    WorkerImports.PS_GetTouchDeviceAvailable(_viewPointer, out b);
                }
                GC.KeepAlive(this);
                return b;
            }
        }

        /// <summary>
        /// This property returns and sets the mode to the Touch interface.
        /// </summary>
        [
        Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        Description("This property returns and sets the mode to the Touch interface."),
        DefaultValue(DefaultTouchMode)
        ]
        public TouchMode Mode
        {
            get
            {
                if (IsAttached)
                {
                    // An attached getter overwrites the cache with the native value, so a value
                    // set while detached is replaced on the first read after attaching.
                    _touchMode = WorkerImports.PS_GetTouchMode(_viewPointer);
                }
                GC.KeepAlive(this);
                return _touchMode;
            }
            set
            {
                // Checks the integer value of the enum, so any value outside 0 to 3, for example
                // (TouchMode)4, throws before any native call or cache update.
                if ((int)value < 0 || (int)value > 3)
                {
                    throw new ArgumentOutOfRangeException("Mode", "Value must be a valid TouchMode enumeration value.");
                }
                if (IsAttached)
                {
                    // The native setter is called first and CheckError follows; if CheckError
                    // raises, the assignment to _touchMode below is skipped and the cache keeps
                    // its old value.
                    WorkerImports.PS_SetTouchMode(_viewPointer, value);
                    CheckError();
                }
                // Runs in both states, so a detached object still remembers the requested mode for
                // later reads.
                _touchMode = value;
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// This property sets and returns whether the built-in touch panning operation is performed on the current image.
        /// </summary>
        [
        Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        Description("This property sets and returns whether the built-in touch panning operation is performed on the current image."),
        DefaultValue(DefaultImagePanEnabled)
        ]
        public bool ImagePanningEnabled
        {
            get
            {
                if (IsAttached)
                {
                    // Pan, zoom, rotate and context menu share one native getter and setter pair
                    // and differ only in the TouchOperation value passed.
                    _imagePanEnabled = WorkerImports.PS_GetTouchOperationEnabled(_viewPointer, TouchOperation.Pan);
                }
                GC.KeepAlive(this);
                return _imagePanEnabled;
            }
            set
            {
                if (IsAttached)
                {
                    // If CheckError raises after this call, _imagePanEnabled is left unchanged.
                    WorkerImports.PS_SetTouchOperationEnabled(_viewPointer, TouchOperation.Pan, value);
                    CheckError();
                }
                _imagePanEnabled = value;
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// This property sets and returns whether the built-in touch zooming operation is performed on the current image.
        /// </summary>
        [
        Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        Description("This property sets and returns whether the built-in touch zooming operation is performed on the current image."),
        DefaultValue(DefaultImageZoomEnabled)
        ]
        public bool ImageZoomingEnabled
        {
            get
            {
                if (IsAttached)
                {
                    // Refreshes the zoom flag from the native view whenever the object is
                    // attached.
                    _imageZoomEnabled = WorkerImports.PS_GetTouchOperationEnabled(_viewPointer, TouchOperation.Zoom);
                }
                GC.KeepAlive(this);
                return _imageZoomEnabled;
            }
            set
            {
                if (IsAttached)
                {
                    WorkerImports.PS_SetTouchOperationEnabled(_viewPointer, TouchOperation.Zoom, value);
                    CheckError();
                }
                _imageZoomEnabled = value;
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// This property sets and returns the built-in touch rotate operation is performed on the current image.
        /// </summary>
        [
        Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        Description("This property sets and returns the built-in touch rotate operation is performed on the current image."),
        DefaultValue(DefaultImageRotateEnabled)
        ]
        public bool ImageRotationEnabled
        {
            get
            {
                if (IsAttached)
                {
                    // Refreshes the rotate flag from the native view whenever the object is
                    // attached.
                    _imageRotateEnabled = WorkerImports.PS_GetTouchOperationEnabled(_viewPointer, TouchOperation.Rotate);
                }
                GC.KeepAlive(this);
                return _imageRotateEnabled;
            }
            set
            {
                if (IsAttached)
                {
                    WorkerImports.PS_SetTouchOperationEnabled(_viewPointer, TouchOperation.Rotate, value);
                    CheckError();
                }
                _imageRotateEnabled = value;
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Gets and sets whether the built-in touch operation to display the context menu is enabled for the current image.
        /// </summary>
        [
        Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        Description("Gets and sets whether the built-in touch operation to display the context menu is enabled for the current image."),
        DefaultValue(DefaultImageContextMenuEnabled)
        ]
        public bool ImageContextMenuEnabled
        {
            get
            {
                if (IsAttached)
                {
                    // Refreshes the context-menu flag from the native view whenever the object is
                    // attached.
                    _imageContextMenuEnabled = WorkerImports.PS_GetTouchOperationEnabled(_viewPointer, TouchOperation.ContextMenu);
                }
                GC.KeepAlive(this);
                return _imageContextMenuEnabled;
            }
            set
            {
                if (IsAttached)
                {
                    WorkerImports.PS_SetTouchOperationEnabled(_viewPointer, TouchOperation.ContextMenu, value);
                    CheckError();
                }
                _imageContextMenuEnabled = value;
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Gets and sets whether the panning requires two fingers.
        /// </summary>
        [
        Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        Description("Gets and sets whether the panning requires two fingers."),
        DefaultValue(DefaultRequireTwoFingerPan)
        ]
        public bool RequireTwoFingerPanning
        {
            get
            {
                if (IsAttached)
                {
                    // Two-finger panning has its own native getter and setter rather than going
                    // through the TouchOperation pair.
                    _requireTwoFingerPan = WorkerImports.PS_GetTouchRequireTwoFingerPanEnabled(_viewPointer);
                }
                GC.KeepAlive(this);
                return _requireTwoFingerPan;
            }
            set
            {
                if (IsAttached)
                {
                    WorkerImports.PS_SetTouchRequireTwoFingerPanEnabled(_viewPointer, value);
                    CheckError();
                }
                _requireTwoFingerPan = value;
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Gets and sets the mode for Touch to fire gesture occurring events.
        /// </summary>
        [
        Browsable(false),
        Description("Gets and sets the mode for Touch to fire gesture occurring events."),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        DefaultValue(DefaultGestureOccurringEventsFiringMode)
        ]
        public FireGestureOccurringEvent GestureOccurringEventsFiringMode
        {
            get
            {
                if (IsAttached)
                {
                    // The native side keeps this setting as a single filter flag: true maps to
                    // OnlyWhenThereIsFingerMovement, and false maps to
                    // ContinuouslyThroughoutTheLifetimeOfTheGesture.
                    bool b = WorkerImports.PS_GetTouchFilterEvents(_viewPointer);
                    if (b == true)
                    {
                        _gestureOccurringEventsFiringMode = FireGestureOccurringEvent.OnlyWhenThereIsFingerMovement;
                    }
                    else
                    {
                        _gestureOccurringEventsFiringMode = FireGestureOccurringEvent.ContinuouslyThroughoutTheLifetimeOfTheGesture;
                    }
                }
                GC.KeepAlive(this);
                return _gestureOccurringEventsFiringMode;
            }
            set
            {
                // Only the integer values 0 and 1 are accepted; (FireGestureOccurringEvent)2
                // throws before anything else runs.
                if ((int)value < 0 || (int)value > 1)
                {
                    throw new ArgumentOutOfRangeException("GestureOccurringEventsFiringMode", "Value must be a valid FireGestureOccurringEvent enumeration value.");
                }
                if (IsAttached)
                {
                    // The flag defaults to true and is cleared only for
                    // ContinuouslyThroughoutTheLifetimeOfTheGesture, which mirrors the mapping the
                    // getter uses.
                    bool b = true;
                    if (value == FireGestureOccurringEvent.ContinuouslyThroughoutTheLifetimeOfTheGesture)
                    {
                        b = false;
                    }
                    WorkerImports.PS_SetTouchFilterEvents(_viewPointer, b);
                    CheckError();
                }
                // The enum value itself is cached, not the flag, so a detached read returns
                // exactly what was set.
                _gestureOccurringEventsFiringMode = value;
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Gets and sets the minimum angle that will trigger a rotation if no image rotation has occurred 
        /// when a rotation gesture has ended.
        /// </summary>
        [
        Browsable(false),
        Description("Gets and sets the minimum angle that will trigger a rotation if no image rotation has occurred when a rotation gesture has ended."),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        DefaultValue(DefaultMinimumRotationAngle)
        ]
        public double ImageRotationMinimumAngle
        {
            get
            {
                if (IsAttached)
                {
                    // Unlike the setter, this refresh applies no range check to the native value.
                    _minimumRotationAngle = WorkerImports.PS_GetTouchMinimumRotationAngle(_viewPointer);
                }
                GC.KeepAlive(this);
                return _minimumRotationAngle;
            }
            set
            {
                // Both bounds are inclusive: 0 and 90 are accepted, while -0.1 or 90.5 throw
                // ArgumentOutOfRangeException before any native call.
                if (value < 0 || value > 90)
                {
                    throw new ArgumentOutOfRangeException("ImageRotationMinimumAngle", "Value must be between 0.0 and 90.0, inclusive");
                }
                if (IsAttached)
                {
                    WorkerImports.PS_SetTouchMinimumRotationAngle(_viewPointer, value);
                    // If CheckError raises here, the cached minimum angle keeps its previous
                    // value.
                    CheckError();
                }
                _minimumRotationAngle = value;
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Gets and sets the angle that will trigger a rotation of the current image during a rotation gesture.
        /// </summary>
        [
        Browsable(false),
        Description("Gets and sets the angle that will trigger a rotation of the current image during a rotation gesture."),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        DefaultValue(DefaultTriggerRotationAngle)
        ]
        public double ImageRotationTriggerAngle
        {
            get
            {
                if (IsAttached)
                {
                    // Refreshes the trigger angle from the native view whenever the object is
                    // attached.
                    _triggerRotationAngle = WorkerImports.PS_GetTouchTriggerRotationAngle(_viewPointer);
                }
                GC.KeepAlive(this);
                return _triggerRotationAngle;
            }
            set
            {
                // Applies the same inclusive 0 to 90 range as the minimum angle, but the two
                // angles are validated independently and no ordering between them is enforced
                // here.
                if (value < 0 || value > 90)
                {
                    throw new ArgumentOutOfRangeException("ImageRotationTriggerAngle", "Value must be between 0.0 and 90.0, inclusive");
                }
                if (IsAttached)
                {
                    WorkerImports.PS_SetTouchTriggerRotationAngle(_viewPointer, value);
                    CheckError();
                }
                // Reached only after the native setter and CheckError complete, or right away when
                // the object is detached.
                _triggerRotationAngle = value;
                GC.KeepAlive(this);
            }
        }
        #endregion // Properties
    }
}
