/*
 * Exercises the lottery-table library and its form: the tests build the library files in a fresh
 * working directory, then read tables back through the in-memory lib array, the list methods and
 * getShita, and finally walk an HTML table with TextSearch. Most tests start from Built, which
 * returns a Weefs made by the 6 constructor after the parameterless one has run in the same
 * directory.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using sideClasses;

/// <summary>Reaches the systems website through the stand-in (stubs/web, with http_proxy set).</summary>
public class WeefsTests
{
	/// <summary>
	/// Expected rows of the table stored at lib[7, 6, 6], compared row by row.
	/// </summary>
	static readonly byte[][] s7 = { new byte[] { 1, 2, 3, 4, 5, 6 }, new byte[] { 1, 2, 3, 4, 5, 7 }, new byte[] { 1, 2, 3, 4, 6, 7 },
		new byte[] { 1, 2, 3, 5, 6, 7 }, new byte[] { 1, 2, 4, 5, 6, 7 }, new byte[] { 1, 3, 4, 5, 6, 7 }, new byte[] { 2, 3, 4, 5, 6, 7 } };

	/// <summary>
	/// Both constructors run in this order in the fresh directory, and only the one built with 6 is
	/// returned.
	/// </summary>
	static Weefs Built()
	{
		Work.Dir();
		new Weefs();
		return new Weefs(6);
	}

	[Fact]
	public void FLaJola_start_builds_the_library_and_the_list_buttons_show_it()
	{
		Work.Dir();
		FLaJola start = new FLaJola();
		start.Show();
		((Button)start.Controls["button1"]).PerformClick();
		Assert.Equal("ready", start.Controls["label1"].Text);
		Assert.True(File.Exists("system6.fls"));
		Assert.True(File.Exists("system.fls"));
		start.Close();

		FLaJola fj = new FLaJola();
		fj.Show();
		((Button)fj.Controls["button2"]).PerformClick();
		// button2 and button3 each put a listing into textBox1; the asserts check only that one
		// expected line is present.
		Assert.Contains("16 מספרים  תנאי 2  מובטח 2,  ב10", fj.Controls["textBox1"].Text);
		((Button)fj.Controls["button3"]).PerformClick();
		Assert.Contains("13 מספרים  תנאי 3  מובטח 2,  ב4", fj.Controls["textBox1"].Text);
		fj.Close();
	}

	[Fact]
	public void buildLib_stores_each_table_at_v_t_m_and_skips_LaJolla()
	{
		Weefs w = Built();
		Assert.Equal(10, w.lib[16, 2, 2].GetLength(0));
		Assert.Equal(s7, Work.Rows(w.lib[7, 6, 6]));
		// Counting the non-null cells pins the library to exactly three tables.
		Assert.Equal(3, w.lib.Cast<byte[,]>().Count(t => t != null));
	}

	[Fact]
	public void listRange_list4lotto_list4Winner()
	{
		Weefs w = Built();
		// Only count 16 is listed; count 36 and condition 1 give empty arrays, not null.
		Assert.Equal(new[] { "16 מספרים  תנאי 2  מובטח 2,  ב10    שישיות" }, w.listRange(16, 6, 8));
		Assert.Empty(w.listRange(36, 6, 8));
		Assert.Empty(w.listRange(16, 1, 8));
		Assert.Equal(new[] { "Weefs", "13", "3", "2", "4" }, w.list4lotto(13, 6).Cast<string[]>().Single());
		Assert.Equal(new[] { "wfs", "7", "6", "6", "7" }, w.list4Winner(7, 6).Cast<string[]>().Single());
		Assert.Empty(w.list4Winner(16, 3));
		Assert.Empty(w.list4Winner(16, 8));
	}

	[Fact]
	public void listRange_lists_every_table_of_a_marked_count()
	{
		Work.Dir();
		Weefs w = new Weefs((FLaJola)null);
		// 9 counts (2 to 10) times 7 conditions (1 to 7) fill 63 cells, and all 63 must come back
		// from listRange.
		for (int n = 2; n < 11; n++)
			for (int i = 1; i < 8; i++) w.lib[20, i, n] = new byte[1, 6];
		Assert.Equal(63, w.listRange(20, 6, 8).Length);
	}

	[Fact]
	public void loadArray_then_getShita_gives_the_rows()
	{
		Built();
		Weefs[] weefs = new Weefs[7];
		Weefs.loadArray(ref weefs);
		// loadArray fills the array on a background thread, so the test polls until slot 6 is set;
		// slot 1 ends with a null lib.
		Work.Until(() => weefs[6] != null);
		Assert.Null(weefs[1].lib);
		Assert.Equal(s7, weefs[6].getShita(7, 6, 6).Cast<byte[]>());
		Assert.Null(weefs[6].getShita(16, 6, 6));
	}

	[Fact]
	public void TextSearch_walks_a_table_of_a_windows_1255_page()
	{
		char[] page = TextSearch.getSource("http://www.toto-pages.example/table.htm");
		int i = 0;
		TextSearch.moveTo(ref page, ref i, "<td>");
		Assert.Equal("מכבי", TextSearch.getData(ref page, ref i));
		TextSearch.moveTo(ref page, ref i, "<td>");
		Assert.Equal("1.85", TextSearch.getData(ref page, ref i));
		TextSearch.moveTo(ref page, ref i, "</td>");
		Assert.True(TextSearch.endRow(ref page, ref i));
		TextSearch.moveTo(ref page, ref i, "<td>");
		Assert.Equal("הפועל", TextSearch.getData(ref page, ref i));
		Assert.False(TextSearch.endRow(ref page, ref i));
		TextSearch.moveTo(ref page, ref i, "</tr>\n");
		Assert.True(TextSearch.endTable(ref page, ref i));
		// A copy of the cursor is moved to the next table boundary and must not shift, which
		// checks where endTable left i.
		int end = i;
		TextSearch.moveTo(ref page, ref end, "</table><table>");
		Assert.Equal(i, end);
		// An address that cannot be reached gives null instead of an exception.
		Assert.Null(TextSearch.getSource("http://127.0.0.1:1/none.htm"));
	}
}
