/*
 * Tests OddsTable, which fills one line per game from a DMachzor. Tyota adds the games and the
 * winnerr multipliers. The game code picks the games table: 0x56 toto14, 0x57 toto15, 0x58
 * totoTeko, and 0x55 or 60 toto166. For the last two, games without a winnerr row still receive
 * odds. The odds are checked through getOdds, getOrder and the line labels. Further facts cover
 * typed text, save and load with BinaryFormatter, and how xButt paints.
 */
using System;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using Xunit;
using EyeData;
using sideClasses;

public class OddsTableTests
{
	/// <summary>Games i with codes (i, 100+i) in the table the game code reads; winnerr rows for games 0 and 1 only.</summary>
	static DMachzor Tyota(DMachzor.gameDataTable games, int length)
	{
		// The table must belong to a DMachzor, so the winnerr rows go into the same set that the
		// games table is read from.
		DMachzor tyota = (DMachzor)games.DataSet;
		for (int i = 0; i < length; i++) games.Rows.Add(i, 100 + i);
		// Game 0's multipliers 2, 3 and 4 show as 46, 31 and 23. Game 1's 1.25, 1 and 5 show as
		// 80, 0 and 20. Game 2 has no winnerr row, so in these three tables it stays at 0, 0, 0
		// with empty text and filled(2) false.
		tyota.winnerr.Rows.Add(0, 100, 2.0, 3.0, 4.0);
		tyota.winnerr.Rows.Add(1, 101, 1.25, 1.0, 5.0);
		return tyota;
	}

	[Fact]
	public void setFtDirect_shows_the_winnerr_odds_for_each_game_code()
	{
		foreach (int gameCode in new[] { 0x56, 0x57, 0x58 })
		{
			DMachzor tyota = new DMachzor();
			DMachzor.gameDataTable games = gameCode == 0x56 ? tyota.toto14 : gameCode == 0x57 ? tyota.toto15 : tyota.totoTeko;
			OddsTable table = new OddsTable();
			table.setFtDirect(Tyota(games, 3), 3, gameCode);
			Assert.Equal(new[,] { { 46, 31, 23 }, { 80, 0, 20 }, { 0, 0, 0 } }, table.getOdds());
			Assert.Equal("46", table.line[0].l1.Text);
			Assert.Equal("", table.line[2].l1.Text);
			Assert.True(table.isOdds());
			Assert.False(table.filled(2));
			// getOrder(game, rank) gives 1, 2 or 4 for the first, second or third column, ranked
			// from the highest odds down. Game 0's 46, 31, 23 gives 1, 2, 4. Game 1's 80, 0, 20
			// gives 1, 4, 2.
			Assert.Equal(new byte[] { 1, 2, 4 }, new[] { table.getOrder(0, 1), table.getOrder(0, 2), table.getOrder(0, 3) });
			Assert.Equal(new byte[] { 1, 4, 2 }, new[] { table.getOrder(1, 1), table.getOrder(1, 2), table.getOrder(1, 3) });
		}
	}

	[Fact]
	public void setFt_fills_on_its_background_thread()
	{
		DMachzor tyota = new DMachzor();
		OddsTable table = new OddsTable();
		table.setFt(Tyota(tyota.totoTeko, 3), 3, 0x58);
		Work.Until(() => table.line.Length == 3 && table.line[1] != null && table.filled(1));
		Assert.Equal(new[,] { { 46, 31, 23 }, { 80, 0, 20 }, { 0, 0, 0 } }, table.getOdds());

		Form form = new Form();
		OddsTable shown = new OddsTable();
		form.Controls.Add(shown);
		form.Show();
		shown.setFt(Tyota(new DMachzor().totoTeko, 3), 3, 0x58);
		Work.Until(() => { Application.DoEvents(); return shown.line.Length == 3 && shown.line[2] != null; });
		Assert.False(shown.line[0].InvokeRequired);
		Assert.Equal(table.getOdds(), shown.getOdds());
		form.Close();
	}

	[Fact]
	public void toto16_takes_the_web_odds_for_games_without_a_winnerr_row()
	{
		foreach (int gameCode in new[] { 0x55, 60 })
		{
			DMachzor tyota = new DMachzor();
			OddsTable table = new OddsTable();
			table.setFtDirect(Tyota(tyota.toto166, 16), 16, gameCode);
			int[,] odds = table.getOdds();
			// Games 0 and 1 keep their winnerr odds, while games 2 and 15 receive other values.
			// For game 2, 30, 45, 25 ranks as 2, 1, 4.
			Assert.Equal(new[] { 46, 31, 23, 80, 0, 20, 30, 45, 25 }, new[] { odds[0, 0], odds[0, 1], odds[0, 2], odds[1, 0], odds[1, 1], odds[1, 2], odds[2, 0], odds[2, 1], odds[2, 2] });
			Assert.Equal(new[] { 15, 35, 50 }, new[] { odds[15, 0], odds[15, 1], odds[15, 2] });
			Assert.Equal(new byte[] { 2, 1, 4 }, new[] { table.getOrder(2, 1), table.getOrder(2, 2), table.getOrder(2, 3) });
			Assert.Equal(new byte[] { 4, 1, 2 }, new[] { table.getOrder(4, 1), table.getOrder(4, 2), table.getOrder(4, 3) });
			Assert.Equal(new byte[] { 4, 1, 2 }, new[] { table.getOrder(9, 1), table.getOrder(9, 2), table.getOrder(9, 3) });
			Assert.Equal(new byte[] { 1, 2, 4 }, new[] { table.getOrder(3, 1), table.getOrder(3, 2), table.getOrder(3, 3) });
		}
	}

	[Fact]
	public void typed_odds_setOdds_and_save_load()
	{
		// OddsTable(2) holds two lines. getTextOdds re-reads the labels: "15" replaces 10, while
		// "x" does not parse and leaves 20.
		OddsTable table = new OddsTable(2);
		int[,] odds = { { 50, 30, 20 }, { 10, 20, 70 } };
		table.setOdds(ref odds);
		Assert.Equal(odds, table.getOdds());
		table.line[1].l1.Text = "15";
		table.line[1].l2.Text = "x";
		Assert.Equal(new[,] { { 50, 30, 20 }, { 15, 20, 70 } }, table.getTextOdds());

		MemoryStream stream = new MemoryStream();
		BinaryFormatter formatter = new BinaryFormatter();
		// Save and load must bring back both the odds and the typed text "15" into a second table
		// of the same size.
		table.save(stream, formatter);
		stream.Position = 0;
		OddsTable other = new OddsTable(2);
		int[,] blank = new int[2, 3];
		other.setOdds(ref blank);
		other.load(stream, formatter);
		Assert.Equal(table.getOdds(), other.getOdds());
		Assert.Equal("15", other.line[1].l1.Text);

		OddsTable twenty = new OddsTable();
		twenty.setFtDirect(Tyota(new DMachzor().toto14, 20), 20, 0x56);
		twenty.line[18].setOdds(10, 20, 70);
		stream = new MemoryStream();
		twenty.save(stream, formatter);
		stream.Position = 0;
		other = new OddsTable();
		other.setFtDirect(Tyota(new DMachzor().toto14, 20), 20, 0x56);
		other.load(stream, formatter);
		Assert.Equal(twenty.getOdds(), other.getOdds());
	}

	[Fact]
	public void xButt_paints_its_tag_frame_circle_and_line()
	{
		// Tag 1 with sidori 1 must paint crimson at the left edge, red at (8,16), and some white
		// in an 8×11 block near the text. Tag 3 with sidori 2 must paint purple at (18,6) and not
		// at (8,16).
		xButt circle = new xButt(7) { tag = 1, sidori = 1, Text = "7", Size = new Size(30, 30) };
		Bitmap bitmap = new Bitmap(30, 30);
		circle.DrawToBitmap(bitmap, new Rectangle(0, 0, 30, 30));
		Assert.Equal(Color.Crimson.ToArgb(), bitmap.GetPixel(1, 15).ToArgb());
		Assert.Equal(Color.Red.ToArgb(), bitmap.GetPixel(8, 16).ToArgb());
		Assert.Contains(Color.White.ToArgb(), Pixels(bitmap, 10, 11, 8, 11));

		xButt line = new xButt(7) { tag = 3, sidori = 2, Text = "7", Size = new Size(30, 30) };
		bitmap = new Bitmap(30, 30);
		line.DrawToBitmap(bitmap, new Rectangle(0, 0, 30, 30));
		Assert.Equal(Color.Purple.ToArgb(), bitmap.GetPixel(18, 6).ToArgb());
		Assert.NotEqual(Color.Purple.ToArgb(), bitmap.GetPixel(8, 16).ToArgb());
	}

	static System.Collections.Generic.List<int> Pixels(Bitmap bitmap, int x, int y, int width, int height)
	{
		var colors = new System.Collections.Generic.List<int>();
		for (int i = x; i < x + width; i++)
			for (int j = y; j < y + height; j++) colors.Add(bitmap.GetPixel(i, j).ToArgb());
		return colors;
	}
}
