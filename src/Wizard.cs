/*
 * Holds a library of byte tables indexed by triples, doubles and a level from 1 to 3 stored at
 * index level-1, loaded from system.twz on a background thread as soon as the object is made. list
 * builds display titles for the tables that fit a selection, getShita maps a title back to its
 * table, and buildLib rebuilds the file from a fixed folder of files.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using System.Threading;

namespace sideClasses
{
	public partial class Wizard
	{
		public byte[,,][,] lib=new byte[17,17,3][,];

		bool heb=false;

		/// <summary>
		/// Returns before loading ends; until wizLoad assigns lib, lookups see the empty array and
		/// list finds no tables.
		/// </summary>
		public Wizard()
		{
			Thread edit=new Thread(new ThreadStart(this.wizLoad));
			edit.IsBackground=true;
			edit.Name="wizLoad";
			edit.Priority=System.Threading.ThreadPriority.BelowNormal;
			edit.Start();

		}
		void wizLoad() 
		{
			try 
			{
				System.Runtime.Serialization.IFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
				// Any read or format error is swallowed, leaving the empty array.
				using (System.IO.Stream stream = new System.IO.FileStream("system.twz",System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read,1000000))
					lib = (byte[,,][,]) formatter.Deserialize(stream);
			}
			catch {}
			
		}

		private string buildKoteret(int t,int d,int n) 
		{
			// The row count in the title is the table's first dimension.
			string s="נפילה "+n+": משולשים "+t.ToString().PadRight(2)+" כפולים "+d.ToString().PadRight(2)+". "+lib[t,d,n-1].GetLength(0).ToString().PadLeft(5)+" טור";		
			return s;
		}

		public byte[,] getShita(string st) 
		{

			int[] nfila=LaJola.getXyz(st);
			return lib[nfila[1],nfila[0],nfila[2]-1];
		}
        /// <summary>
        /// nefila must be 1 to 3 and triples is capped at 13. With nefila 1 and triples above 0
        /// only doubles-only tables of size 2, 4 or 7 are offered; with nefila 1 and triples 0 the
        /// size-7 table is added once, before the loop, which then skips it.
        /// </summary>
        public string[] list(int triples,int dobles,int nefila)
		{
			if (triples+dobles<1) return new string[0];
			ArrayList a=new ArrayList();
			if (triples>13) triples=13;
			if (triples>0) 
			{
				if (lib[triples,dobles,nefila-1]!=null) 
				{
					if (heb) a.Add(Heb.reverse(buildKoteret(triples,dobles,nefila)));
					else a.Add(buildKoteret(triples,dobles,nefila));
				}

			}

			if ((nefila==1) && (triples==0) && (dobles>=7) && (lib[0,7,nefila-1]!=null)) 
			{

				if (heb) a.Add(Heb.reverse(buildKoteret(0,7,nefila)));
				else a.Add(buildKoteret(0,7,nefila));
			}


			for (int i=triples+dobles;i>0;i--) 
			{

				if (lib[0,i,nefila-1]!=null) 
				{
					if ((nefila!=1) || triples<=0 || (i==2  || i==4 || i==7)) 
					{
						if ((nefila!=1) || (i!=7) || triples!=0) 
						{
							if (heb) a.Add(Heb.reverse(buildKoteret(0,i,nefila)));
							else a.Add(buildKoteret(0,i,nefila));
						}
					}
				}

			}

			string[] st=(string[]) a.ToArray(System.Type.GetType("System.String"));

			return st;

		}
		public void buildLib() 
		{
			try 
			{

				// A file failing in buildShita shows a message and the rest still run; the grid is
				// then written whole to system.twz.
				string[] files=System.IO.Directory.GetFiles("D:\\Program Files\\TotoWizard\\tickets\\13");

				for (int i=0;i<files.Length;i++) 
				{
					try 
					{
						buildShita(files[i]);
					}
					catch (Exception e) 
					{
						MessageBox.Show(e.Message);
					}
					finally 
					{
					}


				}


			}
			catch (Exception e) 
			{
				MessageBox.Show(e.Message);
			}
			finally 
			{
			}

			try 
			{
				System.Runtime.Serialization.IFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
				using (System.IO.Stream stream = new System.IO.FileStream("system.twz",System.IO.FileMode.Create, System.IO.FileAccess.Write, System.IO.FileShare.None))
					formatter.Serialize(stream,lib);
			}
			catch (Exception e) 
			{
				MessageBox.Show(e.Message);
			}

		}

	}
}
