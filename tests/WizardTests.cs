/*
 * Checks ticket tables read from text files named nefila-triples-doubles. Built writes three such
 * files, builds system.twz and waits for a new Wizard to load it. The tests then compare the list
 * entries and the rows that getShita returns for each entry against the original lines.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;
using sideClasses;

public class WizardTests
{
	static readonly string[] t134 = { "1241241241241", "2412412412412", "4124124124124" };
	static readonly string[] t107 = { "1111111111111", "2222222222222" };
	static readonly string[] t103 = { "4444444444444" };

	/// <summary>Ticket files NEFILA-TRIPLES-DOUBLES.txt, built into system.twz and loaded by a new Wizard.</summary>
	static Wizard Built()
	{
		Work.Dir();
		// The tickets folder is a fixed absolute path and is not under the per-test directory.
		string folder = @"D:\Program Files\TotoWizard\tickets\13";
		Directory.CreateDirectory(folder);
		File.WriteAllLines(Path.Combine(folder, "1-3-4.txt"), t134);
		File.WriteAllLines(Path.Combine(folder, "1-0-7.txt"), t107);
		File.WriteAllLines(Path.Combine(folder, "1-0-3.txt"), t103);
		new Wizard().buildLib();
		Assert.True(File.Exists("system.twz"));
		Wizard wizard = new Wizard();
		// Loading happens in the background, so the test waits until the 3-triple, 4-double table
		// appears.
		Work.Until(() => wizard.lib[3, 4, 0] != null);
		return wizard;
	}

	static string[] Lines(byte[,] table)
	{
		// Turns each row back into its digit string so it can be compared with the lines of the
		// ticket file.
		return Work.Rows(table).Select(r => string.Concat(r.Select(b => (char)('0' + b)))).ToArray();
	}

	[Fact]
	public void buildLib_then_list_and_getShita_give_each_ticket_file()
	{
		Wizard wizard = Built();
		string[] list = wizard.list(3, 4, 1);
		Assert.Equal(new[] { "נפילה 1: משולשים 3  כפולים 4 .     3 טור", "נפילה 1: משולשים 0  כפולים 7 .     2 טור" }, list);
		Assert.Equal(t134, Lines(wizard.getShita(list[0])));
		Assert.Equal(t107, Lines(wizard.getShita(list[1])));
	}

	[Fact]
	public void list_rules_for_triples_and_nefila_1()
	{
		Work.Dir();
		// Before buildLib has run in a fresh directory, list finds nothing.
		Assert.Empty(new Wizard().list(0, 7, 1));
		Wizard wizard = Built();
		// Asking for 0 triples and 8 doubles returns the 0-7 and 0-3 files, in that order.
		string[] noTriples = wizard.list(0, 8, 1);
		Assert.Equal(2, noTriples.Length);
		Assert.Equal(t107, Lines(wizard.getShita(noTriples[0])));
		Assert.Equal(t103, Lines(wizard.getShita(noTriples[1])));
		Assert.Empty(wizard.list(0, 0, 1));
		// No nefila 2 files were written, so this list is empty.
		Assert.Empty(wizard.list(3, 4, 2));
	}
}
