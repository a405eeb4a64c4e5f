/*
 * Tests LaJola's covering tables after Work.Dir("system.ljb") has prepared the working folder.
 * Covers and Complement are the two checks the facts share. A fact either expects a listed header
 * to resolve through getShita to the very same lib array, or to its complement table. Lists that
 * have no tables must come back empty or all null. One fact rebuilds system.ljb from the .htm
 * pages through the private buildLib. Another reads the static lib0 that the parameterless
 * constructor fills.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using Xunit;
using sideClasses;

public class LaJolaTests
{
	/// <summary>
	/// These are seven rows of three numbers from 1..7, and every pair of 1..7 lies in exactly one
	/// row. For example, 1 and 2 are only in {1,2,4}, and 6 and 7 only in {2,6,7}. The build test
	/// expects lib[7,3,2] to hold these rows in this order.
	/// </summary>
	static readonly byte[][] fano = { new byte[] { 1, 2, 4 }, new byte[] { 2, 3, 5 }, new byte[] { 3, 4, 6 }, new byte[] { 4, 5, 7 },
		new byte[] { 1, 5, 6 }, new byte[] { 2, 6, 7 }, new byte[] { 1, 3, 7 } };

	static LaJola Shipped()
	{
		Work.Dir("system.ljb");
		// The cast picks the constructor overload typed FLaJola for the null argument, so the
		// library is built with no form.
		return new LaJola((FLaJola)null);
	}

	/// <summary>Every t numbers out of 1..v stand together in some row.</summary>
	static bool Covers(byte[,] table, int v, int t)
	{
		// Cast<byte> flattens the combination table row by row, and i / t groups it back into one
		// combination per group. Each group must then sit inside some row of the table. For v=7,
		// t=2 that gives 21 pairs, and each of them must be found in one of the table's rows.
		return Tolaat.build((byte)v, (byte)t).Cast<byte>().Select((n, i) => new { n, i }).GroupBy(x => x.i / t)
			.All(g => Work.Rows(table).Any(row => g.All(x => row.Contains(x.n))));
	}

	/// <summary>Each row of the complement holds, in order, exactly the numbers that the table's row lacks.</summary>
	static void Complement(byte[,] table, byte[,] complement, int x, bool reversed)
	{
		// Except keeps the order of 1..x, so for the row {1,2,4} and x=7 the expected complement
		// row is {3,5,6,7}. With reversed set, table row j is matched to the complement row
		// counted from the end.
		byte[][] rows = Work.Rows(table), rest = Work.Rows(complement);
		Assert.Equal(rows.Length, rest.Length);
		for (int j = 0; j < rows.Length; j++)
			Assert.Equal(Enumerable.Range(1, x).Select(n => (byte)n).Except(rows[j]),
				rest[reversed ? rows.Length - 1 - j : j]);
	}

	[Fact]
	public void buildLib_reads_the_covering_pages_into_system_ljb()
	{
		// The pages are copied under d:\LaJola, keeping their path below the LaJola folder. The +
		// 7 skips "LaJola" and the separator after it. buildLib is private, so it is reached by
		// reflection.
		string shipped = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "system.ljb");
		string dir = Work.Dir();
		foreach (string page in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LaJola"), "*.htm", SearchOption.AllDirectories))
		{
			string to = Path.Combine(@"d:\LaJola\", page.Substring(page.IndexOf("LaJola") + 7));
			Directory.CreateDirectory(Path.GetDirectoryName(to));
			File.Copy(page, to);
		}
		LaJola lj = new LaJola((FLaJola)null);
		typeof(LaJola).GetMethod("buildLib", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(lj, null);

		// A second LaJola reads the file that buildLib just wrote. That file must give the seven
		// rows above and equal the shipped system.ljb byte for byte.
		byte[,] built = new LaJola((FLaJola)null).lib[7, 3, 2];
		Assert.Equal(fano, Work.Rows(built));
		Assert.Equal(File.ReadAllBytes(shipped), File.ReadAllBytes(Path.Combine(dir, "system.ljb")));
	}

	[Fact]
	public void shipped_tables_are_real_coverings()
	{
		LaJola lj = Shipped();
		// lib is indexed as [numbers, condition, guarantee]. The 9-number table must cover all 36
		// pairs of 1..9 in 12 rows. The 8-number table must cover all 56 triples of 1..8 in 14
		// rows.
		Assert.True(Covers(lj.lib[7, 3, 2], 7, 2));
		Assert.Equal(12, lj.lib[9, 3, 2].GetLength(0));
		Assert.True(Covers(lj.lib[9, 3, 2], 9, 2));
		Assert.Equal(14, lj.lib[8, 4, 3].GetLength(0));
		Assert.True(Covers(lj.lib[8, 4, 3], 8, 3));
	}

	[Fact]
	public void getShita_string_direct_and_complement()
	{
		LaJola lj = Shipped();
		// A header that names a stored table must resolve to that same array instance. The second
		// header, with 7 numbers, condition 5 and guarantee 4 in 7 rows, resolves to the
		// complement of lib[7,3,2]: rows of 4 = 7 − 3 numbers each.
		Assert.Same(lj.lib[9, 3, 2], lj.getShita("9 מספרים  תנאי 3  מובטח 2,  ב12 "));
		Complement(lj.lib[7, 3, 2], lj.getShita("7 מספרים  תנאי 5  מובטח 4,  ב7 רביעיות."), 7, false);
	}

	[Fact]
	public void listRange_entries_resolve_to_the_tables_they_list()
	{
		LaJola lj = Shipped();
		// The last argument selects the kind of entry: 1 yields only the direct entry, -1 only the
		// complement entry (its header ends with "."), and 0 both, direct first.
		string[] direct = lj.listRange(9, 3, 2, 1);
		Assert.Single(direct);
		Assert.Same(lj.lib[9, 3, 2], lj.getShita(direct[0]));

		string[] complement = lj.listRange(7, 4, 2, -1);
		Assert.Single(complement);
		Assert.EndsWith(".", complement[0]);
		Complement(lj.lib[7, 3, 2], lj.getShita(complement[0]), 7, false);

		string[] both = lj.listRange(8, 4, 4, 0);
		Assert.Equal(2, both.Length);
		Assert.Same(lj.lib[8, 4, 3], lj.getShita(both[0]));
		Complement(lj.lib[8, 4, 3], lj.getShita(both[1]), 8, false);

		// There are no tables for 33 numbers, so the range is empty.
		Assert.Empty(lj.listRange(33, 3, 2, 0));
	}

	[Fact]
	public void listAll_entries_resolve_direct_and_complement()
	{
		LaJola lj = Shipped();
		// listAll leaves null slots where no table exists, so they are filtered out before
		// counting.
		string[] direct = lj.listAll(9, 3).Where(s => s != null).ToArray();
		Assert.Single(direct);
		Assert.Same(lj.lib[9, 3, 2], lj.getShita(direct[0]));

		string[] complement = lj.listAll(7, 2).Where(s => s != null).ToArray();
		Assert.Single(complement);
		Complement(lj.lib[7, 3, 2], lj.getShita(complement[0]), 7, false);
		// For 18 numbers every slot is null.
		Assert.DoesNotContain(lj.listAll(18, 3), s => s != null);
	}

	[Fact]
	public void nefila_lists_resolve_through_getShita_with_nums()
	{
		LaJola lj = Shipped();
		// A nefila entry resolves only together with the number count, through getShita(nums,
		// header). The reverse-nefila entries hold a ":" and still lead to the stored table
		// lib[7,3,2].
		string[] nefila = lj.listNefila(8, 1);
		Assert.Single(nefila);
		Assert.Same(lj.lib[8, 4, 3], lj.getShita(8, nefila[0]));

		string[] rNefila = lj.listRNefila(7, 1);
		Assert.Single(rNefila);
		Assert.Contains(":", rNefila[0]);
		Assert.Same(lj.lib[7, 3, 2], lj.getShita(7, rNefila[0]));

		// With 10 numbers and 0 neither list has an entry.
		Assert.Empty(lj.listNefila(10, 0));
		Assert.Empty(lj.listRNefila(10, 0));
	}

	[Fact]
	public void list4lotto_and_list4Winner_name_their_tables()
	{
		LaJola lj = Shipped();
		// Each entry is a string array of source, numbers, two counts and rows. The LaJola entry
		// reads 9, 2, 2, 12. The winner entry reads 7, 5, 4, 7, matching the 7-number complement
		// header above.
		Assert.Equal(new[] { "LaJola", "9", "2", "2", "12" }, (string[])lj.list4lotto(9, 3).Cast<string[]>().Single());
		Assert.Equal(new[] { "lj", "7", "5", "4", "7" }, lj.list4Winner(7, 4).Cast<string[]>().Single());
		Assert.Empty(lj.list4Winner(33, 4));
		Assert.Empty(lj.list4Winner(20, 2));
	}

	[Fact]
	public void getWShita_reads_the_background_load_through_lib0()
	{
		Work.Dir("system.ljb");
		// lib0 is static, so it is reset first. The test then waits until the parameterless
		// constructor's background load sets it again.
		LaJola.lib0 = null;
		LaJola lj = new LaJola();
		Work.Until(() => LaJola.lib0 != null);
		// w[1..3] are "7", "5", "4". The rows from getWShita must equal getReverse(7,5,4), which
		// is the complement of lib[7,3,2] with its rows in reverse order.
		string[] w = (string[])lj.list4Winner(7, 4)[0];
		ArrayList rows = LaJola.getWShita(int.Parse(w[1]), int.Parse(w[2]), int.Parse(w[3]));
		byte[,] reversed = lj.getReverse(7, 5, 4);
		Assert.Equal(Work.Rows(reversed), rows.Cast<byte[]>());
		Complement(lj.lib[7, 3, 2], reversed, 7, true);
	}

	[Fact]
	public void reverse_gives_each_row_its_missing_numbers()
	{
		LaJola lj = Shipped();
		// Each of the 12 rows of lib[9,3,2] must map, in the same order, to the 6 numbers it
		// lacks.
		Complement(lj.lib[9, 3, 2], lj.reverse(9, 3, 2), 9, false);
	}
}
