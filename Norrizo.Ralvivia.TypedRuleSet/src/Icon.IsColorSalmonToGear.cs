/*
 * Answers, for one stored node, whether its key string equals one fixed name. There is one boolean
 * property per name: colour names first, then several configuration and field names, then icon
 * names. Every getter takes the same path. It opens a read transaction on
 * typedRuleSet.WritableNodeSet.NodeSet, asks Node.GetStringFromKeys for the string inside that
 * transaction, compares it with its literal by exact equality and disposes the transaction before
 * returning. The getters keep no state of their own. Every literal is distinct, so for any one
 * stored name at most one of these properties is true.
 */
using ReadableUsableTransaction = Norrizo.Ralvivia.Data.ReadableUsableTransaction;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.TypedRuleSet
{
    public partial class Icon : __TypedRuleSetObject
    {
        /// <summary>
        /// Each Is* property opens its own read transaction, reads the node's key string and
        /// compares it with one fixed name. The transaction is disposed before the result is
        /// returned, so nothing from the store is held between calls. Checking several names in a
        /// row therefore opens one transaction per check. A caller that tests many names should
        /// read the string once rather than chain these properties.
        /// </summary>
        public bool IsColor_Salmon
        {
            // This is a getter rather than a cached field, so the result is worked out again on
            // every read. It follows any change to the node's stored name made between two reads.
            get
            {
                // The transaction is built on typedRuleSet.WritableNodeSet.NodeSet. So
                // typedRuleSet, its WritableNodeSet and that NodeSet must all be set before any of
                // these getters is read, or the chain fails before the comparison runs.
                using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    // The == operator on strings is an ordinal, case-sensitive comparison. So
                    // "color_salmon" or "Color_Salmon " with a trailing space gives false. A null
                    // result from GetStringFromKeys also gives false rather than throwing. These
                    // are the only cases where an entry without exactly this text is reported as
                    // false instead of failing.
                    return Node.GetStringFromKeys(transaction) == "Color_Salmon";
                }
            }
        }

        /// <summary>
        /// Same pattern as IsColor_Salmon, with the literal "Color_SandyBrown". The property name
        /// and the literal must be kept in step by hand when either is renamed.
        /// </summary>
        public bool IsColor_SandyBrown
        {
            // Nothing links the answers of two reads of this property. A name that changes between
            // them can give true and then false.
            get
            {
                // The using block calls Dispose even when GetStringFromKeys throws, so a failed
                // lookup still closes the transaction before the exception leaves the getter.
                using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    // The return value is computed inside the block. The comparison therefore
                    // finishes while the transaction is still open, and disposal runs only once
                    // the bool is ready. For a node named "Color_SandyBrown" this gives true, and
                    // for "Color_Salmon" it gives false.
                    return Node.GetStringFromKeys(transaction) == "Color_SandyBrown";
                }
            }
        }

        /// <summary>
        /// IsColor_SeaGreen and IsColor_SeaShell share the start "Color_Sea" but compare whole
        /// strings, so a node can satisfy at most one of the pair.
        /// </summary>
        public bool IsColor_SeaGreen
        {
            get
            {
                // Each getter builds a new transaction from the same expression. No open
                // transaction can be passed in, so these properties never share one with a caller.
                using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    // Ordinal equality means "Color_Seagreen", with a lower-case g, gives false
                    // here.
                    return Node.GetStringFromKeys(transaction) == "Color_SeaGreen";
                }
            }
        }

        /// <summary>
        /// The transaction opened by IsColor_SeaGreen is disposed before that getter returns.
        /// Reading IsColor_SeaGreen and then this property opens two transactions one after the
        /// other, and they never overlap.
        /// </summary>
        public bool IsColor_SeaShell
        {
            get
            {
                using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "Color_SeaShell";
                }
            }
        }

        public bool IsColor_Sienna
        {
            get
            {
                using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    // "Color_Sienna" differs from every other literal here. When this returns
                    // true, every other Is* property on the same object reads false for that same
                    // stored name.
                    return Node.GetStringFromKeys(transaction) == "Color_Sienna";
                }
            }
        }

        public bool IsColor_SkyBlue
        {
            get
            {
                // typedRuleSet.WritableNodeSet.NodeSet is evaluated again on every call. If that
                // chain yields a different node set on a later call, later getters read from that
                // node set instead.
                using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "Color_SkyBlue";
                }
            }
        }

        public bool IsColor_SlateBlue
        {
            get
            {
                using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "Color_SlateBlue";
                }
            }
        }

        /// <summary>
        /// IsColor_SlateGray and IsColor_SlateBlue differ only after "Color_Slate". Equality
        /// compares every character, so "Color_SlateGrey" spelled with an e matches neither.
        /// </summary>
        public bool IsColor_SlateGray
        {
            get
            {
                using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "Color_SlateGray";
                }
            }
        }

        /// <summary>
        /// The match is on the whole string, not a prefix. So IsColor_Snow is false for an entry
        /// named "Color_SnowWhite", and IsColor_White is false for "Color_WhiteSmoke".
        /// </summary>
        public bool IsColor_Snow
        {
            get
            {
                using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "Color_Snow";
                }
            }
        }

        public bool IsColor_SpringGreen
        {
            get
            {
                using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "Color_SpringGreen";
                }
            }
        }

        public bool IsColor_SteelBlue
        {
            get
            {
                // Only the text returned by GetStringFromKeys is compared. No other data on the
                // node has any part in the result.
                using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "Color_SteelBlue";
                }
            }
        }

        public bool IsColor_Tan
        {
            get
            {
                using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "Color_Tan";
                }
            }
        }

        public bool IsColor_Thistle
        {
            get
            {
                using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "Color_Thistle";
                }
            }
        }

        public bool IsColor_Tomato
        {
            get
            {
                // The using statement guards only a transaction that was actually created. If the
                // constructor throws, no transaction exists to dispose and the exception passes
                // straight out of this getter.
                using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "Color_Tomato";
                }
            }
        }

        public bool IsColor_Turquoise
        {
            get
            {
                using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "Color_Turquoise";
                }
            }
        }

        /// <summary>
        /// IsColor_Violet and IsColor_VioletRed test different exact strings. At most one of them
        /// can be true for a given entry.
        /// </summary>
        public bool IsColor_Violet
        {
            get
            {
                using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "Color_Violet";
                }
            }
        }

        public bool IsColor_VioletRed
        {
            get
            {
                using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "Color_VioletRed";
                }
            }
        }

        public bool IsColor_Wheat
        {
            get
            {
                using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    // For a node named "Color_Wheat", reading IsColor_White and then IsColor_Wheat
                    // does two lookups and returns false, then true.
                    return Node.GetStringFromKeys(transaction) == "Color_Wheat";
                }
            }
        }

        public bool IsColor_White
        {
            get
            {
                using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "Color_White";
                }
            }
        }

        public bool IsColor_WhiteSmoke
        {
            get
            {
                using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "Color_WhiteSmoke";
                }
            }
        }

        /// <summary>
        /// IsColor_Yellow is false for "Color_YellowGreen" because the comparison is exact
        /// equality.
        /// </summary>
        public bool IsColor_Yellow
        {
            get
            {
                using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "Color_Yellow";
                }
            }
        }

        public bool IsColor_YellowGreen
        {
            get
            {
                using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    // This is the reverse of IsColor_Yellow. A stored "Color_Yellow" gives false
                    // here because it is shorter than the literal, and string equality needs equal
                    // lengths before any characters match.
                    return Node.GetStringFromKeys(transaction) == "Color_YellowGreen";
                }
            }
        }

        /// <summary>
        /// From here on the names have no "Color_" prefix. A "Column" entry is not a colour name,
        /// and IsColumn is false for "ConfigColumn" or "ContributorNodeColumn".
        /// </summary>
        public bool IsColumn
        {
            get
            {
                using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "Column";
                }
            }
        }

        /// <summary>
        /// The Conditional* checks each need the full name. "Conditional" alone matches none of
        /// them.
        /// </summary>
        public bool IsConditionalDisplaying
        {
            get
            {
                using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "ConditionalDisplaying";
                }
            }
        }

        public bool IsConditionalNodeIcon
        {
            get
            {
                using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    // ConditionalNodeIcon and ConditionalNodeLabelStyle share the start
                    // "ConditionalNode". Each needs its whole literal, so a node named
                    // "ConditionalNode" makes both false.
                    return Node.GetStringFromKeys(transaction) == "ConditionalNodeIcon";
                }
            }
        }

        public bool IsConditionalNodeLabelStyle
        {
            get
            {
                using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "ConditionalNodeLabelStyle";
                }
            }
        }

        public bool IsConditionalTextStyle
        {
            get
            {
                using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "ConditionalTextStyle";
                }
            }
        }

        public bool IsConfigColumn
        {
            get
            {
                using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    // ConfigColumn and ConfigView are separate names. A node named just "Config"
                    // makes both false.
                    return Node.GetStringFromKeys(transaction) == "ConfigColumn";
                }
            }
        }

        public bool IsConfigView
        {
            get
            {
                using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "ConfigView";
                }
            }
        }

        public bool IsContributorNodeColumn
        {
            get
            {
                using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "ContributorNodeColumn";
                }
            }
        }

        public bool IsDataSupervisor
        {
            get
            {
                using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "DataSupervisor";
                }
            }
        }

        public bool IsDateTimeField
        {
            get
            {
                using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    // Code that loops over many nodes and tests many properties pays for one
                    // transaction and one key lookup per node per property.
                    return Node.GetStringFromKeys(transaction) == "DateTimeField";
                }
            }
        }

        /// <summary>
        /// The icon-name checks use the bare name with no prefix. IsAdd is true only for exactly
        /// "Add".
        /// </summary>
        public bool IsAdd
        {
            get
            {
                using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "Add";
                }
            }
        }

        public bool IsAttach
        {
            get
            {
                using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "Attach";
                }
            }
        }

        public bool IsBank
        {
            get
            {
                using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "Bank";
                }
            }
        }

        public bool IsBarcode
        {
            get
            {
                using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "Barcode";
                }
            }
        }

        public bool IsBinoculars
        {
            get
            {
                using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "Binoculars";
                }
            }
        }

        public bool IsBook
        {
            get
            {
                using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    // This is not a prefix check either. "Bookmark" or "Books" give false here.
                    return Node.GetStringFromKeys(transaction) == "Book";
                }
            }
        }

        public bool IsBriefcase
        {
            get
            {
                using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "Briefcase";
                }
            }
        }

        public bool IsCabinet
        {
            get
            {
                using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "Cabinet";
                }
            }
        }

        public bool IsCalculator
        {
            get
            {
                using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    // Calculator and Calendar share the start "Cal". The full comparison keeps a
                    // node named "Calculator" from making IsCalendar true, and the other way
                    // round.
                    return Node.GetStringFromKeys(transaction) == "Calculator";
                }
            }
        }

        /// <summary>
        /// IsCalendar, IsCalendarMonth and IsCalendarYear are exclusive. "CalendarMonth" does not
        /// make IsCalendar true.
        /// </summary>
        public bool IsCalendar
        {
            get
            {
                using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "Calendar";
                }
            }
        }

        public bool IsCalendarMonth
        {
            get
            {
                using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "CalendarMonth";
                }
            }
        }

        public bool IsCalendarYear
        {
            get
            {
                using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "CalendarYear";
                }
            }
        }

        public bool IsCancel
        {
            get
            {
                using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    // Cancel and Close are separate icon names with no grouping between them. Code
                    // that treats both alike has to test both properties.
                    return Node.GetStringFromKeys(transaction) == "Cancel";
                }
            }
        }

        public bool IsCaution
        {
            get
            {
                using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "Caution";
                }
            }
        }

        public bool IsChat
        {
            get
            {
                using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "Chat";
                }
            }
        }

        public bool IsClock
        {
            get
            {
                using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "Clock";
                }
            }
        }

        /// <summary>
        /// IsClose matches only "Close", and IsClose_2 matches only "Close_2". The suffix is part
        /// of the stored name, so these are two separate entries.
        /// </summary>
        public bool IsClose
        {
            get
            {
                using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "Close";
                }
            }
        }

        public bool IsClose_2
        {
            get
            {
                using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "Close_2";
                }
            }
        }

        public bool IsCompany
        {
            get
            {
                using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "Company";
                }
            }
        }

        public bool IsConciliation
        {
            get
            {
                using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "Conciliation";
                }
            }
        }

        public bool IsContract
        {
            get
            {
                using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "Contract";
                }
            }
        }

        public bool IsCopy
        {
            get
            {
                using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    // A stored "copy" in lower case gives false. Only the exact capitalisation
                    // "Copy" matches.
                    return Node.GetStringFromKeys(transaction) == "Copy";
                }
            }
        }

        /// <summary>
        /// The Currency_* names use a lower-case word after the underscore. "Currency_Dollar" with
        /// a capital D would not match, because the comparison is case-sensitive.
        /// </summary>
        public bool IsCurrency_dollar
        {
            get
            {
                using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "Currency_dollar";
                }
            }
        }

        public bool IsCurrency_euro
        {
            get
            {
                using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    // Like the other Currency_ checks, this one compares the whole literal,
                    // lower-case word included. A stored "Currency_" on its own matches none of
                    // them.
                    return Node.GetStringFromKeys(transaction) == "Currency_euro";
                }
            }
        }

        public bool IsCurrency_percent
        {
            get
            {
                using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "Currency_percent";
                }
            }
        }

        public bool IsCurrency_pound
        {
            get
            {
                using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "Currency_pound";
                }
            }
        }

        public bool IsCurrency_yen
        {
            get
            {
                using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "Currency_yen";
                }
            }
        }

        public bool IsDatabase
        {
            get
            {
                using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    // Database and DataSupervisor both start with "Data" but differ after it, so
                    // each is true only for its own full name.
                    return Node.GetStringFromKeys(transaction) == "Database";
                }
            }
        }

        public bool IsDiskette
        {
            get
            {
                using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "Diskette";
                }
            }
        }

        public bool IsDocument
        {
            get
            {
                using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "Document";
                }
            }
        }

        public bool IsDoor
        {
            get
            {
                using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "Door";
                }
            }
        }

        public bool IsFiles
        {
            get
            {
                using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    // A stored "File" gives false, because the literal is "Files" with the s.
                    return Node.GetStringFromKeys(transaction) == "Files";
                }
            }
        }

        public bool IsFirewall
        {
            get
            {
                using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    // Firewall and First share the start "Fir". A node named either one makes
                    // exactly one of the two true.
                    return Node.GetStringFromKeys(transaction) == "Firewall";
                }
            }
        }

        /// <summary>
        /// All properties are read-only. They only inspect the stored name and never change the
        /// node or the store, so calling them in any order gives the same answers while no writer
        /// changes the entry.
        /// </summary>
        public bool IsFirst
        {
            get
            {
                using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "First";
                }
            }
        }

        public bool IsFolder
        {
            get
            {
                using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "Folder";
                }
            }
        }

        public bool IsForward
        {
            get
            {
                using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    // "Forward" is the whole literal, so "Forwarded" or "Forward_2" give false. A
                    // suffixed name is only recognised where it has its own getter, as Close_2
                    // does.
                    return Node.GetStringFromKeys(transaction) == "Forward";
                }
            }
        }

        public bool IsGames
        {
            get
            {
                using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "Games";
                }
            }
        }

        public bool IsGear
        {
            get
            {
                using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    // If no getter in this class returns true, the stored name is not one of these
                    // literals. The properties give no other hint of what that name is.
                    return Node.GetStringFromKeys(transaction) == "Gear";
                }
            }
        }
    }
}
