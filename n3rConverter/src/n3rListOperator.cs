/*
 * Keeps the list of .n3r files to convert in a DataTable with FileName, Location and Select
 * columns. Files arrive from a folder path, a FileFolderDialog choice or drag and drop. Single
 * files go through opeAddFile, which refuses files whose header marks them encrypted; folders go
 * through opeFolder, which scans recursively without that check. Both keep rows in ascending
 * FileName order, stop at 256 rows and report rejects through ErrorEvent.
 * changeNetworkMicSoundFilesExt renames flagged .n3a files beside listed .n3r files to .~3a and
 * records them in changeExtFiles. restoreNetworkMicSoundFilesExt renames them back, so the two
 * methods work as a pair.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Globalization;
using System.Collections;
using System.Windows.Forms;

namespace n3rConverter
{
    class N3rListOperator : IDisposable
    {
        /// <summary>
        /// Returns the live table object. sort replaces that object, so a reference taken before a
        /// sort stops seeing later changes and must be read again.
        /// </summary>
        public DataTable N3rFileOnDataGrid
        { 
            get
            {
                return n3rFileData;
            }
        }

        /* Add Files */
        const string N3r = ".n3r";

        /// <summary>
        /// Location holds the full path that getFileList returns. Select is an int column, and
        /// GetSelectStatus casts it straight to int.
        /// </summary>
        private DataTable n3rFileData;

        /// <summary>
        /// Raised with ErrMes set to the file name and ErrMesNo set to a code: 1 when a dropped
        /// path is neither .n3r nor a folder, 2 when a name is rejected, and 22 when a file is
        /// treated as encrypted.
        /// </summary>
        public EventHandler<clsMyEventArgs> ErrorEvent;

        /*  n3rfile linit: 256 files  */
        const int MAX_FILE_COUNT = 256;
        /// <summary>
        /// Upper limit on rows. Adds past it are dropped without any event.
        /// </summary>
        public static int N3rFileMaxCount
        {
            get
            {
                return MAX_FILE_COUNT;
            }
        }

        /// <summary>
        /// Callers match this with case-sensitive EndsWith, so a file ending in ".N3R" is not taken
        /// as an .n3r file.
        /// </summary>
        public static string n3rExt
        {
            get
            {
                return N3r;
            }
        }

        /// <summary>
        /// Optional. Every logging call checks it for null first.
        /// </summary>
        private LogWriter _n3rLogWriterInListOp;
        public LogWriter n3rLogWriterInListOp
        {
            get { return _n3rLogWriterInListOp; }
            set { _n3rLogWriterInListOp = value; }
        }

        /// <summary>
        /// The constructor does not create this list. It must be assigned before
        /// changeNetworkMicSoundFilesExt runs, because that method calls Clear on it first.
        /// </summary>
        private System.Collections.ArrayList _changeExtFiles;
        public System.Collections.ArrayList changeExtFiles
        {
            get { return _changeExtFiles; }
            set { _changeExtFiles = value; }
        }


        const string NETWORK_MIC_SOUND_FILE_EXT = ".n3a";
        const string NETWORK_MIC_SOUND_FILE_TEMP_EXT = ".~3a";
        /// <summary>
        /// The trailer is the last 2048 bytes of an .n3a file, and the two offsets below are
        /// positions inside it.
        /// </summary>
        const int NETWORK_MIC_SOUND_FILE_N3BLOCK_BYTES = 2048;
        /// <summary>
        /// Four big-endian bytes at this trailer offset give the absolute file offset where the
        /// list starts.
        /// </summary>
        const int NETWORK_MIC_SOUND_FILE_LISTBLOCK_OFFSET = 2032;
        /// <summary>
        /// Four big-endian bytes at this trailer offset give the number of list entries.
        /// </summary>
        const int NETWORK_MIC_SOUND_FILE_LIST_NUMBER = 2036;
        const int NETWORK_MIC_SOUND_FILE_LISTHEADER_BYTES = 80;
        const int NETWORK_MIC_SOUND_FILE_LIST_BYTES = 80;
        /// <summary>
        /// Byte index inside each 80-byte list entry that is compared with the 0xFD marker.
        /// </summary>
        const int NETWORK_MIC_SOUND_FILE_BCOMP_OFFSET = 19;
        const byte NETWORK_MIC_SOUND_FILE_BCOMP_NETWORKMIC = 0xFD;

        /// <summary>
        /// Number of header bytes chkDataEncrypt reads, enough to cover byte 0x13.
        /// </summary>
        const int ENCINFO_BYTES = 20;

        public N3rListOperator()
        {
            // The invariant culture keeps string comparison and formatting in the table the same
            // on every system locale.
            n3rFileData = new DataTable();
            n3rFileData.Locale = System.Globalization.CultureInfo.InvariantCulture;
            n3rFileData.Columns.Add("FileName", typeof(String));
            n3rFileData.Columns.Add("Location", typeof(String));
            n3rFileData.Columns.Add("Select", typeof(int));

            return;
        }

        #region メインからコールされるメソッド
        /// <summary>
        /// Accepts only an existing directory. A file path or a missing path adds nothing and
        /// raises no event.
        /// </summary>
        public void setFileList(string strInputPath)
        {
            if (n3rLogWriterInListOp != null)
                n3rLogWriterInListOp.output(LogWriter.CALLSTATUS_BEGIN, "n3rListOperator setFileList strInputPath[" + strInputPath + "]");

            if (Directory.Exists(strInputPath))
            {
                opeFolder(strInputPath);
            }

            if (n3rLogWriterInListOp != null)
                n3rLogWriterInListOp.output(LogWriter.CALLSTATUS_END, "n3rListOperator setFileList strInputPath[" + strInputPath + "]");
        }

        /* Add */
        public void Add()
        {
            if (n3rLogWriterInListOp != null)
                n3rLogWriterInListOp.output(LogWriter.CALLSTATUS_BEGIN, "n3rListOperator Add");

            // Choosing a path that ends in .n3r adds that one file. An empty path returns early,
            // and any other path is scanned as a folder.
            FileFolderDialog ofd = new FileFolderDialog();
            ofd.DefaultExt = N3r;
            ofd.Filter = "N3R Files(.n3r)|*.n3r";
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                if( ofd.SelectedPath.EndsWith(n3rExt) )
                {
                    opeAddFile(ofd.SelectedPath);
                }
                else
                {
                    if (ofd.SelectedPath.Equals("") == true)
                    {
                        return;
                    }
                    opeFolder(ofd.SelectedPath);
                }
            }

            if (n3rLogWriterInListOp != null)
                n3rLogWriterInListOp.output(LogWriter.CALLSTATUS_END, "n3rListOperator Add");
        }
        #endregion メインからコールされるメソッド

        /// <summary>
        /// Adds one file in sorted position after the encryption check. It does nothing once the
        /// table holds 256 rows and does not check for duplicates.
        /// </summary>
        private void opeAddFile(string fileName)
        {
            if (n3rLogWriterInListOp != null)
                n3rLogWriterInListOp.output(LogWriter.CALLSTATUS_BEGIN, "n3rListOperator opeAddFile fileName[" + fileName + "]");

            if (n3rFileData.Rows.Count < MAX_FILE_COUNT)
            {
                String fileNameString = System.IO.Path.GetFileName(fileName);
                if (chkFileName(System.IO.Path.GetFileNameWithoutExtension(fileNameString)) == true)
                {
                    // chkDataEncrypt also returns true when the file cannot be opened or read, so
                    // an unreadable file is reported with code 22 as well.
                    if (chkDataEncrypt(fileName) == true)
                    {
                        if (ErrorEvent != null)
                        {
                            clsMyEventArgs eventArgs = new clsMyEventArgs();
                            eventArgs.ErrMes = fileNameString;
                            eventArgs.ErrMesNo = 22;
                            ErrorEvent(this, eventArgs);
                        }
                    }
                    else
                    {
                        DataRow fileRow;
                        fileRow = n3rFileData.NewRow();
                        fileRow["FileName"] = fileNameString;
                        fileRow["Location"] = fileName;
                        fileRow["Select"] = 0;

                        // Sorted insert: the new row goes before the first row whose name compares
                        // equal or greater. Example: rows "a.n3r" and "c.n3r", adding "b.n3r": j=0
                        // gives "a"<"b", j=1 gives "c">="b", so it is inserted at index 1. An
                        // equal name goes in front of the existing row.
                        if (n3rFileData.Rows.Count == 0)
                        {
                            // ファイルリストが空であれば、挿入
                            n3rFileData.Rows.Add(fileRow);
                        }
                        else
                        {
                            // ファイル名の比較（A<B）、ソートしながら挿入
                            bool isInserted = false;
                            for (int j = 0; j < n3rFileData.Rows.Count; j++)
                            {
                                string fileData = n3rFileData.Rows[j]["FileName"] as string;
                                if (!string.IsNullOrEmpty(fileData) && (fileData.CompareTo(fileNameString) >= 0))
                                {
                                    n3rFileData.Rows.InsertAt(fileRow, j);
                                    isInserted = true;
                                    break;
                                }
                            }
                            // 挿入位置がみつからなければ、リストの末尾に挿入
                            if (isInserted == false)
                            {
                                n3rFileData.Rows.Add(fileRow);
                            }
                        }
                    }
                }
                else /* 使用不可文字が含まれている場合、Error処理を呼び処理終了する */
                {
                    if (ErrorEvent != null)
                    {
                        clsMyEventArgs eventArgs = new clsMyEventArgs();
                        eventArgs.ErrMes = fileNameString;
                        eventArgs.ErrMesNo = 2;
                        ErrorEvent(this, eventArgs);
                    }
                }
            }

            if (n3rLogWriterInListOp != null)
                n3rLogWriterInListOp.output(LogWriter.CALLSTATUS_END, "n3rListOperator opeAddFile");
        }

        /// <summary>
        /// Scans the folder and all subfolders for .n3r files. Unlike opeAddFile, this path does
        /// not check encryption.
        /// </summary>
        private void opeFolder(string folderPath)
        {
            if (n3rLogWriterInListOp != null)
                n3rLogWriterInListOp.output(LogWriter.CALLSTATUS_BEGIN, "n3rListOperator opeFolder folderPath[" + folderPath + "]");

            try
            {
                // All paths are collected up front. An access error in any subfolder throws here,
                // before any row is added, and the catch below ends the scan.
                string[] files = System.IO.Directory.GetFiles(folderPath, "*", System.IO.SearchOption.AllDirectories);
                if (files.Length != 0)
                {
                    foreach (string srcPath in files)
                    {
                        if (srcPath.EndsWith(N3r) == true)
                        {
                            // Stops scanning at 256 rows, so the rest of the folder is skipped
                            // silently.
                            if (n3rFileData.Rows.Count >= MAX_FILE_COUNT)
                            {
                                break;
                            }

                            string fileNameString = Path.GetFileName(srcPath);
                            if (chkFileName(System.IO.Path.GetFileNameWithoutExtension(fileNameString)) == true)
                            {
                                DataRow fileRow;
                                fileRow = n3rFileData.NewRow();
                                fileRow["FileName"] = fileNameString;
                                fileRow["Location"] = srcPath;
                                fileRow["Select"] = 0;
                                if (n3rFileData.Rows.Count == 0)
                                {
                                    // ファイルリストが空であれば、挿入
                                    n3rFileData.Rows.Add(fileRow);
                                }
                                else
                                {
                                    // ファイル名の比較（A<B）、ソートしながら挿入
                                    bool isInserted = false;
                                    for (int j = 0; j < n3rFileData.Rows.Count; j++)
                                    {
                                        string fileData = n3rFileData.Rows[j]["FileName"] as string;
                                        if (!string.IsNullOrEmpty(fileData) && (fileData.CompareTo(fileNameString) >= 0))
                                        {
                                            n3rFileData.Rows.InsertAt(fileRow, j);
                                            isInserted = true;
                                            break;
                                        }
                                    }
                                    // 挿入位置がみつからなければ、リストの末尾に挿入
                                    if (isInserted == false)
                                    {
                                        n3rFileData.Rows.Add(fileRow);
                                    }
                                }
                            }
                            else /* 使用不可文字が含まれている場合、Error処理を呼び処理終了する */
                            {
                                clsMyEventArgs eventArgs = new clsMyEventArgs();
                                eventArgs.ErrMes = fileNameString;
                                eventArgs.ErrMesNo = 2;
                                ErrorEvent(this, eventArgs);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions raised while adding rows, including those from ErrorEvent handlers,
                // are only traced, and rows added before the failure stay in the table.
                System.Diagnostics.Trace.WriteLine(System.DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture) + " Exception:" + ex.ToString());
            }

            if (n3rLogWriterInListOp != null)
                n3rLogWriterInListOp.output(LogWriter.CALLSTATUS_END, "n3rListOperator opeFolder folderPath");
        }

        /// <summary>
        /// Logs the name and returns true whatever the name is.
        /// </summary>
        private bool chkFileName(String fileName)
        {
            if (n3rLogWriterInListOp != null)
                n3rLogWriterInListOp.output(LogWriter.CALLSTATUS_BEGIN, "n3rListOperator chkFileName fileName[" + fileName + "]");

            return true;
        }

        /// <summary>
        /// Returns true (treated as encrypted) when byte 0x13 of the header is 1 or 3, and false
        /// for any other value. It also returns true when opening or reading throws, because the
        /// initial value stays in place.
        /// </summary>
        private bool chkDataEncrypt(string fileName)
        {

            Boolean blresult;

            // 初期化
            blresult = true;

            try
            {
                using (FileStream infile = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                {
                    // 初期化
                    byte[] p = new byte[ENCINFO_BYTES];

                    // 読み込み
                    infile.Read(p, 0, ENCINFO_BYTES);

                    // 暗号化されているかチェック
                    if ((p[0x13] == 0x01) || (p[0x13] == 0x03))
                    {
                        blresult = true;
                    }
                    else
                    {
                        blresult = false;
                    }

                    infile.Close();
                }
            }
            catch (Exception ex)
            {
            }

            // 結果出力
            return blresult;
        }

        /* Delete */
        public void Delete(DataRow selectedRow, int index)
        {

            if (n3rLogWriterInListOp != null)
                n3rLogWriterInListOp.output(LogWriter.CALLSTATUS_BEGIN, "n3rListOperator Delete SelectedRow.FileName[" + selectedRow.ItemArray[0].ToString() + "]");

            n3rFileData.Rows[index].Delete();
            // AcceptChanges removes the deleted row at once, so later rows shift down by one
            // index.
            n3rFileData.AcceptChanges();

            if (n3rLogWriterInListOp != null)
                n3rLogWriterInListOp.output(LogWriter.CALLSTATUS_END, "n3rListOperator Delete");
        }

        /* Move Up */
        public void Up(int SelectIndex)
        {
            if (n3rLogWriterInListOp != null)
                n3rLogWriterInListOp.output(LogWriter.CALLSTATUS_BEGIN, "n3rListOperator Up SelectIndex[" + SelectIndex.ToString() + "]");

            if (SelectIndex > 0)
            {
                object[] fileInfo = n3rFileData.Rows[SelectIndex].ItemArray;
                n3rFileData.Rows[SelectIndex].ItemArray = n3rFileData.Rows[SelectIndex - 1].ItemArray;
                n3rFileData.Rows[SelectIndex - 1].ItemArray = fileInfo;
            }

            if (n3rLogWriterInListOp != null)
                n3rLogWriterInListOp.output(LogWriter.CALLSTATUS_END, "n3rListOperator Up");
        }

        /* Move Down */
        public void Down(int SelectIndex)
        {
            if (n3rLogWriterInListOp != null)
                n3rLogWriterInListOp.output(LogWriter.CALLSTATUS_BEGIN, "n3rListOperator Down SelectIndex[" + SelectIndex.ToString() + "]");

            if (SelectIndex < (n3rFileData.Rows.Count - 1))
            {
                object[] fileInfo = n3rFileData.Rows[SelectIndex].ItemArray;
                n3rFileData.Rows[SelectIndex].ItemArray = n3rFileData.Rows[SelectIndex + 1].ItemArray;
                n3rFileData.Rows[SelectIndex + 1].ItemArray = fileInfo;
            }

            if (n3rLogWriterInListOp != null)
                n3rLogWriterInListOp.output(LogWriter.CALLSTATUS_END, "n3rListOperator Down");
        }

        /// <summary>
        /// Rebuilds the table in the order of the given view and replaces n3rFileData with a copy.
        /// The view's sort order becomes the physical row order, and the grid must rebind to
        /// N3rFileOnDataGrid.
        /// </summary>
        public void sort(DataView dv)
        {
            // Clone copies only the schema, so the rows are imported one by one in view order.
            DataTable sortTable = n3rFileData.Clone();

            foreach (DataRowView rowView in dv)
            {
                sortTable.ImportRow(rowView.Row);
            }

            n3rFileData = sortTable.Copy();
        }

        public void SetSelectStatus(int index, int value)
        {
            n3rFileData.Rows[index]["Select"] = value;
        }

        public int GetSelectStatus(int index)
        {
            return (int)n3rFileData.Rows[index]["Select"];
        }

        /* DragDrop */
        public void DragDrop(String fileName)
        {
            if (n3rLogWriterInListOp != null)
                n3rLogWriterInListOp.output(LogWriter.CALLSTATUS_BEGIN, "n3rListOperator DragDrop fileName[" + fileName + "]");

            if(fileName.EndsWith(N3r)==true)
            {
                if (chkDataEncrypt(fileName) == true)
                {
                    string fileNameString = System.IO.Path.GetFileName(fileName);
                    if (ErrorEvent != null)
                    {
                        clsMyEventArgs eventArgs = new clsMyEventArgs();
                        eventArgs.ErrMes = fileNameString;
                        eventArgs.ErrMesNo = 22;
                        ErrorEvent(this, eventArgs);
                    }
                }
                else
                {
                    opeAddFile(fileName);
                }
            }
            else
            if (Directory.Exists(fileName) == true)
            {
                // A relative dropped path is made absolute, so the Location values stored from the
                // scan are full paths.
                opeFolder(System.IO.Path.GetFullPath(fileName));
            }
            else
            {
                string fileNameString = System.IO.Path.GetFileName(fileName);
                if (ErrorEvent != null)
                {
                    clsMyEventArgs eventArgs = new clsMyEventArgs();
                    eventArgs.ErrMes = fileNameString;
                    eventArgs.ErrMesNo = 1;
                    ErrorEvent(this, eventArgs);
                }
            }

            if (n3rLogWriterInListOp != null)
                n3rLogWriterInListOp.output(LogWriter.CALLSTATUS_END, "n3rListOperator DragDrop");

            return;
        }

        /// <summary>
        /// Joins the Location of every row in DefaultView order, each followed by CRLF. Empty
        /// locations are skipped, and null is returned when nothing is joined. Example: two rows
        /// with paths P1 and P2 give "P1\r\nP2\r\n".
        /// </summary>
        public String getFileList()
        {
            if (n3rLogWriterInListOp != null)
                n3rLogWriterInListOp.output(LogWriter.CALLSTATUS_BEGIN, "n3rListOperator getFileList");

            string fileList = null;

            for (int ii = 0; ii < n3rFileData.DefaultView.Count; ii++)
            {
                string strLocation = n3rFileData.DefaultView[ii]["Location"] as string;

                if (string.IsNullOrEmpty(strLocation) == true)
                    continue;

                strLocation += "\r\n";

                if (string.IsNullOrEmpty(fileList))
                {
                    fileList = strLocation;
                }
                else
                {
                    fileList += strLocation;
                }
            }

            if (n3rLogWriterInListOp != null)
                n3rLogWriterInListOp.output(LogWriter.CALLSTATUS_END, "n3rListOperator getFileList result[" + fileList + "]");

            return fileList;
        }
        /// <summary>
        /// Returns one Location by DefaultView index with CRLF appended. A null or empty location
        /// comes back unchanged, and an index out of range throws.
        /// </summary>
        public String getFileList(int getIndex)
        {
            if (n3rLogWriterInListOp != null)
                n3rLogWriterInListOp.output(LogWriter.CALLSTATUS_BEGIN, "n3rListOperator getFileList getIndex[" + getIndex.ToString() + "]");

            string fileList;

            fileList = n3rFileData.DefaultView[getIndex]["Location"] as string;

            if (string.IsNullOrEmpty(fileList) == false)
                fileList += "\r\n";

            if (n3rLogWriterInListOp != null)
                n3rLogWriterInListOp.output(LogWriter.CALLSTATUS_END, "n3rListOperator getFileList result[" + fileList + "]");

            return fileList;
        }

        /// <summary>
        /// Returns 1 when any list entry has 0xFD at byte 19, 0 when none does or the trailer
        /// fields fail the range check, and -1 when reading throws. Opening the stream is outside
        /// the try, so an open failure reaches the caller as an exception.
        /// </summary>
        public int isNetworkMicSoundFile(string soundFileStr)
        {
            if (n3rLogWriterInListOp != null)
                n3rLogWriterInListOp.output(LogWriter.CALLSTATUS_BEGIN, "n3rListOperator isNetworkMicSoundFile");

            int ret = 0;

            using (FileStream infileFileStream = new FileStream(soundFileStr, FileMode.Open, FileAccess.Read))
            {
                try
                {
                    byte[] wriStr = new byte[NETWORK_MIC_SOUND_FILE_N3BLOCK_BYTES];

                    // ■ファイル末尾2048バイトを読み込む
                    infileFileStream.Seek(-NETWORK_MIC_SOUND_FILE_N3BLOCK_BYTES, SeekOrigin.End);
                    // Seeking 2048 bytes back from the end throws on a shorter file, which the
                    // catch turns into -1.
                    infileFileStream.Read(wriStr, 0, NETWORK_MIC_SOUND_FILE_N3BLOCK_BYTES);

                    // ■リストの開始位置、リストの個数を読み込む
                    byte[] four = new byte[4] { wriStr[NETWORK_MIC_SOUND_FILE_LISTBLOCK_OFFSET],
                                                         wriStr[NETWORK_MIC_SOUND_FILE_LISTBLOCK_OFFSET + 1],
                                                         wriStr[NETWORK_MIC_SOUND_FILE_LISTBLOCK_OFFSET + 2],
                                                         wriStr[NETWORK_MIC_SOUND_FILE_LISTBLOCK_OFFSET + 3] };
                    // The fields are big-endian, so on a little-endian machine the bytes are
                    // reversed before conversion. Example: bytes 00 00 10 00 give 4096.
                    if (BitConverter.IsLittleEndian == true)
                        Array.Reverse(four);
                    uint pointer = BitConverter.ToUInt32(four, 0);

                    four[0] = wriStr[NETWORK_MIC_SOUND_FILE_LIST_NUMBER];
                    four[1] = wriStr[NETWORK_MIC_SOUND_FILE_LIST_NUMBER + 1];
                    four[2] = wriStr[NETWORK_MIC_SOUND_FILE_LIST_NUMBER + 2];
                    four[3] = wriStr[NETWORK_MIC_SOUND_FILE_LIST_NUMBER + 3];
                    if (BitConverter.IsLittleEndian == true)
                        Array.Reverse(four);
                    uint listnums = BitConverter.ToUInt32(four, 0);

                    // The list is read only when its offset is nonzero and inside the file and the
                    // count is nonzero. Otherwise the result stays 0.
                    if ((pointer > 0) && ((long)pointer < infileFileStream.Length) && (listnums > 0))
                    {
                        // ■リストの開始位置までシーク
                        infileFileStream.Seek(pointer, SeekOrigin.Begin);

                        // ■リストヘッダを読み飛ばす
                        infileFileStream.Read(wriStr, 0, NETWORK_MIC_SOUND_FILE_LISTHEADER_BYTES);

                        for (uint info = 0; info < listnums; info++)
                        {
                            // ■リストデータの内容を1つ分読み込む
                            infileFileStream.Read(wriStr, 0, NETWORK_MIC_SOUND_FILE_LIST_BYTES);
                            if (wriStr[NETWORK_MIC_SOUND_FILE_BCOMP_OFFSET] == NETWORK_MIC_SOUND_FILE_BCOMP_NETWORKMIC)
                            {
                                ret = 1;
                                break;
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    ret = -1;
                }
            }

            if (n3rLogWriterInListOp != null)
                n3rLogWriterInListOp.output(LogWriter.CALLSTATUS_END, "n3rListOperator isNetworkMicSoundFile result[" + ret.ToString() + "]");

            return ret;
        }

        /// <summary>
        /// When setAudio is nonzero, walks the rows in DefaultView order. Each listed .n3r that has
        /// a sibling .n3a flagged by isNetworkMicSoundFile has that .n3a renamed to .~3a. Returns 0
        /// when every row is handled, or the 1-based position of the row where it stopped. Files
        /// renamed before a stop stay renamed and recorded, so restoreNetworkMicSoundFilesExt can
        /// undo them.
        /// </summary>
        public int changeNetworkMicSoundFilesExt(int setAudio)
        {
            if (n3rLogWriterInListOp != null)
                n3rLogWriterInListOp.output(LogWriter.CALLSTATUS_BEGIN, "n3rListOperator changeNetworkMicSoundFilesExt");

            // Clearing discards records from any earlier call, so renames that were not restored
            // first can no longer be undone through this list.
            changeExtFiles.Clear();

            int ret = 0;
            if (setAudio != 0)
            {
                try
                {
                    ret = 0;

                    // ret serves as the row index, so its value at a break or throw marks the
                    // failing row.
                    for (ret = 0; ret < n3rFileData.DefaultView.Count; ret++)
                    {
                        string strLocation = n3rFileData.DefaultView[ret]["Location"] as string;
                        if ((string.IsNullOrEmpty(strLocation) == false) && (strLocation.EndsWith(N3r) == true))
                        {
                            // ChangeExtension swaps only the last extension, so "x.n3r" maps to
                            // "x.n3a" and "x.~3a".
                            string wavFileStr = Path.ChangeExtension(strLocation, NETWORK_MIC_SOUND_FILE_EXT);
                            string wavtmpFileStr = Path.ChangeExtension(strLocation, NETWORK_MIC_SOUND_FILE_TEMP_EXT);
                            if (System.IO.File.Exists(wavFileStr) == true)
                            {
                                int chktmp = isNetworkMicSoundFile(wavFileStr);
                                if (chktmp == -1)
                                {
                                    // Stops when the .n3a cannot be read. Exceptions thrown by
                                    // isNetworkMicSoundFile itself reach the catch below instead.
                                    break;
                                }
                                else if (chktmp != 0)
                                {
                                    if (System.IO.File.Exists(wavtmpFileStr) == true)
                                    {
                                        // Stops rather than overwrite an existing .~3a file.
                                        break;
                                    }
                                    System.IO.File.Move(wavFileStr, wavtmpFileStr);
                                    changeExtFiles.Add(wavFileStr);
                                }
                            }
                        }
                    }

                    // The index reaches Count only when the loop finishes. Example: with 3 rows
                    // and a stop at index 1, the result is 2.
                    if (n3rFileData.DefaultView.Count <= ret)
                    {
                        ret = 0;
                    }
                    else
                    {
                        ret++;
                    }
                }
                catch (Exception e)
                {
                    // The catch applies the same 1-based adjustment as a break.
                    ret++;
                }
            }

            if (n3rLogWriterInListOp != null)
                n3rLogWriterInListOp.output(LogWriter.CALLSTATUS_END, "n3rListOperator changeNetworkMicSoundFilesExt result[" + ret.ToString() + "]");

            return ret;
        }

        /// <summary>
        /// For each recorded .n3a path, moves the .~3a back only when the .~3a exists and the .n3a
        /// does not. Each skipped entry or exception sets the result to false, and the remaining
        /// entries are still processed.
        /// </summary>
        public bool restoreNetworkMicSoundFilesExt()
        {
            if (n3rLogWriterInListOp != null)
                n3rLogWriterInListOp.output(LogWriter.CALLSTATUS_BEGIN, "n3rListOperator restoreNetworkMicSoundFilesExt");

            bool ret = true;

            foreach (string wavFileAddress in changeExtFiles)
            {
                try
                {
                    if ((string.IsNullOrEmpty(wavFileAddress) == false) && (wavFileAddress.EndsWith(NETWORK_MIC_SOUND_FILE_EXT) == true))
                    {
                        string wavtmpFileStr = Path.ChangeExtension(wavFileAddress, NETWORK_MIC_SOUND_FILE_TEMP_EXT);
                        if ((System.IO.File.Exists(wavtmpFileStr) == false) ||
                            (System.IO.File.Exists(wavFileAddress) == true))
                        {
                            ret = false;
                            continue;
                        }
                        System.IO.File.Move(wavtmpFileStr, wavFileAddress);
                    }
                }
                catch (Exception e)
                {
                    ret = false;
                }
            }

            // The list is cleared even after failures, so entries that failed are not tried again.
            changeExtFiles.Clear();

            if (n3rLogWriterInListOp != null)
                n3rLogWriterInListOp.output(LogWriter.CALLSTATUS_END, "n3rListOperator restoreNetworkMicSoundFilesExt result[" + ret.ToString() + "]");

            return ret;
        }


        /// <summary>
        /// Disposes the table and drops it, so any later member call that touches n3rFileData
        /// throws.
        /// </summary>
        public void Dispose()
        {
            ((IDisposable)n3rFileData).Dispose();
            n3rFileData = null;
        }

    }
}
