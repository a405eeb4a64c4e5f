/*
 * Tests NakedLib, whose wheels are keyed by row width, number count and header, and TLib, whose
 * column systems are keyed by header. Each fact starts from Work.Dir(). They cover the built-in
 * entries, header building, insert, lookup and remove with duplicate headers, and save followed by
 * a fresh instance reading the same entries back.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;
using sideClasses;

public class NakedLibTests
{
	/// <summary>
	/// This is a user wheel of two rows of seven numbers drawn from 1..8.
	/// </summary>
	static readonly byte[,] table = { { 1, 2, 3, 4, 5, 6, 7 }, { 2, 3, 4, 5, 6, 7, 8 } };

	[Fact]
	public void built_in_wheels_for_10_to_15_numbers_hold_the_rows_their_headers_count()
	{
		Work.Dir();
		NakedLib lib = new NakedLib();
		for (int num = 10; num <= 15; num++)
		{
			// For 10..15 numbers each 7-wide list has exactly one built-in header. The number
			// after ב in that header must equal the table's row count. Every cell must lie in
			// 1..num, and the entry has no remark.
			string header = lib.getList(7, num).Single();
			byte[,] wheel = lib.getTable(7, num, header);
			Assert.Equal(int.Parse(Regex.Match(header, "ב(\\d+)").Groups[1].Value), wheel.GetLength(0));
			Assert.Equal(7, wheel.GetLength(1));
			Assert.All(wheel.Cast<byte>(), n => Assert.InRange(n, 1, num));
			Assert.Null(lib.getRemark(7, num, header));
		}
		// The entry for 10 numbers reads private, 10, ?, ?, 10. There is none for 16 numbers, and
		// none for 71.
		Assert.Equal(new[] { "private", "10", "?", "?", "10" }, (string[])lib.list4lotto(10, 7)[0]);
		Assert.Empty(lib.list4lotto(16, 7));
		Assert.Empty(lib.getList(7, 71));
	}

	[Fact]
	public void insert_get_and_remove_by_header()
	{
		Work.Dir();
		NakedLib lib = new NakedLib();
		// The arguments are width 7, numbers 8, condition 5, guarantee 4 and rows 2, and they
		// appear in the header in that order after the width.
		string header = lib.buildHeader(7, 8, 5, 4, 2);
		Assert.Equal("8  מספרים  תנאי 5  מובטח 4,  ב2     שביעיות", header);
		lib.insertShita(7, 8, table, header, "first");
		// Both entries keep the same header. Lookups by that header find the first one inserted,
		// and each remove drops the first match, which is why "second" is left after one remove.
		lib.insertShita(7, 8, new byte[1, 7], header, "second");
		Assert.Equal(new[] { header, header }, lib.getList(7, 8));
		Assert.Same(table, lib.getTable(7, 8, header));
		Assert.Equal("first", lib.getRemark(7, 8, header));
		Assert.Null(lib.getTable(7, 8, "none"));

		lib.removeShita(7, 8, header);
		Assert.Equal("second", lib.getRemark(7, 8, header));
		lib.removeShita(7, 8, header);
		Assert.Empty(lib.getList(7, 8));
		// Removing a header that is no longer there throws a plain Exception with this message. So
		// does removing from a number count that was never used.
		Assert.Equal("שיטה לא נמצאה", Assert.Throws<Exception>(() => lib.removeShita(7, 8, header)).Message);
		Assert.Throws<Exception>(() => lib.removeShita(7, 9, header));
	}

	[Fact]
	public void save_then_a_new_NakedLib_reads_my_lib()
	{
		Work.Dir();
		NakedLib lib = new NakedLib();
		// After save, a fresh NakedLib must read the user entry and its remark back. It must still
		// hold exactly one built-in 10-number wheel.
		lib.insertShita(6, 8, table, "mine", "remark");
		lib.save();
		NakedLib read = new NakedLib();
		Assert.Equal(table, read.getTable(6, 8, "mine"));
		Assert.Equal("remark", read.getRemark(6, 8, "mine"));
		Assert.Single(read.getList(7, 10));
	}

	[Fact]
	public void TLib_holds_the_full_diamond_by_its_header()
	{
		Work.Dir();
		TLib lib = new TLib();
		// getListRange(0, 11) selects by 0 triples and 11 doubles. The single header's "n טור"
		// count must equal the row count, and each row holds 11 columns.
		string header = lib.getListRange(0, 11).Single();
		Assert.StartsWith("יהלום מלא    - 0 משולשים, 11 כפולים.", header);
		byte[,] diamond = lib.getShita(header);
		Assert.Equal(int.Parse(Regex.Match(header, "(\\d+) טור").Groups[1].Value), diamond.GetLength(0));
		Assert.Equal(11, diamond.GetLength(1));
		Assert.Equal(new byte[] { 1, 1, 6, 6, 6, 6, 6, 1, 1, 1, 6 }, Work.Rows(diamond)[0]);
		Assert.Equal(new byte[] { 1, 1, 1, 1, 1, 1, 1, 1, 1, 6, 6 }, Work.Rows(diamond).Last());
		Assert.Equal("יהלום מלא, צריך לנחש 4 ומעלה לנפילה אחת", lib.getRemark(header));
	}

	[Fact]
	public void TLib_save_then_a_new_TLib_reads_t_lib()
	{
		Work.Dir();
		TLib lib = new TLib();
		byte[,] column = { { 1, 2, 4 }, { 7, 3, 5 } };
		// An empty name and a 0 last argument come out as the fixed label and "?". The column has
		// 3 cells, one triple plus two doubles, in each of its 2 rows.
		string header = lib.buildHeader(1, 2, "", 2, 0);
		Assert.Equal("אנונימי      - 1 משולשים, 2 כפולים.     2 טור | נפילה ?", header);
		lib.insertShita(1, 2, column, header, "mine");
		lib.save();
		TLib read = new TLib();
		Assert.Equal(new[] { header }, read.getListRange(1, 2).Where(h => h == header));
		Assert.Equal(column, read.getShita(header));
		Assert.Equal("mine", read.getRemark(header));
		// The saved user entry must not add to the (0, 11) range.
		Assert.Single(read.getListRange(0, 11));
	}
}
