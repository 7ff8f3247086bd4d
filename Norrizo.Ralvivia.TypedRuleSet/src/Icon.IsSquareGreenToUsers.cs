/*
 * Reports whether one Icon's node resolves to a given key string, with one read-only boolean
 * property per string. Every getter follows the same path: it opens a
 * Data.ReadableUsableTransaction over typedRuleSet.WritableNodeSet.NodeSet, passes that
 * transaction to Node.GetStringFromKeys, compares the result with a fixed literal, and disposes
 * the transaction when the using block ends. No fields are kept between calls, so each property
 * read does its own lookup and the properties can be read in any order. Within this file the
 * literals all differ, so for one key string at most one of these properties returns true.
 */
namespace Norrizo.Ralvivia.TypedRuleSet
{
	using System.Collections.Concurrent;
	using Norrizo.Ralvivia;
	using Data = Norrizo.Ralvivia.Data;
	using Threads = Norrizo.Ralvivia.Multithreading;
	
	public partial class Icon: __TypedRuleSetObject
	{
		
		/// <summary>
		/// True only when the key string is exactly "Square_Green_4". The == comparison is ordinal
		/// and case-sensitive, so "square_green_4", or "Square_Green_4 " with a trailing space,
		/// gives false.
		/// </summary>
		public bool IsSquare_Green_4
		{
			// Each read builds a new transaction rather than sharing one. Reading IsSquare_Green_4
			// and then IsSquare_Green_5 therefore calls GetStringFromKeys twice over the node set.
			get
			{
				// If typedRuleSet or its WritableNodeSet is null when this runs, a
				// NullReferenceException is thrown before any lookup. The using block disposes the
				// transaction even when GetStringFromKeys throws.
				using (Data.ReadableUsableTransaction transaction = new Data.ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					// The key string is fetched and compared while the transaction is still open.
					// If GetStringFromKeys returns null, == gives false rather than throwing.
					return Node.GetStringFromKeys(transaction) == "Square_Green_4";
				}
			}
		}
		
		/// <summary>
		/// Differs from IsSquare_Green_4 only in its literal. A key string of "Square_Green_5"
		/// makes this true and every other property in this file false.
		/// </summary>
		public bool IsSquare_Green_5
		{
			get
			{
				using (Data.ReadableUsableTransaction transaction = new Data.ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(transaction) == "Square_Green_5";
				}
			}
		}
		
		/// <summary>
		/// The digit is part of the literal and is not parsed. "Square_Green_06" matches neither
		/// this property nor any other property here.
		/// </summary>
		public bool IsSquare_Green_6
		{
			get
			{
				using (Data.ReadableUsableTransaction transaction = new Data.ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(transaction) == "Square_Green_6";
				}
			}
		}
		
		/// <summary>
		/// A key string of "Square_Green_7" matches here, and "Square_Green_07" does not.
		/// </summary>
		public bool IsSquare_Green_7
		{
			get
			{
				using (Data.ReadableUsableTransaction transaction = new Data.ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(transaction) == "Square_Green_7";
				}
			}
		}
		
		/// <summary>
		/// Like the other numbered green squares, this tests for one exact string and no range.
		/// IsSquare_Green_8 says nothing about whether the number is above or below 7.
		/// </summary>
		public bool IsSquare_Green_8
		{
			get
			{
				using (Data.ReadableUsableTransaction transaction = new Data.ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(transaction) == "Square_Green_8";
				}
			}
		}
		
		/// <summary>
		/// True for "Square_Green_9" only. The Square_Green checks end here, so "Square_Green_10"
		/// returns false from every property in this file.
		/// </summary>
		public bool IsSquare_Green_9
		{
			get
			{
				using (Data.ReadableUsableTransaction transaction = new Data.ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(transaction) == "Square_Green_9";
				}
			}
		}
		
		/// <summary>
		/// Matches "Square_Green_Level" as a whole string, not as a prefix. "Square_Green_Level_2"
		/// gives false, and so does "Square_Green".
		/// </summary>
		public bool IsSquare_Green_Level
		{
			get
			{
				using (Data.ReadableUsableTransaction transaction = new Data.ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(transaction) == "Square_Green_Level";
				}
			}
		}
		
		/// <summary>
		/// Matching is exact, so a node keyed "Square_Grey_Level" makes this false and
		/// IsSquare_Grey_Level true. The shorter name is not treated as a group that covers the
		/// longer one.
		/// </summary>
		public bool IsSquare_Grey
		{
			get
			{
				using (Data.ReadableUsableTransaction transaction = new Data.ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(transaction) == "Square_Grey";
				}
			}
		}
		
		/// <summary>
		/// True only for "Square_Grey_Level"; "Square_Grey" alone does not satisfy it.
		/// </summary>
		public bool IsSquare_Grey_Level
		{
			get
			{
				using (Data.ReadableUsableTransaction transaction = new Data.ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(transaction) == "Square_Grey_Level";
				}
			}
		}
		
		/// <summary>
		/// Because the whole string is compared, this stays false for "Square_Red_10".
		/// IsSquare_Red_1 and IsSquare_Red_10 can never both be true for one key string.
		/// </summary>
		public bool IsSquare_Red_1
		{
			get
			{
				using (Data.ReadableUsableTransaction transaction = new Data.ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(transaction) == "Square_Red_1";
				}
			}
		}
		
		/// <summary>
		/// "Square_Red_10" matches here. "Square_Red_010" matches neither this property nor any
		/// other in the file, because numbers are compared as text.
		/// </summary>
		public bool IsSquare_Red_10
		{
			get
			{
				using (Data.ReadableUsableTransaction transaction = new Data.ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(transaction) == "Square_Red_10";
				}
			}
		}
		
		/// <summary>
		/// True for "Square_Red_2" only. The red and green numbered checks are separate, so
		/// "Square_Green_2" gives false here.
		/// </summary>
		public bool IsSquare_Red_2
		{
			get
			{
				using (Data.ReadableUsableTransaction transaction = new Data.ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(transaction) == "Square_Red_2";
				}
			}
		}
		
		public bool IsSquare_Red_3
		{
			get
			{
				using (Data.ReadableUsableTransaction transaction = new Data.ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(transaction) == "Square_Red_3";
				}
			}
		}
		
		public bool IsSquare_Red_4
		{
			get
			{
				using (Data.ReadableUsableTransaction transaction = new Data.ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(transaction) == "Square_Red_4";
				}
			}
		}
		
		public bool IsSquare_Red_5
		{
			get
			{
				using (Data.ReadableUsableTransaction transaction = new Data.ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(transaction) == "Square_Red_5";
				}
			}
		}
		
		/// <summary>
		/// The red literals follow the colour with an underscore and a number, e.g. "Square_Red_6".
		/// "Square_Red6" with no underscore gives false.
		/// </summary>
		public bool IsSquare_Red_6
		{
			get
			{
				using (Data.ReadableUsableTransaction transaction = new Data.ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(transaction) == "Square_Red_6";
				}
			}
		}
		
		public bool IsSquare_Red_7
		{
			get
			{
				using (Data.ReadableUsableTransaction transaction = new Data.ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(transaction) == "Square_Red_7";
				}
			}
		}
		
		public bool IsSquare_Red_8
		{
			get
			{
				using (Data.ReadableUsableTransaction transaction = new Data.ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(transaction) == "Square_Red_8";
				}
			}
		}
		
		public bool IsSquare_Red_9
		{
			get
			{
				using (Data.ReadableUsableTransaction transaction = new Data.ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(transaction) == "Square_Red_9";
				}
			}
		}
		
		/// <summary>
		/// Matches "Square_Red_Level" exactly. It does not become true for any of the numbered
		/// Square_Red strings.
		/// </summary>
		public bool IsSquare_Red_Level
		{
			get
			{
				using (Data.ReadableUsableTransaction transaction = new Data.ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(transaction) == "Square_Red_Level";
				}
			}
		}
		
		/// <summary>
		/// A single-word literal; "Stars" or "star" gives false because the comparison is exact and
		/// case-sensitive.
		/// </summary>
		public bool IsStar
		{
			get
			{
				using (Data.ReadableUsableTransaction transaction = new Data.ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(transaction) == "Star";
				}
			}
		}
		
		/// <summary>
		/// True only when the key string is "Statistic"; "Statistics" gives false.
		/// </summary>
		public bool IsStatistic
		{
			get
			{
				using (Data.ReadableUsableTransaction transaction = new Data.ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(transaction) == "Statistic";
				}
			}
		}
		
		public bool IsStop
		{
			get
			{
				using (Data.ReadableUsableTransaction transaction = new Data.ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					// The getter opens and closes its transaction on every read, so polling IsStop
					// in a loop repeats the full lookup each time.
					return Node.GetStringFromKeys(transaction) == "Stop";
				}
			}
		}
		
		public bool IsSystem
		{
			get
			{
				using (Data.ReadableUsableTransaction transaction = new Data.ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					// Compared as text, so "SYSTEM" or "system" gives false.
					return Node.GetStringFromKeys(transaction) == "System";
				}
			}
		}
		
		public bool IsTelephone
		{
			get
			{
				using (Data.ReadableUsableTransaction transaction = new Data.ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(transaction) == "Telephone";
				}
			}
		}
		
		/// <summary>
		/// The underscore is part of the literal. "Text Bubble" with a space, or "TextBubble",
		/// gives false.
		/// </summary>
		public bool IsText_Bubble
		{
			get
			{
				using (Data.ReadableUsableTransaction transaction = new Data.ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(transaction) == "Text_Bubble";
				}
			}
		}
		
		public bool IsTrash
		{
			get
			{
				using (Data.ReadableUsableTransaction transaction = new Data.ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(transaction) == "Trash";
				}
			}
		}
		
		/// <summary>
		/// Each triangle property tests one colour. A key string of "Triangle_Blue" makes this true
		/// and the other Triangle_ properties false.
		/// </summary>
		public bool IsTriangle_Blue
		{
			get
			{
				using (Data.ReadableUsableTransaction transaction = new Data.ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(transaction) == "Triangle_Blue";
				}
			}
		}
		
		public bool IsTriangle_Green
		{
			get
			{
				using (Data.ReadableUsableTransaction transaction = new Data.ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(transaction) == "Triangle_Green";
				}
			}
		}
		
		/// <summary>
		/// True for "Triangle_Orange" only; "Triangle_orange" fails the case-sensitive comparison.
		/// </summary>
		public bool IsTriangle_Orange
		{
			get
			{
				using (Data.ReadableUsableTransaction transaction = new Data.ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(transaction) == "Triangle_Orange";
				}
			}
		}
		
		public bool IsTriangle_Pink
		{
			get
			{
				using (Data.ReadableUsableTransaction transaction = new Data.ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(transaction) == "Triangle_Pink";
				}
			}
		}
		
		public bool IsTriangle_Purple
		{
			get
			{
				using (Data.ReadableUsableTransaction transaction = new Data.ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(transaction) == "Triangle_Purple";
				}
			}
		}
		
		public bool IsTriangle_Red
		{
			get
			{
				using (Data.ReadableUsableTransaction transaction = new Data.ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(transaction) == "Triangle_Red";
				}
			}
		}
		
		/// <summary>
		/// "Triangle_Yellow" matches here. A bare "Triangle" matches no property in this file.
		/// </summary>
		public bool IsTriangle_Yellow
		{
			get
			{
				using (Data.ReadableUsableTransaction transaction = new Data.ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(transaction) == "Triangle_Yellow";
				}
			}
		}
		
		public bool IsUnlock
		{
			get
			{
				using (Data.ReadableUsableTransaction transaction = new Data.ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					// True only for "Unlock"; "Unlocked" or "unlock" gives false.
					return Node.GetStringFromKeys(transaction) == "Unlock";
				}
			}
		}
		
		/// <summary>
		/// False for "User_1_Fav", which has its own property below. For any one key string, at
		/// most one of IsUser_1 and IsUser_1_Fav can be true.
		/// </summary>
		public bool IsUser_1
		{
			get
			{
				using (Data.ReadableUsableTransaction transaction = new Data.ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(transaction) == "User_1";
				}
			}
		}
		
		/// <summary>
		/// The "_Fav" suffix must be present and spelled exactly. "User_1_fav" or "User_1Fav" gives
		/// false here and also false in IsUser_1.
		/// </summary>
		public bool IsUser_1_Fav
		{
			get
			{
				using (Data.ReadableUsableTransaction transaction = new Data.ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(transaction) == "User_1_Fav";
				}
			}
		}
		
		/// <summary>
		/// "User_10" does not contain "User_1" as a match, because == compares whole strings. Only
		/// IsUser_10 is true for that key.
		/// </summary>
		public bool IsUser_10
		{
			get
			{
				using (Data.ReadableUsableTransaction transaction = new Data.ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(transaction) == "User_10";
				}
			}
		}
		
		public bool IsUser_10_Fav
		{
			get
			{
				using (Data.ReadableUsableTransaction transaction = new Data.ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(transaction) == "User_10_Fav";
				}
			}
		}
		
		public bool IsUser_11
		{
			get
			{
				using (Data.ReadableUsableTransaction transaction = new Data.ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(transaction) == "User_11";
				}
			}
		}
		
		public bool IsUser_11_Fav
		{
			get
			{
				using (Data.ReadableUsableTransaction transaction = new Data.ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(transaction) == "User_11_Fav";
				}
			}
		}
		
		/// <summary>
		/// Numbers are compared as text. "User_12" matches here, and "User_012" matches no
		/// property.
		/// </summary>
		public bool IsUser_12
		{
			get
			{
				using (Data.ReadableUsableTransaction transaction = new Data.ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(transaction) == "User_12";
				}
			}
		}
		
		public bool IsUser_12_Fav
		{
			get
			{
				using (Data.ReadableUsableTransaction transaction = new Data.ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(transaction) == "User_12_Fav";
				}
			}
		}
		
		public bool IsUser_13
		{
			get
			{
				using (Data.ReadableUsableTransaction transaction = new Data.ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(transaction) == "User_13";
				}
			}
		}
		
		public bool IsUser_13_Fav
		{
			get
			{
				using (Data.ReadableUsableTransaction transaction = new Data.ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(transaction) == "User_13_Fav";
				}
			}
		}
		
		public bool IsUser_14
		{
			get
			{
				using (Data.ReadableUsableTransaction transaction = new Data.ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(transaction) == "User_14";
				}
			}
		}
		
		public bool IsUser_14_Fav
		{
			get
			{
				using (Data.ReadableUsableTransaction transaction = new Data.ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(transaction) == "User_14_Fav";
				}
			}
		}
		
		/// <summary>
		/// Checks the singular "User_" prefix. The plural "Users_2_Fav" is tested separately by
		/// IsUsers_2_Fav further down.
		/// </summary>
		public bool IsUser_2
		{
			get
			{
				using (Data.ReadableUsableTransaction transaction = new Data.ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(transaction) == "User_2";
				}
			}
		}
		
		public bool IsUser_2_Fav
		{
			get
			{
				using (Data.ReadableUsableTransaction transaction = new Data.ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(transaction) == "User_2_Fav";
				}
			}
		}
		
		public bool IsUser_3
		{
			get
			{
				using (Data.ReadableUsableTransaction transaction = new Data.ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(transaction) == "User_3";
				}
			}
		}
		
		public bool IsUser_3_Fav
		{
			get
			{
				using (Data.ReadableUsableTransaction transaction = new Data.ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(transaction) == "User_3_Fav";
				}
			}
		}
		
		public bool IsUser_4
		{
			get
			{
				using (Data.ReadableUsableTransaction transaction = new Data.ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(transaction) == "User_4";
				}
			}
		}
		
		public bool IsUser_4_Fav
		{
			get
			{
				using (Data.ReadableUsableTransaction transaction = new Data.ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(transaction) == "User_4_Fav";
				}
			}
		}
		
		/// <summary>
		/// True only for "User_5_Fav". The literal must match character for character, including
		/// both underscores.
		/// </summary>
		public bool IsUser_5_Fav
		{
			get
			{
				using (Data.ReadableUsableTransaction transaction = new Data.ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(transaction) == "User_5_Fav";
				}
			}
		}
		
		public bool IsUser_6
		{
			get
			{
				using (Data.ReadableUsableTransaction transaction = new Data.ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(transaction) == "User_6";
				}
			}
		}
		
		public bool IsUser_6_Fav
		{
			get
			{
				using (Data.ReadableUsableTransaction transaction = new Data.ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(transaction) == "User_6_Fav";
				}
			}
		}
		
		public bool IsUser_7
		{
			get
			{
				using (Data.ReadableUsableTransaction transaction = new Data.ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(transaction) == "User_7";
				}
			}
		}
		
		public bool IsUser_7_Fav
		{
			get
			{
				using (Data.ReadableUsableTransaction transaction = new Data.ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(transaction) == "User_7_Fav";
				}
			}
		}
		
		public bool IsUser_8
		{
			get
			{
				using (Data.ReadableUsableTransaction transaction = new Data.ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(transaction) == "User_8";
				}
			}
		}
		
		public bool IsUser_8_Fav
		{
			get
			{
				using (Data.ReadableUsableTransaction transaction = new Data.ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(transaction) == "User_8_Fav";
				}
			}
		}
		
		/// <summary>
		/// "User_9" matches here; "User_09" does not, so leading zeros must not be added when the
		/// key string is built.
		/// </summary>
		public bool IsUser_9
		{
			get
			{
				using (Data.ReadableUsableTransaction transaction = new Data.ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(transaction) == "User_9";
				}
			}
		}
		
		public bool IsUser_9_Fav
		{
			get
			{
				using (Data.ReadableUsableTransaction transaction = new Data.ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(transaction) == "User_9_Fav";
				}
			}
		}
		
		/// <summary>
		/// Checks "User15" with no underscore before the number, unlike the User_N properties
		/// above. A key string of "User_15" makes this false and matches no property in this file.
		/// </summary>
		public bool IsUser15
		{
			get
			{
				using (Data.ReadableUsableTransaction transaction = new Data.ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(transaction) == "User15";
				}
			}
		}
		
		/// <summary>
		/// The literal "User15Fav" has no underscores at all. "User15_Fav" and "User_15_Fav" both
		/// give false here.
		/// </summary>
		public bool IsUser15Fav
		{
			get
			{
				using (Data.ReadableUsableTransaction transaction = new Data.ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(transaction) == "User15Fav";
				}
			}
		}
		
		/// <summary>
		/// True for "UserList_Fav" only. "UserList" with no suffix matches no property in this
		/// file.
		/// </summary>
		public bool IsUserList_Fav
		{
			get
			{
				using (Data.ReadableUsableTransaction transaction = new Data.ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(transaction) == "UserList_Fav";
				}
			}
		}
		
		/// <summary>
		/// Uses the plural "Users" prefix, so it is independent of IsUser_2_Fav. "User_2_Fav" makes
		/// that property true and this one false, and "Users_2_Fav" does the reverse.
		/// </summary>
		public bool IsUsers_2_Fav
		{
			get
			{
				using (Data.ReadableUsableTransaction transaction = new Data.ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(transaction) == "Users_2_Fav";
				}
			}
		}
		
		/// <summary>
		/// "Users_3" and "User_3" are different strings here. Each makes only its own property
		/// true.
		/// </summary>
		public bool IsUsers_3
		{
			get
			{
				using (Data.ReadableUsableTransaction transaction = new Data.ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(transaction) == "Users_3";
				}
			}
		}
		
		/// <summary>
		/// True only for "Users_3_Fav". "Users_3" alone leaves this false and makes IsUsers_3 true.
		/// </summary>
		public bool IsUsers_3_Fav
		{
			get
			{
				using (Data.ReadableUsableTransaction transaction = new Data.ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(transaction) == "Users_3_Fav";
				}
			}
		}
		
		/// <summary>
		/// Matches "Users_4" exactly; the last two plural checks follow the same rule as the ones
		/// above.
		/// </summary>
		public bool IsUsers_4
		{
			get
			{
				using (Data.ReadableUsableTransaction transaction = new Data.ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(transaction) == "Users_4";
				}
			}
		}
		
		/// <summary>
		/// The last check in this file. A key string of "Users_4_Fav" makes only this property
		/// true, and IsUser_4_Fav and IsUsers_4 stay false.
		/// </summary>
		public bool IsUsers_4_Fav
		{
			get
			{
				using (Data.ReadableUsableTransaction transaction = new Data.ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(transaction) == "Users_4_Fav";
				}
			}
		}
	}
}
