/*
 * Keeps a library of byte tables indexed lib[x, y, z], where each table's rows hold y numbers. The
 * library is built by parsing numbered .htm files, serialized with BinaryFormatter to system.ljb,
 * and read back from that file by either constructor. The default constructor loads on a
 * background thread and then publishes the result in the static lib0, which the static reverse0
 * and getWShita read. List methods turn stored tables into text lines whose first three numbers
 * getShita(string) or getShita(int, string) parse back to the same index. Complement methods
 * return, for each row, the numbers from 1 to x that the row lacks.
 */
using System;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Threading;
using System.IO;
using System.Collections;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace sideClasses 
{
	public class LaJola  
	{
		/// <summary>
		/// When true, strings are reversed with Heb.reverse both when listed and before parsing in
		/// the getShita overloads, so a reversed list line still parses back to its index.
		/// </summary>
		private bool heb=false;
        private FLaJola fj=null;
		/// <summary>
		/// Indexed [x, y, z] with x up to 32, y up to 16 and z up to 8; each slot holds a table
		/// with y columns, or null when no file supplied it. The constructors replace this empty
		/// array when system.ljb loads.
		/// </summary>
		public byte[,,][,] lib = new byte[33,17,9][,];
		/// <summary>
		/// Labels indexed by y from 1 to 15, appended to listRange and listAll lines; index 0 is
		/// empty.
		/// </summary>
		public string[] retzef ={"", 
									"בודדים",
									"זוגות",
									"שלשות",
									"רביעיות",
									"חמישיות",
									"שישיות",
									"שביעיות",
									"שמיניות",
									"תשיעיות",
									"עשיריות",
									"אחד עשיריות",
									"שנים עשיריות",
									"שלוש עשיריות",
									"בארבע עשיריות",
									"חמש עשיריות"
								};
        /// <summary>
        /// Set by ljLoad once the background load ends, to the loaded library or, if loading
        /// failed, the empty array, and null before that. reverse0 and getWShita therefore need a
        /// default-constructed LaJola whose load has finished.
        /// </summary>
        public static byte[,,][,] lib0;

		public LaJola()
		{
            // Until ljLoad replaces it, lib stays the empty array, so readers that run earlier
            // find null tables.
            Thread lj = new Thread(new ThreadStart(ljLoad));
            lj.Priority = ThreadPriority.BelowNormal;
            lj.IsBackground = true;
            lj.Name = "ljLoad";
            lj.Start();
		}
        private void ljLoad()
        {
            try
            {
                IFormatter fmt2 = new BinaryFormatter();
                // FileShare.None makes this open fail while another handle holds the file; any
                // failure is swallowed and leaves lib empty.
                using (Stream readStream = new FileStream("system.ljb", FileMode.Open, FileAccess.Read, FileShare.None))
                    this.lib = (byte[,,][,])fmt2.Deserialize(readStream);
            }
            catch { }
            LaJola.lib0 = this.lib;
        }

        /// <summary>
        /// Loads synchronously and keeps fj so buildLib can report completion on its label; unlike
        /// the default constructor it does not set lib0.
        /// </summary>
        public LaJola(FLaJola fj)
        {
            this.fj = fj;
            try
            {
                IFormatter fmt2 = new BinaryFormatter();
                using (Stream readStream = new FileStream("system.ljb", FileMode.Open, FileAccess.Read, FileShare.None))
                    this.lib = (byte[,,][,])fmt2.Deserialize(readStream);
            }
            catch { }
        }

        /// <summary>
        /// Returns the file's contents as chars, or null when the file is 65000 bytes or larger or
        /// reading fails, with the error shown in a message box. ReadChars is asked for as many
        /// chars as the file has bytes, so multi-byte text comes back shorter.
        /// </summary>
        private char[] getSource(string file)
        {
            FileStream fs = null;
            BinaryReader bw = null;
            char[] source = null;

            try
            {
                FileInfo fi = new FileInfo(file);
                if (fi.Length < 65000)
                {
                    fs = File.OpenRead(file);
                    bw = new BinaryReader(fs);
                    source = new char[fi.Length];

                    source = bw.ReadChars((int)fi.Length);
                }
                else return null;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                source = null;
            }
            if (bw != null) bw.Close();
            if (fs != null) fs.Close(); return source;
        }

        /// <summary>
        /// True when the five characters at i spell href=; needs i + 4 inside chars.
        /// </summary>
        private bool isNextTable(ref char[] chars, int i)
        {
            return chars[i] == 'h' && chars[i + 1] == 'r' && chars[i + 2] == 'e' &&
                chars[i + 3] == 'f' && chars[i + 4] == '=';
        }
        /// <summary>
        /// Collects characters from i up to but excluding the next '&gt;', leaving i on that
        /// '&gt;'.
        /// </summary>
        private string getNextTable(ref char[] chars, ref int i)
        {
            string url = "";
            while (chars[i] != '>')
            {
                url += chars[i];
                i++;
            }
            return url;
        }

        public static bool isNum(char c)
        {
            return c >= '0' && c <= '9';
        }
        /// <summary>
        /// Skips to the next digit, reads the whole digit run and leaves i just after it, so
        /// repeated calls read successive numbers; values above 255 make Convert.ToByte throw.
        /// </summary>
        private byte getNum(ref char[] chars, ref int i)
        {
            string num = "";
            while (true)
            {
                if (isNum(chars[i])) break;
                else i++;
            }
            num += chars[i];
            i++;
            while (isNum(chars[i]))
            {
                num += chars[i];
                i++;
            }
            return Convert.ToByte(num);
        }

        /// <summary>
        /// Matches '&lt;', 'R', ' ', 'i', 't' at every second position from i, the pattern
        /// getShita(char[], int) takes as the start of the table data.
        /// </summary>
        private bool isTableStart(ref char[] chars, int i)
        {
            return (chars[i] == '<' && chars[i + 2] == 'R' && chars[i + 4] == ' '
                && chars[i + 6] == 'i' && chars[i + 8] == 't');
        }
        /// <summary>
        /// Marks the ';=' that precedes the row count read by getLength.
        /// </summary>
        private bool isLength(ref char[] chars, int i)
        {
            return chars[i] == ';' && chars[i + 1] == '=';
        }
        private int getLength(ref char[] chars, ref int i)
        {
            while (!isNum(chars[i])) i++;
            string length = "";
            while (isNum(chars[i]))
            {
                length += chars[i];
                i++;
            }
            return Convert.ToInt32(length);
        }

        /// <summary>
        /// Parses one table: a ';=' marker gives the row count l and allocates l by depth, then the
        /// first table start is followed by l times depth numbers read row by row. Returns null if
        /// the table start comes before any marker or neither appears, and a zero-filled table if
        /// only the marker appears.
        /// </summary>
        private byte[,] getShita(ref char[] chars, int depth)
        {
            byte[,] shita = null; int l = 0;
            for (int i = 0; i < chars.Length; i++)
                if (isLength(ref chars, i))
                {
                    l = getLength(ref chars, ref i);
                    shita = new byte[l, depth];
                }
                else
                    if (isTableStart(ref chars, i))
                    {
                        // Skips the rest of the table start before reading numbers; the break ends
                        // parsing after the first table.
                        i = i + 14;
                        for (int j = 0; j < l; j++)
                            for (int tnay = 0; tnay < depth; tnay++)
                            {
                                shita[j, tnay] = getNum(ref chars, ref i);
                            }
                        break;
                    }
        return shita;
        }

        private int getSize(ref char[] chars, ref int i)
        {
            while (!isNum(chars[i]))
                i++;
            string newSize = "";
            while (isNum(chars[i]))
            {
                newSize += chars[i];
                i++;
            }
            return Convert.ToInt32(newSize);
        }

        /// <summary>
        /// Stores digit runs in order into XYZ[2], XYZ[1], XYZ[0] and returns after the third,
        /// ignoring later numbers; a run counts only when a non-digit follows it, and missing slots
        /// stay 0. Example: "10-5-3.htm" gives {3, 5, 10}, used as lib[10, 5, 3].
        /// </summary>
        public static int[] getXyz(string st)
        {
            string num = "";
            int i = 3;
            int[] XYZ = new int[3];
            for (int c = 0; c < st.Length; c++)
            {
                if (LaJola.isNum(st[c]))
                {
                    if (num == "") i--;
                    num += st[c];
                }
                else if (num != "")
                {
                    // A number too large for int is reported and its slot left at 0, but i still
                    // moves on.
                    try { XYZ[i] = Convert.ToInt32(num); }
                    catch (Exception e) { MessageBox.Show(e.Message); }
                    if (i == 0)
                    {
                        return XYZ;
                    }
                    num = "";
                }
            }
            return XYZ;
        }

        /// <summary>
        /// Parses every .htm file two directory levels below a fixed root. Each file is indexed by
        /// getXyz over its full path, so digits in directory names count, and its table is stored
        /// with xyz[1] columns. Per-file errors are shown and that file skipped; the library is
        /// then written to system.ljb, replacing any existing file.
        /// </summary>
        internal void buildLib()
        {
            try
            {
                foreach (string pdir0 in Directory.GetDirectories(@"d:\LaJola\"))
                {
                    foreach (string pdir2 in Directory.GetDirectories(pdir0))
                    {
                        string[] s = Directory.GetFiles(pdir2, "*.htm");
                        for (int c = 0; c < s.Length; c++)
                        {
                            try
                            {
                                int[] xyz = LaJola.getXyz(s[c]);
                                char[] chars = getSource(s[c]);
                                if (chars != null)
                                    lib[xyz[2], xyz[1], xyz[0]] = getShita(ref chars, xyz[1]);
                            }
                            catch (Exception e) { MessageBox.Show(e.Message); }
                        }
                    }
                }
            }
            catch (Exception e) { MessageBox.Show(e.Message); }

            try
            {
                IFormatter fmt = new BinaryFormatter();
                using (Stream stream = new FileStream("system.ljb", FileMode.Create,
                 FileAccess.Write, FileShare.None))
                    fmt.Serialize(stream, lib);
                // fj is null after the default constructor, so only the FLaJola form gets the
                // ready label.
                if (fj != null) fj.label1.Text = "ready";
            }
            catch (Exception e) { MessageBox.Show(e.Message); }
        }

        /// <summary>
        /// A line ending in '.' names a complement, and the other lines read lib[x, a, b] directly.
        /// Example: "10 8 3." gives xyz {3, 8, 10}, so reverse(10, 7, 2) turns each 7-number row of
        /// lib[10, 7, 2] into the 3 numbers it lacks.
        /// </summary>
        public byte[,] getShita(string st)
        {
            if (heb) st = Heb.reverse(st);
            int[] xyz = getXyz(st);
            if (st[st.Length - 1] == '.')
            {
                int x = xyz[2];
                int y = x - xyz[0];
                int z = x - xyz[1];
                return this.reverse(x, y, z);
            }
            else
            {
                return lib[xyz[2], xyz[1], xyz[0]];
            }
        }

        /// <summary>
        /// Lists tables lib[nums, i, i-nefila] for i from min(nums-1, 9) down to nefila+1, skipping
        /// a third index past its bound of 9 (nefila 0).
        /// </summary>
        public string[] listNefila(int nums, int nefila)
        {
            ArrayList res = new ArrayList();
            int max = nums - 1;
            if (max > 9) max = 9;

            for (int i = max; i > nefila; i--)
            {
                if (i - nefila < 9 && lib[nums, i, i - nefila] != null)
                {
                    // The first three numbers are i - nefila, nefila and the row count, which
                    // getShita(int, string) maps back to lib[nums, i, i - nefila]; nums 10, nefila
                    // 1, i 5 lists lib[10, 5, 4].
                    string st = ("תנאי " + (i - nefila).ToString().PadRight(2)
                        + "," + nefila.ToString().PadLeft(3) + " נפילות.")
                        + lib[nums, i, i - nefila].GetLength(0).ToString().PadLeft(7)
                        + " טור ";
                    if (heb) st = Heb.reverse(st);
                    res.Add(st);
                }
            }

            // Copies into a string array keeping the descending-i order.
            string[] stRes = new string[res.Count];
            for (int i = 0; i < res.Count; i++)
                stRes[i] = (string)res[i];
            return stRes;
        }

        /// <summary>
        /// Inverts listNefila and listRNefila lines. With ':' the first two numbers are nums - (i -
        /// nefila) and nums - i, so subtracting each from nums gives back i - nefila and i. Without
        /// it they are i - nefila and nefila, summed for i.
        /// </summary>
        public byte[,] getShita(int nums, string st)
        {
            if (heb) st = Heb.reverse(st);
            int[] xyz = getXyz(st);
            if (st.IndexOf(":") > -1)
                return lib[nums, nums - xyz[1], nums - xyz[2]];
            else return lib[nums, xyz[2] + xyz[1], xyz[2]];
        }

        public string[] listRNefila(int nums, int nefila)
        {
            ArrayList res = new ArrayList();
            int max = nums - 1;
            if (max > 9) max = 9;

            for (int i = max; i > nefila; i--)
            {
                if (i - nefila < 9 && lib[nums, i, i - nefila] != null)
                {
                    // Example: nums 10, nefila 1, i 5 gives first numbers 6 and 5, which
                    // getShita(int, string) maps back to lib[10, 5, 4].
                    string st =
                        "תנאי " +
                        (nums - (i - nefila)).ToString().PadRight(2) +
                        " - " +
                        (nums - (i - nefila) - nefila).ToString().PadRight(3)
                        + " נפילה" +
                        nefila.ToString().PadLeft(5) +
                        ":" +
                        lib[nums, i, i - nefila].GetLength(0).ToString().PadLeft(7).PadRight(3)
                        + " טור ";
                    if (heb) st = Heb.reverse(st);
                    res.Add(st);
                }
            }
            string[] stRes = new string[res.Count];
            for (int i = 0; i < res.Count; i++)
                stRes[i] = (string)res[i];
            return stRes;
        }

        /// <summary>
        /// lMode 1 walks lib[x, y, i] for i from y - 1 down through y - range, lMode -1 walks
        /// lib[x, x - y, i] from x - y - 1 down the same distance, and lMode 0 does both in that
        /// order. Only i from 1 to 8 with a stored table yield a line, and the result is trimmed to
        /// the lines built.
        /// </summary>
        public string[] listRange(int x, int y, int range, int lMode)
        {
            if (x > 32) return new string[0];
            string[] res = new string[(range * 2) + 1];
            int size = 0;

            if (lMode == 0 || lMode == 1)
            {
                for (int i = y - 1; i >= y - range; i--)
                {
                    if (i < 1) break;
                    if (i < 9 && lib[x, y, i] != null)
                    {
                        res[size] = "";
                        string des = "ב" + lib[x, y, i].GetLength(0);
                        des = des.PadRight(6);
                        string n = (i + ",").PadRight(4);
                        string t = y.ToString().PadRight(2);
                        string k = x.ToString().PadRight(2);
                        // Numbers in the order x, y, i let getShita(string) read this back as
                        // lib[x, y, i].
                        res[size] = k + " מספרים  תנאי " + t + " מובטח " + n + des + " " + this.retzef[y];
                        size++;
                    }
                }
            }
            if (lMode == -1 || lMode == 0)
            {
                for (int i = x - y - 1; i >= x - y - range; i--)
                {
                    if (i > 0 && i < 9 && lib[x, x - y, i] != null)
                    {
                        res[size] = "";
                        string des = "ב" + lib[x, x - y, i].GetLength(0);
                        des = des.PadRight(6);
                        string n = (y + ",").PadRight(4);
                        // t is x - i, so the line reads x, x - i, y and ends with '.', which
                        // getShita(string) turns into the complement of lib[x, x - y, i]. Example:
                        // x 10, y 3, i 2 gives 10, 8, 3, read back via reverse(10, 7, 2).
                        string t = ((y + (x - y - 1) - i) + 1).ToString().PadRight(2);
                        string k = x.ToString().PadRight(2);
                        res[size] = k + " מספרים  תנאי " + t + " מובטח " + n + des + " " + this.retzef[y] + ".";
                        size++;
                    }
                }
            }

            string[] resF = new string[size];
            for (int i = 0; i < size; i++)
                if (heb) resF[i] = Heb.reverse(res[i]);
                else resF[i] = res[i];
            return resF;
        }

        /// <summary>
        /// Slots fill from the front and unused trailing slots stay null, so callers must skip
        /// them. The first loop lists lib[x, y, i] for i from 8 down to 0. The second lists lib[x,
        /// i, y] for i above y and below both x and 17, as '.'-ended lines reading x, x - y, x - i,
        /// which getShita(string) inverts to lib[x, i, y].
        /// </summary>
        public string[] listAll(int x, int y)
        {
            string[] res = new string[9 + x - y];
            int size = 0;

            for (int i = 8; i > -1; i--)
                if (lib[x, y, i] != null)
                {
                    res[size] = "";
                    string des = lib[x, y, i].GetLength(0) + "ב";
                    des = des.PadLeft(6);
                    string n = (i + ",").PadRight(3);
                    string t = y.ToString().PadRight(2);
                    string k = x.ToString().PadRight(2);
                    res[size] = k + " מספרים  תנאי " + t + " מובטח " + n + des + " טור " + this.retzef[y];
                    if (heb) res[size] = Heb.reverse(res[size]);
                    size++;
                }
            for (int i = y + 1; i < x && i < 17; i++)
                if (lib[x, i, y] != null)
                {
                    res[size] = "";
                    string des = "ב" + lib[x, i, y].GetLength(0);
                    des = des.PadRight(6);
                    string n = ((x - i) + ",").PadRight(3);
                    string t = (x - y).ToString().PadRight(2);
                    string k = x.ToString().PadRight(2);
                    res[size] = k + " מספרים  תנאי " + t + " מובטח " + n + des + " טור " +
                        this.retzef[x - i] + ".";
                    if (heb) res[size] = Heb.reverse(res[size]);
                    size++;
                }
            return res;
        }

        /// <summary>
        /// Each entry holds a tag, games, games - i, movtach and the row count of lib[games, games
        /// - movtach, i], for i from games - movtach - 1 down to 0 with i at most 8. Out-of-range
        /// input returns an empty list.
        /// </summary>
        public ArrayList list4Winner(int games, int movtach)
        {
            ArrayList xyzn = new ArrayList();
            if (games - movtach > 16) return new ArrayList();
            if (games > 32) return new ArrayList();

            for (int i = games - movtach - 1; i >= 0; i--)
                if (i <= 8 && lib[games, games - movtach, i] != null)
                {
                    string[] str = { "lj",
                                games.ToString(),
                                (games - i).ToString(),
                                movtach.ToString(),
                                lib[games, games - movtach, i].GetLength(0).ToString() };
                    xyzn.Add(str);
                }

            return xyzn;
        }
        /// <summary>
        /// Same shape as list4Winner over lib[games, balls, i], with i in both middle slots.
        /// </summary>
        public ArrayList list4lotto(int games, int balls)
        {
            ArrayList xzyn = new ArrayList();
            if (games > 32) return xzyn;

            for (int i = balls - 1; i >= 0; i--)
                if (i <= 8 && lib[games, balls, i] != null)
                {
                    string[] str = { "LaJola", games.ToString(), i.ToString(), i.ToString(), lib[games, balls, i].GetLength(0).ToString() };
                    xzyn.Add(str);
                }
            return xzyn;
        }

        /// <summary>
        /// Splits each row of the reverse0 result into its own byte array; needs lib0 loaded.
        /// </summary>
        public static ArrayList getWShita(int l, int tnay, int movtach)
        {
            byte[,] result = LaJola.reverse0(l, tnay, movtach);
            ArrayList hishtanut = new ArrayList();
            for (int j = 0; j < result.GetLength(0); j++)
            {
                byte[] temp = new byte[result.GetLength(1)];
                for (int i = 0; i < result.GetLength(1); i++) temp[i] = result[j, i];
                hishtanut.Add(temp);
            }
            return hishtanut;
        }
        /// <summary>
        /// For each row of lib[x, x - z, x - y], holding x - z numbers, returns the z numbers from
        /// 1 to x it lacks, ascending, with row order reversed. Example: x 5, z 2, row {1, 3, 4}
        /// becomes {2, 5}.
        /// </summary>
        public byte[,] getReverse(int x, int y, int z)
        {
            int anti1 = x - z;
            int anti0 = x - y;
            byte[,] result = new byte[lib[x, anti1, anti0].GetLength(0), z];
            int k = 0;

            for (int j = 0; j < result.GetLength(0); j++)
            {
                // A fresh marker array per row: slot k is 255 when k appears in the row, and
                // values above x throw.
                byte[] used = new byte[x + 1];
                for (int i = 0; i < anti1; i++)
                    used[(int)lib[x, anti1, anti0][j, i]] = 255;
                k = 0;
                for (byte i = 1; i <= x; i++)
                    if (used[i] != 255)
                    {
                        result[result.GetLength(0) - 1 - j, k] = i;
                        k++;
                    }
            }
            return result;
        }
        /// <summary>
        /// Same as getReverse but reads the static lib0, so it runs without an instance once a
        /// default-constructed LaJola has finished loading.
        /// </summary>
        public static byte[,] reverse0(int x, int y, int z)
        {
            int anti1 = x - z;
            int anti0 = x - y;
            byte[,] result = new byte[lib0[x, anti1, anti0].GetLength(0), z];
            int k = 0;

            for (int j = 0; j < result.GetLength(0); j++)
            {
                byte[] used = new byte[x + 1];
                for (int i = 0; i < anti1; i++)
                    used[(int)lib0[x, anti1, anti0][j, i]] = 255;
                k = 0;
                for (byte i = 1; i <= x; i++)
                    if (used[i] != 255)
                    {
                        result[result.GetLength(0) - 1 - j, k] = i;
                        k++;
                    }
            }
            return result;
        }

        /// <summary>
        /// Complements lib[x, y, z] row by row in the same order: each y-number row yields its x -
        /// y missing numbers ascending. Example: x 6, y 4, row {1, 2, 5, 6} gives {3, 4}.
        /// </summary>
        public byte[,] reverse(int x, int y, int z)
        {
            int linx = x - y;
            byte[,] result = new byte[lib[x, y, z].GetLength(0), linx];
            int k = 0;
            for (int j = 0; j < result.GetLength(0); j++)
            {
                byte[] used = new byte[x + 1];
                for (int i = 0; i < y; i++)
                    used[(int)lib[x, y, z][j, i]] = 255;
                k = 0;
                for (byte i = 1; i <= x; i++)
                    if (used[i] != 255)
                    {
                        result[j, k] = i;
                        k++;
                    }
            }
            return result;
        }
    }
}
