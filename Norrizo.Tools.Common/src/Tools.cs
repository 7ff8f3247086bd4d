/*
 * Gathers static helpers. A console yes/no prompt can be answered ahead of time by command-line
 * flags. Nearest-word suggestion sorts candidates by a weighted edit distance that splits words on
 * their capitals, then cuts the sorted list at its widest score gap. A breadth-first walk over
 * fields and collection items collects every object reachable from a start object. Assembly
 * loading keeps static caches and a list of sibling DLL or EXE paths that an
 * AppDomain.AssemblyResolve handler, hooked once, searches by full name. Further helpers map types
 * to C# names, list available fonts, probe a lock with a timeout and shorten exception stack
 * traces.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Drawing;
using System.Threading;

namespace Norrizo.Tools.Common
{
    public static class Tools
    {
        #region Miscelleanous Function

        /// <summary>
        /// Edit costs used by ScoreStringComparison: removing a character of the first word costs
        /// 4, adding a character of the second costs 3, and replacing one costs 3, or 1 when the
        /// two characters differ only in case.
        /// </summary>
        public const int CostDelete = 4;
        public const int CostInsert = 3;
        public const int CostSubtitution = 3;

        /// <summary>
        /// To speed-up the execution of automatic test, we share the same XML in several test. So we allow test to delete
        /// old shared XML, or not.
        /// </summary>
        public static bool PromptForExecution(string[] args, string shortCut, string question)
        {
            // "-key" forces false and "+key" forces true without prompting; when both are present,
            // the "-" form wins because it is checked first.
            List<string> arguments = new List<string>(args);
            if (arguments.Contains("-" + shortCut))
                return false;
            if (arguments.Contains("+" + shortCut))
                return true;

            Console.WriteLine(question + "\t    Enter Yes or No...");
            // The answer is upper-cased, so any reply that begins with "y" or "Y" counts as yes.
            return Console.ReadLine().ToUpper().StartsWith("Y");
        }
        public static string FieldTypeString(Type dataType, bool allowNull)
        {
            // Matches on Type.Name, so a Nullable<int> type (Name "Nullable`1") falls to "object";
            // the "?" suffix depends only on allowNull and is never added to string or byte[].
            switch (dataType.Name)
            {
                case "Boolean":
                    if (allowNull)
                        return "bool?";
                    return "bool";
                case "DateTime":
                    if (allowNull)
                        return "DateTime?";
                    return "DateTime";
                case "Double":
                    if (allowNull)
                        return "double?";
                    return "double";
                case "Int32":
                    if (allowNull)
                        return "int?";
                    return "int";
                case "String":
                    return "string";
                case "Byte[]":
                    return "byte[]";
                default:
                    return "object";
            }
        }

        /// <summary>
        /// Returns the families from the fixed candidate list that the system actually provides, in
        /// list order.
        /// </summary>
        public static List<FontFamily> GetMostUsefullFontFamilies()
        {
            var knowMostUsefullsFonts = new[] { "Franklin Gothic Medium", "Arial Black", "Verdana", "Comic Sans MS", "Arial", "Palatino Linotype", "Lucida Console", "Courier New", "Impact", "Tahoma", "Sylfaen", "Trebuchet MS", "Lucida Sans Unicode", "Georgia", "Arial Narrow", "Century Gothic", "Bookman Old Style", "Book Antiqua", "Times New Roman" };
            var fontFamilies = new List<FontFamily>();

            foreach (var fontTested in knowMostUsefullsFonts)
            {
                try
                {
                    // Mono gives a substitute family for a missing font where Windows throws.
                    FontFamily fontFamily = new FontFamily(fontTested);
                    // A family is kept only when its name exactly matches the requested one, so a
                    // substituted family is dropped.
                    if (fontFamily.Name == fontTested)
                        fontFamilies.Add(fontFamily);
                }
                catch (ArgumentException ex)
                {
                    // The font is skipped and the exception handed to Log.CodeError, so one
                    // missing font does not stop the scan.
                    Log.CodeError(ex);
                }
            }
            return fontFamilies;
        }




        public static string[] FindListOfNearestWords(string wordRecognise, List<string> listString)
        {
            return FindListOfNearestWords(wordRecognise, listString, -1);
        }
        /// <summary>
        /// A MaxWordReturned of -1 means no limit.
        /// </summary>
        public static string[] FindListOfNearestWords(string wordRecognise, List<string> listString, int MaxWordReturned)
        {
            if (MaxWordReturned == -1)
            {
                MaxWordReturned = listString.Count;
            }
            // With no more candidates than the limit, the list is returned unscored and in its
            // original order, so the -1 default always returns every word.
            if (listString.Count <= MaxWordReturned)
            {
                return listString.ToArray();
            }
            else
            {

                double[] alignementValue = new double[listString.Count];
                for (int i = 0; i < alignementValue.Length; i++)
                {
                    alignementValue[i] = SocreComparisonSeverableString(wordRecognise, listString[i]);
                }
                // Sorts both the caller's list and the scores in place, in ascending score order,
                // so the caller's list is reordered.
                SortListString(listString, alignementValue);
                var s = new List<String>();
                var MaxDelta = 0.0;
                var IndexMaxDelta = 0;

                int SuggestionMaximalScoreDelta = 10;
                // When even the best score is above 10, no candidate counts as close enough and an
                // empty array is returned.
                if (alignementValue.Length > 0 && alignementValue[0] > SuggestionMaximalScoreDelta)
                {
                    return new string[0];
                }
                // Finds the widest gap between neighbouring sorted scores among the first
                // MaxWordReturned + 1 entries; ">=" keeps the later gap on a tie. Example: scores
                // 1, 2, 8, 9 with a limit of 3 give gaps 1, 6, 1, so IndexMaxDelta is 2.
                for (var i = 1; i < MaxWordReturned + 1 && i < listString.Count; i++)
                {
                    var delta = alignementValue[i] - alignementValue[i - 1];
                    if (delta >= MaxDelta)
                    {
                        MaxDelta = delta;
                        IndexMaxDelta = i;
                    }
                }

                // Returns the words before the widest gap; in the example above, the two words
                // scoring 1 and 2. A limit of 0 returns nothing.
                for (var i = 0; i < MaxWordReturned && i < listString.Count; i++)
                {

                    if (i < IndexMaxDelta)
                        s.Add(listString[i]);

                }
                return s.ToArray();
            }

        }

        /// <summary>
        /// Averages over n + 1 terms, where n is the number of pieces in word1: each piece's best
        /// distance to any piece of word2, plus the distance between the whole words. Example:
        /// "getName" against "GetName" splits into "get" and "Name" against "Get" and "Name",
        /// giving (1 + 0 + 1) / 3.
        /// </summary>
        public static double SocreComparisonSeverableString(string word1, string word2)
        {
            List<string> dissectWordName = dissectWord(word1);
            List<string> dissectWordReferenzName = dissectWord(word2);
            double sum = 0;
            double mult = (1.0 / (dissectWordName.Count + 1));
            for (int p = 0; p < dissectWordName.Count; p++)
            {
                sum += mult * Tools.MinScoreComparison(dissectWordName[p], dissectWordReferenzName);
            }
            sum += mult * ScoreStringComparison(word1, word2);
            return sum;
        }


        /// <summary>
        /// Takes the smallest distance from word1 to any word in the list; the list needs at least
        /// one entry, because the first is read without a check.
        /// </summary>
        public static int MinScoreComparison(string word1, List<string> listWord2)
        {
            var ret = ScoreStringComparison(word1, listWord2[0]);
            for (int i = 1; i < listWord2.Count; i++)
            {
                ret = Math.Min(ret, ScoreStringComparison(word1, listWord2[i]));
            }
            return ret;
        }

        /// <summary>
        /// Weighted Levenshtein distance: dst[i, j] is the cheapest way to turn the first i
        /// characters of word1 into the first j of word2. Example: "a" to "ab" costs 3 (one
        /// insert), "ab" to "a" costs 4 (one delete), and "cat" to "Cat" costs 1.
        /// </summary>
        public static int ScoreStringComparison(string word1, string word2)
        {
            int insertOrDelete;
            int[,] dst = new int[word1.Length + 1, word2.Length + 1];
            int i = 1;
            while (i < dst.GetLength(0))
            {
                dst[i, 0] = i * CostDelete;
                i++;
            }
            i = 1;
            while (i < dst.GetLength(1))
            {
                dst[0, i] = i * CostInsert;
                i++;
            }
            for (i = 1; i < dst.GetLength(0); i++)
            {
                int j = 1;
                while (j < dst.GetLength(1))
                {

                    // Each cell takes the cheapest of three moves: an insert from the left cell, a
                    // delete from the cell above, or a match or substitution from the diagonal
                    // cell.
                    insertOrDelete = Math.Min(dst[i, j - 1] + CostInsert, dst[i - 1, j] + CostDelete);
                    dst[i, j] = Math.Min(insertOrDelete, dst[i - 1, j - 1] + ScoreCharComparison(word1[i - 1], word2[j - 1]));
                    j++;
                }

            }

            return dst[word1.Length, word2.Length];
        }

        /// <summary>
        /// Equal characters cost 0, a difference in case only costs 1, and any other pair costs 3.
        /// </summary>
        public static int ScoreCharComparison(char char1, char char2)
        {
            if (char1.Equals(char2))
                return 0;
            if (Char.ToLower(char1).Equals(Char.ToLower(char2)))
                return 1;
            return CostSubtitution;
        }

        /// <summary>
        /// Splits a word into pieces that each start at a non-lowercase character and run over the
        /// lowercase letters after it. Example: "getFieldName" gives "get", "Field", "Name", and
        /// "ABc" gives "A", "Bc"; an empty string gives an empty list and a one-character word is
        /// returned whole.
        /// </summary>
        public static List<string> dissectWord(string word)
        {
            List<string> listWord = new List<string>();
            int i = 0;
            int j = 1;
            if (word.Length == 1)
            {
                listWord.Add(word.Substring(i, j - i));
                return listWord;
            }
            while (j < word.Length)
            {
                while (j < word.Length && Char.IsLower(word[j]))
                    j++;
                listWord.Add(word.Substring(i, j - i));
                i = j;
                j++;
            }
            return listWord;

        }

        /// <summary>
        /// Bubble sort that repeats passes until one pass makes no swap, moving each word together
        /// with its score so that both arrays stay aligned.
        /// </summary>
        public static void SortListString(List<string> ListWord, double[] alignementValue)
        {
            bool hasChanged;
            do
            {
                hasChanged = false;
                for (int i = 0; i < alignementValue.Length - 1; i++)
                {
                    if (alignementValue[i] > alignementValue[i + 1])
                    {
                        ChangePosition(i, i + 1, ListWord, alignementValue);
                        hasChanged = true;
                    }
                }
            }
            while (hasChanged);
        }

        public static void ChangePosition(int i, int j, List<string> ListWord, double[] alignementValue)
        {
            string swapWord = ListWord[i];
            double swapValue = alignementValue[i];
            ListWord[i] = ListWord[j];
            alignementValue[i] = alignementValue[j];
            ListWord[j] = swapWord;
            alignementValue[j] = swapValue;
            alignementValue[j] = swapValue;
        }

        private static bool isPrimitiveObject(object value)
        {
            if (value == null)
                return true;
            if (value is string)
                return true;
            if (value.GetType().IsPrimitive)
                return true;
            return false;
        }
        /// <summary>
        /// Breadth-first walk over public and non-public instance fields and over the items of any
        /// IEnumerable, returning each object reached in visit order, starting with startPoint.
        /// </summary>
        public static List<object> GetAllObjects(object startPoint)
        {
            var list = new List<object>();
            var queueToBrowse = new Queue<object>();
            // Maps each discovered object to the object it was found from; its keys act as the
            // visited set, so an object is queued only once, and objects that compare equal
            // through Equals are treated as the same object.
            var queueFromWhere = new Dictionary<object, object>();
            queueToBrowse.Enqueue(startPoint);
            object current;
            FieldInfo[] fields;
            while (queueToBrowse.Count != 0)
            {
                // Yields the rest of the time slice on each step so that a large graph does not
                // monopolise the thread.
                Thread.Sleep(0);
                current = queueToBrowse.Dequeue();
                list.Add(current);
                fields = current.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public);
                foreach (var field in fields)
                {

                    var value = field.GetValue(current);
                    // Nulls, strings and primitive types are leaves and are not walked; other
                    // value types, such as DateTime or decimal, are boxed and walked.
                    if (isPrimitiveObject(value))
                        continue;
                    if (queueFromWhere.ContainsKey(value))
                        continue;
                    queueFromWhere.Add(value, current);
                    queueToBrowse.Enqueue(value);
                }
                var iEnumerable = current as System.Collections.IEnumerable;
                if (iEnumerable != null)
                {
                    foreach (var collectionValue in iEnumerable)
                    {
                        var value = collectionValue;
                        if (isPrimitiveObject(value))
                            continue;
                        if (queueFromWhere.ContainsKey(value))
                            continue;
                        queueFromWhere.Add(value, current);
                        queueToBrowse.Enqueue(value);
                    }
                }

            }
            return list;
        }

        #endregion

        #region Dynamic assembly loading
        /// <summary>
        /// Links a referenced assembly's name to a file found beside the assembly that references
        /// it, for use by the resolve handler.
        /// </summary>
        private class AssemblyPath
        {
            public readonly AssemblyName AssemblyName;
            public readonly string FullFileName;
            public AssemblyPath(AssemblyName assemblyName, string fullFileName)
            {
                AssemblyName = assemblyName;
                FullFileName = fullFileName;
            }
        }
        /// <summary>
        /// Paths collected by LoadAssembly, searched in order by currentDomain_AssemblyResolve.
        /// </summary>
        private static List<AssemblyPath> assemblyPaths = new List<AssemblyPath>();
        /// <summary>
        /// Assemblies loaded through LoadAssembly, keyed by full assembly name for the resolve
        /// handler.
        /// </summary>
        private static Dictionary<string, Assembly> loadedNameAssemblies = new Dictionary<string, Assembly>();
        /// <summary>
        /// Assemblies loaded through LoadAssembly, keyed by absolute file path, so repeated loads
        /// of the same file return the cached assembly.
        /// </summary>
        private static Dictionary<string, Assembly> loadedPathAssemblies = new Dictionary<string, Assembly>();
        public static string GetFullPath(string localFileName)
        {
            // Resolves the name against the directory of the assembly containing this code, not
            // against the current working directory.
            string applicationPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            return Path.Combine(applicationPath, localFileName);
        }
        public static Assembly LoadAssembly(string fullFileName)
        {
            var fileInfo = new FileInfo(fullFileName);
            // FileInfo normalises the path, so relative and absolute spellings of the same file
            // hit the same cache entry.
            if (loadedPathAssemblies.ContainsKey(fileInfo.FullName))
                return loadedPathAssemblies[fileInfo.FullName];
            // The handler must be in place before LoadFile, because the assembly's references are
            // resolved through it.
            plugOnceToAssemblyResolve();
            Assembly loadedAssembly = Assembly.LoadFile(fullFileName);
            loadedPathAssemblies.Add(fileInfo.FullName, loadedAssembly);
            // Dictionary.Add throws when a second file has the same assembly full name as one
            // already loaded.
            loadedNameAssemblies.Add(loadedAssembly.GetName().FullName, loadedAssembly);
            var path = Path.GetDirectoryName(fullFileName);
            // Only references found as a .dll or .exe in the same directory are recorded, with
            // .dll tried first; other references are left to the default resolution.
            foreach (var assemblyName in loadedAssembly.GetReferencedAssemblies())
            {
                var localPath1 = Path.Combine(path, assemblyName.Name + ".dll");
                var localPath2 = Path.Combine(path, assemblyName.Name + ".exe");
                if (File.Exists(localPath1))
                    assemblyPaths.Add(new AssemblyPath(assemblyName, localPath1));
                else if (File.Exists(localPath2))
                    assemblyPaths.Add(new AssemblyPath(assemblyName, localPath2));
            }
            return loadedAssembly;
        }
        static bool pluggedToAssemblyResolve = false;
        /// <summary>
        /// The flag stops the handler being attached more than once, which would make it run once
        /// for each attachment.
        /// </summary>
        private static void plugOnceToAssemblyResolve()
        {
            if (pluggedToAssemblyResolve) return;
            AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(currentDomain_AssemblyResolve);
            pluggedToAssemblyResolve = true;
        }

        /// <summary>
        /// Returns an already loaded assembly whose full name matches, then the first recorded
        /// sibling file whose name matches; returning null lets the runtime report the resolution
        /// failure.
        /// </summary>
        private static Assembly currentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
        {
            Log.CodeDebug("" + args.Name);
            // First we check if the assembly hasn't be loaded already, this will save time for a lot of DLLs. 
            if (loadedNameAssemblies.ContainsKey(args.Name))
                return loadedNameAssemblies[args.Name];

            // Otherwise, we try to find the DLLs.
            foreach (var assemblyName in assemblyPaths)
            {

                // The comparison is on the full name, including version, culture and public key
                // token, so a reference to another version does not match.
                if (assemblyName.AssemblyName.FullName == args.Name)
                {
                    return Assembly.LoadFile(assemblyName.FullFileName);
                }
            }
            // No assembly found.
            return null;
        }

        /// <summary>
        /// Lock possible deadLock
        /// </summary>
        /// <param name="locker">The item to be locked</param>
        public static void CheckLocker(object locker, string lockerName)
        {
            var unableToTakeLocker = false;
            try
            {
                // Waits up to 30 seconds for the lock and releases it immediately on success, so
                // the call only checks that the lock can be taken and holds nothing afterwards.
                unableToTakeLocker = !Monitor.TryEnter(locker, 30000);

            }
            finally
            {
                if (!unableToTakeLocker)
                    Monitor.Exit(locker);
            }
            if (unableToTakeLocker)
            {
                throw new TimeoutException("TestLocker('" + lockerName + "') can not access to the locker.");
            }
        }

        public static string FormatStackTraceSmaller(Exception ex)
        {
            string stackTrace = ex.ToString();
            // Keeps only the last two dotted segments before the argument list, that is
            // Type.Method, and drops the namespace.
            stackTrace = System.Text.RegularExpressions.Regex.Replace(stackTrace, @"( +at )(.*\.)([^.]+\.[^.]+)(\(.*\)( in [A-Z]:\\.+\.cs:line \d+)?)", "$1$3$4");
            // Replaces a non-empty argument list with "()".
            stackTrace = System.Text.RegularExpressions.Regex.Replace(stackTrace, @"( +at .+)(\(.+\))(( in [A-Z]:\\.+\.cs:line \d+)?)", "$1()$3");
            // Removes the directory from drive-letter paths to .cs files and keeps the file name
            // and line number; other path forms are left unchanged.
            stackTrace = System.Text.RegularExpressions.Regex.Replace(stackTrace, @"( +at .+\(.*\) in )([A-Z]:.*\\)([^\\]+\.cs:line \d+)", "$1$3");
            return stackTrace;
        }
        #endregion

    }
}
