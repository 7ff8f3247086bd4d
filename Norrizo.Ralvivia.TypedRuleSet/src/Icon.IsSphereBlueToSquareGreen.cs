/*
 * Gives Icon one boolean property per known icon key, each answering whether this icon's node
 * currently carries exactly that key string. Every getter follows the same path: it opens a read
 * transaction on the node set reached through typedRuleSet.WritableNodeSet, asks Node for its
 * string via GetStringFromKeys inside that transaction, and compares the result with a fixed
 * literal. No result is cached between calls, so each property read opens and disposes its own
 * transaction and sees the node set as it stands at that moment. Because the literals all differ,
 * at most one of these properties can be true for any single returned string.
 */
using System;
using ReadableUsableTransaction = Norrizo.Ralvivia.Data.ReadableUsableTransaction;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Multithreading;
using Name = System.String;
using NativeId = System.Guid;
using NativeName = System.String;
using Norrizo.Ralvivia.Expression;

namespace Norrizo.Ralvivia.TypedRuleSet
{
    public partial class Icon : __TypedRuleSetObject
    {
        /// <summary>
        /// True when the node's key string equals "Sphere_Blue_6" exactly. The comparison is
        /// ordinal and case-sensitive, so "sphere_blue_6" or "Sphere_Blue_6 " with a trailing space
        /// gives false.
        /// </summary>
        public bool IsSphere_Blue_6
        {
            get
            {
                // The transaction covers only this one read. The using block disposes it when the
                // getter leaves, including when GetStringFromKeys throws, so no transaction stays
                // open after the property returns.
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    // The comparison runs before the transaction is disposed, so the string is
                    // read while the transaction is still live. If GetStringFromKeys returns null,
                    // the string == operator gives false instead of throwing.
                    return Node.GetStringFromKeys(transaction) == "Sphere_Blue_6";
                }
            }
        }
       
       
        /// <summary>
        /// Matches only "Sphere_Blue_7". A node keyed "Sphere_Blue_6" makes this false and
        /// IsSphere_Blue_6 true, since each getter tests one literal.
        /// </summary>
        public bool IsSphere_Blue_7
        {
            get
            {
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "Sphere_Blue_7";
                }
            }
        }
       
       
        /// <summary>
        /// Reading this right after IsSphere_Blue_7 opens a second, separate transaction. If the
        /// node changes between the two reads, the two answers may describe different states.
        /// </summary>
        public bool IsSphere_Blue_8
        {
            get
            {
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "Sphere_Blue_8";
                }
            }
        }
       
       
        /// <summary>
        /// No numeric parsing happens. "Sphere_Blue_09" differs from "Sphere_Blue_9" as text, so it
        /// makes this property false.
        /// </summary>
        public bool IsSphere_Blue_9
        {
            get
            {
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "Sphere_Blue_9";
                }
            }
        }
       
       
        /// <summary>
        /// The suffix is the word Level rather than a number. The whole of "Sphere_Blue_Level" must
        /// match, so a key of "Sphere_Blue" alone gives false here.
        /// </summary>
        public bool IsSphere_Blue_Level
        {
            get
            {
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "Sphere_Blue_Level";
                }
            }
        }
       
       
        /// <summary>
        /// Exact matching keeps the single-digit key apart from the two-digit one. For
        /// "Sphere_Bronze_10" this returns false, because the strings differ in length.
        /// </summary>
        public bool IsSphere_Bronze_1
        {
            get
            {
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "Sphere_Bronze_1";
                }
            }
        }
       
       
        /// <summary>
        /// Sits between the _1 and _2 properties because the members follow text order, where "10"
        /// sorts before "2". The test itself needs all of "Sphere_Bronze_10".
        /// </summary>
        public bool IsSphere_Bronze_10
        {
            get
            {
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "Sphere_Bronze_10";
                }
            }
        }
       
       
        /// <summary>
        /// Given "Sphere_Bronze_2", this returns true, while IsSphere_Bronze_1 and
        /// IsSphere_Bronze_10 return false for the same node.
        /// </summary>
        public bool IsSphere_Bronze_2
        {
            get
            {
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "Sphere_Bronze_2";
                }
            }
        }
       
       
        /// <summary>
        /// Every call constructs a new ReadableUsableTransaction, so a caller testing many of these
        /// properties in a loop pays that cost once per property read.
        /// </summary>
        public bool IsSphere_Bronze_3
        {
            get
            {
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "Sphere_Bronze_3";
                }
            }
        }
       
       
        /// <summary>
        /// A node keyed "Square_Bronze_4" does not satisfy this getter. The shape word is part of
        /// the literal, so sphere and square keys never match each other's properties.
        /// </summary>
        public bool IsSphere_Bronze_4
        {
            get
            {
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "Sphere_Bronze_4";
                }
            }
        }
       
       
        /// <summary>
        /// The whole key string is compared, so a longer key that merely starts with
        /// "Sphere_Bronze_5" still makes this false.
        /// </summary>
        public bool IsSphere_Bronze_5
        {
            get
            {
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "Sphere_Bronze_5";
                }
            }
        }
       
       
        /// <summary>
        /// For "Sphere_Bronze_6" this is true, while IsSphere_Blue_6 is false, because the colour
        /// word is part of each literal.
        /// </summary>
        public bool IsSphere_Bronze_6
        {
            get
            {
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "Sphere_Bronze_6";
                }
            }
        }
       
       
        /// <summary>
        /// The getter assigns nothing of its own. Its result depends only on what GetStringFromKeys
        /// returns under the transaction.
        /// </summary>
        public bool IsSphere_Bronze_7
        {
            get
            {
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "Sphere_Bronze_7";
                }
            }
        }
       
       
        /// <summary>
        /// With the key "Sphere_Bronze_8", the getter opens a transaction, reads "Sphere_Bronze_8",
        /// finds it equal, disposes the transaction and returns true.
        /// </summary>
        public bool IsSphere_Bronze_8
        {
            get
            {
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "Sphere_Bronze_8";
                }
            }
        }
       
       
        /// <summary>
        /// The literal ends in a single digit. "Sphere_Bronze_9" and "Sphere_Bronze_90" are
        /// different strings, so the second gives false.
        /// </summary>
        public bool IsSphere_Bronze_9
        {
            get
            {
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "Sphere_Bronze_9";
                }
            }
        }
       
       
        /// <summary>
        /// An unknown key, for example "Sphere_Bronze_11", leaves this property and every other one
        /// shown false, since no getter covers that literal.
        /// </summary>
        public bool IsSphere_Bronze_Level
        {
            get
            {
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "Sphere_Bronze_Level";
                }
            }
        }
       
       
        /// <summary>
        /// This literal uses a lowercase "gold", unlike the capitalised colours around it. Because
        /// the match is case-sensitive, a key of "Sphere_Gold" makes this false.
        /// </summary>
        public bool IsSphere_gold
        {
            get
            {
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "Sphere_gold";
                }
            }
        }
       
       
        /// <summary>
        /// For "Sphere_Green_1" this is true. For "Sphere_Green_10" or "Sphere_Green_Level" it is
        /// false, because all three are distinct literals.
        /// </summary>
        public bool IsSphere_Green_1
        {
            get
            {
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "Sphere_Green_1";
                }
            }
        }
       
       
        /// <summary>
        /// A key of "Sphere_Green_10" makes this true while IsSphere_Green_1 stays false, even
        /// though one literal is a prefix of the other.
        /// </summary>
        public bool IsSphere_Green_10
        {
            get
            {
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "Sphere_Green_10";
                }
            }
        }
       
       
        /// <summary>
        /// The colour part is matched with its capital letter, so "Sphere_green_2" gives false.
        /// </summary>
        public bool IsSphere_Green_2
        {
            get
            {
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "Sphere_Green_2";
                }
            }
        }
       
       
        /// <summary>
        /// The node string is read afresh on every access. The value can therefore change between
        /// two reads of this property if the node's keys are altered in between.
        /// </summary>
        public bool IsSphere_Green_3
        {
            get
            {
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "Sphere_Green_3";
                }
            }
        }
       
       
        /// <summary>
        /// Leading or trailing whitespace is not trimmed before the comparison, so "
        /// Sphere_Green_4" does not match.
        /// </summary>
        public bool IsSphere_Green_4
        {
            get
            {
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "Sphere_Green_4";
                }
            }
        }
       
       
        /// <summary>
        /// Culture settings play no part. String == compares characters one by one, so the same key
        /// string always gives the same result.
        /// </summary>
        public bool IsSphere_Green_5
        {
            get
            {
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "Sphere_Green_5";
                }
            }
        }
       
       
        /// <summary>
        /// Checking this property and IsSphere_Green_7 together needs two transactions. The pair
        /// can both be false, but never both true for the same returned string.
        /// </summary>
        public bool IsSphere_Green_6
        {
            get
            {
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "Sphere_Green_6";
                }
            }
        }
       
       
        /// <summary>
        /// The separator is an underscore, so a key written "Sphere-Green-7" does not match here.
        /// </summary>
        public bool IsSphere_Green_7
        {
            get
            {
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "Sphere_Green_7";
                }
            }
        }
       
       
        /// <summary>
        /// For the key "Sphere_Green_8", IsSphere_Green_Level and every numbered green sphere
        /// property other than this one return false.
        /// </summary>
        public bool IsSphere_Green_8
        {
            get
            {
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "Sphere_Green_8";
                }
            }
        }
       
       
        /// <summary>
        /// Each property builds its own transaction from typedRuleSet, so typedRuleSet and its
        /// WritableNodeSet must be non-null before any of these getters is read.
        /// </summary>
        public bool IsSphere_Green_9
        {
            get
            {
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "Sphere_Green_9";
                }
            }
        }
       
       
        /// <summary>
        /// Node must also be non-null. The transaction is created first, so a null Node fails
        /// inside the using block, and the transaction is still disposed.
        /// </summary>
        public bool IsSphere_Green_Level
        {
            get
            {
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "Sphere_Green_Level";
                }
            }
        }
       
       
        /// <summary>
        /// Grey has only two keys here, "Sphere_Grey" and "Sphere_Grey_Level", with no numbered
        /// steps. "Sphere_Grey_1" therefore matches neither.
        /// </summary>
        public bool IsSphere_Grey
        {
            get
            {
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "Sphere_Grey";
                }
            }
        }
       
       
        /// <summary>
        /// True only for "Sphere_Grey_Level". A node keyed "Sphere_Grey" makes IsSphere_Grey true
        /// and this property false.
        /// </summary>
        public bool IsSphere_Grey_Level
        {
            get
            {
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "Sphere_Grey_Level";
                }
            }
        }
       
       
        /// <summary>
        /// Returns false for "Sphere_Red_10" and "Sphere_Red_11", since neither string equals
        /// "Sphere_Red_1" in full.
        /// </summary>
        public bool IsSphere_Red_1
        {
            get
            {
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "Sphere_Red_1";
                }
            }
        }
       
       
        /// <summary>
        /// The two-digit suffix is compared as characters, not as the number ten, so
        /// "Sphere_Red_10.0" does not match.
        /// </summary>
        public bool IsSphere_Red_10
        {
            get
            {
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "Sphere_Red_10";
                }
            }
        }
       
       
        /// <summary>
        /// To learn which red sphere key a node has, a caller tests these properties one at a time,
        /// each in its own transaction. None of them returns the matched number directly.
        /// </summary>
        public bool IsSphere_Red_2
        {
            get
            {
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "Sphere_Red_2";
                }
            }
        }
       
       
        /// <summary>
        /// A key of "Sphere_Red_3" gives true, and "SPHERE_RED_3" gives false, because upper and
        /// lower case are distinct in the comparison.
        /// </summary>
        public bool IsSphere_Red_3
        {
            get
            {
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "Sphere_Red_3";
                }
            }
        }
       
       
        /// <summary>
        /// The returned bool reflects the key string at the moment of the read. It is not stored,
        /// so later changes to the node show up on the next access.
        /// </summary>
        public bool IsSphere_Red_4
        {
            get
            {
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "Sphere_Red_4";
                }
            }
        }
       
       
        /// <summary>
        /// Exceptions from GetStringFromKeys pass straight to the caller. The getter catches
        /// nothing and adds only the disposal that the using block provides.
        /// </summary>
        public bool IsSphere_Red_5
        {
            get
            {
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "Sphere_Red_5";
                }
            }
        }
       
       
        /// <summary>
        /// For "Sphere_Red_6", this is true while IsSphere_Blue_6, IsSphere_Bronze_6 and
        /// IsSphere_Green_6 are false.
        /// </summary>
        public bool IsSphere_Red_6
        {
            get
            {
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "Sphere_Red_6";
                }
            }
        }
       
       
        /// <summary>
        /// The key "Sphere_Red_7" gives true. "Sphere_Red_17" is not an exact match and gives
        /// false.
        /// </summary>
        public bool IsSphere_Red_7
        {
            get
            {
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "Sphere_Red_7";
                }
            }
        }
       
       
        /// <summary>
        /// With the key "Sphere_Red_9", the getter opens its transaction, reads "Sphere_Red_9",
        /// finds it unequal to "Sphere_Red_8", disposes the transaction and returns false.
        /// </summary>
        public bool IsSphere_Red_8
        {
            get
            {
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "Sphere_Red_8";
                }
            }
        }
       
       
        /// <summary>
        /// All twelve characters of "Sphere_Red_9" must match, so a shorter "Sphere_Red_" gives
        /// false.
        /// </summary>
        public bool IsSphere_Red_9
        {
            get
            {
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "Sphere_Red_9";
                }
            }
        }
       
       
        /// <summary>
        /// This is the last of the sphere properties. The square series below uses the same test
        /// with a "Square_" prefix in place of "Sphere_".
        /// </summary>
        public bool IsSphere_Red_Level
        {
            get
            {
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "Sphere_Red_Level";
                }
            }
        }
       
       
        /// <summary>
        /// Matches "Square_Blue_1" only. The sphere key with the same colour and number,
        /// "Sphere_Blue_1", gives false here.
        /// </summary>
        public bool IsSquare_Blue_1
        {
            get
            {
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "Square_Blue_1";
                }
            }
        }
       
       
        /// <summary>
        /// A key of "Square_Blue_10" is true here and false for IsSquare_Blue_1.
        /// </summary>
        public bool IsSquare_Blue_10
        {
            get
            {
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "Square_Blue_10";
                }
            }
        }
       
       
        /// <summary>
        /// Case matters here as in the other properties, so "square_Blue_2" with a lowercase s
        /// returns false.
        /// </summary>
        public bool IsSquare_Blue_2
        {
            get
            {
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "Square_Blue_2";
                }
            }
        }
       
       
        /// <summary>
        /// Each access disposes its transaction before the bool reaches the caller, so keeping the
        /// result does not keep a transaction open.
        /// </summary>
        public bool IsSquare_Blue_3
        {
            get
            {
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "Square_Blue_3";
                }
            }
        }
       
       
        /// <summary>
        /// For a node keyed "Square_Blue_4", IsSquare_Blue_Level is false. The level key is a
        /// separate literal, not a range that covers the numbers.
        /// </summary>
        public bool IsSquare_Blue_4
        {
            get
            {
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "Square_Blue_4";
                }
            }
        }
       
       
        /// <summary>
        /// Length alone separates "Square_Blue_5" from "Square_Blue_50", because string equality
        /// returns false when the lengths differ.
        /// </summary>
        public bool IsSquare_Blue_5
        {
            get
            {
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "Square_Blue_5";
                }
            }
        }
       
       
        /// <summary>
        /// A transaction the caller already holds is not reused. This getter still opens its own on
        /// typedRuleSet.WritableNodeSet.NodeSet.
        /// </summary>
        public bool IsSquare_Blue_6
        {
            get
            {
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "Square_Blue_6";
                }
            }
        }
       
       
        public bool IsSquare_Blue_7
        {
            get
            {
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "Square_Blue_7";
                }
            }
        }
       
       
        /// <summary>
        /// The key "Square_Blue_8" gives true, and "Square_Blue_8_" with a trailing underscore
        /// gives false.
        /// </summary>
        public bool IsSquare_Blue_8
        {
            get
            {
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "Square_Blue_8";
                }
            }
        }
       
       
        public bool IsSquare_Blue_9
        {
            get
            {
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "Square_Blue_9";
                }
            }
        }
       
       
        /// <summary>
        /// True only for "Square_Blue_Level". No numbered blue square key satisfies it.
        /// </summary>
        public bool IsSquare_Blue_Level
        {
            get
            {
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "Square_Blue_Level";
                }
            }
        }
       
       
        /// <summary>
        /// As with the bronze sphere keys, "Square_Bronze_10" does not match this single-digit
        /// literal.
        /// </summary>
        public bool IsSquare_Bronze_1
        {
            get
            {
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "Square_Bronze_1";
                }
            }
        }
       
       
        /// <summary>
        /// Requires the full sixteen-character "Square_Bronze_10".
        /// </summary>
        public bool IsSquare_Bronze_10
        {
            get
            {
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "Square_Bronze_10";
                }
            }
        }
       
       
        public bool IsSquare_Bronze_2
        {
            get
            {
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "Square_Bronze_2";
                }
            }
        }
       
       
        /// <summary>
        /// A bronze key with the other shape, "Sphere_Bronze_3", gives false here and true for
        /// IsSphere_Bronze_3.
        /// </summary>
        public bool IsSquare_Bronze_3
        {
            get
            {
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "Square_Bronze_3";
                }
            }
        }
       
       
        public bool IsSquare_Bronze_4
        {
            get
            {
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "Square_Bronze_4";
                }
            }
        }
       
       
        /// <summary>
        /// Repeated reads on an unchanged node return the same value, since the only input is the
        /// node's key string.
        /// </summary>
        public bool IsSquare_Bronze_5
        {
            get
            {
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "Square_Bronze_5";
                }
            }
        }
       
       
        public bool IsSquare_Bronze_6
        {
            get
            {
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "Square_Bronze_6";
                }
            }
        }
       
       
        /// <summary>
        /// An unmatched key makes this return false. From this property alone, a caller cannot tell
        /// whether the key belongs to another bronze square or to none at all.
        /// </summary>
        public bool IsSquare_Bronze_7
        {
            get
            {
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "Square_Bronze_7";
                }
            }
        }
       
       
        public bool IsSquare_Bronze_8
        {
            get
            {
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "Square_Bronze_8";
                }
            }
        }
       
       
        /// <summary>
        /// With the key "Square_Bronze_9", the read and the comparison both happen inside the
        /// transaction, the strings are equal, and true is returned after disposal.
        /// </summary>
        public bool IsSquare_Bronze_9
        {
            get
            {
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "Square_Bronze_9";
                }
            }
        }
       
       
        /// <summary>
        /// For a node keyed "Square_Bronze_Level", this is the only bronze square property that
        /// returns true.
        /// </summary>
        public bool IsSquare_Bronze_Level
        {
            get
            {
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "Square_Bronze_Level";
                }
            }
        }
       
       
        /// <summary>
        /// Green squares here cover _1, _10, _2 and _3, so a "Square_Green_4" key matches none of
        /// the properties in this file.
        /// </summary>
        public bool IsSquare_Green_1
        {
            get
            {
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "Square_Green_1";
                }
            }
        }
       
       
        /// <summary>
        /// True for "Square_Green_10". IsSquare_Green_1 is false for that same key.
        /// </summary>
        public bool IsSquare_Green_10
        {
            get
            {
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "Square_Green_10";
                }
            }
        }
       
       
        /// <summary>
        /// For the key "Square_Green_3" this is false, while the property that follows returns
        /// true.
        /// </summary>
        public bool IsSquare_Green_2
        {
            get
            {
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "Square_Green_2";
                }
            }
        }
       
       
        /// <summary>
        /// This is the last property. The key "Square_Green_3" makes it true, and any other string,
        /// including "Square_Green_30", makes it false.
        /// </summary>
        public bool IsSquare_Green_3
        {
            get
            {
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "Square_Green_3";
                }
            }
        }

    }
}
