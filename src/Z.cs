/*
 * Inverts the standard normal cumulative distribution expressed in percent: zee_score bisects z on
 * [-5.5, 5.5] until zee_integrate of the midpoint is within 0.0006 of p.
 */
using System;

namespace sideClasses
{
	public class Z
	{
		public Z()
		{
		}

		public static double zee_score(double p) 
		{
			return search_zee(p,-5.5,5.5);
		}

		private static double search_zee(double p,double oldzee,double zee) 
		{
			double q=zee_integrate((oldzee+zee)/2);
			if (Math.Abs(q-p)<0.0006) 
			{
				return (oldzee+zee)/2;
			}
			else 
			{
				if (p>q) 
				{
					return search_zee(p,(oldzee+zee)/2,zee);
				}
				else 
				{
					return search_zee(p,oldzee,(oldzee+zee)/2);
				}
			
			}
		}

		public static double zee_integrate(double zee) 
		{

			if (zee<-5.5) return 0;
			else if (zee>5.5) return 100;
			else return simpson(-5.5,zee,0)*100;
		}

		/// <summary>
		/// Adaptive Simpson over the normal density, 6.28318 being 2π; the first call's oldsum of 0
		/// forces a split unless the estimate is below 0.0005.
		/// </summary>
		private static double simpson(double left,double right,double oldsum) 
		{
			double l=Math.Exp(left*left/-2)/Math.Sqrt(6.28318);
			double r=Math.Exp(right*right/-2)/Math.Sqrt(6.28318);
			double m=Math.Exp((left+right)*(left+right)/-8)/Math.Sqrt(6.28318);
			double sum=(right-left)/6*(l+4*m+r);

			if (Math.Abs(oldsum-sum)<0.0005)
				return sum;
			else 
			{
				double sum1=simpson(left,(left+right)/2,sum/2);
				double sum2=simpson((left+right)/2,right,sum/2);
				return sum1+sum2;
			
			}
		}


	}
}
