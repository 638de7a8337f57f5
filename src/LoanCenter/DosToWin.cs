/*
 * Turns files of single-byte codes into Unicode text through a 256-entry lookup table, reversing
 * each line's character order while keeping runs of digits and Latin letters in their stored
 * order. ConvertToDataTable decodes a whole stream into a DataTable in one pass. The other readers
 * share a cursor instead: openFileForRead loads the file into allBytes and resets pos, and then
 * hasNextRecord and getNextRecord advance pos one record at a time. convertTextFileString,
 * convertTextFile and loadFileToGrid each call openFileForRead themselves before looping.
 * saveGridInTextFile writes grid rows back out as UTF-8 lines.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Windows.Forms;

namespace LoanCenter
{
    public class DosToWin
    {
        BinaryReader binReader = null;
        /// <summary>
        /// Only its first character is used, as the field separator in getNextRecord.
        /// </summary>
        string delimiterStr = "";
        string inFileName = "";
        /// <summary>
        /// The whole input file held in memory, with pos as the index of the next unread byte; both
        /// are shared by hasNextRecord and getNextRecord.
        /// </summary>
        byte[] allBytes = null;
        int pos = 0;

        /// <summary>
        /// Indexed by byte value, so every byte 0 to 255 has an entry and getChar can index it
        /// without a range check.
        /// </summary>
        public charDetail[] chars = null;

        /// <summary>
        /// Fills the table: each entry starts unmapped, then the mapped codes (32, 40, 41, 44, 128
        /// to 175 and 224 to 254) get their text. Some strings carry a space after the letter
        /// (entry 171 before it), and getStr keeps that space except where Trim removes it at the
        /// ends.
        /// </summary>
        public DosToWin()
        {
            chars = new charDetail[256];
            for (int i = 0; i < 256; i++)
            {
                chars[i] = new charDetail();
                chars[i].bCode = (byte)i;
                chars[i].hasEqual = false;
            }

            chars[32].equal = " "; chars[32].hasEqual = true;

            // The entries for 40 and 41 hold the parenthesis opposite to the ASCII one, so a pair
            // reads correctly after getStr reverses the line.
            chars[40].equal = ")"; chars[40].hasEqual = true;
            chars[41].equal = "("; chars[41].hasEqual = true;
            // Byte 44 becomes the character ConvertToDataTable splits fields on.
            chars[44].equal = "،"; chars[44].hasEqual = true;

            // Codes 128 to 137 are digits and fall inside getStr's forward-run range, so a number
            // like 128,129 stays "01" after reversal.
            chars[128].equal = "0"; chars[128].hasEqual = true;
            chars[129].equal = "1"; chars[129].hasEqual = true;
            chars[130].equal = "2"; chars[130].hasEqual = true;
            chars[131].equal = "3"; chars[131].hasEqual = true;
            chars[132].equal = "4"; chars[132].hasEqual = true;
            chars[133].equal = "5"; chars[133].hasEqual = true;
            chars[134].equal = "6"; chars[134].hasEqual = true;
            chars[135].equal = "7"; chars[135].hasEqual = true;
            chars[136].equal = "8"; chars[136].hasEqual = true;
            chars[137].equal = "9"; chars[137].hasEqual = true;
            // Byte 138 becomes ',' here, which ConvertToDataTable turns into the separator
            // character after splitting, so it stays inside one field.
            chars[138].equal = ","; chars[138].hasEqual = true;

            chars[139].equal = "ـ"; chars[139].hasEqual = true;
            chars[140].equal = "؟"; chars[140].hasEqual = true;

            chars[141].equal = "آ"; chars[141].hasEqual = true;
            chars[142].equal = "ئ"; chars[142].hasEqual = true;
            chars[143].equal = "ء"; chars[143].hasEqual = true;
            chars[144].equal = "ا"; chars[144].hasEqual = true;
            chars[145].equal = "ا"; chars[145].hasEqual = true;
            chars[146].equal = "ب "; chars[146].hasEqual = true;
            chars[147].equal = "ب"; chars[147].hasEqual = true;
            chars[148].equal = "پ "; chars[148].hasEqual = true;
            chars[149].equal = "پ"; chars[149].hasEqual = true;
            chars[150].equal = "ت "; chars[150].hasEqual = true;
            chars[151].equal = "ت"; chars[151].hasEqual = true;
            chars[152].equal = "ث "; chars[152].hasEqual = true;
            chars[153].equal = "ث"; chars[153].hasEqual = true;
            chars[154].equal = "ج "; chars[154].hasEqual = true;
            chars[155].equal = "ج"; chars[155].hasEqual = true;
            chars[156].equal = "چ "; chars[156].hasEqual = true;
            chars[157].equal = "چ"; chars[157].hasEqual = true;
            chars[158].equal = "ح "; chars[158].hasEqual = true;
            chars[159].equal = "ح"; chars[159].hasEqual = true;
            chars[160].equal = "خ "; chars[160].hasEqual = true;
            chars[161].equal = "خ"; chars[161].hasEqual = true;
            chars[162].equal = "د";  chars[162].hasEqual = true;
            chars[163].equal = "ذ";  chars[163].hasEqual = true;
            chars[164].equal = "ر";  chars[164].hasEqual = true;
            chars[165].equal = "ز";  chars[165].hasEqual = true;
            chars[166].equal = "ژ";  chars[166].hasEqual = true;
            chars[167].equal = "س "; chars[167].hasEqual = true;
            chars[168].equal = "س";  chars[168].hasEqual = true;
            chars[169].equal = "ش "; chars[169].hasEqual = true;
            chars[170].equal = "ش";  chars[170].hasEqual = true;
            chars[171].equal = " ص"; chars[171].hasEqual = true;
            chars[172].equal = "ص";  chars[172].hasEqual = true;
            chars[173].equal = "ض "; chars[173].hasEqual = true;
            chars[174].equal = "ض";  chars[174].hasEqual = true;
            chars[175].equal = "ط";  chars[175].hasEqual = true;
            chars[224].equal = "ظ";  chars[224].hasEqual = true;
            chars[225].equal = "ع "; 
            chars[225].hasEqual = true;
            chars[226].equal = "ع ";  chars[226].hasEqual = true;
            chars[227].equal = "ع";  chars[227].hasEqual = true;
            chars[228].equal = "ع";  chars[228].hasEqual = true;
            chars[229].equal = "غ "; chars[229].hasEqual = true;
            chars[230].equal = "غ "; chars[230].hasEqual = true;
            chars[231].equal = "غ";  chars[231].hasEqual = true;
            chars[232].equal = "غ";  chars[232].hasEqual = true;
            chars[233].equal = "ف "; chars[233].hasEqual = true;
            chars[234].equal = "ف";  chars[234].hasEqual = true;
            chars[235].equal = "ق "; chars[235].hasEqual = true;
            chars[236].equal = "ق";  chars[236].hasEqual = true;
            chars[237].equal = "ک "; chars[237].hasEqual = true;
            chars[238].equal = "ک";  chars[238].hasEqual = true;
            chars[239].equal = "گ "; chars[239].hasEqual = true;
            chars[240].equal = "گ";  chars[240].hasEqual = true;
            chars[241].equal = "ل "; chars[241].hasEqual = true;
            chars[242].equal = "لا"; chars[242].hasEqual = true;
            chars[243].equal = "ل";  chars[243].hasEqual = true;
            chars[244].equal = "م "; chars[244].hasEqual = true;
            chars[245].equal = "م";  chars[245].hasEqual = true;
            chars[246].equal = "ن "; chars[246].hasEqual = true;
            chars[247].equal = "ن";  chars[247].hasEqual = true;
            chars[248].equal = "و";  chars[248].hasEqual = true;
            chars[249].equal = "ه "; chars[249].hasEqual = true;
            chars[250].equal = "ه";  chars[250].hasEqual = true;
            chars[251].equal = "ه";  chars[251].hasEqual = true;
            chars[252].equal = "ی "; chars[252].hasEqual = true;
            chars[253].equal = "ی "; chars[253].hasEqual = true;
            chars[254].equal = "ی";  chars[254].hasEqual = true;
        }

        /// <summary>
        /// Splits the stream into lines at byte 13 and decodes each line with getStr. It then
        /// splits the line into fields and stores them in reverse order as one DataRow. An empty
        /// stream gives a table with no columns and no rows.
        /// </summary>
        public static System.Data.DataTable ConvertToDataTable(Stream stream)
        {
            byte[] dat;
            dat = new byte[stream.Length];
            stream.Read(dat, 0, (int)stream.Length);
            DosToWin dw = new DosToWin();
            System.Data.DataTable dt = new System.Data.DataTable();
            // Counts lines, with 0 for the first one; only that line decides the column count.
            int i = -1;
            for (int j = 0; j < dat.Length; j++)
            {
                List<byte> bs = new List<byte>();
                // On byte 13 the inner loop steps past it, and the outer for then skips one more
                // byte. For the bytes A B 13 10 C, the next line starts at C.
                while (j < dat.Length)
                {
                    byte b = dat[j];
                    if (b == 13)
                    {
                        j++;
                        break;
                    }
                    else
                        bs.Add(b);
                    j++;
                }
                i++;
                string str = dw.getStr(bs.ToArray());
                // getStr has already reversed the line, so the fields come out last to first; the
                // loop below restores their order and trims each one.
                string[] strs = str.Split('،');
                string[] strsScramble = strs;
                strsScramble = new string[strs.Length];
                for (int m = 0; m < strs.Length; m++)
                {
                    {
                        strsScramble[m] = strs[strs.Length - m - 1].Trim().Replace(',', '،');
                    }
                }

                if (i == 0)
                {
                    for (int c = 0; c < strsScramble.Length; c++)
                    {
                        System.Data.DataColumn dc = new System.Data.DataColumn();
                        dc.DataType = typeof(string);
                        dt.Columns.Add(dc);
                    }
                }
                // Lines whose first field is non-empty but shorter than 8 characters are dropped.
                // Every other line, including the first, becomes a row. A line with more fields
                // than the first line makes the ItemArray assignment throw.
                if (strsScramble != null && strsScramble[0] != "" && (strsScramble[0].Length < 8))
                {
                }
                else
                {
                    System.Data.DataRow dr = dt.NewRow();
                    dr.ItemArray = strsScramble;
                    dt.Rows.Add(dr);
                }
            }
            return dt;
        }

        /// <summary>
        /// Uses the table when it has a mapping. Otherwise codes above 20 become the code point of
        /// the same value, except 204, and codes up to 20 give an empty string.
        /// </summary>
        public string getChar(byte bCode)
        {
            if (chars[bCode].hasEqual)
                return chars[bCode].equal;
            else if (bCode > 20)
            {
                if (bCode == 204) return "ی";
                return Char.ConvertFromUtf32(bCode);
            }
            return "";
        }

        /// <summary>
        /// Builds the result in reverse order by prepending each character to s. Bytes for digits,
        /// ASCII letters and 128 to 137 collect in s2 in their original order, and s2 is prepended
        /// whole when another byte ends the run. For example, bytes X Y '1' '2' Z give "z12yx".
        /// </summary>
        public string getStr(byte[] bCodes)
        {
            if (bCodes == null) return "";
            if (bCodes.Length == 0) return "";

            string s = "";
            string s2 = "";
            // Despite its name, the flag is true for bytes outside the forward-run ranges.
            bool isNumberMode = true;
            for (int i = 0; i < bCodes.Length; i++)
            {
                if (bCodes[i] >= 48 && bCodes[i] <= 57 || bCodes[i] >= 65 && bCodes[i] <= 90 || bCodes[i] >= 97 && bCodes[i] <= 122 || bCodes[i] >= 128 && bCodes[i] <= 137)
                {
                    isNumberMode = false;
                }
                else
                {
                    isNumberMode = true;
                    // Flushes the finished forward run in front of what is already reversed,
                    // before the current byte is prepended.
                    s = s2 + s;
                    s2 = "";
                }
                if (isNumberMode)
                {
                    s = getChar(bCodes[i]) + s;
                }
                else
                {
                    s2 = s2 + getChar(bCodes[i]);
                }
            }
            // A run that reaches the end of the input is flushed here.
            s = s2 + s;

            return s.Trim();
        }

        /// <summary>
        /// Maps each byte to the code point of equal value, without the table or any reordering.
        /// </summary>
        public string getEqualStr(byte[] bCodes)
        {
            if (bCodes == null) return "";
            if (bCodes.Length == 0) return "";

            string s = "";
            for (int i = 0; i < bCodes.Length; i++)
            {
                s = s + Char.ConvertFromUtf32(bCodes[i]);
            }
            return s;
        }

        /// <summary>
        /// Must run before hasNextRecord or getNextRecord. It replaces any earlier buffer and
        /// restarts at byte 0.
        /// </summary>
        public void openFileForRead(string inputFileName, string delimiter)
        {
            inFileName = inputFileName;
            delimiterStr = delimiter;

            allBytes = File.ReadAllBytes(inputFileName);
            pos = 0;
        }

        public void closeFile()
        {
            try
            {
                binReader.Close();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Reads bytes from pos up to byte 13 or the end of the buffer, and cuts a field at each
        /// delimiter byte. Each field is decoded separately with getStr, so reversal happens within
        /// a field and the order of the fields is kept. It returns null once pos has passed the
        /// last byte.
        /// </summary>
        public string[] getNextRecord()
        {
            if (allBytes == null) return null;
            if (allBytes.Length == 0) return null;
            if (pos > -1 & pos >= allBytes.Length) return null;

            List<byte> sa = new List<byte>();
            List<string> ss = new List<string>();

            byte b;

            bool cond = (pos > -1 & pos < allBytes.Length);
            if (!cond)
                return null;
            while (cond)
            {
                b = allBytes[pos];
                pos++;
                if (b == 13) //endofrecord
                {
                    // Byte 13 is taken to be followed by a line feed, which is skipped without
                    // being checked. A 13 as the very last byte has nothing after it to skip.
                    if (pos < allBytes.Length)
                    {
                        b = allBytes[pos];
                        pos++;
                    }
                    // A blank line still yields a one-element array holding an empty string.
                    ss.Add(getStr(sa.ToArray()));
                    sa.Clear();
                    return ss.ToArray();
                }
                else if (Char.ConvertFromUtf32(b).Equals(Char.ConvertFromUtf32(Convert.ToByte(delimiterStr[0]))))
                {
                    ss.Add(getStr(sa.ToArray()));
                    sa.Clear();
                }
                else
                    sa.Add(b);
                cond = (pos > -1 & pos < allBytes.Length);
            }
            // At end of file without a 13, the bytes collected since the last delimiter form
            // the last field of the record.
            ss.Add(getStr(sa.ToArray()));
            if (ss.Count == 0) return null;
            return ss.ToArray();
        }

        /// <summary>
        /// True while unread bytes remain; a file ending in 13 10 leaves none after its last
        /// record.
        /// </summary>
        public bool hasNextRecord()
        {
            if (allBytes == null) return false;
            if (allBytes.Length == 0) return false;
            if (!(pos < allBytes.Length)) return false;
            return true;
        }

        /// <summary>
        /// Counts lines by the framework's rules (CR, LF or CRLF), which can differ from the count
        /// of records getNextRecord finds by byte 13 alone.
        /// </summary>
        public int getRecordsCount(string inputFileName)
        {
            string[] all = File.ReadAllLines(inputFileName);
            if (all == null)
                return 0;
            return all.Length;
        }

        /// <summary>
        /// Returns the whole decoded file as one string, using the delimiter both to split the
        /// input and to join the output fields, with each record ending in CR LF. It returns an
        /// empty string for a missing file.
        /// </summary>
        public string convertTextFileString(string inputFileName, string delimiter)
        {
            if (!File.Exists(inputFileName)) return "";
            openFileForRead(inputFileName, delimiter);
            string[] strarr;
            string strLine = "";
            string str = "";
            delimiter = (delimiter == "") ? "" : delimiter;

            while (this.hasNextRecord())
            {
                strarr = this.getNextRecord();
                strLine = "";
                if (strarr != null)
                    if (strarr.Length > 0)
                    {
                        strLine = strarr[0];

                        for (int i = 1; i < strarr.Length; i++)
                            strLine = strLine + delimiter + strarr[i];
                    }

                strLine = strLine + char.ConvertFromUtf32(13) + char.ConvertFromUtf32(10);

                str += strLine;
            }
            return str;
        }

        /// <summary>
        /// Does the same conversion as convertTextFileString, but writes each record to
        /// outputFileName as it goes, replacing any existing file.
        /// </summary>
        public void convertTextFile(string inputFileName, string outputFileName, string delimiter)
        {
            if (!File.Exists(inputFileName)) return;
            openFileForRead(inputFileName, delimiter);
            string[] strarr;
            string strLine = "";
            FileStream outputfile = File.Create(outputFileName);

            while (this.hasNextRecord())
            {
                strarr = this.getNextRecord();
                strLine = "";
                if (strarr != null)
                    if (strarr.Length > 0)
                    {
                        strLine = strarr[0];

                        for (int i = 1; i < strarr.Length; i++)
                            strLine = strLine + delimiter + strarr[i];
                    }

                strLine = strLine + char.ConvertFromUtf32(13) + char.ConvertFromUtf32(10);

                byte[] bytes;
                // GetBytes does not emit the preamble, so no byte-order mark is written despite
                // the true argument.
                bytes = new System.Text.UTF8Encoding(true).GetBytes(strLine);
                outputfile.Write(bytes, 0, bytes.Length);
            }
            outputfile.Close();
        }

        /// <summary>
        /// Adds co read-only, auto-sized columns named column1 to columnN.
        /// </summary>
        private void createColoumns(DataGridView dgv1, int co)
        {
            int j = 0;
            string s = "";
            int nn;
            for (int i = 0; i < co; i++)
            {
                j++;
                s = "column" + j.ToString();
                nn = dgv1.Columns.Add(s, s);
                dgv1.Columns[nn].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                dgv1.Columns[nn].ReadOnly = true;
            }
        }

        /// <summary>
        /// Writes the values into row ind, which must already exist and have at least record.Count
        /// cells.
        /// </summary>
        private void addRecordToGrid(List<string> record, DataGridView dgv1, int ind)
        {
            int r = ind;

            for (int c = 0; c < record.Count; c++)
            {
                dgv1.Rows[r].Cells[c].Value = record[c];
            }

        }

        /// <summary>
        /// Clears the grid before checking the file, so a missing file leaves it empty. Columns
        /// come from the field count of the first non-empty record, and i counts only records that
        /// were added as rows.
        /// </summary>
        public void loadFileToGrid(string inputFileName, DataGridView dgv1, string delimiter
                                 , bool showAllRecords, ProgressBar progress, Label lblCount)
        {
            if (progress != null)
                progress.Value = 0;

            if (lblCount != null)
                lblCount.Text = "0";
            int i = 0;
            dgv1.Rows.Clear();
            dgv1.Columns.Clear();
            if (!File.Exists(inputFileName)) return;

            openFileForRead(inputFileName, delimiter);

            if (progress != null)
            {
                // With showAllRecords the bar's maximum is the file's line count; otherwise it is
                // 100 and the bar also caps the load.
                if (showAllRecords)
                    progress.Maximum = getRecordsCount(inputFileName);
                else
                    progress.Maximum = 100;
            }

            while (this.hasNextRecord())
            {
                string[] strs = this.getNextRecord();

                if (strs != null)
                    if (strs.Length > 0)
                    {
                        if (i == 0)
                        {
                            createColoumns(dgv1, strs.Length);
                        }
                        i++;
                        dgv1.Rows.Add(strs);
                    }
                // The cap is checked after a row is added. When the 101st record arrives, Value is
                // already 100, so that row is added and the method returns with the label still at
                // 100. Without a progress bar, every record loads.
                if (!showAllRecords)
                    if (progress != null && progress.Value == 100)
                        return;
                if (progress != null)
                    progress.Value++;

                if (lblCount != null)
                    lblCount.Text = i.ToString();
            }

        }

        /// <summary>
        /// Writes every row except the grid's new-row placeholder, joining one cell per column with
        /// the delimiter and ending each line with CR LF in UTF-8.
        /// </summary>
        public void saveGridInTextFile(DataGridView dgv1, string outputFileName, string delimiter)
        {
            FileStream outputfile = File.Create(outputFileName);
            foreach (DataGridViewRow dgvr in dgv1.Rows)
            {
                if (dgvr.IsNewRow)
                    continue;
                string strLine;

                strLine = dgvr.Cells[0].Value.ToString();

                for (int i = 1; i < dgv1.Columns.Count; i++)
                    strLine = strLine + delimiter + dgvr.Cells[i].Value.ToString();

                strLine = strLine + char.ConvertFromUtf32(13) + char.ConvertFromUtf32(10);

                byte[] bytes;
                bytes = new System.Text.UTF8Encoding(true).GetBytes(strLine);
                outputfile.Write(bytes, 0, bytes.Length);
            }
            outputfile.Close();
        }

    }

    /// <summary>
    /// One table entry: bCode equals its own index, equal is the mapped text, and hasEqual tells
    /// getChar whether to use it.
    /// </summary>
    public class charDetail
    {
        public byte bCode;
        public string equal;
        public bool hasEqual;
        public charDetail()
        {
        }
    }
}
