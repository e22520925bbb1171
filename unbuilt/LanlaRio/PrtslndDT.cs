/*
 * A DataTable named "Prtslnd" whose columns come from Prtslnd.TableHeader and whose rows pass to
 * and from Prtslnd objects through Prtslnd's static GetRow and FillDataTable. Custom serialization
 * stores the rows as an ArrayList of Prtslnd objects under "SavedAL". The deserializing
 * constructor rebuilds the columns first and then refills the rows from that list.
 */
using System;
using System.Data;
using System.Collections;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Bribevik.xfnlnet;

namespace LanlaRio
{
	[Serializable()]
	public class PrtslndDT: DataTable
	{
		public PrtslndDT(): base()
		{
			this.TableName = "Prtslnd";
			DataTable table = this;
			Prtslnd.TableHeader(ref table);
		}
		public override void GetObjectData(SerializationInfo si, StreamingContext sc)
		{
			// Only this row list is stored, so only what Prtslnd.GetRow copies out of each row
			// survives serialization.
			ArrayList rowList = this.GetRows();
			si.AddValue("SavedAL", rowList, typeof(ArrayList));
		}

		public PrtslndDT(SerializationInfo si, StreamingContext sc): base()
		{
			this.TableName = "Prtslnd";
			DataTable table = this;
			Prtslnd.TableHeader(ref table);
			ArrayList rowList;
			rowList = ((ArrayList)si.GetValue("SavedAL", typeof(ArrayList)));
			this.FillDataTable(rowList);
		}
		public void FillDataTable(ArrayList al)
		{
			DataTable table = this;
			Prtslnd.FillDataTable(al,ref table, "A", 0);
		}
		public void GetRow(ref Prtslnd str, int pos)
		{
			Prtslnd.GetRow(ref str, pos, this);
		}

		public ArrayList GetRows()
		{
			ArrayList rowList;
			rowList = new ArrayList();
			for(int i=0;i<Rows.Count; i++)
			{
				Prtslnd str;
				str = new Prtslnd();
				Prtslnd.GetRow(ref str, i, this);
				rowList.Add(str);
			}
			return(rowList);
		}
		public void AddRow(Prtslnd str)
		{
			DataTable table = this;
			ArrayList al = new ArrayList();
			al.Add(str);
			Prtslnd.FillDataTable(al, ref table, "A", 0);
		}
		public void AddRow(Prtslnd str, int pos)
		{
			DataTable table = this;
			ArrayList al = new ArrayList();
			al.Add(str);
			Prtslnd.FillDataTable(al, ref table, "I", pos);
		}

	}
}
