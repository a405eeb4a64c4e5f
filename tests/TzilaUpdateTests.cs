using System;
using System.ComponentModel;
using System.Threading;
using Xunit;
using sideClasses.lantavioUpdate;

/// <summary>Each operation against the stand-in (stubs/web), whose data folder is tests/web.</summary>
public class TzilaUpdateTests
{
	static tzilaUpdate2 Client()
	{
		// With no synchronization context, AsyncOperation posts the Completed event to the thread
		// pool, so it still arrives while the test thread blocks in WaitOne.
		SynchronizationContext.SetSynchronizationContext(null);
		return new tzilaUpdate2 { Url = "http://127.0.0.1:8090/tzilaUpdate2.asmx" };
	}

	/// <summary>
	/// start receives a fresh client and a callback that stores the event args and sets the event.
	/// The test fails if nothing arrives within 20 seconds or if the args carry an Error.
	/// </summary>
	static T Async<T>(Action<tzilaUpdate2, Action<T>> start) where T : AsyncCompletedEventArgs
	{
		ManualResetEvent done = new ManualResetEvent(false);
		T result = null;
		start(Client(), e => { result = e; done.Set(); });
		Assert.True(done.WaitOne(20000));
		Assert.Null(result.Error);
		return result;
	}

	[Fact]
	public void getOdds_and_setOdds_answer_the_current_draw()
	{
		decimal drawnumber, jackpot, middlejp, jokerjp, isoddsnormal, isgameclosed, totalbets, totalprizes, eihud12, eihudh;
		string sipurmusar;
		int status;
		Client().getOdds(out drawnumber, out jackpot, out middlejp, out jokerjp, out isoddsnormal, out isgameclosed, out totalbets, out totalprizes, out eihud12, out eihudh, out sipurmusar);
		// These are the current draw's ten numbers. Both isoddsnormal and isgameclosed are 1 here.
		Assert.Equal(new[] { 1202m, 6000000m, 1200000m, 250000m, 1m, 1m, 4100000m, 2500000m, 13m, 9.5m },
			new[] { drawnumber, jackpot, middlejp, jokerjp, isoddsnormal, isgameclosed, totalbets, totalprizes, eihud12, eihudh });
		Assert.Equal("המשחק נסגר", sipurmusar);
		var odds = Async<getOddsCompletedEventArgs>((c, done) => { c.getOddsCompleted += (s, e) => done(e); c.getOddsAsync(); });
		Assert.Equal(9.5m, odds.eihudh);
		Assert.Equal("המשחק נסגר", odds.sipurmusar);

		// setOdds with volatil 1 must answer the same current draw with status 0.
		Client().setOdds(1, out drawnumber, out jackpot, out middlejp, out jokerjp, out isoddsnormal, out isgameclosed, out totalbets, out totalprizes, out eihud12, out eihudh, out sipurmusar, out status);
		Assert.Equal(1202m, drawnumber);
		Assert.Equal(0, status);
		var set = Async<setOddsCompletedEventArgs>((c, done) => { c.setOddsCompleted += (s, e) => done(e); c.setOddsAsync(1); });
		Assert.Equal(2500000m, set.totalprizes);
	}

	[Fact]
	public void getXml_getTyota_getHTyota_answer_the_texts()
	{
		string totoisrael, h_totoisrael, tyota;
		Client().getXml(out totoisrael, out h_totoisrael);
		Assert.Equal("<toto draw=\"1202\"><game n=\"1\">מכבי - הפועל</game></toto>", totoisrael);
		Assert.Equal("<toto draw=\"1201\"><game n=\"1\">בית\"ר - בני יהודה</game></toto>", h_totoisrael);
		var xml = Async<getXmlCompletedEventArgs>((c, done) => { c.getXmlCompleted += (s, e) => done(e); c.getXmlAsync(); });
		Assert.Equal(h_totoisrael, xml.h_totoisrael);

		Client().getTyota(out tyota);
		Assert.Equal("1202 מכבי - הפועל, בית\"ר - בני יהודה", tyota);
		Assert.Equal(tyota, Async<getTyotaCompletedEventArgs>((c, done) => { c.getTyotaCompleted += (s, e) => done(e); c.getTyotaAsync(); }).tyota);
		Client().getHTyota(out tyota);
		Assert.Equal("1201 הפועל - מכבי", tyota);
		Assert.Equal(tyota, Async<getHTyotaCompletedEventArgs>((c, done) => { c.getHTyotaCompleted += (s, e) => done(e); c.getHTyotaAsync(); }).tyota);
	}

	[Fact]
	public void isNewTyota_compares_with_the_current_draw()
	{
		decimal isNew, current, saguralo;
		int status;
		// Draw 1201 is older than the current 1202, so isNew is 1. An equal draw gives 0, and 1200
		// gives 1 again.
		Client().isNewTyota(1201m, out isNew, out current, out saguralo, out status);
		Assert.Equal(new[] { 1m, 1202m, 1m }, new[] { isNew, current, saguralo });
		Client().isNewTyota(1202m, out isNew, out current, out saguralo, out status);
		Assert.Equal(0m, isNew);
		var e = Async<isNewTyotaCompletedEventArgs>((c, done) => { c.isNewTyotaCompleted += (s, a) => done(a); c.isNewTyotaAsync(1200m); });
		Assert.Equal(new[] { 1m, 1202m }, new[] { e.isNew, e.currentTyota2 });
		Assert.Equal(0, e.status);
	}

	[Fact]
	public void getMachzor16_answers_every_draw()
	{
		decimal[] drawnumber, jackpot, middlejp, jokerjp, isoddsnormal, isgameclosed, totalbets, totalprizes, eihud12, eihudh;
		string[] sipurmusar;
		Client().getMachzor16(out drawnumber, out jackpot, out middlejp, out jokerjp, out isoddsnormal, out isgameclosed, out totalbets, out totalprizes, out eihud12, out eihudh, out sipurmusar);
		// Every output is an array with one element per draw, oldest first, and the arrays run in
		// parallel: element 1 of each belongs to draw 1202.
		Assert.Equal(new[] { 1201m, 1202m }, drawnumber);
		Assert.Equal(new[] { 12.5m, 13m }, eihud12);
		Assert.Equal(new[] { "המשחק פתוח", "המשחק נסגר" }, sipurmusar);
		var e = Async<getMachzor16CompletedEventArgs>((c, done) => { c.getMachzor16Completed += (s, a) => done(a); c.getMachzor16Async(); });
		Assert.Equal(new[] { 8.25m, 9.5m }, e.eihudh);
	}
}
