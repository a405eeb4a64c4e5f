/*
 * Checks the numeric helpers against hand-worked results. These are the digit Converter, the
 * Tolaat combination walker, the over and OddsCalc counting functions, the normal-curve functions
 * in Z, and Heb.reverse. The string, byte and long-string conversions must each round-trip
 * unchanged.
 */
using System;
using System.Linq;
using Xunit;
using sideClasses;

public class MathTests
{
	[Fact]
	public void Converter_codes_digits_and_back()
	{
		Converter converter = new Converter();
		// str2stx must pack ten digits into fewer than ten characters, and stx2str must restore
		// them.
		string code = converter.str2stx("0123456789");
		Assert.True(code.Length < 10);
		Assert.Equal("0123456789", converter.stx2str(code));

		byte[] bytes = converter.str2stx(new byte[] { 3, 1, 4, 1, 5, 9, 2, 6 });
		Assert.Equal(new byte[] { 3, 1, 4, 1, 5, 9, 2, 6 }, converter.stx2str(bytes));

		string digits = string.Concat(Enumerable.Repeat("0123456789", 100));
		Assert.Equal(digits, converter.stx2str(converter.str2stx(digits)));
	}

	[Fact]
	public void Tolaat_walks_every_combination_once_in_order()
	{
		// The constructor takes (3, 5) while build takes (5, 3), yet both give the C(5,3) = 10
		// combinations. Both start at 1,2,3 and end at 3,4,5 in sorted order, and next returns
		// null after the last one.
		Tolaat tolaat = new Tolaat(3, 5);
		var all = new System.Collections.Generic.List<string> { string.Join(",", tolaat.first()) };
		for (byte[] next = tolaat.next(); next != null; next = tolaat.next()) all.Add(string.Join(",", next));
		Assert.Equal(10, all.Count);
		Assert.Equal("1,2,3", all[0]);
		Assert.Equal("1,2,4", all[1]);
		Assert.Equal("3,4,5", all[9]);
		Assert.Equal(all.OrderBy(s => s).Distinct(), all);

		byte[,] built = Tolaat.build(5, 3);
		Assert.Equal(all, Enumerable.Range(0, 10).Select(r => string.Join(",", built[r, 0], built[r, 1], built[r, 2])));
	}

	[Fact]
	public void over_counts_choices_powers_and_variations()
	{
		// over.meal(n, k) is C(n, k): C(5,2) = 10, and a k larger than n gives 0.
		Assert.Equal(10, over.meal(5, 2));
		Assert.Equal(0, over.meal(2, 5));
		Assert.Equal(1024, over.power(2, 10));
		Assert.Equal(1, over.var_num(2, 3, 0));
		Assert.Equal(3, over.var_num(1, 1, 1));
		Assert.Equal(108, over.var_nums(2, 3, 5));
		Assert.Equal(0, over.var_nums(2, 3, -1));
	}

	[Fact]
	public void OddsCalc_counts_and_converts_multipliers()
	{
		// OddsCalc.meal takes k first: meal(2, 5) = 10, and meal(8, 16) = C(16,8) = 12870.
		// atzeret(5) = 5! = 120.
		Assert.Equal(120, OddsCalc.atzeret(5));
		Assert.Equal(10, OddsCalc.meal(2, 5));
		Assert.Equal(12870, OddsCalc.meal(8, 16));
		OddsCalc calc = new OddsCalc();
		Assert.Equal(4, calc.xOnMeal(1, 2, 5));
		Assert.Equal(7, calc.meal(2, 5, 2, 0));
		Assert.Equal(new[] { 40, 30, 30 }, OddsCalc.statistics2probability(5, 3, 2, 4, 3, 3));
		// All-zero counts must give all-zero results, not a division failure.
		Assert.Equal(new[] { 0, 0, 0 }, OddsCalc.statistics2probability(0, 0, 0, 0, 0, 0));

		// The multipliers 2, 3 and 4 invert to 1/2, 1/3 and 1/4, which sum to 13/12. Normalized
		// they give 6/13, 4/13 and 3/13, or 46, 31 and 23 percent. With 1.25, 1 and 5, the
		// multiplier 1 must count as 0, so 1/1.25 and 1/5 give 80 and 20.
		float[] yachas = OddsCalc.kofl2yachas(new float[] { 2, 3, 4 });
		Assert.Equal(1f, yachas.Sum(), 3);
		Assert.Equal(6f / 13, yachas[0], 3);
		Assert.Equal(new[] { 46, 31, 23 }, OddsCalc.kofl2histabrot(new float[] { 2, 3, 4 }));
		Assert.Equal(new[] { 80, 0, 20 }, OddsCalc.kofl2histabrot(new float[] { 1.25f, 1, 5 }));

		// hechzer is 1 over the inverse sum: 12/13 for 2, 3, 4, and 1/(0.8 + 0.2) = 1 when the
		// multiplier 1 counts as 0.
		Assert.Equal(12f / 13, OddsCalc.hechzer(new float[] { 2, 3, 4 }), 3);
		Assert.Equal(1f, OddsCalc.hechzer(new float[] { 1.25f, 1, 5 }), 3);
		Assert.Equal(1f, OddsCalc.hechzer_naeivi(new float[] { 2, 3, 4 }), 3);
	}

	[Fact]
	public void Z_integrates_the_normal_curve_and_finds_its_score()
	{
		// zee_integrate returns the percent of the area left of z. It is 50 at 0 and 97.5 at 1.96,
		// and exactly 0 and 100 at ±6. zee_score inverts it.
		Assert.Equal(50, Z.zee_integrate(0), 1);
		Assert.Equal(97.5, Z.zee_integrate(1.96), 1);
		Assert.Equal(0, Z.zee_integrate(-6));
		Assert.Equal(100, Z.zee_integrate(6));
		Assert.Equal(1.96, Z.zee_score(97.5), 2);
	}

	[Fact]
	public void Heb_reverse()
	{
		// The whole string is reversed character by character, so the digits come out reversed
		// too. An empty string stays empty.
		Assert.Equal("םולש 123", Heb.reverse("321 שלום"));
		Assert.Equal("", Heb.reverse(""));
	}
}
