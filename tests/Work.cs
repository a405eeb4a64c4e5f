using System;
using System.IO;
using System.Threading;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test runs in a fresh working directory, where the library reads and writes its files.</summary>
static class Work
{
	public static string Dir(params string[] files)
	{
		string dir = Path.Combine(Path.GetTempPath(), "sideClasses-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(dir);
		foreach (string f in files)
			File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, f), Path.Combine(dir, f));
		Environment.CurrentDirectory = dir;
		return dir;
	}

	/// <summary>Waits for a background thread of the library to finish its work.</summary>
	public static void Until(Func<bool> done)
	{
		for (int i = 0; i < 400 && !done(); i++) Thread.Sleep(50);
		Assert.True(done());
	}

	public static byte[][] Rows(byte[,] table)
	{
		byte[][] rows = new byte[table.GetLength(0)][];
		for (int i = 0; i < rows.Length; i++)
		{
			rows[i] = new byte[table.GetLength(1)];
			for (int j = 0; j < rows[i].Length; j++) rows[i][j] = table[i, j];
		}
		return rows;
	}
}
