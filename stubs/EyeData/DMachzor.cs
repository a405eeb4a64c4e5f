// Stand-in for the host program's EyeData assembly: its typed DataSet DMachzor, with only the
// tables and columns that sideClasses reads (OddsTable.fillOdds).
using System;
using System.Data;

namespace EyeData
{
	public class DMachzor : DataSet
	{
		public readonly gameDataTable totoTeko=new gameDataTable("totoTeko");
		public readonly gameDataTable toto15=new gameDataTable("toto15");
		public readonly gameDataTable toto166=new gameDataTable("toto166");
		public readonly gameDataTable toto14=new gameDataTable("toto14");
		public readonly winnerrDataTable winnerr=new winnerrDataTable();

		public DMachzor()
		{
			DataSetName="DMachzor";
			Tables.Add(totoTeko);
			Tables.Add(toto15);
			Tables.Add(toto166);
			Tables.Add(toto14);
			Tables.Add(winnerr);
		}

		public class gameDataTable : DataTable
		{
			public gameDataTable(string name) : base(name)
			{
				Columns.Add("code0",typeof(int));
				Columns.Add("code1",typeof(int));
			}
			public gameRow this[int index]
			{
				get { return (gameRow)Rows[index]; }
			}
			protected override Type GetRowType()
			{
				return typeof(gameRow);
			}
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new gameRow(builder);
			}
		}

		public class gameRow : DataRow
		{
			internal gameRow(DataRowBuilder builder) : base(builder)
			{
			}
			public int code0 { get { return (int)this["code0"]; } }
			public int code1 { get { return (int)this["code1"]; } }
		}

		public class winnerrDataTable : DataTable
		{
			public winnerrDataTable() : base("winnerr")
			{
				Columns.Add("code0",typeof(int));
				Columns.Add("code1",typeof(int));
				Columns.Add("מכפיל_בית",typeof(double));
				Columns.Add("מכפיל_תיקו",typeof(double));
				Columns.Add("מכפיל_חוץ",typeof(double));
			}
			protected override Type GetRowType()
			{
				return typeof(winnerrRow);
			}
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new winnerrRow(builder);
			}
		}

		public class winnerrRow : DataRow
		{
			internal winnerrRow(DataRowBuilder builder) : base(builder)
			{
			}
			public double מכפיל_בית { get { return (double)this["מכפיל_בית"]; } }
			public double מכפיל_תיקו { get { return (double)this["מכפיל_תיקו"]; } }
			public double מכפיל_חוץ { get { return (double)this["מכפיל_חוץ"]; } }
		}
	}
}
