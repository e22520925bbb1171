/*
 * Reads and writes document-information values in a PDF document's metadata tree through a fixed
 * table of node paths. Each caller key is stored under numbered composite keys, and every walk
 * tries counters 0, 1, 2 and so on until one is missing. Reading returns the first path that
 * resolves. Writing updates every mapped path, creating missing nodes and first copying a default
 * document-info subtree when the document has none. Array values are split on write and joined on
 * read.
 */
namespace A
{
	using System.Collections.Generic;
	using ImageGear.Core;
	using ImageGear.Formats;
	using ImageGear.Formats.PDF;

	internal class PdfMetadataMapper
	{
		/// <summary>
		/// Composite keys are a counter, then BVC.B(16772), then the caller key; values are
		/// backslash-separated paths. Counters for one key must run from 0 without gaps, because
		/// every walk stops at the first missing one.
		/// </summary>
		private Dictionary<string, string> keyPaths;

		private ImGearPDFDocument document;

		internal PdfMetadataMapper(ImGearPDFDocument document)
		{
			this.document = document;
			this.keyPaths = new Dictionary<string, string>();
			this.keyPaths.Add(BVC.B(16867), BVC.B(16888));
			this.keyPaths.Add(BVC.B(17005), BVC.B(17026));
			this.keyPaths.Add(BVC.B(17143), BVC.B(17162));
			this.keyPaths.Add(BVC.B(17283), BVC.B(17312));
			this.keyPaths.Add(BVC.B(17433), BVC.B(17452));
			this.keyPaths.Add(BVC.B(17575), BVC.B(17594));
			this.keyPaths.Add(BVC.B(17715), BVC.B(17744));
			this.keyPaths.Add(BVC.B(17865), BVC.B(17884));
			this.keyPaths.Add(BVC.B(18007), BVC.B(18022));
			this.keyPaths.Add(BVC.B(18158), BVC.B(18177));
			this.keyPaths.Add(BVC.B(18325), BVC.B(18342));
			this.keyPaths.Add(BVC.B(18482), BVC.B(18499));
			this.keyPaths.Add(BVC.B(18639), BVC.B(18660));
			this.keyPaths.Add(BVC.B(18800), BVC.B(18821));
		}

		/// <summary>
		/// For each of the four keys, every mapped path is walked and its final leaf is rebuilt. A
		/// key without a counter-0 entry changes nothing.
		/// </summary>
		internal void MakeReadOnly()
		{
			string[] keys = new string[4] { BVC.B(11118), BVC.B(5799), BVC.B(5774), BVC.B(11103) };
			int i = 0;
			string[] path;
			for (; i < keys.Length; i++)
			{
				for (int j = 0; ; j++)
				{
					string value;
					if (!this.keyPaths.TryGetValue(j.ToString() + BVC.B(16772) + keys[i], out value))
					{
						break;
					}
					path = value.Split('\\');
					this.MakeReadOnly(this.GetMetadataRoot(), path, 0);
				}
			}
		}

		/// <summary>
		/// Descends through trees along path and stops quietly at a null tree or a missing child.
		/// The path must end at a leaf: if it runs out while still on trees, path[index] throws.
		/// </summary>
		private void MakeReadOnly(ImGearMetadataTree tree, string[] path, int index)
		{
			if (null == tree)
			{
				return;
			}
			string name = path[index];
			ImGearMetadataNode node = this.FindChild(tree, name);
			if (null == node)
			{
				return;
			}
			if (node is ImGearMetadataTree)
			{
				this.MakeReadOnly(node as ImGearMetadataTree, path, index + 1);
				return;
			}
			// The leaf is replaced, not edited. The copy keeps Data and name but takes the
			// document-info format and true as its fifth argument. Re-adding it moves it to the
			// end of the children.
			ImGearMetadataLeaf item = new ImGearMetadataLeaf(ImGearMetadataFormats.PDF_DOCUMENT_INFO_DICT, this.GetTag(name), (node as ImGearMetadataLeaf).Data, ImGearNativeDataTypes.StringFromASCII, true, name);
			tree.Children.Remove(node);
			tree.Children.Add(item);
		}

		/// <summary>
		/// Tries mapped paths in counter order. With entries 0 and 1, a miss on path 0 falls
		/// through to path 1. With no match, value is string.Empty.
		/// </summary>
		internal bool TryGetValue(string key, out string value)
		{
			int index = 0;
			while (true)
			{
				string pathKey = index.ToString() + BVC.B(16772) + key;
				if (!this.keyPaths.ContainsKey(pathKey))
				{
					break;
				}
				string[] path = this.keyPaths[pathKey].Split('\\');
				if (this.TryGetNodeValue(this.GetMetadataRoot(), path, 0, out value))
				{
					return true;
				}
				index++;
			}
			value = string.Empty;
			return false;
		}

		/// <summary>
		/// Unlike TryGetValue, writes the value to every mapped path for the key, not just the
		/// first that resolves.
		/// </summary>
		internal void SetValue(string key, string value)
		{
			if (null == this.GetMetadataRoot())
			{
				this.CreateDefaultMetadata();
			}
			int index = 0;
			while (true)
			{
				string pathKey = index.ToString() + BVC.B(16772) + key;
				if (!this.keyPaths.ContainsKey(pathKey))
				{
					break;
				}
				string[] path = this.keyPaths[pathKey].Split('\\');
				this.SetNodeValue(this.GetMetadataRoot(), path, 0, value);
				index++;
			}
		}

		/// <summary>
		/// Looks only at the direct children of the top metadata tree and returns the first tree
		/// named BVC.B(16775), or null.
		/// </summary>
		private ImGearMetadataTree GetMetadataRoot()
		{
			for (int i = 0; i < (this.document.Metadata.Child as ImGearMetadataTree).Children.Count; i++)
			{
				ImGearMetadataNode node = (this.document.Metadata.Child as ImGearMetadataTree).Children[i];
				if (node is ImGearMetadataTree && (node as ImGearMetadataTree).Name == BVC.B(16775))
				{
					return node as ImGearMetadataTree;
				}
			}
			return null;
		}

		private void CreateDefaultMetadata()
		{
			// The temporary document only supplies a default metadata tree; a clone of its
			// document-info subtree is added to this document's metadata and the document is
			// disposed.
			ImGearPDFDocument emptyDocument = new ImGearPDFDocument();
			ImGearMetadataTree top = this.document.Metadata.Child as ImGearMetadataTree;
			ImGearMetadataTree emptyTop = emptyDocument.Metadata.Child as ImGearMetadataTree;
			for (int i = 0; i < emptyTop.Children.Count; i++)
			{
				ImGearMetadataNode node = emptyTop.Children[i];
				if (node is ImGearMetadataTree && (node as ImGearMetadataTree).Name == BVC.B(16775))
				{
					top.Children.Add(node.Clone());
				}
			}
			emptyDocument.Dispose();
		}

		private ImGearMetadataNode FindChild(ImGearMetadataTree tree, string name)
		{
			for (int i = 0; i < tree.Children.Count; i++)
			{
				ImGearMetadataNode node = tree.Children[i];
				if (node.Name == name)
				{
					return node;
				}
			}
			return null;
		}

		/// <summary>
		/// Missing intermediate segments become new trees that the walk continues into, and a
		/// missing last segment becomes a new PDF-format leaf. An existing leaf has its Data
		/// replaced at any depth. Any tree named BVC.B(11181), new or existing, takes the whole
		/// value through SetArrayValue, and further segments are ignored.
		/// </summary>
		private void SetNodeValue(ImGearMetadataTree tree, string[] path, int index, string value)
		{
			string name = path[index];
			ImGearMetadataNode node = this.FindChild(tree, name);
			if (null == node)
			{
				if (index < path.GetLength(0) - 1)
				{
					node = new ImGearMetadataTree();
					node.Tag = this.GetTag(name);
					node.Name = name;
					ImGearMetadataTree versionTree = this.CreateVersionTree(name);
					if (null != versionTree)
					{
						(node as ImGearMetadataTree).Children.Add(versionTree);
					}
					tree.Children.Add(node);
				}
				else
				{
					node = new ImGearMetadataLeaf(ImGearMetadataFormats.PDF, this.GetTag(name), value, ImGearNativeDataTypes.StringFromASCII, false, name);
					// If the new leaf's grandparent has tag 11, the tag GetTag gives BVC.B(8349),
					// a tag-13 leaf is added just before it.
					if ((tree as ImGearMetadataNode).Parent.Tag == 11)
					{
						ImGearMetadataLeaf item = new ImGearMetadataLeaf(ImGearMetadataFormats.PDF, 13, BVC.B(16782), ImGearNativeDataTypes.StringFromASCII, false, BVC.B(16801));
						tree.Children.Add(item);
					}
					tree.Children.Add(node);
					return;
				}
			}
			if (node is ImGearMetadataTree)
			{
				if (name == BVC.B(11181))
				{
					this.SetArrayValue(node as ImGearMetadataTree, value);
					return;
				}
				this.SetNodeValue(node as ImGearMetadataTree, path, index + 1, value);
				return;
			}
			(node as ImGearMetadataLeaf).Data = value;
		}

		/// <summary>
		/// The four substrings are tested in a fixed order and the first one found wins. It becomes
		/// the tag-5 leaf's data, and its paired revision becomes the tag-4 leaf's data. No match
		/// returns null, so the new tree gets no version child.
		/// </summary>
		private ImGearMetadataTree CreateVersionTree(string name)
		{
			string version = string.Empty;
			string revision = string.Empty;
			if (name.Contains(BVC.B(6849)))
			{
				version = BVC.B(6849);
				revision = BVC.B(16810);
			}
			else if (name.Contains(BVC.B(6906)))
			{
				version = BVC.B(6906);
				revision = BVC.B(16817);
			}
			else if (name.Contains(BVC.B(6518)))
			{
				version = BVC.B(6518);
				revision = BVC.B(16822);
			}
			else if (name.Contains(BVC.B(6581)))
			{
				version = BVC.B(6581);
				revision = BVC.B(16833);
			}
			if (version != string.Empty && revision != string.Empty)
			{
				ImGearMetadataTree versionTree = new ImGearMetadataTree();
				versionTree.Tag = 3;
				versionTree.Format = ImGearMetadataFormats.PDF_DOCUMENT_INFO_DICT;
				versionTree.Name = BVC.B(6250);
				ImGearMetadataLeaf versionLeaf = new ImGearMetadataLeaf(ImGearMetadataFormats.PDF_DOCUMENT_INFO_DICT, 5, version, ImGearNativeDataTypes.StringFromASCII, false, BVC.B(6269));
				ImGearMetadataLeaf revisionLeaf = new ImGearMetadataLeaf(ImGearMetadataFormats.PDF_DOCUMENT_INFO_DICT, 4, revision, ImGearNativeDataTypes.StringFromASCII, false, BVC.B(16840));
				versionTree.Children.Add(versionLeaf);
				versionTree.Children.Add(revisionLeaf);
				return versionTree;
			}
			return null;
		}

		/// <summary>
		/// Replaces all children with one tag-9 array tree that holds a tag-12 item tree per part,
		/// each with one leaf. Parts split on comma, semicolon, colon and tab are trimmed, but
		/// empty parts are kept: "a, b;;c" gives "a", "b", "" and "c".
		/// </summary>
		private void SetArrayValue(ImGearMetadataTree tree, string value)
		{
			tree.Children.Clear();
			ImGearMetadataTree arrayTree = new ImGearMetadataTree();
			arrayTree.Name = BVC.B(6502);
			arrayTree.Format = ImGearMetadataFormats.PDF_DOCUMENT_INFO_DICT;
			arrayTree.Tag = 9;
			tree.Children.Add(arrayTree);
			string[] parts = value.Split(',', ';', ':', '\t');
			foreach (string part in parts)
			{
				string data = part.Trim();
				ImGearMetadataTree itemTree = new ImGearMetadataTree(ImGearMetadataFormats.PDF_DOCUMENT_INFO_DICT, 12, BVC.B(6509));
				arrayTree.Children.Add(itemTree);
				ImGearMetadataLeaf item = new ImGearMetadataLeaf(ImGearMetadataFormats.PDF_DOCUMENT_INFO_DICT, this.GetTag(BVC.B(5839)), data, ImGearNativeDataTypes.StringFromASCII, false, BVC.B(5839));
				itemTree.Children.Add(item);
			}
		}

		/// <summary>
		/// Exact names are checked first. A name starting with BVC.B(16853) gets 1, and any other
		/// name gets 7. The array, item and leaf names map to the same 9, 12 and 8 that
		/// SetArrayValue sets.
		/// </summary>
		private int GetTag(string name)
		{
			if (name == BVC.B(5839))
			{
				return 8;
			}
			if (name == BVC.B(6502))
			{
				return 9;
			}
			if (name == BVC.B(6243))
			{
				return 10;
			}
			if (name == BVC.B(8349))
			{
				return 11;
			}
			if (name == BVC.B(6509))
			{
				return 12;
			}
			if (name == BVC.B(6438))
			{
				return 6;
			}
			if (name.IndexOf(BVC.B(16853)) == 0)
			{
				return 1;
			}
			return 7;
		}

		/// <summary>
		/// Joins the items under the first child, adding each non-empty item's first leaf Data
		/// followed by BVC.B(16862). The final Substring cuts two characters, which removes exactly
		/// the trailing separator only when that separator is two characters long.
		/// </summary>
		private string GetArrayValue(ImGearMetadataTree tree)
		{
			string text = string.Empty;
			if (null != tree.Children && null != tree.Children[0])
			{
				foreach (object child in ((tree.Children[0] as ImGearMetadataTree).Children))
				{
					if ((child as ImGearMetadataTree).Children.Count > 0)
					{
						text += ((object)(child as ImGearMetadataTree).Children[0] as ImGearMetadataLeaf).Data as string;
						text += BVC.B(16862);
					}
				}
				if (text.Length > 0)
				{
					text = text.Substring(0, text.Length - 2);
				}
			}
			return text;
		}

		/// <summary>
		/// Read counterpart of SetNodeValue that creates nothing. It returns an array tree's joined
		/// items at any depth and accepts a leaf only as the last segment, so a leaf met early
		/// gives false.
		/// </summary>
		private bool TryGetNodeValue(ImGearMetadataTree tree, string[] path, int index, out string value)
		{
			if (null == tree)
			{
				value = string.Empty;
				return false;
			}
			string name = path[index];
			ImGearMetadataNode node = this.FindChild(tree, name);
			if (null != node)
			{
				if (node is ImGearMetadataTree)
				{
					if (name == BVC.B(11181))
					{
						value = this.GetArrayValue(node as ImGearMetadataTree);
						return true;
					}
					return this.TryGetNodeValue(node as ImGearMetadataTree, path, index + 1, out value);
				}
				if (index == path.GetLength(0) - 1)
				{
					value = (string)(node as ImGearMetadataLeaf).Data;
					return true;
				}
			}
			value = string.Empty;
			return false;
		}
	}
}
