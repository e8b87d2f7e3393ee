/*
 * Reads and writes comma-separated text files in the Shift_JIS encoding, converting between raw
 * text, nested string lists and a DataTable. Read and Write wrap file access, print any exception
 * to the console and carry on, so failures show up only as return values. ReadDataList splits the
 * text into rows of fields with one regular expression, and ReadDataTable builds on it, using the
 * first row for column names and captions. WriteDataTable flattens a table into lists and passes
 * them to WriteDataList, which joins the fields and calls Write.
 */
namespace Heatmap.Common
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.IO;
    using System.Linq;
    using System.Text;

    public class CsvBaseControl
    {
        private void CsVBaseControl()
        {
        }

        public string Read(string fileName)
        {
            string textData = string.Empty;
            // A missing or unreadable file and an empty file both end up as an empty string here.
            try
            {
                textData = File.ReadAllText(fileName, Encoding.GetEncoding("Shift_JIS"));
            }
            catch (Exception exp)
            {
                Console.Write(exp.ToString());
            }

            return textData;
        }

        public List<List<string>> ReadDataList(string fileName)
        {
            string textData;

            // Empty text gives null, not an empty list, so callers must check for null.
            if ((textData = Read(fileName)) == string.Empty)
            {
                return null;
            }
            else
            {
                // Each row starts with one empty slot: a field token overwrites the last slot and
                // a comma appends a new empty one. For example, a,,b goes [""] then [a] then
                // [a,""] then [a,"",""] then [a,"",b].
                List<List<string>> dataLists = new List<List<string>>();
                List<string> dataList = new List<string>();
                dataLists.Add(dataList);
                dataList.Add("");
                // The alternatives match a comma, a line break, an unquoted field that does not
                // start with a quote, or a quoted field in which a doubled quote stands for one
                // quote. A quoted field can therefore span line breaks.
                System.Text.RegularExpressions.Regex regEx =
                    new System.Text.RegularExpressions.Regex(
                        ",|\\r?\\n|[^,\"\\r\\n][^,\\r\\n]*|\"(?:[^\"]|\"\")*\"");
                foreach (System.Text.RegularExpressions.Match mt
                    in regEx.Matches(
                        System.Text.RegularExpressions.Regex.Replace(
                            textData, @"\r?\n$", "")))
                {
                    switch (mt.Value)
                    {
                        case ",":
                            dataList.Add(string.Empty);
                            break;
                        case "\n":
                        case "\r\n":
                            dataList = new List<string>();
                            dataLists.Add(dataList);
                            dataList.Add("");
                            break;
                        default:
                            if (mt.Value.StartsWith("\""))
                            {
                                // Strips the surrounding quotes and collapses doubled quotes, so
                                // "a""b" becomes a"b.
                                dataList[dataList.Count - 1] =
                                    mt.Value.Substring(1, mt.Value.Length - 2).Replace("\"\"", "\"");
                            }
                            else
                            {
                                dataList[dataList.Count - 1] = mt.Value;
                            }
                            break;

                    }
                }
                return dataLists;
            }
        }

        public DataTable ReadDataTable(string fileName)
        {
            List<List<string>> dataLists = ReadDataList(fileName);

            if (dataLists == null)
            {
                return null;
            }
            // Only the first dataLists[0].Count entries of this flattened list are read, and these
            // are exactly the first row's fields.
            List<string> headerCaptions = (from header in dataLists
                                           from caption in header
                                           select caption).ToList<string>();
            DataTable dt = new DataTable();
            for (int i = 0; i < dataLists[0].Count; i++)
            {
                // An empty header gets a generated name with the one-based column index. A
                // repeated header makes Columns.Add throw a DuplicateNameException.
                dt.Columns.Add(new DataColumn() { ColumnName = (headerCaptions[i] == "" ? string.Format("キャプション{0}", i + 1) : headerCaptions[i]) });
            }

            for (int i = 0; i < dataLists.Count; i++)
            {
                List<string> readData = dataLists[i];
                if (i == 0)
                {
                    for (int j = 0; j < readData.Count; j++)
                    {
                        // The caption keeps the raw header text, even when it is empty and the
                        // column got a generated name.
                        dt.Columns[j].Caption = readData[j];
                    }
                }
                else
                {
                    DataRow dr = dt.NewRow();
                    // Fields beyond the column count are dropped, and columns a short row does not
                    // reach stay DBNull.
                    for (int j = 0; j < readData.Count && j < dt.Columns.Count; j++)
                    {
                        dr[j] = readData[j];
                    }
                    dt.Rows.Add(dr);
                }
            }
            return dt;
        }

        public bool Write(string fileName, string data)
        {
            bool result = true;
            try
            {
                // An existing file is overwritten. On failure the method returns false instead of
                // throwing.
                File.WriteAllText(fileName, data, Encoding.GetEncoding("Shift_JIS"));
            }
            catch (Exception exp)
            {
                Console.Write(exp.ToString());
                result = false;
            }
            return result;
        }

        public bool WriteDataList(string fileName, List<List<string>> dataLists)
        {
            string data = string.Empty;
            foreach (List<string> dataList in dataLists)
            {
                foreach(string single in dataList)
                {
                    data += single + ",";
                }
                // Replaces the row's trailing comma with a CRLF line ending. Fields are joined as
                // they are, without quoting.
                data = data.Substring(0, data.Length - 1) + "\r\n";
            }
            return Write(fileName, data);
        }

        public bool WriteDataTable(string fileName, DataTable data)
        {
            List<List<string>> dataLists = new List<List<string>>();
            List<string> captions = new List<string>();
            List<string> columns = new List<string>();
            // The first output row holds the captions, while the column names are used only to
            // look up cell values.
            foreach (DataColumn clm in data.Columns)
            {
                captions.Add(clm.Caption);
                columns.Add(clm.ColumnName);
            }
            dataLists.Add(captions);
            List<string> dataRow = new List<string>();
            foreach (DataRow dr in data.Rows)
            {
                for(int ii=0;ii<dr.Table.Columns.Count;ii++)
                {
                    // A DBNull cell becomes null, which the concatenation in WriteDataList writes
                    // as an empty field.
                    dataRow.Add(dr.Field<string>(columns[ii]));
                }
                dataLists.Add(dataRow);
                dataRow = new List<string>();
            }
            return WriteDataList(fileName, dataLists);
        }
    }
}
