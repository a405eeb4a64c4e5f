/*
 * Builds and serves a library of number tables indexed by marked count, guarantee and condition.
 * buildLib fetches an index page and follows its links. It reads each table's title for five
 * dimensions, downloads the table page, parses its numbers into lib and saves lib with
 * BinaryFormatter. The constructors instead load a saved file. loadArray fills the static weefs
 * array on a background thread for getShita, and the listing methods describe the tables lib
 * holds.
 */
using System;
using System.Net;
using System.IO;
using System.Text;
using System.Collections;
using System.Threading;
using System.Windows.Forms;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
namespace sideClasses
{
	public class Weefs
	{
		/// <summary>
		/// Index n holds the library read from system{n}.fls; the loader starts at 1 and leaves
		/// index 0 as passed in.
		/// </summary>
		public static Weefs[] weefs;
		private FLaJola fj;
		public string[] retzef=new string[16] {"","בודדים","זוגות","שלשות","רביעיות","חמישיות","שישיות","שביעיות","שמיניות","תשיעיות","עשיריות","אחד עשיריות","שנים עשיריות","שלוש עשיריות","בארבע עשיריות","חמש עשיריות"};
		/// <summary>
		/// Dimensions match buildLib's checks: marked below 36, guarantee below 8, condition below
		/// 11.
		/// </summary>
		public byte[,,][,] lib=new byte[36,8,11][,];
		public Weefs()
		{
			buildLib();
		}
		/// <summary>
		/// Stores the array in the static field first, because the thread entry point takes no
		/// arguments and reads that field.
		/// </summary>
		public static void loadArray(ref Weefs[] weefs0)
		{
			weefs=weefs0;
			Thread threadi=new Thread(new ThreadStart(loadArray));
			threadi.IsBackground=true;
			threadi.Priority=ThreadPriority.BelowNormal;
			threadi.Start();
		}
		private static void loadArray()
		{
			for(int n=1;n<weefs.Length;n++)
			{
				weefs[n]=new Weefs(n);
			}
		}
		/// <summary>
		/// Any load failure sets lib to null, so callers reading a loaded entry must check lib.
		/// </summary>
		public Weefs(int tofes)
		{
			try
			{
				IFormatter formatter = new BinaryFormatter();
				using(Stream stream = new FileStream("system"+tofes+".fls",FileMode.Open,FileAccess.Read,FileShare.None))
					lib=(byte[,,][,])(formatter.Deserialize(stream));
			}
			catch
			{
				lib=null;
			}
		}
		/// <summary>
		/// A failed load here keeps the empty lib allocated by the field initializer.
		/// </summary>
		public Weefs(FLaJola fj)
		{
			try
			{
				IFormatter formatter = new BinaryFormatter();
				using(Stream stream = new FileStream("system6.fls",FileMode.Open,FileAccess.Read,FileShare.None))
					lib=(byte[,,][,])(formatter.Deserialize(stream));
			}
			catch{}
			this.fj=fj;
		}
		/// <summary>
		/// The lock covers the whole download. The method reads 10000-byte chunks and doubles the
		/// buffer when fewer than 10000 bytes remain, then decodes the bytes as Windows-1255. Any
		/// failure shows a message box and returns null.
		/// </summary>
		private char[] getSource(string urlSt)
		{
			char[] chars=null;WebRequest req=null;Stream stream=null;
			lock(this)
			try
			{
			byte[] bytes=new byte[1000000];
			Uri url=new Uri(urlSt);
			req=WebRequest.CreateDefault(url);
			WebResponse resp=req.GetResponse();
			stream=resp.GetResponseStream();
			int readBytesLength=0;
			int rb=0;
			do
			{
				if(rb+10000>bytes.Length) Array.Resize(ref bytes,bytes.Length*2);
				readBytesLength=stream.Read(bytes,rb,10000);
				rb+=readBytesLength;
			}while(readBytesLength>0);
			Decoder d = Encoding.GetEncoding("windows-1255").GetDecoder();
			int charLen = d.GetCharCount(bytes, 0, rb);
			chars = new char[charLen];
			d.GetChars(bytes, 0, rb, chars, 0);
			}
			catch(Exception e) {
				MessageBox.Show(e.Message); chars=null;
				}
			finally
			{
				if(stream!=null) stream.Close();
				if(req!=null) req.Abort();
			}
			return chars;
		}
		private bool isNextTable(ref char[] chars,int i)
		{return chars[i]=='h' && chars[i+1]=='r' && chars[i+2]=='e' && chars[i+3]=='f' && chars[i+4]=='=';}
		private string getNextTable(ref char[] chars,ref int i)
		{
			string sz="";
			while(chars[i]!='>') { sz+=chars[i]; i++;}
			return sz;
		}
		private bool isNum(char c)
		{
			return c>='0' & c<='9';
		}
		/// <summary>
		/// Skips to the next digit run, leaves i just after it and returns the run as a byte, so
		/// values over 255 throw; returns 0 when no digits remain.
		/// </summary>
		private byte getNum(ref char[] chars, ref int i)
		{
			string st="";
			while(i<chars.Length)
			{
				if(!isNum(chars[i])) {i++;continue;}
				st+=chars[i];
				i++;
				while(isNum(chars[i])) {
					st+=chars[i];i++;}
				return Convert.ToByte(st);
			}
			return 0;
		}
		/// <summary>
		/// Reads size rows of d numbers in order. A zero or any exception discards the whole table
		/// as null, but an empty source gives a zero-filled table because the loop body never runs.
		/// </summary>
		private byte[,] getShita(ref char[] chars,int d,int size)
		{
			byte[,] shita=new byte[size,d];
			int i=0;
			while(i<chars.Length)
			{
				for(int y=0;y<size;y++)
				{
					for(int x=0;x<d;x++)
					{
						try
						{
							shita[y,x]=getNum(ref chars,ref i);
							if(shita[y,x]==0) return null;
						}
						catch{return null;}
					}
				}
				break;
			}
			return shita;
		}
		private int getSize(ref char[] chars,ref int i)
		{
			while(!isNum(chars[i])){i++;}
			string st="";
			while(isNum(chars[i])) {st+=chars[i];i++;}
			return Convert.ToInt32(st);
		}
		/// <summary>
		/// The appended "." flushes a trailing number. Up to five integers are kept in order, and
		/// missing ones stay 0. Example: "C(16,8,5,3)=42" gives {16,8,5,3,42}.
		/// </summary>
		public int[] getXyz(string st)
		{
			st+=".";
			string st1="";int p=-1;
			int[] num=new int[5]{0,0,0,0,0};
			for(int i=0;i<st.Length;i++)
			{
				if(isNum(st[i]))
				{
					// p advances at the start of each digit run, so a run that fails to parse
					// still uses up a slot.
					if(st1=="") p++;
					st1+=st[i];
				}
				else
				{
					if(st1!="")
					{
						try
						{num[p]=Convert.ToInt32(st1);}
						catch(Exception e) {MessageBox.Show(e.Message);}
						if(p==4) return num;
						st1="";
					}
				}
			}
			return num;
		}
		/// <summary>
		/// Compares only every other character, at fixed offsets from i.
		/// </summary>
		private bool isFliess(ref char[] chars, int i)
		{
			if(chars[i]=='f' && chars[i+2]=='i' && chars[i+4]=='s' && chars[i+6]=='"' && chars[i+8]=='h' && chars[i+12]=='=') {
				return true;} 
			else 
				return false;}
		/// <summary>
		/// Skips 14 characters, collects text up to the next '.', appends ".htm" and moves i four
		/// past the dot.
		/// </summary>
		private string getFliess(ref char[] chars, ref int i)
		{
			i+=14;
			string st="";
			do
			{
			st+=chars[i];
			i++;
			}while(chars[i]!='.');
			st+=".htm";
			i+=4;
			return st;
		}
		private bool isTarget(ref char[] chars, int i)
		{
			return chars[i]=='t' && chars[i+1]=='a' && chars[i+2]=='r' && chars[i+3]=='g' && chars[i+4]=='e' && chars[i+5]=='t';
		}
		private bool isTr(ref char[] chars, int i)
		{
			return chars[i]=='/' && chars[i+1]=='t' && chars[i+2]=='r';
		}
		
		/// <summary>
		/// Collects text from 14 characters past i up to the word target, then advances i to the
		/// next "/tr".
		/// </summary>
		private string getFliessTytle(ref char[] chars,ref int i)
		{
			i+=14;
			string st="";
			do
			{
				st+=chars[i];
				i++;
			}while(!isTarget(ref chars,i));
			while(!isTr(ref chars,i)) i++;
			return st;
		}
		/// <summary>
		/// At most 300 entries fit. In title mode, entries containing the excluded name are
		/// dropped, and a failed download gives an empty array.
		/// </summary>
		private string[] getList(string urlSt, bool tytle)
		{
			string[] stx=new string[300];
			char[] source=getSource(urlSt);
			if(source==null) return new string[0];
			int j=0;
			for (int i=0;i<source.Length;i++)
			{
				if(isFliess(ref source,i)) 
				{
					if(tytle) 
					{
						string st=getFliessTytle(ref source,ref i);
						if(st.IndexOf("LaJolla")<0) 
						{
							stx[j]=st;
							j++;
						}
					}
					else
					{
						stx[j]=getFliess(ref source,ref i);
						j++;
					}
				}
			}
			string[] stx1=new string[j];
			for (int k=0;k<j;k++) stx1[k]=stx[k];
			return stx1;
		}
		internal void buildLib()
		{
			try
			{
				int tofes=6;
					string[] ls=getList("http://www.systems-source.example/systeme,"+tofes+",en.htm",false);
					for (int j=0;j<ls.Length;j++) 
					{
						// Index entries containing "90,e" are skipped.
						if(ls[j].IndexOf("90,e")>-1) continue;
						string[] ls1=getList("http://www.systems-source.example/"+ls[j],true);
						for(int i=0;i<ls1.Length;i++)
						{
							try
							{
							// The file is the text ending two characters before "title"; the title
							// runs from "C(" to two characters before the end.
							string file=ls1[i].Substring(0,ls1[i].IndexOf("title")-2);
							string tyt=ls1[i].Substring(ls1[i].IndexOf("C("),ls1[i].Length-ls1[i].IndexOf("C(")-2);
							int[] n=getXyz(tyt);
							// Keeps indexes inside lib's bounds; n[1] becomes the column count and
							// n[4] the row count passed to getShita.
							if(!(n[0]<36 & n[2]<8 & n[3]<11 & n[4]<15000)) continue;
							char[] source=getSource("http://www.systems-source.example/"+file);
							// A table that fails to parse is stored as null, replacing any earlier
							// table in that slot.
							if(source!=null) lib[n[0],n[2],n[3]]=getShita(ref source,n[1],n[4]);
							}
							catch(Exception e ){MessageBox.Show(e.Message);}
						}
					}
					try
					{
						IFormatter formatter = new BinaryFormatter();
						using(Stream stream = new FileStream("system"+tofes+".fls",FileMode.Create,FileAccess.Write,FileShare.None))
							formatter.Serialize(stream,lib);
						if(fj!=null) fj.label1.Text="ready"+(tofes+1);
						lib=new byte[36,8,11][,];
					}
					catch {}
			}
			catch(Exception e) {MessageBox.Show(e.Message);}
			// Runs after the block above. When the first save succeeded, lib was already replaced
			// by an empty array, and that empty array is what this writes.
			try
			{
				IFormatter formatter = new BinaryFormatter();
				using(Stream stream = new FileStream("system"+".fls",FileMode.Create,FileAccess.Write,FileShare.None))
					formatter.Serialize(stream,lib);
				if(fj!=null) fj.label1.Text="ready";
			}
			catch {}
		}

		public string[] listRange(int marked,int balls, int range)
		{
			// The limits follow lib's first dimension and retzef's entries; balls only picks the
			// retzef label.
			if (marked>35) return new string[0];
			if (balls>10 | balls==1) return new string[0];
			// 63 is 9 conditions (2–10) times 7 guarantees (1–7), the most the loops can fill.
			string[] stx=new string[63];int j=0;
			for(int n=2;n<11;n++)
				for(int i=1;i<8;i++)
				{
					if(lib[marked,i,n]!=null)
					{
					stx[j]="";
					string st="ב";
					int n1=lib[marked,i,n].GetLength(0);
					string st1=st+n1;
					st1=st1.PadRight(6);
					string st2=(i+",").PadRight(4);
					string st3=n.ToString().PadRight(2);
					string st4=marked.ToString().PadRight(2);
					// Each row gives marked count, condition, guarantee, "ב" with the row count,
					// then the label; padding keeps the columns aligned.
					stx[j]=st4+" מספרים  תנאי "+st3+" מובטח "+st2+st1+" "+retzef[balls];
					j++;
					}
				}
			string[] result=new string[j];
			for(int n=0;n<j;n++)
				result[n]=stx[n];
			return result;
		}

		/// מחזירה רשימת צילום מהקובץ
		/// <param name="marked">מספרים מסומנים</param>
		/// <param name="balls">מספרים מנחשים</param>
		/// <param name="tnay">תנאי</param>
		/// <returns> array ArrayList<byte[]> </returns>

		public ArrayList getShita(int marked,int balls, int tnay)
		{
			// Reads the static library saved for this ball count rather than this instance's lib,
			// and uses balls again as the second index; each row is copied into its own byte
			// array.
			if(weefs[balls].lib[marked,balls,tnay]==null) return null;
			ArrayList lst=new ArrayList();
			for(int i=0;i<weefs[balls].lib[marked,balls,tnay].GetLength(0);i++)
			{
				byte[] shita=new byte[weefs[balls].lib[marked,balls,tnay].GetLength(1)];
				for(int j=0;j<weefs[balls].lib[marked,balls,tnay].GetLength(1);j++)
					shita[j]=weefs[balls].lib[marked,balls,tnay][i,j];
				lst.Add(shita);
			}
			return lst;
		}
		/// <summary>
		/// Adds one string[5] per stored table: tag, marked, condition, guarantee and row count.
		/// balls is only range-checked.
		/// </summary>
		public ArrayList list4lotto(int marked,int balls)
		{
			if (marked>35) return new ArrayList();
			if (balls>10) return new ArrayList();
			ArrayList lst=new ArrayList();
			for(int n=2;n<11;n++)
				for(int i=1;i<8;i++)
				{
					if(lib[marked,i,n]!=null)
					{
						string[] stx=new string[5];
						stx[0]="Weefs";
						stx[1]=""+marked;
						stx[2]=""+n;
						stx[3]=""+i;
						stx[4]=""+lib[marked,i,n].GetLength(0);
						lst.Add(stx);
					}
				}
			return lst;
		}
		/// <summary>
		/// Fixes the second index at balls and scans conditions from balls to 10; balls above 7
		/// falls outside lib.
		/// </summary>
		public ArrayList list4Winner(int marked,int balls)
		{
			if (marked>35) return new ArrayList();
			if (balls>7) return new ArrayList();
			ArrayList lst=new ArrayList();
			for(int n=balls;n<11;n++)
				{
					if(lib[marked,balls,n]!=null)
					{
						string[] stx=new string[5];
						stx[0]="wfs";
						stx[1]=""+marked;
						stx[2]=""+n;
						stx[3]=""+balls;
						stx[4]=""+lib[marked,balls,n].GetLength(0);
						lst.Add(stx);
					}
				}
			return lst;
		}
	}
}
