/*
 * Converts three decimal multipliers into implied probabilities and then whole percents
 * (kofl2yachas feeding kofl2histabrot), scores their return in hechzer, and adds factorial-based
 * binomial counts and a win/draw/loss percent split.
 */
using System;
using System.Windows.Forms;
using System.Runtime.Serialization.Formatters.Binary;


namespace sideClasses
{
	[Serializable()] 
	public class OddsCalc
	{

		public static long atzeret(int num)
		{
			long number=1;
			for (int i=1;i<=num;i++)
				number=number*i;
			return number;
		}

		/// <summary>
		/// C(up,dn) from factorials; exact only while up is at most 20, the largest factorial a
		/// long holds.
		/// </summary>
		public static int meal(int dn,int up)
		{
			return (int)(atzeret(up) / atzeret(dn) / atzeret(up-dn)); 
		}

		public int xOnMeal(int x,int dn,int up)
		{
			return meal(dn-x,up-x);

			
		}

		/// <summary>
		/// Each pass sets md to C(up-i,dn-i), so dm is the rise from the previous i. Example dn=3,
		/// up=5, kfolim=2: i=2 gives 3 and mone=12; i=1 gives 6, dm=3, mone=15.
		/// </summary>
		public int meal(int dn,int up,int kfolim,int mesho) 
		{
			
			int mone=0;
			int md=0;

			for (int i=kfolim;i>0;i--)
			{
				int dm=xOnMeal(i,dn,up);
				dm=dm-md;
				md=md+dm;
				mone=mone+dm * (int) Math.Pow(i,2);

			}
			
			return mone;


		}


		public OddsCalc()
		{
		}
		public static int[] statistics2probability(int homeW,int homeT,int homeL,int awayW,int awayT,int awayL)
		{

			int heskem=homeW+homeT+homeL+awayW+awayL+awayT;
			int[] prob=new int[3];
			if (heskem==0) return prob;
			prob[0]=(homeW+awayL) * 100 / heskem;
			prob[1]=(homeT+awayT) * 100 / heskem;
			prob[2]=(homeL+awayW) * 100 / heskem;

			return prob;


		}
		public static float hechzer(float[] kofl)
		{

			if (kofl[1]==1) 
			{
				int[] shtei=kofl2histabrot(kofl);
				float p=(kofl[0]*shtei[0]/100+kofl[2]*shtei[2]/100)/2;
				return p;
			}
			else 
			{
				float[] shlosh=kofl2yachas(kofl);
				// Each kofl[k]*shlosh[k] equals 1/heskem, so this is that value: {2,3,4} gives
				// about 0.92.
				float p=(kofl[0]*shlosh[0]+kofl[1]*shlosh[1]+kofl[2]*shlosh[2])/3;
				return p;
			}
		
		}
		public static float hechzer_naeivi(float[] kofl)
		{

			float p=(kofl[0]+kofl[1]+kofl[2])/9;
			return p;
			
			
		}

		public static int[] kofl2histabrot(float[] kofl) 
		{
			float[] p=kofl2yachas(kofl);

			if (kofl[1]==1) 
			{
				int[] percent=new int[3];
				percent[0]=Convert.ToInt32(Math.Round(p[0]/(p[0]+p[2])*100));
				percent[2]=Convert.ToInt32(Math.Round(p[2]/(p[0]+p[2])*100));
				return percent;

			}
			else 
			{

				int[] percent=new int[3];
				percent[0]=Convert.ToInt32(Math.Round(p[0]*100));
				percent[1]=Convert.ToInt32(Math.Round(p[1]*100));
				percent[2]=Convert.ToInt32(Math.Round(p[2]*100));
				return percent;
			}

		}

		/// <summary>
		/// Reciprocals divided by their sum: {2,3,4} gives about 0.46, 0.31, 0.23, which
		/// kofl2histabrot rounds to 46, 31, 23.
		/// </summary>
		public static float[] kofl2yachas(float[] kofl)
		{

			float heskem=1/kofl[0]+1/kofl[1]+1/kofl[2];
			float[] p=new float[3];
			p[0]=1/kofl[0]/heskem;
			p[1]=1/kofl[1]/heskem;
			p[2]=1/kofl[2]/heskem;
			return p;

		}




	}
}
