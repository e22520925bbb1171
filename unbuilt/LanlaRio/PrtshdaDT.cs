/*
 * Keeps Prtshda records in a DataTable and hands the column setup and row conversion to static
 * methods of Prtshda. Each constructor sets TableName and runs Prtshda.TableHeader before any rows
 * are added. Rows go in through FillDataTable or AddRow and come out through GetRow or GetRows,
 * and binary serialization saves and reloads them as an ArrayList.
 */
using System;
using System.Collections.Generic;
using System.Data;
using xfnlnet;

namespace LanlaRio
{
    [Serializable]
    public class PrtshdaDT : DataTable
    {
        public PrtshdaDT()
        {
            TableName = "Prtshda";
            // `this` cannot be passed by ref, so a local copy of the reference is handed to
            // Prtshda.TableHeader; the fill and add methods use the same pattern.
            DataTable PrtshdaDT = this;
            Prtshda.TableHeader(ref PrtshdaDT);
        }

        // Implementing Binary Serialization
        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo si, System.Runtime.Serialization.StreamingContext sc)
        {
            System.Collections.ArrayList SavedAL = GetRows();
            // Only the row list is written, under key "SavedAL"; the deserializing constructor
            // reads that same key, so both must change together.
            si.AddValue("SavedAL", SavedAL, typeof(System.Collections.ArrayList));
        }
        public PrtshdaDT(System.Runtime.Serialization.SerializationInfo si,
           System.Runtime.Serialization.StreamingContext sc)
        {
            TableName = "Prtshda";
            DataTable PrtshdaDT = this;
            // The header setup runs before FillDataTable so the restored rows go into the same
            // layout the default constructor builds.
            Prtshda.TableHeader(ref PrtshdaDT);
            System.Collections.ArrayList SavedAL = (System.Collections.ArrayList)si.GetValue("SavedAL", typeof(System.Collections.ArrayList));
            FillDataTable(SavedAL);
        }


        // Fill DataTable with all rows residing in the input Array List
        public void FillDataTable(System.Collections.ArrayList al)
        {
            DataTable PrtshdaDT = this;
            Prtshda.FillDataTable(al, ref PrtshdaDT, "A", 0);
        }



        // Populate Structure from DataTable rows
        public void GetRow(ref Prtshda str, int pos)
        {
            Prtshda.GetRow(ref str, pos, this);
        }



        // Fill Array List with all rows residing in the DataTable
        public System.Collections.ArrayList GetRows()
        {
            System.Collections.ArrayList al = new System.Collections.ArrayList();
            // Each index gets a fresh Prtshda, so list entries are distinct objects; an empty
            // table yields an empty list.
            for (int i = 0; i < Rows.Count; i++)
            {
                Prtshda str = new Prtshda();
                Prtshda.GetRow(ref str, i, this);
                al.Add(str);
            }
            return al;
        }



        // Add row to DataTable
        public void AddRow(Prtshda str)
        {
            DataTable PrtshdaDT = this;
            System.Collections.ArrayList al = new System.Collections.ArrayList();
            al.Add(str);
            // The single row is wrapped in a one-item list and passed with the same "A", 0
            // arguments that FillDataTable uses.
            Prtshda.FillDataTable(al, ref PrtshdaDT, "A", 0);
        }

        // Insert or Update row to DataTable
        public void AddRow(Prtshda str, int pos)
        {
            DataTable PrtshdaDT = this;
            System.Collections.ArrayList al = new System.Collections.ArrayList();
            al.Add(str);
            // Unlike the overload above, this passes "I" together with the caller's position.
            Prtshda.FillDataTable(al, ref PrtshdaDT, "I", pos);
        }

    }
}
