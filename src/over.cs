/*
 * Integer combinatorics: binomial counts, powers, and counts of choices where some positions have
 * two alternatives.
 */
namespace sideClasses
{
	public class over
	{
		public static long meal (int up,int down) 
		{
			if (up<down) return 0;
			long number=1;

			for (int j=(up-down+1);j<=up;j++) 
			{
				number=(number*j)/(j-(up-down));
			}
			return number;
		}

		public static int power(int num,int maarich)
		{
			int num1=1;
			for (int i=1;i<maarich+1;i++)
			{
				num1*=num;
			}

			return num1;
		}

		public static int var_num(int count1,int count2, int i) 
		{
			if (i==0) return 1;
			else 
			{
				// var_num sums C(count2,j)*2^j*C(count1,i-j) for j from 0 to i; meal keeps each
				// step exact, e.g. meal(5,2): 4/1=4, then 4*5/2=10.
				int var_num=(int) (meal(count2,i)*power(2,i)+meal(count1,i));
				for (int j=i-1;j>0;j--)
				{
					var_num=var_num+(int) (meal(count2,j)*power(2,j)*meal(count1,i-j));


				
				}
				return var_num;
			
			}
		
		}

		public static int var_nums(int count1,int count2, int i) 
		{

			if (i<0) return 0;
			if (i<1) return 1;

			int sum=1;
			for (int q=i;q>0;q--)
				sum=sum+var_num(count1,count2,q);
			return sum;
		}

	}
}
