/*
 * Holds a table of string cells plus a header string and comma-separated misc infos, and converts
 * it to and from tab-separated text with two leading lines. A table is parsed by
 * ConvertToCustomTable, or built with the public constructor, AddColumn, AddLine and
 * SetValueOnLastLine, and ConvertToCSV writes it back. The name of column 1 names the table's
 * kind. Each row is read through column headers from ExternalFunctionTools to get the node's kind,
 * reference number, parents, tree key and references to other lines. Integer and decimal keys are
 * parsed with the culture chosen in the misc infos.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Text;
using System.Globalization;

using Norrizo.Tools.Common;
using Norrizo.Ralvivia.WritableNodeSet;
using ReadableUsableTransaction = Norrizo.Ralvivia.Data.ReadableUsableTransaction;
using ApplicationErrorException = Norrizo.Ralvivia.Data.ApplicationErrorException;
using Norrizo.Ralvivia.Multithreading;

namespace ExternalFunctions
{
    public class StorageTable
    {
        /// <summary>
        /// Matched against entries that were lowercased and stripped of spaces, so only a lowercase
        /// value without spaces can match; the rest of the entry is the culture name.
        /// </summary>
        public static string CulturePrefix = "culture=";
        /// <summary>
        /// Every column is string-typed, through AddColumn or the default type of Columns.Add in
        /// the parser, which lets GetValue and ConvertToCSV cast cells to string.
        /// </summary>
        DataTable dataTable;

        public string TableHeader;      // info found on the first line of the copied table
        /// <summary>
        /// Comma-separated entries, split and trimmed by GetMiscInfos; one of them can select the
        /// culture for number parsing.
        /// </summary>
        public string MiscInfos;

        #region Properties
        public int NumberOfColumns
        {
            get
            {
                return dataTable.Columns.Count;
            }
        }

        /// <summary>
        /// Counts data rows only; the two leading text lines of the CSV form are not rows.
        /// </summary>
        public int NumberOfLines
        {
            get
            {
                return dataTable.Rows.Count;
            }
        }
        #endregion Properties

        #region Constructors
        public StorageTable(string tableHeader, string miscInfos)
            :
            this(new DataTable(), tableHeader, miscInfos)
        {
        }
        /// <summary>
        /// Used by ConvertToCustomTable to wrap the table it has already filled.
        /// </summary>
        private StorageTable(DataTable dataTable, string tableHeader, string miscInfos)
        {
            this.TableHeader = tableHeader;
            this.MiscInfos = miscInfos;
            this.dataTable = dataTable;
        }
        #endregion

        #region Put and get element methods
        /// <summary>
        /// Appends a row whose cells are all DBNull, which GetValue reads as null;
        /// SetValueOnLastLine then fills this row.
        /// </summary>
        public void AddLine()
        {
            DataRow dataRow = dataTable.NewRow();
            dataTable.Rows.Add(dataRow);
        }

        public void AddColumn(string columnName)
        {
            dataTable.Columns.Add(columnName, typeof(string));
        }

        public bool ContainsColumn(string columnName)
        {
            return dataTable.Columns.Contains(columnName);
        }

        public string GetColumnName(int columnIndex)
        {
            return dataTable.Columns[columnIndex].ColumnName;
        }

        /// <summary>
        /// Returns null for a DBNull cell; an out-of-range line index or an unknown column name
        /// throws from the DataTable indexers.
        /// </summary>
        public string GetValue(int lineNumber, string columnName)
        {
                object tempObject = dataTable.Rows[lineNumber][columnName];
                if (tempObject == DBNull.Value)
                {
                    return null;
                }
                return (string) tempObject;
        }

        /// <summary>
        /// Scans every column of one row except the mono parent, contributor, key parent and state
        /// columns, and collects the line numbers held in cells that start with the reference
        /// column header.
        /// </summary>
        public List<int> GetReferencedLines(int lineNumber)
        {
            List<int> referencedLines = new List<int>();

            foreach (DataColumn columnH in dataTable.Columns)
            {
                if (columnH.ColumnName != ExternalFunctionTools.GetMonoParentColumnHeader()
                    && columnH.ColumnName != ExternalFunctionTools.GetContributorColumnHeader()
                    && !columnH.ColumnName.StartsWith(ExternalFunctionTools.GetKeyParentColumnHeaderPrefix())
                    && !columnH.ColumnName.StartsWith(ExternalFunctionTools.GetStateColumnHeaderPrefix()))
                {
                    object cell = dataTable.Rows[lineNumber][columnH.ColumnName];
                    if (cell != null && cell.ToString().StartsWith(ExternalFunctionTools.GetReferenceColumnHeader()))
                    {
                        //The string reference value and the data type in numbers and inside brackets "[1]" 
                        //Here the bracket is removed
                        string noRefString = cell.ToString().Substring(1, cell.ToString().IndexOf(' ')-1);

                        // Int32.Parse uses the current culture and throws on non-integer text; the
                        // cell needs a space after the number, or the Substring length goes
                        // negative and throws. Example: with the first space at index 3,
                        // Substring(1, 2) takes the two characters after the first.
                        int referencedLine = Int32.Parse(noRefString);
                        referencedLines.Add(referencedLine);
                    }
                }
            }
            return referencedLines;
        }
        #endregion

        #region Table to and from CSV conversions
        /// <summary>
        /// Writes line one as TableHeader, a tab and MiscInfos, line two as the column names, then
        /// one line per row, tab-separated, with CRLF between lines and none after the last row.
        /// ConvertToCustomTable reads this form back; any failure is wrapped in a plain Exception.
        /// </summary>
        public string ConvertToCSV()
        {
            try
            {
                StringBuilder str = new StringBuilder("");
                

                // Write table header and misc info
                str.Append(TableHeader + "\t" + MiscInfos + "\r\n");

                // Write column headers
                for (int i = 0; i < dataTable.Columns.Count; i++)
                {
                    DataColumn c = dataTable.Columns[i];
                    str.Append(c.ColumnName);
                    if (i == dataTable.Columns.Count - 1)
                    {
                        str.Append("\r\n");
                    }
                    else
                    {
                        str.Append("\t");
                    }
                }// end of loop through dataTable columns

                // Write the data table content
                for (int j = 0; j < dataTable.Rows.Count; j++)
                {
                    DataRow r = dataTable.Rows[j];
                    
                    for (int i = 0; i < dataTable.Columns.Count; i++)
                    {
                        // in case of there is a data base null value
                        object cell = r[i];
                        // A DBNull cell and a null string both come out as the <null> marker, so
                        // the parser restores null rather than an empty string.
                        if (cell == DBNull.Value)
                        {
                            cell = null;
                        }
                        string cellStr = (string)cell;
                        
                        if (cellStr == null)
                        {
                            cellStr = "<null>";
                        }
                        else
                        {
                            // Tabs and line breaks become markers so they can't split cells or
                            // lines; CRLF is replaced before LF so it becomes one marker, e.g.
                            // "a\r\nb" gives "a<return_and_line_feed>b".
                            cellStr = cellStr.Replace("\t", "<tab>");
                            cellStr = cellStr.Replace("\r\n", "<return_and_line_feed>");
                            cellStr = cellStr.Replace("\n", "<line_feed>");
                        }
                        str.Append(cellStr);
                        if (i < dataTable.Columns.Count - 1)
                        {
                            str.Append("\t");
                        }
                    }// end of loop through dataTable columns

                    // No CRLF follows the last row; the parser trims trailing line breaks anyway.
                    if (j < dataTable.Rows.Count - 1)
                    {
                        str.Append("\r\n");
                    }
                }//end of loop through lines

                return str.ToString();

            }
            catch (Exception exception)
            {
                throw new Exception("Conversion into CSV failed", exception);
            }
        }

        public static StorageTable ConvertToCustomTable(string customTableAsString)
        {
            try
            {

                DataTable dataTable = new DataTable();

                // converts t a datatable in case of htere is line feed, nowadays "\r\n" and also only "\n". That split method can accept an array of char/string that specifies the strings as the delimeters.
                string[] lineFeeds = { "\r\n", "\n" };
                char[] tabs = { '\t' };

                // trims as a certain string/char again is in order... but they cannot be included in the lineFeeds/tabs char arrays as then the method would only return 1 line (without any tabs :( )
                customTableAsString = customTableAsString.Trim('\n', '\r');
                // potential "\r\n"/"\n" marks at the end of the string are removed, and then the whole text is splitted into rows

                string[] commands = customTableAsString.Split(lineFeeds, StringSplitOptions.RemoveEmptyEntries);

                // empty commands (or only existing of tabs) are removed
                List<string> commandList = new List<string>();
                // A line made only of tabs splits into no non-empty parts and is skipped, so a
                // data row whose cells were all empty strings is dropped too.
                for (int iCommand = 0; iCommand < commands.Length; iCommand++)
                {
                    if (commands[iCommand].Split(tabs, StringSplitOptions.RemoveEmptyEntries).Length == 0) continue;
                    commandList.Add(commands[iCommand]);
                }

                // trims all the table rows, and returns the highest numnber of tabs that occur in the a row, after having deleated them from the end of the line
                int iEMax = 0;
                foreach (string line in commandList)
                {
                    // Trailing tabs don't count, so iEMax is the widest content of any line,
                    // header lines included. Example: lines "h\tm", "A\tB\tC" and "x\t\t" give 2,
                    // 3 and 1 fields, so iEMax is 3.
                    string trimmedLine = line.TrimEnd(tabs);
                    int numberOfElements = trimmedLine.Split(tabs, StringSplitOptions.None).Length;
                    if (numberOfElements > iEMax)
                    {
                        iEMax = numberOfElements;
                    }
                }


                // Creates the header row
                string headerLine = commandList[0];
                string[] headerElements = headerLine.Split(tabs, StringSplitOptions.None);
                string tableHeader = headerElements[0];
                string miscInfos = headerElements[1];


                // Creates the columns from the second row.
                string[] columns = commandList[1].Split(tabs, StringSplitOptions.None);

                // Only the first iEMax names are used; if any line is wider than the column line,
                // columns[iE] throws and the parse fails. Columns.Add with a name creates a string
                // column, and a repeated name throws.
                for (int iE = 0; iE < iEMax; iE++)
                {
                    dataTable.Columns.Add(columns[iE]);
                }

                // for each table row, a datarow is created, and added to the list of dataRows of the dataTable.
                dataTable.BeginLoadData();

                // Rows start at index 2, after the two header lines; BeginLoadData above suspends
                // notifications and index upkeep until EndLoadData.
                for (int iRow = 2; iRow < commandList.Count; iRow++)
                {
                    string line = commandList[iRow];
                    DataRow dataRow = dataTable.NewRow();

                    string[] elements = line.Split(tabs, StringSplitOptions.None);

                    for (int iE = 0; iE < iEMax; iE++)
                    {
                        string element = null;

                        // A row shorter than iEMax gets null in its missing trailing cells, the
                        // same as an explicit <null> marker.
                        if (iE < elements.Length)
                        {
                            element = elements[iE];
                        }
                        if (element == "<null>")
                        {
                            element = null;
                        }

                        if (element != null)
                        {
                            // Markers are undone with the CRLF marker before the LF marker,
                            // matching how ConvertToCSV wrote them.
                            element = element.Replace("<return_and_line_feed>", "\r\n");
                            element = element.Replace("<line_feed>", "\n");
                            element = element.Replace("<tab>", "\t");
                            // Only exactly TRUE and FALSE are lowered; other casings such as True
                            // stay as read.
                            if (element == "TRUE")
                            {
                                element = "true";
                            }
                            else if (element == "FALSE")
                            {
                                element = "false";
                            }
                        }
                        string columnName = columns[iE];
                        dataRow[columnName] = element;

                    }
                    dataTable.Rows.Add(dataRow);
                }
                dataTable.EndLoadData();


                // The StorageTable is created, and returned.
                return new StorageTable(dataTable, tableHeader, miscInfos);
            }
            catch (Exception writableNodeSetException)
            {
                throw new ApplicationErrorException("ExternalFunctionsClipboardAnalysisFailed", writableNodeSetException);
            }
        }
        #endregion

        #region Methods to get values from the table
        /// <summary>
        /// Takes the first misc info entry that starts with the prefix, ignoring spaces and case:
        /// invariant gives InvariantCulture, local or no entry gives CurrentCulture, anything else
        /// is tried as a culture name. Later culture entries are ignored. Example: MiscInfos "x,
        /// Culture = fr-FR" yields "x" and "Culture = fr-FR"; the second becomes "Culture=fr-FR",
        /// matches, and returns fr-FR.
        /// </summary>
        public System.Globalization.CultureInfo GetCultureInfo()
        {
            List<string> miscInfos = GetMiscInfos();
            // miscelaneous information stored, that must have the syntax :
            // miscInfos ==
            //     culture=invariant/culture=local/culture=fr-FR/...
            //   and can contain many other miscellaneous informations splitted by coma.


            // the culture is found among the miscInfos
            if (miscInfos.Count == 0)
            {
                // if no culture specification is found, the local culture is applied.
                return System.Globalization.CultureInfo.CurrentCulture;
            }
            else
            {
                foreach (string stringH in miscInfos)
                {
                    if (stringH.Replace(" ", "").ToLower().StartsWith(CulturePrefix))
                    {
                        // no spaces in the culture string, and lower case forced ...
                        string stringH2 = stringH.Replace(" ", "");
                        // The substring comes from the space-stripped but not lowercased text, so
                        // the name keeps its case; the prefix length is the same either way.
                        String localeString = stringH2.Substring(CulturePrefix.Length);

                        if (localeString.ToLower() == "invariant")
                        {
                            return System.Globalization.CultureInfo.InvariantCulture;
                        }
                        if (localeString.ToLower()
                            == "local")
                        {
                            return System.Globalization.CultureInfo.CurrentCulture;
                        }
                        try
                        {
                            // useUserOverride false keeps the culture's standard formats instead
                            // of the current user's custom settings.
                            CultureInfo cultureInfo = new System.Globalization.CultureInfo(
                              localeString,
                              /*useUserOverride*/
                              false);
                            return cultureInfo;
                        }
                        catch (Exception)
                        {
                            // An unknown culture name is logged as a warning and falls back to
                            // CurrentCulture instead of failing the table.
                            String warningMessage = String.Format(Norrizo.Ralvivia.Internationalization.Properties.Resources.ExternalFunctionsInvalidCulture, localeString);
                            Log.Warning(warningMessage);
                            return System.Globalization.CultureInfo.CurrentCulture;
                        }
                    }
                }// end of loop on info strings

                // if no culture specification is found, the local culture is applied.
                return System.Globalization.CultureInfo.CurrentCulture;
            }// end of miscinfos.count==0 ... else
        }

        /// <summary>
        /// Reads the name of column 1, strips typeColumnPrefix and typeColumnSuffix, and cuts at
        /// the first mainSeparator; a name built as prefix + K + mainSeparator + rest + suffix
        /// returns K. A name without that prefix and suffix throws InsertUpdateFailedException, and
        /// fewer than two columns throws from the column indexer.
        /// </summary>
        public string GetKindCode()
        {
            string typeColumnName = GetColumnName(1);

            // firstly the char '[' and the char ']' are removed. The remaining string is the kind code.
            if (typeColumnName.StartsWith(ExternalFunctionTools.typeColumnPrefix) && typeColumnName.EndsWith(ExternalFunctionTools.typeColumnSuffix))
            {
                int stringLength = typeColumnName.Length - ExternalFunctionTools.typeColumnPrefix.Length - ExternalFunctionTools.typeColumnSuffix.Length;
                string typeColumnName2 = typeColumnName.Substring(ExternalFunctionTools.typeColumnPrefix.Length, stringLength);

                // Secondly there can be other informations after the '[' char, following the form : "[KindCode mainSeparator xxxxxx]". So the string after the main separator is removed.

                if (typeColumnName2.IndexOf(ExternalFunctionTools.mainSeparator) != -1)
                {
                    typeColumnName2 = typeColumnName2.Substring(0, typeColumnName2.IndexOf(ExternalFunctionTools.mainSeparator));
                }
                return typeColumnName2;
            }
            else
            {
                throw new InsertUpdateFailedException("ExternalFunctionsCantParseHeaderType", typeColumnName, ExternalFunctionTools.typeColumnPrefix + "..." + ExternalFunctionTools.typeColumnSuffix);
            }
        }

        /// <summary>
        /// The kind of the whole table, from the name of column 1; throws if the node set has no
        /// kind with that code.
        /// </summary>
        internal Kind GetKind(WritableNodeSet writableNodeSet)
        {
            string kindCode = GetKindCode();

            Kind kind = writableNodeSet.FindKind(kindCode);

            // Kind null check and error
            if (kind == null)
            {
                throw new InsertUpdateFailedException("ExternalFunctionsKindDoesNotExist", kindCode);
            }
            return kind;

        }

        /// <summary>
        /// The table kind gives the name of the boxed type column, and this row's cell there is
        /// looked up inside a read transaction that is disposed when the lookup ends. A cell naming
        /// no kind throws InsertUpdateFailedException.
        /// </summary>
        public Kind GetKind(WritableNodeSet writableNodeSet, int lineNumber)
        {
            using (ReadableUsableTransaction readableUsableTransaction = new ReadableUsableTransaction(writableNodeSet.NodeSet))
            {
                Kind boxedKind = GetKind(writableNodeSet);

                // The type cell is used to find the type of the node.
                string boxedTypeHeaderH = ExternalFunctionTools.GetBoxedTypeHeader(boxedKind);
                string boxedTypeCell = GetValue(lineNumber, boxedTypeHeaderH);

                Kind nodeKind = writableNodeSet.TryFindKind(boxedTypeCell, readableUsableTransaction);
                if (nodeKind == null)
                {
                    throw new InsertUpdateFailedException("ExternalFunctionsKindDoesNotExist", boxedTypeCell);
                }

                return nodeKind;
            }

        }

        /// <summary>
        /// Reads the row's tree key cell and converts it by key type: string keys are returned as
        /// read, possibly null; int, rank, decimal and date-time keys are parsed, and a failed
        /// parse throws with the row text from ToString(writableNodeSet, lineNumber) and the cell.
        /// Any other key type gives null.
        /// </summary>
        public object GetTreeKey(TreeKind treeKind, int lineNumber)
        {
            // different treatment for each key type, as each TryParse method accepts a different allowed formattings for arguments (negative int for exemple).
            string keyHeader = ExternalFunctionTools.GetBoxedTreeKeyHeader(treeKind);
            string treeKeyCell = GetValue(lineNumber, keyHeader);
            if (treeKind.Key is StringKey)
            {
                return treeKeyCell;
            }
            if (treeKind.Key is IntKey || treeKind.Key is RankKey)
            {
                int intValue;
                // NumberStyles.Number allows signs, white space, thousands separators and a
                // decimal point in the table's culture; with InvariantCulture "1,234" parses to
                // 1234.
                if (Int32.TryParse(treeKeyCell, NumberStyles.Number, GetCultureInfo(), out intValue))
                {
                    return intValue;
                }
                else
                    throw new InsertUpdateFailedException("ExternalFunctionsCantParseIntKey", ToString(((Kind)treeKind).WritableNodeSet, lineNumber), treeKeyCell);

            }
            if (treeKind.Key is DecimalKey)
            {
                decimal decimalValue;
                if (decimal.TryParse(treeKeyCell, NumberStyles.Number, GetCultureInfo(), out decimalValue))
                {
                    return decimalValue;
                }
                else
                    throw new InsertUpdateFailedException("ExternalFunctionsCantParseDecimalKey", ToString(((Kind)treeKind).WritableNodeSet, lineNumber), treeKeyCell);
            }
            if (treeKind.Key is DateTimeKey)
            {
                DateTime dateTimeValue;
                // Date-time keys ignore the table culture: a null provider means the current
                // culture, and RoundtripKind keeps the Utc or Local kind of text with a Z or an
                // offset.
                if (DateTime.TryParse(treeKeyCell, null, DateTimeStyles.RoundtripKind, out dateTimeValue))
                {
                    return dateTimeValue;
                }
                else
                    throw new InsertUpdateFailedException("ExternalFunctionsCantParseDateTimeKey", ToString(((Kind)treeKind).WritableNodeSet, lineNumber), treeKeyCell);
            }

            return null;
        }

        /// <summary>
        /// Null or empty MiscInfos gives an empty list; empty parts between commas are kept as
        /// empty strings. Example: " a , b" gives "a" and "b".
        /// </summary>
        public List<string> GetMiscInfos()
        {
            List<string> miscInfos = new List<string>();

            string miscInfosStr = this.MiscInfos;

            var isNotNull = (miscInfosStr != null);
            var isNotBlank = (miscInfosStr != "");

            if (isNotNull && isNotBlank)
            {
                string[] miscInfosAfterCuting = miscInfosStr.Split(',');
                foreach (string stringH in miscInfosAfterCuting)
                {
                    // The result tring strings are trimmed, and stored in a list.
                    miscInfos.Add(stringH.Trim());
                }
            }
            return miscInfos;
        }

        /// <summary>
        /// Calls GetKindCode, so it throws the same way when the name of column 1 lacks the type
        /// prefix and suffix.
        /// </summary>
        public string GetTableKey()
        {
            return this.TableHeader + "_" + this.GetKindCode();
        }

        /// <summary>
        /// Tree and only kinds read their single parent from the mono parent column, heap kinds
        /// from the contributor column. A link kind has several parents and must use the KeyKind
        /// overload, so it throws here, as does any other kind type. An empty cell gives null.
        /// </summary>
        public string GetParentString(Kind kind, int lineNumber)
        {
            if (kind is Norrizo.Ralvivia.WritableNodeSet.TreeKind || kind is OnlyKind)
            {
                string monoParentReference = GetValue(lineNumber, ExternalFunctionTools.GetMonoParentColumnHeader());

                return monoParentReference;
            }
            else if (kind is Norrizo.Ralvivia.WritableNodeSet.HeapKind)
            {
                string parentReference = GetValue(lineNumber, ExternalFunctionTools.GetContributorColumnHeader());

                return parentReference;
            }
            else if (kind is Norrizo.Ralvivia.WritableNodeSet.LinkKind)
                throw new ApplicationException("Error when trying to find a parent. A Writable.LinkKind as more than 1 parent Writable.Node.");
            else throw new NotImplementedException("This kind type " + kind.GetType() + " does not exist");
        }

        /// <summary>
        /// One parent of a link kind, read from the column ExternalFunctionTools names for that key
        /// kind; ToStringDetailed calls it once per key kind.
        /// </summary>
        public string GetParentString(KeyKind keykind, int lineNumber)
        {
            string keyParentReference = GetValue(lineNumber, ExternalFunctionTools.GetBoxedKeyNodeHeader(keykind));

            return keyParentReference;
        }



        // The current reference number is used for error messages, and parent nodes references in the table.

        public int GetCurrentReferenceNumber(int lineNumber)
        {

            // int.Parse uses the current culture; a null or non-numeric reference cell throws
            // rather than returning a default.
            int savedNumberOnClipboard = int.Parse(GetValue(lineNumber, ExternalFunctionTools.GetReferenceColumnHeader()));

            return savedNumberOnClipboard;
        }


        /// <summary>
        /// Returns false and sets referenceNumber to 0 when the cell is null or not an integer in
        /// the current culture.
        /// </summary>
        public bool TryGetElementAsInt(int lineNumber, string columnName, out int referenceNumber)
        {
            string cellValueAsString =  this.GetValue(lineNumber, columnName);
            return int.TryParse(cellValueAsString, out referenceNumber);
        }           
        #endregion Methods to get values from the table

        #region Methods to set values of the table
       /// <summary>
       /// Needs at least one row from AddLine first, otherwise the index is -1 and the indexer
       /// throws; the column must already exist.
       /// </summary>
       internal void SetValueOnLastLine(string columnName, string valueAsString)
        {
            // Set the value on the last line
            int lineNumber = dataTable.Rows.Count-1;
            dataTable.Rows[lineNumber][columnName] = valueAsString;
        }

        internal void SetValueOnLine(int lineIndex, string columnName, string valueAsString)
        {
            // Set the value
            dataTable.Rows[lineIndex][columnName] = valueAsString;
        }
        #endregion Methods to set values of the table

        #region To string methods
        /// <summary>
        /// Builds "&lt;Code:ref;" then appends kind-specific parts and "&gt;", checking TreeKind
        /// first. Example: a tree row with code T, reference 5, parent 3 and key 7 gives
        /// "&lt;T:5;;parent=3;key=7&gt;", the ";" after the reference followed by the one each part
        /// begins with.
        /// </summary>
        public string ToStringDetailed(Norrizo.Ralvivia.WritableNodeSet.WritableNodeSet writableNodeSet, int lineNumber)
        {
            string str = "";
            Norrizo.Ralvivia.WritableNodeSet.Kind kind = this.GetKind(writableNodeSet, lineNumber);
            str += "<" + kind.Code + ":" + GetCurrentReferenceNumber(lineNumber) +";";

            if (kind is Norrizo.Ralvivia.WritableNodeSet.TreeKind)
            {
                str += ";parent=" + GetParentString(kind, lineNumber);
                str += ";key=" + GetTreeKey((TreeKind)kind, lineNumber);
            }
            else if (kind is Norrizo.Ralvivia.WritableNodeSet.OnlyKind || kind is Norrizo.Ralvivia.WritableNodeSet.HeapKind)
            {
                str += ";parent=" + GetParentString(kind, lineNumber);
            }
            else if (kind is Norrizo.Ralvivia.WritableNodeSet.LinkKind)
            {
                str += ";parents=";
                // A comma goes before every parent but the first, giving "parents=a,b" in KeyKinds
                // order.
                bool firstDone = true;
                foreach (KeyKind keykind in ((Norrizo.Ralvivia.WritableNodeSet.LinkKind)kind).KeyKinds)
                {
                    if (!firstDone)
                    {
                        str += ",";
                    }
                    str += GetParentString(keykind, lineNumber);
                    firstDone = false;
                }
            }
            str += ">";
            return str;
        }

        /// <summary>
        /// Short row text "&lt;Code:ref&gt;" used in GetTreeKey's error messages; it resolves the
        /// kind through GetKind and throws if the kind or reference number can't be read.
        /// </summary>
        public string ToString(Norrizo.Ralvivia.WritableNodeSet.WritableNodeSet writableNodeSet, int lineNumber)
        {
            string str = "";
            Norrizo.Ralvivia.WritableNodeSet.Kind kind = this.GetKind(writableNodeSet, lineNumber);

            str += "<" + kind.Code + ":" + GetCurrentReferenceNumber(lineNumber) + ">";

            return str;
        }

        /// <summary>
        /// Table summary such as "{K,3 lines}"; it calls GetKindCode, so it throws when the name of
        /// column 1 lacks the type prefix and suffix.
        /// </summary>
        public override string ToString()
        {
            return "{" + GetKindCode() + "," + NumberOfLines + " lines}";
        }
        #endregion To string methods
    }
}
