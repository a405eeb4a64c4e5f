using System;
using System.IO;
using System.Collections;

namespace sideClasses
{
	public partial class Wizard
	{
		/// <summary>
		/// Reads one ticket file named as the list's header orders it, nefila-triples-doubles
		/// (e.g. "1-3-4.txt"). Each line is one column of the system, one digit per game.
		/// </summary>
		private void buildShita(string file) 
		{
			int[] nfila=LaJola.getXyz(Path.GetFileName(file));
			ArrayList rows=new ArrayList();
			StreamReader sr=new StreamReader(file);
			string st;
			while ((st=sr.ReadLine())!=null) 
			{
				if (st.Trim()!="") rows.Add(st.Trim());
			}
			sr.Close();

			byte[,] shita=new byte[rows.Count,((string) rows[0]).Length];
			for (int i=0;i<rows.Count;i++) 
			{
				string row=(string) rows[i];
				for (int j=0;j<row.Length;j++) 
				{
					if (row[j]>='1' && row[j]<='7') shita[i,j]=(byte)(row[j]-'0');
				}
			}
			lib[nfila[1],nfila[0],nfila[2]-1]=shita;
		}
	}
}
