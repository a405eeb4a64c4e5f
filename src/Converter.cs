/*
 * Packs small symbol values into a variable-length bit code and unpacks them, and separately steps
 * through ascending index combinations. Converter's table code gives each symbol 0–10 a bit count
 * and pattern. buildOutCode, run by the constructor, fills the reverse table outCode that decoding
 * reads. Symbol 10 is the three-bit pattern 000, which decodes to 44 and ends decoding. Tolaat
 * keeps a sorted index array capped by a sentinel and advances it in lexicographic order.
 */
using System;

using System.Net.NetworkInformation;
using System.Runtime.Serialization.Formatters.Binary;
using System.Net.Mail;
namespace sideClasses
{
	[Serializable()]
	public class Tolaat
	{
		int length, size;
		/// <summary>
		/// Holds the current combination in its first size slots and the sentinel length+1 in the
		/// last; as bytes, length+1 must fit in a byte.
		/// </summary>
		byte[] index;
		public Tolaat(int size, int length)
		{
			// A size larger than length gives an empty combination instead of an error.
			if(size>length) size=0;
			this.length=length;
			this.size=size;
			index=new byte[size+1];
			index[size]=(byte)(length+1);
			for (byte i=0;i<size;i++)
				index[i]=(byte)(i+1);
		}
		/// <summary>
		/// Returns a copy of the current positions, which equal 1..size only before next is first
		/// called.
		/// </summary>
		public byte[] first()
		{
			byte[] tmpArr=new byte[this.size];
			Buffer.BlockCopy(index,0,tmpArr,0,size);
			return tmpArr;
		}
		/// <summary>
		/// Bumps the rightmost slot that can grow without reaching its right neighbour, then resets
		/// later slots to consecutive values. Example, 2 of 4: from [1,4], slot 1 is blocked by
		/// sentinel 5, so slot 0 becomes 2 and slot 1 becomes 3, giving [2,3]; after [3,4] it
		/// returns null.
		/// </summary>
		public byte[] next()
		{
			for(int i=size-1;i>-1;i--)
				if(index[i]<index[i+1]-1)
				{
					index[i]++;
					for(int i1=i+1;i1<size;i1++)
						index[i1]=(byte)(index[i]+i1-i);
					byte[] tmpArr=new byte[this.size];
					Buffer.BlockCopy(index,0,tmpArr,0,size);
					return tmpArr;
				}
			return null;
		}

		public Tolaat()
		{
		}
		/// <summary>
		/// Row 0 comes from first and each later row from next; the row count comes from
		/// over.meal(up,dn), and a count of zero returns an empty table.
		/// </summary>
		public static byte[,] build(byte up,byte dn)
		{
			Tolaat tolaat=new Tolaat((int)dn,(int)up);
			int meal=(int)over.meal(up,dn);
			byte[,] _arr=new byte[meal,dn];
			if(meal==0) return _arr;
			byte[] a1=tolaat.first();
			for(int x=0;x<dn;x++) _arr[0,x]=a1[x];
			for(int y=1;y<meal;y++)
			{
				a1=tolaat.next();
				for(int x=0;x<dn;x++) _arr[y,x]=a1[x];
			}
			return _arr;
		}
	}

	public class Converter
	{
		//הגדרת טבלאות הקידוד
		private byte[,] outCode=new byte[6,23];
		
		/// <summary>
		/// Row 0 is each symbol's bit length and row 1 its pattern; these must match the entries
		/// buildOutCode sets.
		/// </summary>
		private byte[,] code=new byte[2,11] 
		{	{5,3,4,4,4,3,4,4,5,5,3},
			{18,1,4,5,6,7,12,10,22,14,0}};
		private byte getCodeIndex(byte ch)
		{
			return ch;
		}
		private byte getOutCode(int size, int code)
		{
			return outCode[size,code];
		}

		 
		private void buildOutCode()
		{
			for(int i=0;i<23;i++)
			{
				for(int j=3;j<6;j++) outCode[j,i]=0XFF;
				switch(i)
				{
					case 0: outCode[3,0]=44; break;
					case 1: outCode[3,1]=1;break;
					case 2: break;
					case 3: break;
					case 4: outCode[4,4]=2;break;
					case 5: outCode[4,5]=3;break;
					case 6: outCode[4,6]=4;break;
					case 7: outCode[3,7]=5;break;
					case 8: break;
					case 9: break;
					case 10:outCode[4,10]=7;break;
					case 11:break;
					case 12:outCode[4,12]=6;break;
					case 13:break;
					case 14:outCode[5,14]=9;break;
					case 15:break;
					case 16:break;
					case 17:break;
					case 18:outCode[5,18]=0;break;
					case 22:outCode[5,22]=8;break;
				}	
			}
		}
		public Converter()
		{
			buildOutCode();
		}
		/// <summary>
		/// Reads bits from the most significant end by shifting the caller's array in place, so
		/// that array is left altered. After 3, 4 or 5 bits it looks the value up, and a hit
		/// appends the symbol and restarts. Example: byte 32 (00100000) yields 001 → 1, then 000 →
		/// 44, which stops.
		/// </summary>
		public byte[] stx2str(byte[] bytes)  //705- המרה של טקסט אותיות מקודף 
		{
			string st="";
			byte b=0;byte x=0;int j=0;
			byte size=0;
			while (j<bytes.Length)
			{
				b=(byte)(b+(((byte)(bytes[j] & 0x80))>>7));
				bytes[j]=(byte)(bytes[j]<<1);;
				x++;
				size++;
				if(size>2 & size<6)
				{
					byte b1=getOutCode(size,b);
					if(b1!=0xFF)
					{				
						if(b1==44) break;
						st+=(char)b1;
						b=0;size=0;
					}					
				}
				b<<=1;
				if(x==8) {j++;x=0;}
			}
			byte[] bt=new byte[st.Length];
                for(int i=0;i<st.Length;i++) bt[i]=(byte)st[i];
			return bt;
		}
		
 
           /// <summary>
           /// Encodes in place: each value (0–10) is read before its slot is cleared, and since a
           /// symbol takes at most 5 bits, the write position never passes the read position. The
           /// last byte is shifted so its bits sit at the top.
           /// </summary>
           public byte[] str2stx(byte[] st) //4-  המרה של טקסט אותיות לטקסט מקודף 
		{
			if(st.Length==0) return st;
			byte bt,bt1,i=0,num;
			int indexOut=0;
			for(int j=0;j<st.Length;j++) 
			{
				bt=getCodeIndex(st[j]);
				num=code[0,bt];
				bt1=code[1,bt];
				st[j]=0;
				bt1<<=(8-num);
				for(byte i1=0;i1<num;i1++)
				{
					st[indexOut]=(byte)(st[indexOut]<<1);
					st[indexOut]=(byte)(st[indexOut]+(byte)(((byte)(bt1 & 0x80))>>7));
					bt1<<=1;
					i++;
					if(i==8) {indexOut++;i=0;}			
				}
			}
			st[indexOut]=(byte)(st[indexOut]<<(8 - i));
			byte[] bts=new byte[indexOut+1];
			Array.Copy(st,0,bts,0,(int)indexOut+1);
			return bts;
		}
		/// <summary>
		/// Each decoded value is appended as decimal text, so symbol 1 becomes "1".
		/// </summary>
		public string stx2str(string st0) //705 - המרת מחרוזת  
		{
			byte[] st=new byte[st0.Length];
			for(int j=0;j<st0.Length;j++) st[j]=(byte)st0[j];
			st=stx2str(st);
			string st1="";
			for(int j=0;j<st.Length;j++) 
				st1+=st[j];
			return st1;
		}
		/// <summary>
		/// Characters are offset from '0', so '0'–'9' become 0–9 and ':' becomes the terminator 10;
		/// the output chars carry raw byte values.
		/// </summary>
		public string str2stx(string st0) 
		{
			byte[] st=new byte[st0.Length];
			for(int j=0;j<st0.Length;j++) st[j]=(byte)((byte)st0[j]-(byte)'0');
			st=str2stx(st);
			string st1="";
			for(int j=0;j<st.Length;j++) 
				st1+=(char)st[j];
			return st1;		
		}
	}	
}
