/*
 * Downloads a web page into a char array and offers forward-only cursor helpers over it: moveTo
 * skips past a marker, getData reads text up to the next tag, and endRow and endTable test for
 * closing tags. The cursor is an int passed by ref that each helper advances.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Text;
using System.IO;

namespace sideClasses
{
	public class TextSearch
	{


	

		public TextSearch()
		{
		}
		public static char[] getSource(string urlSt) 
		{
			char[] chars=null; 
			System.Net.WebRequest webReq=null;
			System.IO.Stream stream=null;
			System.Uri url=null;
			try 
			{
				// Reads in 10000-byte chunks; before each read the buffer doubles when fewer than
				// 10000 bytes remain free, so a read never overruns it.
				Byte[] bytes=new Byte[1000000];


				url=new System.Uri(urlSt);
				webReq=System.Net.WebRequest.CreateDefault(url);
				System.Net.WebResponse response=webReq.GetResponse();
				stream=response.GetResponseStream();
			
				int rd=0;
				int pos=0;
				do 
				{
					if (pos+10000>bytes.Length) Array.Resize(ref bytes,bytes.Length*2);
					rd=stream.Read(bytes,pos,10000);
					pos += rd;
				} while (rd>0);

				// Bytes are decoded as windows-1255; any failure in the request, read or decode
				// logs to the console and returns null.
				Decoder unicode= Encoding.GetEncoding("windows-1255").GetDecoder();
				int charCount=unicode.GetCharCount(bytes,0,pos);
				chars=new Char[charCount];
				int charsDecodedCount=unicode.GetChars(bytes,0,pos,chars,0);
			
			}
			catch (Exception e) 
			{
				Console.WriteLine(urlSt+" "+"\r\n "+e.Message+"\r\n "+(url==null ? "" : url.ToString()));  
				chars=null;
			}
			finally 
			{
				try 
				{
					webReq.Abort();

					if (stream != null) 
						stream.Close();
				}
				catch {}
			}

			return (char[]) chars;
		}

		/// <summary>
		/// Scans at most 20000 start positions from i. Example: in "ab&lt;td&gt;x" with i=0 and
		/// "&lt;td&gt;", the match is at 2 and i becomes 6, on x; with no match i is unchanged.
		/// </summary>
		public static void moveTo(ref char[] chars,ref int i,string st) 
		{
			for (int j=0;j<20000 && i+j+st.Length<=chars.Length;j++) 
			{
				if (chars[i+j]==st[0]) 
				{
					bool flag=true;
					for (int k=0;k<st.Length;k++) 
					{
						if (chars[i+j+k]!=st[k]) 
						{
							flag=false;
							break;
							 

						}
					
					}

					if (flag) 
					{
						i=i+(j+st.Length);
						return;
					}

				
				}

			
			}


		}

		/// <summary>
		/// Leaves i on the '&lt;'; with no '&lt;' before the end of the array the indexing throws.
		/// </summary>
		public static string getData(ref char[] chars,ref int i)
		{

			string st="";
			while (chars[i]!='<') 
			{
				st+=chars[i];
				i++;
			}


			return st;

		}

		/// <summary>
		/// The &amp;&amp; chain stops at the first mismatch, so later indexes are read only when
		/// the earlier characters match.
		/// </summary>
		public static bool endRow(ref char[] chars,ref int i)
		{
			return (chars[i]=='<' && chars[i+1]=='/' && chars[i+2]=='t' && chars[i+3]=='r');

		}
		public static bool endTable(ref char[] chars,ref int i)
		{
			return (chars[i]=='<' && chars[i+1]=='/' && chars[i+2]=='t' && chars[i+3]=='a' && chars[i+4]=='b' && chars[i+5]=='l');

		}

	}
}
