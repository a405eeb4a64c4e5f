/*
 * A table library kept as a 17 by 17 grid of ArrayLists, indexed by triples and doubles, and
 * persisted to t.lib with BinaryFormatter. The constructor first loads any saved grid, then parses
 * a built-in digit text with str2shita and inserts it at slot (0,11) unless getTable already finds
 * it under the same header. Headers from buildHeader carry the triples, doubles and row count that
 * getXyz later reads back, which is how getShita and getRemark find a table's slot. getListRange
 * gathers the lists of every slot up to a given size.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;

namespace sideClasses
{
	public class TLib:NakedLib
	{
		/// <summary>
		/// Parses text of equal-width lines ending in \r\n into a byte grid, digits 1 to 7 becoming
		/// their values and any other character 0. The row count is the stream length over the
		/// first line's width plus two: 3 lines of 11 digits give 39/13 = 3 rows.
		/// </summary>
		private byte[,] str2shita(string str) 
		{
			MemoryStream ms=new MemoryStream();
			StreamWriter sw=new StreamWriter(ms);
			sw.Write(str);
			sw.Flush();

			ms.Position=0;
			StreamReader sr=new StreamReader(ms);
			string sti=sr.ReadLine();
			byte[,] bt=new byte[ms.Length/(sti.Length+2),sti.Length];
			int lines=0;
			string st1=sti;
			// The loop fills each line before the last one read; the final line is filled after
			// the loop ends.
			while (!sr.EndOfStream) 
			{
				for (int i=0;i<st1.Length;i++) 
				{
					if (st1[i]=='1') bt[lines,i]=1;
					if (st1[i]=='2') bt[lines,i]=2;
					if (st1[i]=='3') bt[lines,i]=3;
					if (st1[i]=='4') bt[lines,i]=4;
					if (st1[i]=='5') bt[lines,i]=5;
					if (st1[i]=='6') bt[lines,i]=6;
					if (st1[i]=='7') bt[lines,i]=7;
				}
				try 
				{
					st1=sr.ReadLine();
					lines++;
				}
				catch 
				{
					break;
				}
				finally 
				{

				}

			}

			for (int i=0;i<st1.Length;i++) 
			{
				if (st1[i]=='1') bt[lines,i]=1;
				if (st1[i]=='2') bt[lines,i]=2;
				if (st1[i]=='3') bt[lines,i]=3;
				if (st1[i]=='4') bt[lines,i]=4;
				if (st1[i]=='5') bt[lines,i]=5;
				if (st1[i]=='6') bt[lines,i]=6;
				if (st1[i]=='7') bt[lines,i]=7;
			}

			return bt;			
		}



		public TLib()
		{
			// The grid is created first so a missing t.lib leaves an empty library, and load runs
			// before the insert so the check below sees saved tables.
			lib=new System.Collections.ArrayList[17,17];
			load();

			string roof="";
			roof+="11666661116\r\n";
			roof+="66111116661\r\n";
			roof+="66161661116\r\n";
			roof+="11616116661\r\n";
			roof+="66616161116\r\n";
			roof+="11161616661\r\n";
			roof+="11611666661\r\n";
			roof+="66166111116\r\n";
			roof+="61116166661\r\n";
			roof+="16661611116\r\n";
			roof+="16161166661\r\n";
			roof+="61616611116\r\n";
			roof+="16116616661\r\n";
			roof+="61661161116\r\n";
			roof+="61661116661\r\n";
			roof+="16116661116\r\n";
			roof+="61161661661\r\n";
			roof+="16616116116\r\n";
			roof+="16616161661\r\n";
			roof+="61161616116\r\n";
			roof+="11666611661\r\n";
			roof+="66111166116\r\n";
			roof+="66611611661\r\n";
			roof+="11166166116\r\n";
			roof+="66166111661\r\n";
			roof+="11611666116\r\n";
			roof+="66111666161\r\n";
			roof+="11666111616\r\n";
			roof+="11666166161\r\n";
			roof+="66111611616\r\n";
			roof+="61166616161\r\n";
			roof+="16611161616\r\n";
			roof+="16661616161\r\n";
			roof+="61116161616\r\n";
			roof+="66616116161\r\n";
			roof+="11161661616\r\n";
			roof+="16166661161\r\n";
			roof+="61611116616\r\n";
			roof+="61616661161\r\n";
			roof+="16161116616\r\n";
			roof+="66661161161\r\n";
			roof+="11116616616\r\n";
			roof+="11166666611\r\n";
			roof+="66611111166\r\n";
			roof+="66611166611\r\n";
			roof+="11166611166\r\n";
			roof+="61616616611\r\n";
			roof+="16161161166\r\n";
			roof+="66161616611\r\n";
			roof+="11616161166\r\n";
			roof+="16666116611\r\n";
			roof+="61111661166\r\n";
			roof+="66116661611\r\n";
			roof+="11661116166\r\n";
			roof+="16661661611\r\n";
			roof+="61116116166\r\n";
			roof+="61666161611\r\n";
			roof+="16111616166\r\n";
			roof+="16616666111\r\n";
			roof+="61161111666\r\n";
			roof+="61661666111\r\n";
			roof+="16116111666\r\n";
			roof+="66166166111\r\n";
			roof+="11611611666\r\n";
			roof+="66666611111\r\n";
			roof+="11111166666\r\n";
			roof+="61666116116\r\n";
			roof+="16111661661\r\n";
			roof+="66611616116\r\n";
			roof+="11166161661\r\n";
			roof+="16166616116\r\n";
			roof+="61611161661\r\n";
			roof+="16661166116\r\n";
			roof+="61116611661\r\n";
			roof+="61116666116\r\n";
			roof+="16661111661\r\n";
			roof+="66661111616\r\n";
			roof+="11116666161\r\n";
			roof+="16616611616\r\n";
			roof+="61161166161\r\n";
			roof+="61166611616\r\n";
			roof+="16611166161\r\n";
			roof+="16166161616\r\n";
			roof+="61611616161\r\n";
			roof+="61611661616\r\n";
			roof+="16166116161\r\n";
			roof+="66116116616\r\n";
			roof+="11661661161\r\n";
			roof+="11661616616\r\n";
			roof+="66116161161\r\n";
			roof+="61161166616\r\n";
			roof+="16616611161\r\n";
			roof+="11616166616\r\n";
			roof+="66161611161\r\n";
			roof+="16111666616\r\n";
			roof+="61666111161\r\n";
			roof+="16666111166\r\n";
			roof+="61111666611\r\n";
			roof+="61661611166\r\n";
			roof+="16116166611\r\n";
			roof+="66116611166\r\n";
			roof+="11661166611\r\n";
			roof+="61166161166\r\n";
			roof+="16611616611\r\n";
			roof+="16611661166\r\n";
			roof+="61166116611\r\n";
			roof+="66161116166\r\n";
			roof+="11616661611\r\n";
			roof+="11616616166\r\n";
			roof+="66161161611\r\n";
			roof+="61611166166\r\n";
			roof+="16166611611\r\n";
			roof+="16116166166\r\n";
			roof+="61661611611\r\n";
			roof+="11161666166\r\n";
			roof+="66616111611\r\n";
			roof+="61616111666\r\n";
			roof+="16161666111\r\n";
			roof+="16161611666\r\n";
			roof+="61616166111\r\n";
			roof+="66111161666\r\n";
			roof+="11666616111\r\n";
			roof+="11661161666\r\n";
			roof+="66116616111\r\n";
			roof+="11116661666\r\n";
			roof+="66661116111\r\n";
			roof+="16611116666\r\n";
			roof+="61166661111\r\n";
			roof+="11166116666\r\n";
			roof+="66611661111\r\n";
			roof+="61111616666\r\n";
			roof+="16666161111\r\n";
			roof+="66111111111\r\n";
			roof+="61611111111\r\n";
			roof+="61161111111\r\n";
			roof+="61116111111\r\n";
			roof+="16611111111\r\n";
			roof+="16161111111\r\n";
			roof+="16116111111\r\n";
			roof+="11661111111\r\n";
			roof+="11616111111\r\n";
			roof+="11166111111\r\n";
			roof+="11111661111\r\n";
			roof+="11111616111\r\n";
			roof+="11111611611\r\n";
			roof+="11111611161\r\n";
			roof+="11111166111\r\n";
			roof+="11111161611\r\n";
			roof+="11111161161\r\n";
			roof+="11111116611\r\n";
			roof+="11111116161\r\n";
			roof+="11111111661\r\n";
			roof+="61111111111\r\n";
			roof+="16111111111\r\n";
			roof+="11611111111\r\n";
			roof+="11161111111\r\n";
			roof+="11116111111\r\n";
			roof+="11111611116\r\n";
			roof+="11111161116\r\n";
			roof+="11111116116\r\n";
			roof+="11111111616\r\n";
			roof+="11111111166\r\n";

			byte[,] sides=(byte[,]) str2shita(roof);
			// Header with 0 triples, 11 doubles and the parsed row count; the same string is
			// passed to getTable to look for an existing copy.
			string kotret=buildHeader(0,11,"יהלום מלא",sides.GetLength(0),1);

			if (lib[0,11]==null || getTable(0,11,kotret)==null)
				insertShita(0, 11,sides,kotret, "יהלום מלא, צריך לנחש 4 ומעלה לנפילה אחת");

		}

		private bool isNum(char c) 
		{
			return (c>='0' && c<='9');
		}
        /// <summary>
        /// Reads digit runs into the array from the end: the first run goes to xyz[2], the second
        /// to xyz[1], the third to xyz[0], and the method returns there. A run counts only once a
        /// non-digit follows it. A run too large for an int shows a message box and leaves its slot
        /// 0.
        /// </summary>
        public int[] getXyz(string st)
		{
			string s="";
			int i=3;
			int[] xyz=new int[3];
			for (int j=0;j<st.Length;j++) 
			{
				if (isNum(st[j])) 
				{
					if (s=="") i--;
					s+=st[j];
				}

				else 
				{
					if (s!="") 
					{
						try 
						{
							xyz[i]=System.Convert.ToInt32(s);
						}
						catch (Exception e) 
						{
							MessageBox.Show(e.Message);
						}
						finally 
						{
						}

						if (i==0) return xyz;
						s="";
					}
				}


			}

			return xyz;
		}

		public byte[,] getShita(string st)
		{
			// Dropping 12 characters skips the name, which buildHeader cuts to 12 and pads to 13.
			// Example: a header with 0 triples, 11 doubles and 162 rows parses to {162, 11, 0}, so
			// the slot is (0,11).
			int[] i=getXyz(st.Remove(0,12));
			return getTable(i[2],i[1],st);
		}

		public string getRemark(string st)
		{
			int[] i=getXyz(st.Remove(0,12));
			return getRemark(i[2],i[1],st);
		}

		public string buildHeader(int triples,int dobles,string koteret,int count,int nefila)
		{
			// An empty name gets a default; longer names are cut to 12 characters and every name
			// is padded to 13, so the numbers start at the same offset in each header.
			if (koteret=="") koteret="אנונימי";
			if (koteret.Length>12) koteret=koteret.Substring(0,12);
			koteret=koteret.PadRight(13,' ');
			string st=koteret+"- "+triples+" משולשים, "+dobles+" כפולים. "+count.ToString().PadLeft(5)+" טור";	
			// A nefila of 0 or less is shown as a question mark.
			if (nefila>0) st+=" | נפילה "+nefila;
			else st+=" | נפילה ?";

			return st;
		}


		/// <summary>
		/// Walks every slot with at most triples triples and at most triples+dobles in total,
		/// triples outer and doubles inner. Example triples=1, dobles=2: slots (0,0) to (0,3) then
		/// (1,0) to (1,2), seven lists flattened in that order.
		/// </summary>
		public string[] getListRange(int triples,int dobles) 
		{
			ArrayList a=new ArrayList();
			int count=0;
			for (int i=0;i<=triples;i++) 
			{
				for (int j=0;j<=dobles+triples-i;j++) 
				{
					string[] st1=getList(i,j);
					a.Add(st1);
					count+=st1.Length;
				}
			
			
			}

			// The counts summed above size the output exactly for the copy pass.
			string[] st=new string[count];
			count=0;
			for(int i=0;i<a.Count;i++) 
			{
				string[] q=(string[]) a[i];
				for(int j=0;j<q.Length;j++) 
				{
					st[count]=q[j];
					count++;
				}
			
			}
			

			return st;
		}



        /// <summary>
        /// Replaces lib wholesale from t.lib in the working directory; a missing file is silent,
        /// any other error shows a message box and keeps the current grid.
        /// </summary>
        protected override void load()
		{
			try 
			{
				System.Runtime.Serialization.IFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
				using (System.IO.Stream stream = new System.IO.FileStream("t.lib",System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.None))
					lib = (System.Collections.ArrayList[,]) formatter.Deserialize(stream);
			}
			catch (FileNotFoundException) {}
			catch (Exception e) 
			{
				MessageBox.Show(e.Message);
			}
			

		}

        /// <summary>
        /// FileMode.Create truncates any existing t.lib before the whole grid is written.
        /// </summary>
        public override void save()
		{
			try 
			{
				System.Runtime.Serialization.IFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
				using (System.IO.Stream stream = new System.IO.FileStream("t.lib",System.IO.FileMode.Create, System.IO.FileAccess.Write, System.IO.FileShare.None))
					formatter.Serialize(stream,lib);
			}
			catch (Exception e) 
			{
				MessageBox.Show(e.Message);
			}
			

		}
	}
}
