/*
 * A WinForms control that stacks PiLine rows 30 pixels apart, one per game, and fills each with
 * three outcome percentages. fillOdds takes each game's code0/code1 from the DMachzor list chosen
 * by the game code, looks the pair up in winnerr, and converts that row's three multipliers with
 * OddsCalc.kofl2histabrot; for codes 0x55 and 60 a web list from SUpdate covers games without a
 * row. From the same triple it records a per-line ranking of the three outcomes in seder, read
 * through getOrder. setFt fills on a background thread, setFtDirect on the caller's, and save/load
 * stream the lines in order.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.IO;
using System.Threading;

using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

using EyeData;
using sideClasses.lantavioUpdate;

namespace sideClasses
{
	[Serializable()]
	public class OddsTable : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Source of the game lists and winnerr rows; both fillOdds overloads return at once,
		/// leaving the lines as they were, while it is null.
		/// </summary>
		private DMachzor tyota;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// One row per line, columns holding outcome ranks from best to worst; values 1, 2, 4 name
		/// outcome columns 0, 1, 2. Only lines that get odds in fillOdds have their row rewritten,
		/// so other rows keep earlier values.
		/// </summary>
		private byte[,] seder=new byte[33,3];
		/// <summary>
		/// Count of active lines used by save, load, isOdds and the getOdds methods; setLength
		/// changes only this count, not the line array, so it must not exceed line.Length.
		/// </summary>
		private int length=16;

		/// <summary>
		/// Writes the first length lines in order; load reads back the same count in the same
		/// order, so both sides need the same length and formatter.
		/// </summary>
		public void save(System.IO.Stream stream,  IFormatter formatter) 
		{
			for (int i=0;i<length;i++) 
				line[i].save(stream,formatter);

		}

		public bool filled(int l) 
		{
			return line[l].p[0]+line[l].p[1]+line[l].p[2]>0;
		}

		/// <summary>
		/// o is a 1-based rank: getOrder(l,1) gives the column flag of line l's most likely
		/// outcome.
		/// </summary>
		public byte getOrder(int l,int o) 
		{
			return seder[l,o-1];
		}

		/// <summary>
		/// Reads only the first length lines even though the loop spans the whole array.
		/// </summary>
		public void load(System.IO.Stream stream,  IFormatter formatter) 
		{
			for (int i=0;i<line.Length;i++) 
			{
				if (i<length) line[i].load(stream,formatter);
			}

		}

		public void setLength(int length) 
		{
			this.length=length;
		}


		/// <summary>
		/// Starts as 16 empty slots; fillOdds and setOdds put new PiLine controls in, and every
		/// member that reads line[i] needs those in place first.
		/// </summary>
		public PiLine[] line=new PiLine[16];
		private byte gameCode;

		public OddsTable()
		{
			InitializeComponent();

		}

		public OddsTable(int l)
		{
			length=l;
			InitializeComponent();

		}

		/// <summary>
		/// The height is set to 30 pixels per line before filling. Returns before the lines exist;
		/// the parameterless fillOdds reads the gameCode and length stored here.
		/// </summary>
		public void setFt(DMachzor tyota, int l, byte gameCode) 
		{
			this.gameCode=gameCode;
			length=l;
			this.tyota=tyota;
			this.Size=new Size(this.Size.Width,length*30);
			Thread edit=new Thread(new ThreadStart(this.fillOdds));
			edit.IsBackground=true;
			edit.Start();

		}


		/// <summary>
		/// Fills synchronously on the caller's thread and passes gameCode straight through, so the
		/// gameCode field stays as it was.
		/// </summary>
		public void setFtDirect(DMachzor tyota, int l, int gameCode) 
		{
			length=l;
			this.tyota=tyota;
			this.Size=new Size(this.Size.Width,length*30);
			fillOdds(length,gameCode);
		}
		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.Name = "OddsTable";
			this.Size = new System.Drawing.Size(96, 388);
		}
		#endregion

		/// <summary>
		/// True only when at least two lines have a positive sum; one filled line is not enough.
		/// </summary>
		public bool isOdds() 
		{
			int count=0;		
			for (int i=0;i<length;i++) 
			{
				if (line[i].p[0]+line[i].p[1]+line[i].p[2]>0) count++;
			}
			return count>1;
		}
		public int[,] getOdds() 
		{
			int[,] odds=new int[length,3];
			for (int i=0;i<length;i++) 
			{
				odds[i,0]=line[i].p[0];
				odds[i,1]=line[i].p[1];
				odds[i,2]=line[i].p[2];
			}
			return odds;
		}

		/// <summary>
		/// Same as getOdds but has each line run text2Odds first, so p is refreshed from the line
		/// before it is copied.
		/// </summary>
		public int[,] getTextOdds() 
		{
			int[,] odds=new int[length,3];
			for (int i=0;i<length;i++) 
			{
				line[i].text2Odds();
				odds[i,0]=line[i].p[0];
				odds[i,1]=line[i].p[1];
				odds[i,2]=line[i].p[2];
			}
			return odds;
		}

		/// <summary>
		/// Adds a new line per row of odds without clearing the controls already present; line must
		/// have at least as many slots as odds has rows.
		/// </summary>
		public void setOdds(ref int[,] odds) 
		{
			for (int i=0;i<odds.GetLength(0);i++) 
			{
				line[i]=new PiLine();
				line[i].Location=new Point(0,1+i*30);
				this.Controls.Add(line[i]);
				line[i].setOdds(odds[i,0],odds[i,1],odds[i,2]);
			}

		}

		/// <summary>
		/// Rebuilds the lines for l games using the gameCode argument rather than the field.
		/// </summary>
		public void fillOdds(int l,int gameCode) 
		{
            this.length = l;
            int i;
            if (tyota == null) return;
            this.line = new PiLine[this.length];
            int[] aiOdds = null;
            int[] aiWebOdds = null;
            // The web list is fetched once for all lines and read as flat triples, line i at
            // indexes i*3 to i*3+2; a failed fetch leaves it null.
            if ((gameCode == 0x55) || (gameCode == 60))
            {
                try
                {
                    SUpdate gUpdate = new SUpdate();
                    aiWebOdds = gUpdate.getOdds();
                }
                catch
                {
                }
            }
            // The control is hidden while its lines are cleared and recreated and gets its earlier
            // visibility back at the end.
            bool visible = base.Visible;
            this.Visible = false;
            this.Controls.Clear();
            for (i = 0; i < this.length; i++)
            {
                aiOdds = null;
                this.line[i] = new PiLine();
                this.line[i].Location = new Point(0, 1 + (i * 30));
                this.Controls.Add(this.line[i]);
                // Each line starts blank, so a failed lookup below leaves a blank line rather than
                // a missing one.
                this.line[i].setBlank();
                // Any exception here, such as a game list shorter than l or a null web list, is
                // swallowed and leaves the line blank; the ranking step below still runs.
                try
                {
                    if (i < l)
                    {
                        // Game codes outside the four handled leave -1/-1, which matches only
                        // winnerr rows holding those codes.
                        int code = -1;
                        int num3 = -1;
                        if (gameCode == 0x58)
                        {
                            code = tyota.totoTeko[i].code0;
                            num3 = tyota.totoTeko[i].code1;
                        }
                        if (gameCode == 0x57)
                        {
                            code = tyota.toto15[i].code0;
                            num3 = tyota.toto15[i].code1;
                        }
                        if ((gameCode == 0x55) || (gameCode == 60))
                        {
                            code = tyota.toto166[i].code0;
                            num3 = tyota.toto166[i].code1;
                        }
                        if (gameCode == 0x56)
                        {
                            code = tyota.toto14[i].code0;
                            num3 = tyota.toto14[i].code1;
                        }
                        string filterExpression = "code0=" + code.ToString() + " AND code1=" + num3.ToString();
                        // Only the first matching row is used when several share code0 and code1.
                        DMachzor.winnerrRow[] rowArray = (DMachzor.winnerrRow[])tyota.winnerr.Select(filterExpression);
                        if (rowArray.Length > 0)
                        {
                            DMachzor.winnerrRow row = rowArray[0];
                            float[] kofl = new float[] { Convert.ToSingle(row.מכפיל_בית), Convert.ToSingle(row.מכפיל_תיקו), Convert.ToSingle(row.מכפיל_חוץ) };
                            // Example: multipliers {2,3,4} become 46, 31, 23.
                            aiOdds = OddsCalc.kofl2histabrot(kofl);
                            this.line[i].setOdds(aiOdds[0], aiOdds[1], aiOdds[2]);
                        }
                        else if ((gameCode == 0x55) || (gameCode == 60))
                        {
                            // Here aiOdds stays null, so the ranking step below reads the same web
                            // triple again.
                            this.line[i].setOdds(aiWebOdds[i * 3], aiWebOdds[(i * 3) + 1], aiWebOdds[(i * 3) + 2]);
                        }
                    }
                }
                catch
                {
                }
                // Without multiplier odds the web triple is used; a missing list or a triple
                // summing to 0 or less skips the ranking, leaving that seder row unchanged.
                if (aiOdds == null)
                {
                    if ((aiWebOdds == null) || (((aiWebOdds[i * 3] + aiWebOdds[(i * 3) + 1]) + aiWebOdds[(i * 3) + 2]) <= 0))
                    {
                        continue;
                    }
                    aiOdds = new int[3];
                    aiOdds[0] = aiWebOdds[i * 3];
                    aiOdds[1] = aiWebOdds[(i * 3) + 1];
                    aiOdds[2] = aiWebOdds[(i * 3) + 2];
                }
                // Ranks the three values, ties going to the lower column. Example {30,45,25}:
                // column 1 leads, so the row becomes 2, 1, 4; {40,40,20} gives 1, 2, 4.
                if ((aiOdds[0] >= aiOdds[1]) && (aiOdds[0] >= aiOdds[2]))
                {
                    this.seder[i, 0] = 1;
                    if (aiOdds[1] >= aiOdds[2])
                    {
                        this.seder[i, 1] = 2;
                        this.seder[i, 2] = 4;
                    }
                    else
                    {
                        this.seder[i, 1] = 4;
                        this.seder[i, 2] = 2;
                    }
                }
                else if ((aiOdds[1] >= aiOdds[0]) && (aiOdds[1] >= aiOdds[2]))
                {
                    this.seder[i, 0] = 2;
                    if (aiOdds[0] >= aiOdds[2])
                    {
                        this.seder[i, 1] = 1;
                        this.seder[i, 2] = 4;
                    }
                    else
                    {
                        this.seder[i, 1] = 4;
                        this.seder[i, 2] = 1;
                    }
                }
                else
                {
                    this.seder[i, 0] = 4;
                    if (aiOdds[0] >= aiOdds[1])
                    {
                        this.seder[i, 1] = 1;
                        this.seder[i, 2] = 2;
                    }
                    else
                    {
                        this.seder[i, 1] = 2;
                        this.seder[i, 2] = 1;
                    }
                }
            }
            this.Visible = visible;
		}

		/// <summary>
		/// Same rebuild as fillOdds(l, gameCode), driven by the length and gameCode fields set in
		/// setFt.
		/// </summary>
		public void fillOdds() 
		{
			// Called on setFt's thread: the lines are built on the thread that owns the table.
			if (this.InvokeRequired) { this.Invoke(new MethodInvoker(this.fillOdds)); return; }
            int length = this.length;
            int i;
            if (tyota == null) return;
            this.line = new PiLine[this.length];
            int[] aiOdds = null;
            int[] aiWebOdds = null;
            // 0x3c is 60, so the web list is fetched for the same two codes as in the other
            // overload.
            if ((gameCode == 0x3c) || (gameCode == 0x55))
            {
                try
                {
                    SUpdate gUpdate = new SUpdate();
                    aiWebOdds = gUpdate.getOdds();
                }
                catch
                {
                }
            }
            bool visible = base.Visible;
            this.Visible = false;
            this.Controls.Clear();
            for (i = 0; i < this.length; i++)
            {
                aiOdds = null;
                this.line[i] = new PiLine();
                this.line[i].Location = new Point(0, 1 + (i * 30));
                this.Controls.Add(this.line[i]);
                this.line[i].setBlank();
                try
                {
                    if (i < length)
                    {
                        int code = -1;
                        int num3 = -1;
                        if (gameCode == 0x58)
                        {
                            code = tyota.totoTeko[i].code0;
                            num3 = tyota.totoTeko[i].code1;
                        }
                        if (gameCode == 0x57)
                        {
                            code = tyota.toto15[i].code0;
                            num3 = tyota.toto15[i].code1;
                        }
                        if ((gameCode == 0x55) || (gameCode == 60))
                        {
                            code = tyota.toto166[i].code0;
                            num3 = tyota.toto166[i].code1;
                        }
                        if (gameCode == 0x56)
                        {
                            code = tyota.toto14[i].code0;
                            num3 = tyota.toto14[i].code1;
                        }
                        string filterExpression = "code0=" + code.ToString() + " AND code1=" + num3.ToString();
                        DMachzor.winnerrRow[] rowArray = (DMachzor.winnerrRow[])tyota.winnerr.Select(filterExpression);
                        if (rowArray.Length > 0)
                        {
                            DMachzor.winnerrRow row = rowArray[0];
                            float[] kofl = new float[] { Convert.ToSingle(row.מכפיל_בית), Convert.ToSingle(row.מכפיל_תיקו), Convert.ToSingle(row.מכפיל_חוץ) };
                            aiOdds = OddsCalc.kofl2histabrot(kofl);
                            this.line[i].setOdds(aiOdds[0], aiOdds[1], aiOdds[2]);
                        }
                        else if ((gameCode == 60) || (gameCode == 0x55))
                        {
                            this.line[i].setOdds(aiWebOdds[i * 3], aiWebOdds[(i * 3) + 1], aiWebOdds[(i * 3) + 2]);
                        }
                    }
                }
                catch
                {
                }
                // Same fallback and ranking as in the other overload; a change to one needs the
                // same change in the other.
                if (aiOdds == null)
                {
                    if ((aiWebOdds == null) || (((aiWebOdds[i * 3] + aiWebOdds[(i * 3) + 1]) + aiWebOdds[(i * 3) + 2]) <= 0))
                    {
                        continue;
                    }
                    aiOdds = new int[3];
                    aiOdds[0] = aiWebOdds[i * 3];
                    aiOdds[1] = aiWebOdds[(i * 3) + 1];
                    aiOdds[2] = aiWebOdds[(i * 3) + 2];
                }
                if ((aiOdds[0] >= aiOdds[1]) && (aiOdds[0] >= aiOdds[2]))
                {
                    this.seder[i, 0] = 1;
                    if (aiOdds[1] >= aiOdds[2])
                    {
                        this.seder[i, 1] = 2;
                        this.seder[i, 2] = 4;
                    }
                    else
                    {
                        this.seder[i, 1] = 4;
                        this.seder[i, 2] = 2;
                    }
                }
                else if ((aiOdds[1] >= aiOdds[0]) && (aiOdds[1] >= aiOdds[2]))
                {
                    this.seder[i, 0] = 2;
                    if (aiOdds[0] >= aiOdds[2])
                    {
                        this.seder[i, 1] = 1;
                        this.seder[i, 2] = 4;
                    }
                    else
                    {
                        this.seder[i, 1] = 4;
                        this.seder[i, 2] = 1;
                    }
                }
                else
                {
                    this.seder[i, 0] = 4;
                    if (aiOdds[0] >= aiOdds[1])
                    {
                        this.seder[i, 1] = 1;
                        this.seder[i, 2] = 2;
                    }
                    else
                    {
                        this.seder[i, 1] = 2;
                        this.seder[i, 2] = 1;
                    }
                }
            }
            this.Visible = visible;
		}
	}
}
