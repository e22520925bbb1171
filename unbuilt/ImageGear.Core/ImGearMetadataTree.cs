using System;
using System.Collections;
using System.Collections.Generic;

using A;
using ImageGear.Formats;

namespace ImageGear.Core {
	/// <summary>
	/// Contains the metadata data tree structure.
	/// </summary>
	public sealed class ImGearMetadataTree : ImGearMetadataNode
#if !PocketPC && !SILVERLIGHT
 , ICloneable 
#endif
 {
		#region Fields

		internal object internalData;
		private ImGearMetadataNodeList children = new ImGearMetadataNodeList();

		#endregion

		#region Constructors

		/// <overloads>Initializes a new instance of the <see cref="ImGearMetadataTree"/> class.</overloads>
		/// <summary>
		/// Initializes a new instance of the <see cref="ImGearMetadataTree"/> class.
		/// </summary>
		public ImGearMetadataTree() {
			children.B = this;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ImGearMetadataTree"/> class with
		/// the specified format and tag.
		/// </summary>
		/// <param name="format">A member of the <see cref="ImGearMetadataFormats"/> enumeration.</param>
		/// <param name="tag">Ordinal number of tag in <b>tree</b> format.</param>
		public ImGearMetadataTree(ImGearMetadataFormats format, int tag) {
			children.B = this;
			this.Tag = tag;
			this.Format = format;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ImGearMetadataTree"/> class with
		/// the specified format, tag and name.
		/// </summary>
		/// <param name="format">A member of the <see cref="ImGearMetadataFormats"/> enumeration.</param>
		/// <param name="tag">Ordinal number of tag in <b>tree</b> format.</param>
		/// <param name="name">Node name.</param>
		public ImGearMetadataTree(ImGearMetadataFormats format, int tag, string name) {
			children.B = this;
			this.Tag = tag;
			this.Format = format;
			this.m_name = name == null ? null : string.Copy(name);
		}

		private ImGearMetadataTree(ImGearMetadataNodeList list) {
			this.children = list;
			this.children.K(this);
		}

		#endregion

		#region Public Properties

		/// <summary>
		/// Gets the list of child nodes of this node.
		/// </summary>
		/// <value>
		/// An instance of <see cref="ImGearMetadataNodeList"/> class.
		/// </value>
		public ImGearMetadataNodeList Children {
			get {
				return children;
			}
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Creates a copy of <b>this</b> tree object.
		/// </summary>
		/// <returns>A copy of the <see cref="ImGearMetadataTree"/> object.</returns>
		public override ImGearMetadataNode Clone() {
			return new ImGearMetadataTree(children.Clone()) {
				Tag = this.Tag,
				Format = this.Format,
				m_name = this.m_name == null ? null : string.Copy(this.m_name) 
			};
		}

		#endregion

		#region internal Methods

		internal ImGearMetadataTree Create(QCB[] paths) {
			ImGearMetadataTree currentTree = this;
			ImGearMetadataTree parentTree;

			for (int i = 0; i < paths.Length; i++) {
				parentTree = currentTree;

				if (paths[i].C != null)
					currentTree = parentTree.Children.M(paths[i].C);
				else
					currentTree = parentTree.Children.M(paths[i].B);

				if (currentTree == null) {
					currentTree = new ImGearMetadataTree(paths[i].A,  Convert.ToInt32(paths[i].B), paths[i].C);
					parentTree.Children.Add(currentTree);
				}

			}

			return currentTree;
		}

		internal string GetString(Enum tag) {
			ImGearMetadataLeaf leaf = children.L(tag);
			return (leaf != null && leaf.Data is string) ? string.Copy(leaf.Data as string) : null;
		}

		internal void SetString(ImGearMetadataFormats format, Enum tag, string val) {
			ImGearMetadataNode node = children.LookUp(tag);
			if (node != null) children.Remove(node);

			if (val != null)
				children.AddOrdered(new ImGearMetadataLeaf(format, Convert.ToInt32(tag), val, ImGearNativeDataTypes.STRING));
		}

		internal sbyte? GetSByte(Enum tag) {
			ImGearMetadataLeaf leaf = children.L(tag);
			return (leaf != null && leaf.Data is sbyte) ? (sbyte?)leaf.Data : (sbyte?)null;
		}

		internal void SetSByte(ImGearMetadataFormats format, Enum tag, sbyte? val) {
			ImGearMetadataNode node = children.LookUp(tag);
			if (node != null) children.Remove(node);

			if (val.HasValue)
				children.Add(new ImGearMetadataLeaf(format, Convert.ToInt32(tag), val.Value, ImGearNativeDataTypes.INT8));
		}

		internal byte? GetByte(Enum tag) {
			ImGearMetadataLeaf leaf = children.L(tag);
			return (leaf != null && leaf.Data is byte) ? (byte?)leaf.Data : (byte?)null;
		}

		internal void SetByte(ImGearMetadataFormats format, Enum tag, byte? val) {
			ImGearMetadataNode node = children.LookUp(tag);
			if (node != null) children.Remove(node);

			if (val.HasValue)
				children.Add(new ImGearMetadataLeaf(format, Convert.ToInt32(tag), val.Value, ImGearNativeDataTypes.UINT8));
		}

		internal short? GetInt16(Enum tag) {
			ImGearMetadataLeaf leaf = children.L(tag);
			return (leaf != null && leaf.Data is short) ? (short?)leaf.Data : (short?)null;
		}

		internal void SetInt16(ImGearMetadataFormats format, Enum tag, short? val) {
			ImGearMetadataNode node = children.LookUp(tag);
			if (node != null) children.Remove(node);

			if (val.HasValue)
				children.Add(new ImGearMetadataLeaf(format, Convert.ToInt32(tag), val.Value, ImGearNativeDataTypes.INT16));
		}

		internal ushort? GetUInt16(Enum tag) {
			ImGearMetadataLeaf leaf = children.L(tag);
			return (leaf != null && (leaf.Data is short || leaf.Data is ushort)) ? (ushort?)GetUInt16(leaf.Data) : (ushort?)null;
		}

		internal void SetUInt16(ImGearMetadataFormats format, Enum tag, ushort? val) {
			ImGearMetadataNode node = children.LookUp(tag);
			if (node != null) children.Remove(node);

			if (val.HasValue)
				children.Add(new ImGearMetadataLeaf(format, Convert.ToInt32(tag), (short)val.Value, ImGearNativeDataTypes.UINT16));
		}

		internal int? GetInt32(Enum tag) {
			ImGearMetadataLeaf leaf = children.L(tag);
			return (leaf != null && leaf.Data is int) ? (int?)leaf.Data : (int?)null;
		}

		internal void SetInt32(ImGearMetadataFormats format, Enum tag, int? val) {
			ImGearMetadataNode node = children.LookUp(tag);
			if (node != null) children.Remove(node);

			if (val.HasValue)
				children.Add(new ImGearMetadataLeaf(format, Convert.ToInt32(tag), val.Value, ImGearNativeDataTypes.INT32));
		}

		internal uint? GetUInt32(Enum tag) {
			ImGearMetadataLeaf leaf = children.L(tag);
			return (leaf != null)? (uint?)GetUInt32(leaf.Data) : (uint?)null;
		}

		internal void SetUInt32(ImGearMetadataFormats format, Enum tag, uint? val) {
			ImGearMetadataNode node = children.LookUp(tag);
			if (node != null) children.Remove(node);

			if (val.HasValue)
				children.Add(new ImGearMetadataLeaf(format, Convert.ToInt32(tag), val.Value, ImGearNativeDataTypes.UINT32));
		}

		internal long? GetInt64(Enum tag) {
			ImGearMetadataLeaf leaf = children.L(tag);
			return (leaf != null && leaf.Data is long) ? (long?)leaf.Data : (long?)null;
		}

		internal void SetInt64(ImGearMetadataFormats format, Enum tag, long? val) {
			ImGearMetadataNode node = children.LookUp(tag);
			if (node != null) children.Remove(node);

			if (val.HasValue)
				children.Add(new ImGearMetadataLeaf(format, Convert.ToInt32(tag), val.Value, ImGearNativeDataTypes.INT64));
		}

		internal ulong? GetUInt64(Enum tag) {
			ImGearMetadataLeaf leaf = children.L(tag);
			return (leaf != null) ? (leaf.Data is ulong ? (ulong?)(ulong)leaf.Data : (ulong?)GetUInt32(leaf.Data)) : (ulong?)null;
		}

		internal void SetUInt64(ImGearMetadataFormats format, Enum tag, ulong? val) {
			ImGearMetadataNode node = children.LookUp(tag);
			if (node != null) children.Remove(node);

			if (val.HasValue)
				children.Add(new ImGearMetadataLeaf(format, Convert.ToInt32(tag), val.Value, ImGearNativeDataTypes.UINT64));
		}

		internal ImGearRationalInt? GetIntegerRational(Enum tag) {
			ImGearMetadataLeaf leaf = children.L(tag);
			return (leaf != null && leaf.Data is ImGearRationalInt) ? (ImGearRationalInt?)leaf.Data : (ImGearRationalInt?)null;
		}

		internal void SetIntegerRational(ImGearMetadataFormats format, Enum tag, ImGearRationalInt? val) {
			ImGearMetadataNode node = children.LookUp(tag);
			if (node != null) children.Remove(node);

			if (val.HasValue)
				children.Add(new ImGearMetadataLeaf(format, Convert.ToInt32(tag), val, ImGearNativeDataTypes.RATIONAL_INT32));
		}

		internal ImGearRationalUInt? GetUnsignedRational(Enum tag) {
			ImGearMetadataLeaf leaf = children.L(tag);
			return
				leaf == null
				? (ImGearRationalUInt?)null
				: leaf.Data is ImGearRationalUInt
				  ? (ImGearRationalUInt?)leaf.Data
				  : leaf.Data is ImGearRationalInt
					? (ImGearRationalUInt?)new ImGearRationalUInt((ImGearRationalInt)leaf.Data)
					: (ImGearRationalUInt?)null
				;
		}

		internal void SetUnsignedRational(ImGearMetadataFormats format, Enum tag, ImGearRationalUInt? val) {
			ImGearMetadataNode node = children.LookUp(tag);
			if (node != null) children.Remove(node);

			if (val.HasValue)
				children.Add(new ImGearMetadataLeaf(format, Convert.ToInt32(tag), new ImGearRationalInt(val.Value), ImGearNativeDataTypes.RATIONAL_UINT32));
		}

		internal string[] CloneArray(string[] ar) {
			string[] res = new string[ar.Length];

			for (int i = 0; i < ar.Length; i++)
				res[i] = string.Copy(ar[i]);

			return res;
		}

		internal string[] GetStringArray(Enum tag)
		{
			ImGearMetadataLeaf leaf = children.L(tag);
			return (leaf != null && leaf.Data is string[] ? CloneArray(leaf.Data as string[]) : null);
		}

		internal void SetStringArray(ImGearMetadataFormats format, Enum tag, string[] val) {
			ImGearMetadataNode node = children.LookUp(tag);
			if (node != null) children.Remove(node);

			if (val != null) {
				children.AddOrdered(new ImGearMetadataLeaf(format, Convert.ToInt32(tag), CloneArray(val), ImGearNativeDataTypes.STRING));
			}
		}

		internal sbyte[] GetSByteArray(Enum tag) {
			ImGearMetadataLeaf leaf = children.L(tag);
			return (leaf != null && leaf.Data is sbyte[] ? leaf.Data as sbyte[] : null);
		}

		internal void SetSByteArray(ImGearMetadataFormats format, Enum tag, sbyte[] val) {
			ImGearMetadataNode node = children.LookUp(tag);
			if (node != null) children.Remove(node);

			if (val != null)
				children.AddOrdered(new ImGearMetadataLeaf(format, Convert.ToInt32(tag), val, ImGearNativeDataTypes.INT8));
		}

		internal byte[] GetByteArray(Enum tag) {
			ImGearMetadataLeaf leaf = children.L(tag);
			return (leaf != null && leaf.Data is byte[]) ? (leaf.Data as byte[]).Clone() as byte[] : null;
		}

		internal void SetByteArray(ImGearMetadataFormats format, Enum tag, byte[] val) {
			ImGearMetadataNode node = children.LookUp(tag);
			if (node != null) children.Remove(node);

			if (val != null)
				children.AddOrdered(new ImGearMetadataLeaf(format, Convert.ToInt32(tag), val.Clone(), ImGearNativeDataTypes.UINT8));
		}

		internal short[] GetInt16Array(Enum tag) {
			ImGearMetadataLeaf leaf = children.L(tag);
			return (leaf != null && leaf.Data is short[]) ? leaf.Data as short[] : null;
		}

		internal void SetInt16Array(ImGearMetadataFormats format, Enum tag, short[] val) {
			ImGearMetadataNode node = children.LookUp(tag);
			if (node != null) children.Remove(node);

			if (val != null)
				children.AddOrdered(new ImGearMetadataLeaf(format, Convert.ToInt32(tag), val, ImGearNativeDataTypes.INT16));
		}

		internal ushort[] GetUInt16Array(Enum tag) {
			ImGearMetadataLeaf leaf = children.L(tag);
			return leaf == null ? null : GetUInt16Array(leaf.Data);
		}

		internal void SetUInt16Array(ImGearMetadataFormats format, Enum tag, ushort[] val) {
			ImGearMetadataNode node = children.LookUp(tag);
			if (node != null) children.Remove(node);

			if (val != null)
				children.AddOrdered(new ImGearMetadataLeaf(format, Convert.ToInt32(tag), val, ImGearNativeDataTypes.UINT16));
		}

		internal int[] GetInt32Array(Enum tag) {
			ImGearMetadataLeaf leaf = children.L(tag);
			return (leaf != null && leaf.Data is int[]) ? leaf.Data as int[] : null;
		}

		internal void SetInt32Array(ImGearMetadataFormats format, Enum tag, int[] val) {
			ImGearMetadataNode node = children.LookUp(tag);
			if (node != null) children.Remove(node);

			if (val != null)
				children.AddOrdered(new ImGearMetadataLeaf(format, Convert.ToInt32(tag), val, ImGearNativeDataTypes.INT32));
		}

		internal uint[] GetUInt32Array(Enum tag) {
			ImGearMetadataLeaf leaf = children.L(tag);
			return leaf == null ? null : GetUInt32Array(leaf.Data);
		}

		internal void SetUInt32Array(ImGearMetadataFormats format, Enum tag, uint[] val) {
			ImGearMetadataNode node = children.LookUp(tag);
			if (node != null) children.Remove(node);

			if (val != null)
				children.AddOrdered(new ImGearMetadataLeaf(format, Convert.ToInt32(tag), val, ImGearNativeDataTypes.UINT32));
		}

		internal ImGearRationalInt[] GetIntegerRationalArray(Enum tag) {
			ImGearMetadataLeaf leaf = children.L(tag);
			return (leaf != null && leaf.Data is ImGearRationalInt[]) ? leaf.Data as ImGearRationalInt[] : null;
		}

		internal void SetIntegerRationalArray(ImGearMetadataFormats format, Enum tag, ImGearRationalInt[] val) {
			ImGearMetadataNode node = children.LookUp(tag);
			if (node != null) children.Remove(node);

			if (val != null)
				children.AddOrdered(new ImGearMetadataLeaf(format, Convert.ToInt32(tag), val, ImGearNativeDataTypes.RATIONAL_INT32));
		}

		internal ImGearRationalUInt[] GetUnsignedRationalArray(Enum tag) {
			ImGearMetadataLeaf leaf = children.L(tag);
			return leaf == null ? null : GetUnsignedRationalArray(leaf.Data);
		}

		internal void SetUnsignedRationalArray(ImGearMetadataFormats format, Enum tag, ImGearRationalUInt[] val) {
			ImGearMetadataNode node = children.LookUp(tag);
			if (node != null) children.Remove(node);

			if (val != null)
				children.AddOrdered(new ImGearMetadataLeaf(format, Convert.ToInt32(tag), CloneArray(val), ImGearNativeDataTypes.RATIONAL_UINT32));
		}

		internal string[] GetExtraTags(Enum tag) {
			int t = Convert.ToInt32(tag);

			ArrayList strings = new ArrayList();

			foreach (object o in children) {
				ImGearMetadataLeaf l;

				if (o is ImGearMetadataLeaf && (l = (ImGearMetadataLeaf)o).Tag == t && (l.Data is string))
					strings.Add((string)l.Data);
			}

			if (strings.Count == 0)
				return null;

			string[] ret = new string[strings.Count];

			for (int i = 0; i < strings.Count; i++)
				ret[i] = (string)strings[i];

			return ret;
		}

		internal void SetExtraTags(ImGearMetadataFormats format, Enum tag, string[] val) {
			int t = Convert.ToInt32(tag);

			//remove all existing nodes of a specified tag
			ImGearMetadataLeaf l = null;

			for (int i = children.Count - 1; i >= 0; i--) {
				if (children[i] is ImGearMetadataLeaf) {
					l = (ImGearMetadataLeaf)children[i];
					if (l.Tag == t) children.RemoveAt(i);
				}
			}

			//add new ones to cover all array values
			if (val != null) 
				for (int j = 0; j < val.Length; j++)
					children.AddOrdered(new ImGearMetadataLeaf(format, Convert.ToInt32(tag), val[j], ImGearNativeDataTypes.STRING));
		}
		#endregion

		#region Private Methods

		private static uint GetUInt32(object val) {
			return
				val is uint
				? (uint)val
				: val is ushort
				  ? (ushort)val
				  : val is byte
					? (byte)val
					: val is int
					  ? (uint)(int)val
					  : val is short
						? (uint)(short)val
						: val is sbyte
						  ? (uint)(sbyte)val
						  : 0u
				;
		}

		private static ushort GetUInt16(object val) {
			return
				val is ushort
				? (ushort)val
				: val is byte
				  ? (byte)val
				  : val is short
					? (ushort)(short)val
					: val is sbyte
					  ? (ushort)(sbyte)val
					  : (ushort)0
				;
		}

		private static ushort[] GetUInt16Array(object val) {
			return
			  val is short[]
			  ? UAB.D(val as short[])
			  : val is byte[]
				? UAB.D(val as byte[])
				: (val is short || val is byte)
				  ? new ushort[] { GetUInt16(val) }
				  : null;
		}

		private static uint[] GetUInt32Array(object val) {
			return
				val is int[]
				? UAB.F(val as int[])
				: val is short[]
				  ? UAB.F(val as short[])
				  : val is byte[]
					? UAB.F(val as byte[])
					: (val is int || val is short || val is byte)
					  ? new uint[] { GetUInt32(val) }
					  : null;
		}

		private static ImGearRationalUInt[] GetUnsignedRationalArray(object val) {
			return
				val is ImGearRationalInt[]
				? Array.ConvertAll<ImGearRationalInt, ImGearRationalUInt>((ImGearRationalInt[])val, delegate (ImGearRationalInt a) { return new ImGearRationalUInt(a); })
				: val is ImGearRationalInt
				  ? new ImGearRationalUInt[] { new ImGearRationalUInt((ImGearRationalInt)val) }
				  : null;
		}

		private static ImGearRationalInt[] CloneArray(ImGearRationalUInt[] ar) {
			ImGearRationalInt[] res = new ImGearRationalInt[ar.Length];

			for (int i = 0; i < ar.Length; i++)
				res[i] = new ImGearRationalInt(ar[i]);

			return res;
		}
		#endregion
	}
}
