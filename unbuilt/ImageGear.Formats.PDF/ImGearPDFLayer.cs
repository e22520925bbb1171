using A;
using System;
using System.Runtime.InteropServices;
  
namespace ImageGear.Formats.PDF
{
 /// <summary>
 /// The Layer class describes an Optional Content Group (PDF based Layer).
 /// </summary>
 public sealed class ImGearPDFLayer: ImGearPDFObject
 {
  #region Private Members
  [DllImport(ImGearPDFObject.Q, EntryPoint = "CPDOCG_GetUniqueId")]
  private static extern int CPDOCG_GetUniqueId(IntPtr S);

  [DllImport(ImGearPDFObject.Q, EntryPoint = "CPDOCG_HasUsageInfo")]
  private static extern bool CPDOCG_HasUsageInfo(IntPtr S);

  [DllImport(ImGearPDFObject.Q, EntryPoint = "CPDOCG_GetInitialState")]
  private static extern bool CPDOCG_GetInitialState(IntPtr S);

  [DllImport(ImGearPDFObject.Q, EntryPoint = "CPDOCG_SetInitialState")]
  private static extern void CPDOCG_SetInitialState(IntPtr S, bool state);

  [DllImport(ImGearPDFObject.Q, EntryPoint = "CPDOCG_GetCurrentState")]
  private static extern bool CPDOCG_GetCurrentState(IntPtr S);

  [DllImport(ImGearPDFObject.Q, EntryPoint = "CPDOCG_SetCurrentState")]
  private static extern void CPDOCG_SetCurrentState(IntPtr S, bool state);

  [DllImport(ImGearPDFObject.Q, EntryPoint = "CPDOCG_GetName")]
  private static extern IntPtr CPDOCG_GetName(IntPtr S);

  [DllImport(ImGearPDFObject.Q, EntryPoint = "CPDOCG_SetName")]
  private static extern void CPDOCG_SetName(IntPtr S, IntPtr buffer);

  [DllImport(ImGearPDFObject.Q, EntryPoint = "CPDOCG_Delete")]
  private static extern void CPDOCG_Delete(IntPtr S);

  [DllImport(ImGearPDFObject.Q, EntryPoint = "CPDOCG_Create")]
  private static extern IntPtr CPDOCG_Create(IntPtr S, IntPtr buffer);

  [DllImport(ImGearPDFObject.Q, EntryPoint = "CPDOCG_Remove")]
  private static extern IntPtr CPDOCG_Remove(IntPtr S);

  [DllImport(ImGearPDFObject.Q, EntryPoint = "CPDOCG_GetIntent")]
  private static extern void CPDOCG_GetIntent(IntPtr S, IntPtr[] buffer, int size, ref int count);

  [DllImport(ImGearPDFObject.Q, EntryPoint = "CPDOCG_SetIntent")]
  private static extern void CPDOCG_SetIntent(IntPtr S, IntPtr[] intent, int count);

  [DllImport(ImGearPDFObject.Q, EntryPoint = "CPDOCG_GetUsageInfo")]
  private static extern IntPtr CPDOCG_GetUsageInfo(IntPtr S, IntPtr key);

  [DllImport(ImGearPDFObject.Q, EntryPoint = "CPDOCG_SetUsageInfo")]
  private static extern void CPDOCG_SetUsageInfo(IntPtr S, IntPtr key, IntPtr value);
  #endregion // Private Members
  
  #region Public Members

  #region Constructor
  internal ImGearPDFLayer(IntPtr ptr)
  {
   S = ptr;
  }
  #endregion

  #region Properties
  /// <summary>
  /// Gets unique identifier of layer instance.
  /// </summary>
  /// <value>Unique identifier of layer instance.</value>
  public int UniqueId
  {
   get
   {
    int value = 0;
    try
    {
     value = CPDOCG_GetUniqueId(base.S);
    }
    catch (Exception vException)
    {
     AR(vException);
    }
    return value;
   }
  }

  /// <summary>
  /// Gets True if Group contains Usage Information.
  /// </summary>
  /// <value>True if Group contains Usage Information, false otherwise.</value>
  public bool HasUsageInfo
  {
   get
   {
    bool value = false;
    try
    {
     value = CPDOCG_HasUsageInfo(base.S);
    }
    catch (Exception vException)
    {
     AR(vException);
    }
    return value;
   }
  }

  /// <summary>
  /// Gets or sets initial state of Group.
  /// </summary>
  /// <value>Initial state of Group.</value>
  public bool InitialState
  {
   get
   {
    bool value = false;
    try
    {
     value = CPDOCG_GetInitialState(base.S);
    }
    catch (Exception vException)
    {
     AR(vException);
    }
    return value;
   }
   set
   {
    try
    {
     CPDOCG_SetInitialState(base.S, value);
    }
    catch (Exception vException)
    {
     AR(vException);
    }
   }
  }

  /// <summary>
  /// Obtains or specifies current state of Group. This property also specifies whether the Group is currently visible or hidden in the viewer application's user interface.
  /// </summary>
  /// <value>Obtains the current state of Group. The visibility state of a Group may be changed dynamically, but the Group is always start out in the initial state.</value>
  public bool CurrentState
  {
   get
   {
    bool value = false;
    try
    {
     value = CPDOCG_GetCurrentState(base.S);
    }
    catch (Exception vException)
    {
     AR(vException);
    }
    return value;
   }
   set
   {
    try
    {
     CPDOCG_SetCurrentState(base.S, value);
    }
    catch (Exception vException)
    {
     AR(vException);
    }
   }
  }

  /// <summary>
  /// Gets or sets the user-readable name of Group.
  /// </summary>
  /// <value>The user-readable name of Group.</value>
  public string Name
  {
   get
   {
    string userFriendlyName = null;
    try
    {
     // The native name is copied into a managed string, and the temporary SOC is disposed right
     // after; an exception skips that dispose.
     SOC fileName = new SOC(CPDOCG_GetName(base.S));
     userFriendlyName = fileName.KE();
     fileName.Dispose();
    }
    catch (Exception vException)
    {
     AR(vException);
    }
    return userFriendlyName;
   }
   set
   {
    try
    {
     // The SOC must stay alive until SetName returns, because its handle is what the native side
     // reads.
     SOC userFriendlyName = new SOC(value);
     CPDOCG_SetName(base.S, userFriendlyName.S);
     userFriendlyName.Dispose();
    }
    catch (Exception vException)
    {
     AR(vException);
    }
   }
  }

  #endregion // Properties

  #region Methods

  /// <summary>
  /// Releases this Layer.
  /// </summary>
  internal override void HC()
  {
   CPDOCG_Delete(S);
  }

  /// <summary>
  /// Returns null when native creation fails. The SOC made for the name is never disposed here, and
  /// nothing here catches exceptions.
  /// </summary>
  internal static ImGearPDFLayer SE(ImGearPDFObject owner, string name)
  {
   ImGearPDFLayer result = null;
   SOC userFriendlyName = new SOC(name);

   IntPtr ptr = CPDOCG_Create(owner.S, userFriendlyName.S);
   if (ptr != IntPtr.Zero)
   {
    result = new ImGearPDFLayer(ptr);
   }
   return result;
  }

  internal void KS()
  {
   try
   {
    // Removes the group from its document; this wrapper still holds the handle until it is
    // disposed.
    IntPtr result = CPDOCG_Remove(base.S);
   }
   catch (Exception vException)
   {
    AR(vException);
   }
  }

  /// <summary>
  /// Gets Group's intent.
  /// </summary>
  /// <returns>Contains the intent ImGearPDFAtoms. The default intent is view.</returns>
  public ImGearPDFAtom[] GetIntent()
  {
   ImGearPDFAtom[] buffer = null;
   try
   {
    IntPtr[] ptrBuffer = null;
    int size = 0;
    // The first call, with a null buffer and zero size, asks only for the count; the second fills
    // an array of that size.
    CPDOCG_GetIntent(base.S, ptrBuffer, 0, ref size);
    // With no intents the method returns null, not an empty array.
    if (size > 0)
    {
     ptrBuffer = new IntPtr[size];
     CPDOCG_GetIntent(base.S, ptrBuffer, ptrBuffer.Length, ref size);
     buffer = new ImGearPDFAtom[size];
     for (int i = 0; i < size; i++)
     {
      buffer[i] = new ImGearPDFAtom(ptrBuffer[i]);
     }
    }
   }
   catch (Exception vException)
   {
    AR(vException);
   }
   return buffer;
  }

  /// <summary>
  /// Sets Group's intent.
  /// </summary>
  /// <param name="intent">Are the intent ImGearPDFAtoms.</param>
  public void SetIntent(ImGearPDFAtom[] intent)
  {
   try
   {
    // A null intent does nothing; an empty array is passed on with a count of 0.
    if (intent != null)
    {
     IntPtr[] ptrBuffer = new IntPtr[intent.Length];
     for (int i = 0; i < intent.Length; i++)
     {
      ptrBuffer[i] = intent[i].S;
     }
     CPDOCG_SetIntent(base.S, ptrBuffer, ptrBuffer.Length);
    }
   }
   catch (Exception vException)
   {
    AR(vException);
   }
  }

  /// <summary>
  /// Gets the usage information of Group associated with the given ImGearPDFAtom key name.
  /// </summary>
  /// <param name="key">Name of a usage dictionary key: "CreatorInfo", "Language", "Export", "Zoom", "Print", "View" or  "PageElement".</param>
  /// <returns>ImGearPDFObject that contains the group usage information associated with the specified ImGearPDFAtom key name. Can be NULL if the specified usage information is not available.</returns>
  public ImGearPDFBasObj GetUsageInfo(ImGearPDFAtom key)
  {
   ImGearPDFBasObj buffer = null;
   try
   {
    buffer = ImGearPDFBasObj.SE(CPDOCG_GetUsageInfo(base.S, key.S));
   }
   catch (Exception vException)
   {
    AR(vException);
   }
   return buffer;
  }

  /// <summary>
  /// Sets the usage information of Group associated with the given ImGearPDFAtom key name.
  /// </summary>
  /// <param name="key">Name of a usage dictionary key: "CreatorInfo", "Language", "Export", "Zoom", "Print", "View" or  "PageElement".</param>
  /// <param name="value">PDObject that contains the group usage information associated with the specified name.</param>
  public void SetUsageInfo(ImGearPDFAtom key, ImGearPDFBasObj value)
  {
   try
   {
    // value must not be null; key.S and value.S are passed as they are.
    CPDOCG_SetUsageInfo(base.S, key.S, value.S);
   }
   catch (Exception vException)
   {
    AR(vException);
   }
  }
  #endregion // Methods

  #endregion // Public Members
 }
}
