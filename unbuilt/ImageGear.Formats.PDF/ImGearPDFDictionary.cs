using A;
using System;
using System.Runtime.InteropServices;
  
namespace ImageGear.Formats.PDF
{
 /// <summary>
 /// The Layer dictionary describes an optional content membership dictionary (OCMD).
 /// </summary>
 public sealed class ImGearPDFDictionary: ImGearPDFObject
 {
  #region Private Members
  [DllImport(ImGearPDFObject.Q, EntryPoint = "CPDOCMD_GetUniqueId")]
  private static extern int CPDOCMD_GetUniqueId(IntPtr S);

  [DllImport(ImGearPDFObject.Q, EntryPoint = "CPDOCMD_GetOCGsCount")]
  private static extern int CPDOCMD_GetOCGsCount(IntPtr S);

  [DllImport(ImGearPDFObject.Q, EntryPoint = "CPDOCMD_GetVisPolicy")]
  private static extern int CPDOCMD_GetVisPolicy(IntPtr S);

  [DllImport(ImGearPDFObject.Q, EntryPoint = "CPDOCMD_GetCosObj")]
  private static extern IntPtr CPDOCMD_GetCosObj(IntPtr S);

  [DllImport(ImGearPDFObject.Q, EntryPoint = "CPDOCMD_Delete")]
  private static extern void CPDOCMD_Delete(IntPtr S);

  [DllImport(ImGearPDFObject.Q, EntryPoint = "CPDOCMD_Create")]
  private static extern IntPtr CPDOCMD_Create(IntPtr S, [MarshalAs(UnmanagedType.LPArray)] IntPtr[] buffer, int size, int policy);

  [DllImport(ImGearPDFObject.Q, EntryPoint = "CPDOCMD_GetOCG")]
  private static extern IntPtr CPDOCMD_GetOCG(IntPtr S, int index);
  #endregion // Private Members
  
  #region Public Members

  #region Constructor
  internal ImGearPDFDictionary(IntPtr ptr)
  {
   S = ptr;
  }
  #endregion

  #region Properties

  /// <summary>
  /// Gets unique identifier of layer dictionary instance.
  /// </summary>
  /// <value>Unique identifier of layer instance.</value>
  public int UniqueId
  {
   get
   {
    int value = 0;
    try
    {
     value = CPDOCMD_GetUniqueId(base.S);
    }
    catch (Exception vException)
    {
     AR(vException);
    }
    return value;
   }
  }

  /// <summary>
  /// Gets the number of OCGs in the OCMD.
  /// </summary>
  /// <value>The number of OCGs in the OCMD.</value>
  public int LayersCount
  {
   get
   {
    int value = 0;
    try
    {
     value = CPDOCMD_GetOCGsCount(base.S);
    }
    catch (Exception vException)
    {
     AR(vException);
    }
    return value;
   }
  }

  /// <summary>
  /// Gets the visibility policy of OCMD.
  /// </summary>
  /// <value>The visibility policy of OCMD.</value>
  public ImGearPDFOCMDVisPolicy VisPolicy
  {
   get
   {
    ImGearPDFOCMDVisPolicy value = ImGearPDFOCMDVisPolicy.ALL_ON;
    try
    {
     value = (ImGearPDFOCMDVisPolicy)CPDOCMD_GetVisPolicy(base.S);
    }
    catch (Exception vException)
    {
     AR(vException);
    }
    return value;
   }
  }
  #endregion

  #region Methods
  /// <summary>
  /// Releases this Layer dictionary.
  /// </summary>
  internal override void HC()
  {
   // Frees only this dictionary wrapper's native object; the layers it refers to are separate
   // wrappers.
   CPDOCMD_Delete(S);
  }

  /// <summary>
  /// Every layer must be non-null; their handles are copied in order and the count follows the
  /// array length. A zero return gives null.
  /// </summary>
  internal static ImGearPDFDictionary SE(ImGearPDFObject owner, ImGearPDFLayer[] layers, ImGearPDFOCMDVisPolicy policy)
  {
   ImGearPDFDictionary result = null;
   int count = layers.Length;
   IntPtr[] layerHandles = new IntPtr[count];
   for (int i = 0; i < count; i++)
   {
    layerHandles[i] = layers[i].S;
   }
   // The policy is passed as its integer enum value.
   IntPtr ptr = CPDOCMD_Create(owner.S, layerHandles, count, (int)policy);
   if (ptr != IntPtr.Zero)
   {
    result = new ImGearPDFDictionary(ptr);
   }
   return result;
  }

  /// <summary>
  /// Gets basic PDF object representing this PD Layer Dictionary.
  /// </summary>
  /// <returns>Instance of the <see cref="ImGearPDFBasObj"/> class</returns>
  public ImGearPDFBasObj GetBasObj()
  {
   ImGearPDFBasObj obj = null;
   try
   {
    obj = ImGearPDFBasObj.SE(CPDOCMD_GetCosObj(base.S));
   }
   catch (Exception vException)
   {
    AR(vException);
   }
   return obj;
  }

  /// <summary>
  /// Gets the OCG at a specified index.
  /// </summary>
  /// <param name="index">Index of OCG, use <see cref="ImGearPDFDictionary.LayersCount"/> to determine valid range.</param>
  /// <returns>Layer at specified index in OCS.</returns>
  public ImGearPDFLayer GetLayer(int index)
  {
   ImGearPDFLayer layer = null;
   try
   {
    // No zero check: an index out of range may wrap a zero handle. Use LayersCount to find the
    // valid indices.
    layer = new ImGearPDFLayer(CPDOCMD_GetOCG(base.S, index));
   }
   catch (Exception vException)
   {
    AR(vException);
   }
   return layer;
  }
  #endregion // Methods

  #endregion // Public Members
 }
}
