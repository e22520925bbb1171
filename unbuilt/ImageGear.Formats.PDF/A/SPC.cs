/*
 * Wraps one page of a native PDF document and converts its annotations to and from ART XML marks.
 * Each instance holds a native page handle in the inherited S, obtained either by acquiring an
 * existing page or by creating a new one after a given page. UAB reads the page's supported
 * annotations into a single-group ImGearARTPageXML and stores this object in InternalData. DBB
 * takes such a page back. If the page came from this object, it first removes annotations that no
 * longer have a mark and then updates or adds the rest; otherwise it adds every mark as a new
 * annotation. Most accessors hand exceptions from native calls to AR and return defaults.
 */
using System;
using System.Collections;
using System.Text;
using System.Runtime.InteropServices;

using ImageGear.Core;

using ImageGear.Formats.PDF;

using ImageGear.ART;
using ImageGear.ART.XML;

using System.Drawing.Imaging;

using System.Collections.Generic;
namespace A {	internal partial class SPC : ImageGear.Formats.PDF.ImGearPDFObject {	[DllImport("igPDF25nu.dll", EntryPoint = "CPDPage_GetAnnotationCount")]
	private static extern int EAB(
		IntPtr page
		);

	[DllImport("igPDF25nu.dll", EntryPoint = "CPDPage_GetRotation")]
	private static extern short GAB(
		IntPtr page
		);

	[DllImport("igPDF25nu.dll", EntryPoint = "CPDPage_SetRotation")]
	private static extern void HAB(
		IntPtr page,
		short rotation
		);

	/// <summary>
	/// The rect is marshalled [In, Out] as a reference, so the native side fills the caller's
	/// instance; IAB relies on this.
	/// </summary>
	[DllImport("igPDF25nu.dll", EntryPoint = "CPDPage_GetCropBox")]
	private static extern void JAB(
		IntPtr page,
		[In, Out, MarshalAs(UnmanagedType.LPStruct)] ImGearPDFFixedRect rect
		);

	[DllImport("igPDF25nu.dll", EntryPoint = "CPDPage_SetCropBox")]
	private static extern void KAB(
		IntPtr page,
		ImGearPDFFixedRect rect
		);

	[DllImport("igPDF25nu.dll", EntryPoint = "CPDPage_GetMediaBox")]
	private static extern void MAB(
		IntPtr page,
		[In, Out] ImGearPDFFixedRect rect
		);

	[DllImport("igPDF25nu.dll", EntryPoint = "CPDPage_SetMediaBox")]
	private static extern void NAB(
		IntPtr page,
		[In] ImGearPDFFixedRect rect
		);

	[DllImport("igPDF25nu.dll", EntryPoint = "CPDPage_Acquire")]
	private static extern IntPtr PAB(
		IntPtr document,
		int pageNumber
		);

	[DllImport("igPDF25nu.dll", EntryPoint = "CPDPage_Create")]
	private static extern IntPtr QAB(
		IntPtr document,
		int afterPage,
		[In] ImGearPDFFixedRect mediaBox
		);

	[DllImport("igPDF25nu.dll", EntryPoint = "CPDPage_Delete")]
	private static extern void RAB(
		IntPtr page
		);

	[DllImport("igPDF25nu.dll", EntryPoint = "CPDPage_CreateAnnotation")]
	private static extern IntPtr ECB(
		IntPtr page,
		IntPtr subtype,
		[In] ImGearPDFFixedRect rect
		);

	[DllImport("igPDF25nu.dll", EntryPoint = "CPDPage_AddAnnotation")]
	private static extern void FCB(
		IntPtr page,
		int index,
		IntPtr annotation
		);

	[DllImport("igPDF25nu.dll", EntryPoint = "CPDPage_GetAnnotation")]
	private static extern IntPtr EFB(
		IntPtr page,
		int index
		);

	[DllImport("igPDF25nu.dll", EntryPoint = "CPDPage_RemoveAnnotation")]
	private static extern void GFB(
		IntPtr page,
		int index
		);

	[DllImport("igPDF25nu.dll", EntryPoint = "CPDPage_Release")]
	private static extern void HFB(
		IntPtr page
		);

	[DllImport("igPDF25nu.dll", EntryPoint = "CPDPage_DrawToMem")]
	private static extern int JFB(
		IntPtr page,
		ImGearPDFSmoothFlags smoothFlags,
		uint drawFlags,
		ref ImGearRect rect,
		uint options,
		[MarshalAs(UnmanagedType.LPArray)] byte[] buffer,
		int bufferSize,
		int width,
		int height
		);

	[DllImport("igPDF25nu.dll", EntryPoint = "CPDPage_RenderTileToMemory")]
	private static extern int LFB(
		IntPtr page,
		ImGearPDFSmoothFlags smoothFlags,
		uint drawFlags,
		ref ImGearDoubleRectangle tile,
		[MarshalAs(UnmanagedType.LPArray)] byte[] buffer,
		int bufferSize,
		double scaleX,
		double scaleY
		);

	[DllImport("igPDF25nu.dll", EntryPoint = "CPDPage_DrawToDC")]
	private static extern void NFB(
		IntPtr page,
		ref ImGearRect destination,
		ref ImGearRect source,
		uint drawFlags,
		IntPtr context,
		IntPtr window,
		IntPtr palette,
		uint smoothing,
		int width,
		int height,
		int depth,
		bool transparent,
		uint background,
		uint foreground,
		uint reserved
		);

	[DllImport("igPDF25nu.dll", EntryPoint = "CPDPage_DrawToBitmapBuffer")]
	private static extern void PFB(
		IntPtr page,
		ref ImGearRect destination,
		ref ImGearRect source,
		uint drawFlags,
		IntPtr bitmapInfo,
		[MarshalAs(UnmanagedType.LPArray)] byte[] buffer,
		int bufferSize,
		IntPtr palette,
		uint smoothing,
		int width,
		int height,
		int depth,
		bool transparent,
		uint background,
		uint reserved
		);

	[DllImport("igPDF25nu.dll", EntryPoint = "CPDPage_GetFlippedMatrix")]
	private static extern void RFB(
		IntPtr page,
		[In, Out] ImGearPDFFixedMatrix matrix
		);

	[DllImport("igPDF25nu.dll", EntryPoint = "CPDPage_GetDefaultMatrix")]
	private static extern void TFB(
		IntPtr page,
		[In, Out] ImGearPDFFixedMatrix matrix
		);

	[DllImport("igPDF25nu.dll", EntryPoint = "CPDPage_Rotate90")]
	private static extern void VFB(
		IntPtr page
		);

	[DllImport("igPDF25nu.dll", EntryPoint = "CPDPage_AcquireContent")]
	private static extern IntPtr XFB(
		IntPtr page
		);

	[DllImport("igPDF25nu.dll", EntryPoint = "CPDPage_SetContent")]
	private static extern bool ZFB(
		IntPtr page
		);

	[DllImport("igPDF25nu.dll", EntryPoint = "CPDPage_ReleaseContent")]
	private static extern void BGB(
		IntPtr page
		);

	/// <summary>
	/// The dictionary handle comes back through the ref parameter, not as a return value.
	/// </summary>
	[DllImport("igPDF25nu.dll", EntryPoint = "CPDPage_GetDictionary")]
	private static extern void DGB(
		IntPtr page,
		ref IntPtr dictionary
		);

	[DllImport("igPDF25nu.dll", EntryPoint = "CPDPage_SetPDPage")]
	private static extern void FGB(
		IntPtr page,
		IntPtr pdPage
		);

	[DllImport("igPDF25nu.dll", EntryPoint = "CPDPage_ResetDisplayCache")]
	private static extern void HGB(
		IntPtr page

		);
	/// <summary>
	/// The owning document wrapper; its S handle is what the native page calls are made against.
	/// </summary>
	private EPC Z;
	/// <summary>
	/// Page number as set at construction or through BAB.
	/// </summary>
	private int AB;
	private const int BB = 30;
	private const int CB = 9;
	private const int DB = 6;
	private const int EB = -6;

	/// <summary>
	/// Acquires an existing page of the document by number and remembers both the document and the
	/// number.
	/// </summary>
	private SPC(EPC document, int pageNumber) {
		S = PAB(document.S, pageNumber);
		Z = document;
		AB = pageNumber;
	}
	/// <summary>
	/// Creates a new page after afterPage, so the stored number is one higher; for example,
	/// afterPage 0 stores 1.
	/// </summary>
	private SPC(EPC document, int afterPage, ImGearPDFFixedRect mediaBox) {
		S = QAB(document.S, afterPage, mediaBox);
		Z = document;
		AB = afterPage + 1;
	}

	/// <summary>
	/// Setting this changes only the stored number; no native call is made, so the page itself is
	/// not moved.
	/// </summary>
	public int BAB {
		get {
			return AB;
		}
		set {
			AB = value;
		}
	}
	public EPC CAB {
		get {
			return Z;
		}
	}
	/// <summary>
	/// Returns 0 when the native call throws, after the exception is passed to AR.
	/// </summary>
	public int DAB {
		get {
			int count = 0;
			try {
				count = EAB(S);
			}
			catch (Exception ex) {
				AR(ex);
			}
			return count;
		}
	}
	/// <summary>
	/// Maps native degrees to SQC: 90 gives B, 180 gives C, 270 gives D, and any other value,
	/// including 0 or a failed call, gives A.
	/// </summary>
	public SQC FAB {
		get {
			SQC rotation = SQC.A;
			try {
				short degrees = GAB(S);
				switch (degrees) {
					case 90:
						rotation = SQC.B;
						break;
					case 180:
						rotation = SQC.C;
						break;
					case 270:
						rotation = SQC.D;
						break;
					}
				}
			catch (Exception ex) {
				AR(ex);
			}
			return rotation;
		}
		// The enum value is cast straight to short and sent to the native setter without the
		// degree mapping the getter uses.
		set {
			try {
				HAB(S, (short) value);
			}
			catch (Exception ex) {
				AR(ex);
			}
		}
	}

	/// <summary>
	/// Reads into a fresh rect that the native call fills in place; if the call throws, the rect is
	/// returned as constructed.
	/// </summary>
	public ImGearPDFFixedRect IAB {
		get {
			ImGearPDFFixedRect rect = new ImGearPDFFixedRect();
			try {
				JAB(S, rect);
			}
			catch (Exception ex) {
				AR(ex);
			}
			return rect;
		}
		set {
			try {
				KAB(S, value);
			}
			catch (Exception ex) {
				AR(ex);
			}
		}
	}
	/// <summary>
	/// Same read and write pattern as IAB, applied to the media box.
	/// </summary>
	public ImGearPDFFixedRect LAB {
		get {
			ImGearPDFFixedRect rect = new ImGearPDFFixedRect();
			try {
				MAB(S, rect);
			}
			catch (Exception ex) {
				AR(ex);
			}
			return rect;
		}
		set {
			try {
				NAB(S, value);
			}
			catch (Exception ex) {
				AR(ex);
			}
		}
	}

	public static SPC OAB(EPC document, int pageNumber) {
		SPC page;
		page = new SPC(document, pageNumber);
		return page;
	}
	public static SPC SE(EPC document, int afterPage, ImGearPDFFixedRect mediaBox) {
		SPC page;
		page = new SPC(document, afterPage, mediaBox);
		return page;
	}

	/// <summary>
	/// Releases the page and then deletes it; any exception from either native call is discarded,
	/// so teardown never throws.
	/// </summary>
	internal override void HC() {
		try {
			HFB(S);
			RAB(S);
		}
		catch (Exception) {
		}
	}

	/// <summary>
	/// SAB scales by 2/3 and TAB by 3/2, so each undoes the other; for example, SAB(30) is 20 and
	/// TAB(20) is 30.
	/// </summary>
	private static float SAB(float value) {
		return (value * 2.0f) / 3.0f;
	}

	private static float TAB(float value) {
		return (value * 3.0f) / 2.0f;
	}

	/// <summary>
	/// Builds the ART page. InternalData is set to this object so that DBB can later tell a round
	/// trip from a foreign page.
	/// </summary>
	public Object UAB() {
		ImGearARTPageXML page = new ImGearARTPageXML();
		page.Orientation = (int) SPC.GPC.D(FAB, true);
		page.ARTGroup = new ImGearARTGroupXML[1];
		page.InternalData = this;

		ImGearARTGroupXML group = new ImGearARTGroupXML();
		group.Name = BVC.B(1820);
		page.ARTGroup[0] = group;

		// The list is pre-sized to the annotation count; annotations that are skipped simply leave
		// fewer marks.
		int count = EAB(S);
		 List<ImGearARTMarkObjectXML> marks = new  List<ImGearARTMarkObjectXML>(count);
		for (int index = 0; index < count; index++) {
			IntPtr handle = EFB(S, index);
			// Null annotation handles are skipped, and only annotations whose object is a
			// dictionary are converted.
			if (!handle.Equals(IntPtr.Zero)) {
				ImGearPDFAnnotation annotation = new ImGearPDFAnnotation(handle);
				ImGearPDFBasObj basObj = annotation.IHB();
				if (basObj != null) {
					if (basObj is ImGearPDFBasDict) {
						ImGearPDFBasDict dict = (ImGearPDFBasDict) basObj;
						ItemChoiceType itemType = ItemChoiceType.Item;
						Object item = null;
						String type = annotation.Type.String;
						// Each subtype string picks a builder and an ItemChoiceType; IBB uses the
						// same pairs, so marks round-trip to the same subtype.
						if (type == BVC.B(1841)) {
							item = VAB(annotation, dict);
							itemType = ItemChoiceType.Item10;
							}
						else if (type == BVC.B(1846)) {
							item = WAB(annotation, dict);
							itemType = ItemChoiceType.Item5;
							}
						else if (type == BVC.B(1859)) {
							item = XAB(annotation, dict);
							itemType = ItemChoiceType.Item19;
							}
						else if (type == BVC.B(1872)) {
							item = YAB(annotation, dict);
							itemType = ItemChoiceType.Item3;
							}
						else if (type == BVC.B(1881)) {
							item = ZAB(annotation, dict);
							itemType = ItemChoiceType.Item1;
							}
						else if (type == BVC.B(1898)) {
							item = ABB(annotation, dict);
							itemType = ItemChoiceType.Item18;
							}
						else if (type == BVC.B(1913)) {
							ArrayList texts = YEB(dict);
							// Text becomes rich text when there is more than one text entry, or
							// exactly one whose F() is true; otherwise it becomes plain text. Zero
							// entries also give plain text.
							if (texts.Count > 1 || (texts.Count == 1 && ((HPC) texts[0]).F())) {
								item = BBB(annotation, dict, texts);
								itemType = ItemChoiceType.Item17;
								}
							else {
								item = CBB(annotation, dict, texts);
								itemType = ItemChoiceType.Item2;
								}
							}
						if (item != null) {
							// The mark ID is the annotation's index on the page at read time, not
							// a running count of converted marks.
							marks.Add(new ImGearARTMarkObjectXML { ID = index, CoordinatesType = 1, Item = item, ItemElementName = itemType });
							}
						}
					// The object returned by IHB is disposed whether or not it was a dictionary or
					// produced a mark.
					basObj.Dispose();
					}
				}
			}
			group.Objects = marks.ToArray();
			return page;

		}

	/// <summary>
	/// Produces an image mark only when the dictionary has the key read at 1930; otherwise it
	/// returns null and UAB adds no mark.
	/// </summary>
	private ImGearARTImageXML VAB(ImGearPDFAnnotation annotation, ImGearPDFBasDict dict) {
		ImGearARTImageXML image = null;
		if (dict.Known(new ImGearPDFAtom(BVC.B(1930)))) {
			image = new ImGearARTImageXML();
			image.Mark = JCB(annotation, 606);
			image.Bounds = IEB(annotation, dict, IAB);
			// The plus-one on both sides keeps a zero height from dividing by zero; for example,
			// 99 by 49 gives 100/50 = 2.
			image.AspectRatio = (image.Bounds.Width + 1.0) / (image.Bounds.Height + 1.0);
			ImGearPDFBasStream stream = (ImGearPDFBasStream) dict.Get(new ImGearPDFAtom(BVC.B(1930)));
			try {
				byte[] data = stream.Value;
				// Data of 256 KiB or more is split into 262144-byte parts. For example, 600000
				// bytes gives (600000+262143)/262144 = 3 parts of 262144, 262144 and 75712 bytes.
				// Exactly 262144 bytes takes this branch and yields one full part.
				if (data.Length >= 1024 * 256) {
					image.Data = null;
					image.PagedData = new ImGearBigByteArrayPage();
					image.PagedData.DataPart = new byte[(data.Length + 1024 * 256 - 1) / (1024 * 256)][];
					int offset = 0;
					for (int part = 0; part < image.PagedData.DataPart.Length; part++) {
						int size = Math.Min(1024 * 256, data.Length - offset);
						image.PagedData.DataPart[part] = new byte[size];
						Array.Copy(data, offset, image.PagedData.DataPart[part], 0, size);
						offset = offset + 1024 * 256;
						}
					}
				else {
					image.PagedData = null;
					// Smaller data is cloned, so the mark does not share the array returned by the
					// stream.
					image.Data = (byte[]) data.Clone();
					}
				// The color starts as 0,0,0,255, and the same instance goes to HDB and then GDB,
				// so any change HDB makes is what GDB sees.
				IImGearRGBQuad color = new ImGearRGBQuad(0, 0, 0, 255);
				HDB(dict, color);
				image.Mark.UserData = GDB(stream, color);
				image.AlignmentH = 16;
				image.AlignmentV = 1;
				}
			finally {
				// The stream wrapper is disposed even if copying or the color calls throw.
				stream.Dispose();
				}
			}
		return image;
		}

	private ImGearARTRectangleXML WAB(ImGearPDFAnnotation annotation, ImGearPDFBasDict dict) {
		ImGearARTRectangleXML rectangle = new ImGearARTRectangleXML();
		rectangle.Mark = JCB(annotation, 600);
		rectangle.Bounds = IEB(annotation, dict, IAB);
		rectangle.Opacity = BDB(dict);
		rectangle.Border = CEB(dict);
		rectangle.FillColor = this.UDB(dict);
		return rectangle;
		}

	private ImGearARTEllipseXML XAB(ImGearPDFAnnotation annotation, ImGearPDFBasDict dict) {
		ImGearARTEllipseXML ellipse = new ImGearARTEllipseXML();
		ellipse.Mark = JCB(annotation, 601);
		ellipse.Bounds = IEB(annotation, dict, IAB);
		ellipse.Opacity = BDB(dict);
		ellipse.Border = CEB(dict);
		ellipse.FillColor = this.UDB(dict);
		return ellipse;
		}

	/// <summary>
	/// Line bounds come from the points (KEB) rather than from the annotation rect. Line must be
	/// set before the heads, because VEB is given its width.
	/// </summary>
	private ImGearARTLineXML YAB(ImGearPDFAnnotation annotation, ImGearPDFBasDict dict) {
		ImGearARTLineXML line = new ImGearARTLineXML();
		line.Mark = JCB(annotation, 3);
		line.Points = REB(dict, IAB);
		line.Bounds = KEB(line.Points);
		line.Opacity = BDB(dict);
		line.Line = CEB(dict);
		line.StartHead = VEB(dict, 0, line.Line.Width);
		line.EndHead = VEB(dict, 1, line.Line.Width);
		line.FillColor = this.UDB(dict);
		return line;
		}

	/// <summary>
	/// Polyline and polygon read their points through UEB and derive bounds with LEB; the heads
	/// again depend on Line being set first.
	/// </summary>
	private ImGearARTPolylineXML ZAB(ImGearPDFAnnotation annotation, ImGearPDFBasDict dict) {
		ImGearARTPolylineXML polyline = new ImGearARTPolylineXML();
		polyline.Mark = JCB(annotation, 502);
		polyline.Points = UEB(dict, IAB);
		polyline.Bounds = LEB(polyline.Points);
		polyline.Opacity = BDB(dict);
		polyline.Line = CEB(dict);
		polyline.StartHead = VEB(dict, 0, polyline.Line.Width);
		polyline.EndHead = VEB(dict, 1, polyline.Line.Width);
		polyline.FillColor = this.UDB(dict);
		return polyline;
		}

	private ImGearARTPolygonXML ABB(ImGearPDFAnnotation annotation, ImGearPDFBasDict dict) {
		ImGearARTPolygonXML polygon = new ImGearARTPolygonXML();
		polygon.Mark = JCB(annotation, 604);
		polygon.Points = UEB(dict, IAB);
		polygon.Bounds = LEB(polygon.Points);
		polygon.Opacity = BDB(dict);
		polygon.Border = CEB(dict);
		polygon.FillColor = this.UDB(dict);
		return polygon;
		}

	/// <summary>
	/// RTF is built from the dictionary contents and the text entries, and is set as ASCII bytes
	/// only when BFB returns non-null.
	/// </summary>
	private ImGearARTRichTextXML BBB(ImGearPDFAnnotation annotation, ImGearPDFBasDict dict, ArrayList texts) {
		ImGearARTRichTextXML richText = new ImGearARTRichTextXML();
		richText.Mark = JCB(annotation, 515);
		richText.Bounds = IEB(annotation, dict, IAB);
		richText.Opacity = BDB(dict);
		richText.Orientation = RDB(dict);
		richText.Border = DEB(dict);
		richText.FillColor = VDB(dict);
		String contents = ZCB(dict);
		 String rtf = BFB(contents, texts);
		if (rtf != null) {
			richText.RTF = Encoding.ASCII.GetBytes(rtf);
			}
		return richText;
		}

	/// <summary>
	/// The callout is computed from the bounds just set, so IEB must run first.
	/// </summary>
	private ImGearARTTextXML CBB(ImGearPDFAnnotation annotation, ImGearPDFBasDict dict, ArrayList texts) {
		var text = new ImGearARTTextXML();
		text.Mark = JCB(annotation, 605);
		text.Bounds = IEB(annotation, dict, IAB);
		text.Callout = NEB(dict, IAB, text.Bounds);
		text.Opacity = BDB(dict);
		text.Orientation = RDB(dict);
		text.Border = DEB(dict);
		text.FillColor = VDB(dict);
		if (texts.Count > 0) {
			text.Font = ((HPC) texts[0]).B;
			// Only the first text entry is used, with carriage returns turned into line feeds; for
			// example, "a\rb" becomes "a\nb".
			text.Text = ((HPC) texts[0]).A.Replace('\r', '\n');
			text.TextColor = ((HPC) texts[0]).C;
			}
		return text;
		}

	/// <summary>
	/// Non-ART objects are ignored. The reference check sends a page read from this object to the
	/// sync path (EBB), and any other page to the add-only path (HBB).
	/// </summary>
	public void DBB(Object page, Object process) {
		if (page is ImGearARTPageXML) {
			ImGearARTPageXML artPage = (ImGearARTPageXML) page;
			if ((Object) artPage.InternalData == (Object) this) {
				EBB(artPage, process);
				}
			else {
				HBB(artPage, process);
				}
			}
		}

	/** <summary>
   Updates PDF page using ART document.
   </summary>
   <param name="page">
   The ART document (instance of ImGearARTPageXML) to use for updating.
   </param>
   <param name="process">
   Passed on when marks are added or updated.
   </param>
   */
	public void EBB(ImGearARTPageXML page, Object process) {
		// Removal runs first, so FBB only checks annotations that existed before this update.
		FBB(page);
		GBB(page, process);
		}

	/** <summary>
   Removes supported annotations from PDF page that have no corresponding mark in ART document.
   </summary>
   <param name="page">
   The ART document (instance of ImGearARTPageXML) used as source of marks.
   </param>
   */
	public void FBB(ImGearARTPageXML page) {
		// Walking from the last index down means removing one annotation does not shift the
		// indices still to be visited; for example, with 3 annotations, removing index 2 leaves 0
		// and 1 in place.
		for (int index = EAB(S) - 1; index >= 0; index--) {
			ImGearPDFAnnotation annotation = new ImGearPDFAnnotation(EFB(S, index));
			Boolean supported = false;
			Boolean dispose = true;
			String type = annotation.Type.String;
			if (type == BVC.B(1841) || type == BVC.B(1846) || type == BVC.B(1859) || type == BVC.B(1872)
				|| type == BVC.B(1881) || type == BVC.B(1898) || type == BVC.B(1913)) {
				supported = true;
				}
			else if (type == BVC.B(1937)) {
				dispose = false;
				}

			if (supported) {
				// A supported annotation is removed only when BCB finds no mark for it in the ART
				// page.
				if (BCB(page, annotation) == null) {
					GFB(S, index);
					}
				}
			if (dispose) {
				annotation.Dispose();
				}
			}
		}

	/** <summary>
   Updates PDF annotations using ART document.
   </summary>
   <param name="page">
   The ART document (instance of ImGearARTPageXML) to use for updating.
   </param>
   <param name="process">
   Passed on when marks are added or updated.
   </param>
   */
	public void GBB(ImGearARTPageXML page, Object process) {
		foreach (ImGearARTGroupXML group in page.ARTGroup) {
			if (group.Objects != null) {
				foreach (ImGearARTMarkObjectXML mark in group.Objects) {
					IPC link = CCB(mark);
					// A new annotation is added when the page did not come from this object or
					// when the mark has no link from CCB. Otherwise the linked annotation is
					// looked up: it is updated if found and re-added if it has gone.
					if ((Object) page.InternalData != (Object) this || link == null) {
						IBB(mark, page, process);
						}
					else {
						ImGearPDFAnnotation annotation = BCB(link.A);
						if (annotation == null) {
							IBB(mark, page, process);
							}
						else {
							RBB(annotation, mark, page, process);
							}
						}
					}
				}
			}
		}

	/// <summary>
	/// Adds every mark as a new annotation and removes nothing, so existing annotations stay
	/// alongside the added ones.
	/// </summary>
	public void HBB(ImGearARTPageXML page, Object process) {
		foreach (ImGearARTGroupXML group in page.ARTGroup) {
			if (group.Objects != null) {
				foreach (ImGearARTMarkObjectXML mark in group.Objects) {
					IBB(mark, page, process);
					}
				}
			}
		}

	/// <summary>
	/// Each case creates a native annotation through a builder that also returns its PDF rect, then
	/// fills it. Only when the fill method reports success is it inserted into the page at index
	/// -2. Mark types not listed leave annotation null, and nothing happens.
	/// </summary>
	public void IBB(ImGearARTMarkObjectXML mark, ImGearARTPageXML page, Object process) {
		ImGearPDFAnnotation annotation;
		Boolean added = false;
		ImGearPDFFixedRect rect = null;
		switch (mark.ItemElementName) {
			default:
				annotation = null;
				break;
			// The image case passes process to its fill method instead of the rect.
			case ItemChoiceType.Item10:
				annotation = JBB(mark, page.Orientation, out rect);
				added = SBB(annotation, mark, page, process);
				break;
			case ItemChoiceType.Item5:
				annotation = KBB(mark, page.Orientation, out rect);
				added = TBB(annotation, mark, page, rect);
				break;
			case ItemChoiceType.Item3:
				annotation = MBB(mark, page.Orientation, out rect);
				added = VBB(annotation, mark, page, rect);
				break;
			case ItemChoiceType.Item1:
				annotation = NBB(mark, page.Orientation, out rect);
				added = WBB(annotation, mark, page, rect);
				break;
			case ItemChoiceType.Item2:
				annotation = PBB(mark, page.Orientation, out rect);
				added = YBB(annotation, mark, page, rect);
				break;
			case ItemChoiceType.Item17:
				annotation = QBB(mark, page.Orientation, out rect);
				added = ZBB(annotation, mark, page, rect);
				break;
			case ItemChoiceType.Item18:
				annotation = OBB(mark, page.Orientation, out rect);
				added = XBB(annotation, mark, page, rect);
				break;
			case ItemChoiceType.Item19:
				annotation = LBB(mark, page.Orientation, out rect);
				added = UBB(annotation, mark, page, rect);
				break;
			}

		if (annotation != null) {
			if (added) {
				FCB(S, -2, annotation.S);
				}
			// The wrapper is disposed whether or not it was inserted.
			annotation.Dispose();
			}
		}

	/// <summary>
	/// Each of these builders casts mark.Item to its expected type, which throws if ItemElementName
	/// and Item disagree. It converts the bounds with ICB using the page orientation and creates
	/// the annotation with the same subtype string that UAB reads.
	/// </summary>
	public ImGearPDFAnnotation JBB(ImGearARTMarkObjectXML mark, int orientation, out ImGearPDFFixedRect rect) {
		ImGearARTImageXML image = (ImGearARTImageXML) mark.Item;
		rect = ICB(image.Bounds.X, image.Bounds.Y, image.Bounds.Width, image.Bounds.Height, orientation);
		return new ImGearPDFAnnotation(ECB(S, new ImGearPDFAtom(BVC.B(1841)).S, rect));
		}

	public ImGearPDFAnnotation KBB(ImGearARTMarkObjectXML mark, int orientation, out ImGearPDFFixedRect rect) {
		ImGearARTRectangleXML rectangle = (ImGearARTRectangleXML) mark.Item;
		rect = ICB(rectangle.Bounds.X, rectangle.Bounds.Y, rectangle.Bounds.Width, rectangle.Bounds.Height, orientation);
		return new ImGearPDFAnnotation(ECB(S, new ImGearPDFAtom(BVC.B(1846)).S, rect));
		}

	public ImGearPDFAnnotation LBB(ImGearARTMarkObjectXML mark, int orientation, out ImGearPDFFixedRect rect) {
		ImGearARTEllipseXML ellipse = (ImGearARTEllipseXML) mark.Item;
		rect = ICB(ellipse.Bounds.X, ellipse.Bounds.Y, ellipse.Bounds.Width, ellipse.Bounds.Height, orientation);
		return new ImGearPDFAnnotation(ECB(S, new ImGearPDFAtom(BVC.B(1859)).S, rect));
		}

	public ImGearPDFAnnotation MBB(ImGearARTMarkObjectXML mark, int orientation, out ImGearPDFFixedRect rect) {
		ImGearARTLineXML line = (ImGearARTLineXML) mark.Item;
		rect = ICB(line.Bounds.X, line.Bounds.Y, line.Bounds.Width, line.Bounds.Height, orientation);
		return new ImGearPDFAnnotation(ECB(S, new ImGearPDFAtom(BVC.B(1872)).S, rect));
		}

	public ImGearPDFAnnotation NBB(ImGearARTMarkObjectXML mark, int orientation, out ImGearPDFFixedRect rect) {
		ImGearARTPolylineXML polyline = (ImGearARTPolylineXML) mark.Item;
		rect = ICB(polyline.Bounds.X, polyline.Bounds.Y, polyline.Bounds.Width, polyline.Bounds.Height, orientation);
		return new ImGearPDFAnnotation(ECB(S, new ImGearPDFAtom(BVC.B(1881)).S, rect));
		}

	public ImGearPDFAnnotation OBB(ImGearARTMarkObjectXML mark, int orientation, out ImGearPDFFixedRect rect) {
		ImGearARTPolygonXML polygon = (ImGearARTPolygonXML) mark.Item;
		rect = ICB(polygon.Bounds.X, polygon.Bounds.Y, polygon.Bounds.Width, polygon.Bounds.Height, orientation);
		return new ImGearPDFAnnotation(ECB(S, new ImGearPDFAtom(BVC.B(1898)).S, rect));
		}

	}
	}
