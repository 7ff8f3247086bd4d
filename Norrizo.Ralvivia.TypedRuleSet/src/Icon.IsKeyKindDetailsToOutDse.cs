/*
 * Tests which key string the icon's node carries by comparing it with fixed names. Every property
 * here reads the same way. It opens a ReadableUsableTransaction on the node set reached through
 * typedRuleSet.WritableNodeSet and calls Node.GetStringFromKeys with that transaction. It then
 * returns whether the result equals one literal. The properties share no state beyond typedRuleSet
 * and Node, need no call order among themselves, and only read.
 */
using Norrizo.Ralvivia;
using ReadableUsableTransaction = Norrizo.Ralvivia.Data.ReadableUsableTransaction;

namespace Norrizo.Ralvivia.TypedRuleSet
{
	public partial class Icon : __TypedRuleSetObject
	{

		/// <summary>
		/// Each getter here has the same shape, and its literal is the property name with the "Is"
		/// prefix removed. To add another kind test, copy one getter and change both the name and
		/// the literal. Nothing in this part lists, registers or enumerates the properties, so a
		/// new one is found only by callers that name it.
		/// </summary>
		public bool IsKeyKindDetails
		{
			// There is no setter, so these properties can only report the node's key string, never
			// change it.
			get
			{
				// The using block disposes the transaction as soon as the getter returns, and also
				// when GetStringFromKeys throws, so no transaction outlives one property read.
				// Because it is built from typedRuleSet.WritableNodeSet.NodeSet, typedRuleSet and
				// its WritableNodeSet must already be set before any of these properties is read.
				using (ReadableUsableTransaction UsableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					// The key string is fetched inside the transaction because GetStringFromKeys
					// takes it as its argument. The comparison is evaluated before the using block
					// ends, so the returned bool does not depend on the transaction remaining open
					// afterwards.
					return Node.GetStringFromKeys(UsableTransaction)
					=="KeyKindDetails";
				}
			}
		}

		/// <summary>
		/// Nothing is cached. Reading IsKeyKindEvaluator twice opens two transactions and reads the
		/// key string twice, and a caller that tests many kinds in turn pays one transaction per
		/// property read.
		/// </summary>
		public bool IsKeyKindEvaluator
		{
			get
			{
				using (ReadableUsableTransaction UsableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					// If GetStringFromKeys returns a string, C#'s == compares ordinally and
					// case-sensitively. For example, "keykindevaluator" would leave this false,
					// and a null result gives false rather than an exception.
					return Node.GetStringFromKeys(UsableTransaction)
					=="KeyKindEvaluator";
				}
			}
		}

		/// <summary>
		/// Separate property reads each use their own transaction, so two reads in sequence do not
		/// share one. A caller that checks IsKeyKindOutDse and then IsOutDse gets two independent
		/// readings.
		/// </summary>
		public bool IsKeyKindOutDse
		{
			get
			{
				using (ReadableUsableTransaction UsableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					// The match covers the whole string, not a suffix. "KeyKindOutDse" satisfies
					// only this property, while "OutDse" satisfies only IsOutDse at the end, even
					// though this literal ends with that one.
					return Node.GetStringFromKeys(UsableTransaction)
					=="KeyKindOutDse";
				}
			}
		}

		public bool IsKeyKindParentColumn
		{
			get
			{
				using (ReadableUsableTransaction UsableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(UsableTransaction)
					=="KeyKindParentColumn";
				}
			}
		}

		/// <summary>
		/// All literals in this part are distinct, so for one key string at most one of these
		/// properties is true. A string matching none of them, such as an empty one, makes every
		/// property here false.
		/// </summary>
		public bool IsKeyKindsOfLinkKinds
		{
			get
			{
				using (ReadableUsableTransaction UsableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(UsableTransaction)
					=="KeyKindsOfLinkKinds";
				}
			}
		}

		/// <summary>
		/// "KeyParentNodeColumn" and "KeyKindParentColumn" above differ in more than one word, so
		/// each key string satisfies exactly one of the two, never both.
		/// </summary>
		public bool IsKeyParentNodeColumn
		{
			get
			{
				using (ReadableUsableTransaction UsableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(UsableTransaction)
					=="KeyParentNodeColumn";
				}
			}
		}

		public bool IsKeyUpdatingIncomingEvent
		{
			get
			{
				using (ReadableUsableTransaction UsableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(UsableTransaction)
					=="KeyUpdatingIncomingEvent";
				}
			}
		}

		public bool IsKeyUpdatingInDse
		{
			get
			{
				using (ReadableUsableTransaction UsableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(UsableTransaction)
					=="KeyUpdatingInDse";
				}
			}
		}

		/// <summary>
		/// "LinkBetweenCoreAndMode" and "LinkBetweenModeAndCore" further down use the same words in
		/// a different order. Each satisfies only its own property, since equality depends on the
		/// full character sequence.
		/// </summary>
		public bool IsLinkBetweenCoreAndMode
		{
			get
			{
				using (ReadableUsableTransaction UsableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(UsableTransaction)
					=="LinkBetweenCoreAndMode";
				}
			}
		}

		public bool IsLinkBetweenLoginAndAccess
		{
			get
			{
				using (ReadableUsableTransaction UsableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(UsableTransaction)
					=="LinkBetweenLoginAndAccess";
				}
			}
		}

		public bool IsLinkBetweenModeAndCore
		{
			get
			{
				using (ReadableUsableTransaction UsableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(UsableTransaction)
					=="LinkBetweenModeAndCore";
				}
			}
		}

		/// <summary>
		/// "LinkBetweenModeAndCore_MonoParent" satisfies only this property.
		/// IsLinkBetweenModeAndCore stays false for it because the longer literal is not equal to
		/// the shorter one it starts with.
		/// </summary>
		public bool IsLinkBetweenModeAndCore_MonoParent
		{
			get
			{
				using (ReadableUsableTransaction UsableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(UsableTransaction)
					=="LinkBetweenModeAndCore_MonoParent";
				}
			}
		}

		public bool IsLinkGuiVertex
		{
			get
			{
				using (ReadableUsableTransaction UsableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(UsableTransaction)
					=="LinkGuiVertex";
				}
			}
		}

		public bool IsLinkInsertingOutDse
		{
			get
			{
				using (ReadableUsableTransaction UsableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(UsableTransaction)
					=="LinkInsertingOutDse";
				}
			}
		}

		/// <summary>
		/// IsLinkKind is true only for exactly "LinkKind". Keys such as "LinkKind_Constrained",
		/// "LinkKind_dis" or "LinkKind_KeyKind" each satisfy their own property below and leave
		/// this one false.
		/// </summary>
		public bool IsLinkKind
		{
			get
			{
				using (ReadableUsableTransaction UsableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(UsableTransaction)
					=="LinkKind";
				}
			}
		}

		public bool IsLinkKind_Constrained
		{
			get
			{
				using (ReadableUsableTransaction UsableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(UsableTransaction)
					=="LinkKind_Constrained";
				}
			}
		}

		/// <summary>
		/// The "_dis" variants are literals of their own. "LinkKind_Constrained_dis" satisfies only
		/// this property, and neither IsLinkKind_Constrained nor IsLinkKind_dis.
		/// </summary>
		public bool IsLinkKind_Constrained_dis
		{
			get
			{
				using (ReadableUsableTransaction UsableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(UsableTransaction)
					=="LinkKind_Constrained_dis";
				}
			}
		}

		public bool IsLinkKind_dis
		{
			get
			{
				using (ReadableUsableTransaction UsableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(UsableTransaction)
					=="LinkKind_dis";
				}
			}
		}

		public bool IsLinkKind_KeyKind
		{
			get
			{
				using (ReadableUsableTransaction UsableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(UsableTransaction)
					=="LinkKind_KeyKind";
				}
			}
		}

		/// <summary>
		/// The underscore and word form matter here. "LinkKindConstraint" satisfies only this
		/// property, while "LinkKind_Constrained" satisfies only IsLinkKind_Constrained.
		/// </summary>
		public bool IsLinkKindConstraint
		{
			get
			{
				using (ReadableUsableTransaction UsableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(UsableTransaction)
					=="LinkKindConstraint";
				}
			}
		}

		/// <summary>
		/// "LinkKindKeyKinds" has no underscore, so it is matched here and not by
		/// IsLinkKind_KeyKind. The reverse holds for "LinkKind_KeyKind".
		/// </summary>
		public bool IsLinkKindKeyKinds
		{
			get
			{
				using (ReadableUsableTransaction UsableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(UsableTransaction)
					=="LinkKindKeyKinds";
				}
			}
		}

		public bool IsLinkModeCores
		{
			get
			{
				using (ReadableUsableTransaction UsableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(UsableTransaction)
					=="LinkModeCores";
				}
			}
		}

		public bool IsLinkOutDse
		{
			get
			{
				using (ReadableUsableTransaction UsableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(UsableTransaction)
					=="LinkOutDse";
				}
			}
		}

		public bool IsLinkUpdatingOutDse
		{
			get
			{
				using (ReadableUsableTransaction UsableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(UsableTransaction)
					=="LinkUpdatingOutDse";
				}
			}
		}

		public bool IsLinkView
		{
			get
			{
				using (ReadableUsableTransaction UsableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(UsableTransaction)
					=="LinkView";
				}
			}
		}

		public bool IsLinkWayVertex
		{
			get
			{
				using (ReadableUsableTransaction UsableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(UsableTransaction)
					=="LinkWayVertex";
				}
			}
		}

		/// <summary>
		/// IsLogin requires exactly "Login". The keys "Login_Logged" and "Login_WithoutAccess" make
		/// IsLogin false and set their own properties below instead.
		/// </summary>
		public bool IsLogin
		{
			get
			{
				using (ReadableUsableTransaction UsableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(UsableTransaction)
					=="Login";
				}
			}
		}

		public bool IsLogin_Logged
		{
			get
			{
				using (ReadableUsableTransaction UsableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(UsableTransaction)
					=="Login_Logged";
				}
			}
		}

		public bool IsLogin_WithoutAccess
		{
			get
			{
				using (ReadableUsableTransaction UsableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(UsableTransaction)
					=="Login_WithoutAccess";
				}
			}
		}

		public bool IsMailGroup
		{
			get
			{
				using (ReadableUsableTransaction UsableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(UsableTransaction)
					=="MailGroup";
				}
			}
		}

		public bool IsMailHeader
		{
			get
			{
				using (ReadableUsableTransaction UsableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(UsableTransaction)
					=="MailHeader";
				}
			}
		}

		public bool IsMailPerson
		{
			get
			{
				using (ReadableUsableTransaction UsableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(UsableTransaction)
					=="MailPerson";
				}
			}
		}

		/// <summary>
		/// "Mails" is matched whole. It does not satisfy IsMailGroup, IsMailHeader or IsMailPerson,
		/// and none of those literals satisfies this property.
		/// </summary>
		public bool IsMails
		{
			get
			{
				using (ReadableUsableTransaction UsableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(UsableTransaction)
					=="Mails";
				}
			}
		}

		public bool IsMandatoryOnlyKind
		{
			get
			{
				using (ReadableUsableTransaction UsableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(UsableTransaction)
					=="MandatoryOnlyKind";
				}
			}
		}

		public bool IsMandatoryOnlyKind_dis
		{
			get
			{
				using (ReadableUsableTransaction UsableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(UsableTransaction)
					=="MandatoryOnlyKind_dis";
				}
			}
		}

		public bool IsMessageOutDse
		{
			get
			{
				using (ReadableUsableTransaction UsableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(UsableTransaction)
					=="MessageOutDse";
				}
			}
		}

		/// <summary>
		/// The literal is "Modal_OnlyKind_dis", with an underscore after "Modal". A key written
		/// "ModalOnlyKind_dis" would match neither this property nor IsModalOnlyKind below.
		/// </summary>
		public bool IsModal_OnlyKind_dis
		{
			get
			{
				using (ReadableUsableTransaction UsableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(UsableTransaction)
					=="Modal_OnlyKind_dis";
				}
			}
		}

		public bool IsModalOnlyKind
		{
			get
			{
				using (ReadableUsableTransaction UsableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(UsableTransaction)
					=="ModalOnlyKind";
				}
			}
		}

		public bool IsModeGenesis
		{
			get
			{
				using (ReadableUsableTransaction UsableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(UsableTransaction)
					=="ModeGenesis";
				}
			}
		}

		public bool IsModePrefix
		{
			get
			{
				using (ReadableUsableTransaction UsableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(UsableTransaction)
					=="ModePrefix";
				}
			}
		}

		/// <summary>
		/// "MonoParentKind" and "MonoParentKind_dis" are matched separately. A caller wanting
		/// either one has to test both properties.
		/// </summary>
		public bool IsMonoParentKind
		{
			get
			{
				using (ReadableUsableTransaction UsableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(UsableTransaction)
					=="MonoParentKind";
				}
			}
		}

		public bool IsMonoParentKind_dis
		{
			get
			{
				using (ReadableUsableTransaction UsableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(UsableTransaction)
					=="MonoParentKind_dis";
				}
			}
		}

		public bool IsOneShotInDse
		{
			get
			{
				using (ReadableUsableTransaction UsableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(UsableTransaction)
					=="OneShotInDse";
				}
			}
		}

		public bool IsOnlyGuiVertex
		{
			get
			{
				using (ReadableUsableTransaction UsableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(UsableTransaction)
					=="OnlyGuiVertex";
				}
			}
		}

		/// <summary>
		/// The OnlyKind family below shares one prefix, but every member is an exact match.
		/// "OnlyKind_Modal_Abstract", for example, leaves IsOnlyKind, IsOnlyKind_Modal and
		/// IsOnlyKind_Modal_dis all false and sets only IsOnlyKind_Modal_Abstract.
		/// </summary>
		public bool IsOnlyKind
		{
			get
			{
				using (ReadableUsableTransaction UsableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(UsableTransaction)
					=="OnlyKind";
				}
			}
		}

		public bool IsOnlyKind_dis
		{
			get
			{
				using (ReadableUsableTransaction UsableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(UsableTransaction)
					=="OnlyKind_dis";
				}
			}
		}

		public bool IsOnlyKind_Mandatory
		{
			get
			{
				using (ReadableUsableTransaction UsableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(UsableTransaction)
					=="OnlyKind_Mandatory";
				}
			}
		}

		/// <summary>
		/// "OnlyKind_Mandatory_Abstract" and "OnlyKind_Mandatory_Abstract_dis" differ only by the
		/// trailing "_dis". Equality over the whole string keeps the two results apart.
		/// </summary>
		public bool IsOnlyKind_Mandatory_Abstract
		{
			get
			{
				using (ReadableUsableTransaction UsableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(UsableTransaction)
					=="OnlyKind_Mandatory_Abstract";
				}
			}
		}

		public bool IsOnlyKind_Mandatory_Abstract_dis
		{
			get
			{
				using (ReadableUsableTransaction UsableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(UsableTransaction)
					=="OnlyKind_Mandatory_Abstract_dis";
				}
			}
		}

		public bool IsOnlyKind_Mandatory_dis
		{
			get
			{
				using (ReadableUsableTransaction UsableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(UsableTransaction)
					=="OnlyKind_Mandatory_dis";
				}
			}
		}

		public bool IsOnlyKind_Modal
		{
			get
			{
				using (ReadableUsableTransaction UsableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(UsableTransaction)
					=="OnlyKind_Modal";
				}
			}
		}

		public bool IsOnlyKind_Modal_Abstract
		{
			get
			{
				using (ReadableUsableTransaction UsableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(UsableTransaction)
					=="OnlyKind_Modal_Abstract";
				}
			}
		}

		public bool IsOnlyKind_Modal_Abstract_dis
		{
			get
			{
				using (ReadableUsableTransaction UsableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(UsableTransaction)
					=="OnlyKind_Modal_Abstract_dis";
				}
			}
		}

		public bool IsOnlyKind_Modal_dis
		{
			get
			{
				using (ReadableUsableTransaction UsableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(UsableTransaction)
					=="OnlyKind_Modal_dis";
				}
			}
		}

		public bool IsOnlyKind_Optional
		{
			get
			{
				using (ReadableUsableTransaction UsableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(UsableTransaction)
					=="OnlyKind_Optional";
				}
			}
		}

		public bool IsOnlyKind_Optional_Abstract
		{
			get
			{
				using (ReadableUsableTransaction UsableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(UsableTransaction)
					=="OnlyKind_Optional_Abstract";
				}
			}
		}

		/// <summary>
		/// This literal reads "OnlyKind_Optionnal_Abstract_dis", and the comparison uses it exactly
		/// as written. So "OnlyKind_Optional_Abstract_dis" would satisfy no property in this part.
		/// </summary>
		public bool IsOnlyKind_Optionnal_Abstract_dis
		{
			get
			{
				using (ReadableUsableTransaction UsableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(UsableTransaction)
					=="OnlyKind_Optionnal_Abstract_dis";
				}
			}
		}

		/// <summary>
		/// In the same way, "OnlyKind_Optionnal_dis" is matched only as spelled here, while
		/// IsOnlyKind_Optional and IsOnlyKind_Optional_Abstract above use "Optional".
		/// </summary>
		public bool IsOnlyKind_Optionnal_dis
		{
			get
			{
				using (ReadableUsableTransaction UsableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(UsableTransaction)
					=="OnlyKind_Optionnal_dis";
				}
			}
		}

		/// <summary>
		/// The "Only…" properties from here on, such as OnlyOutDse, OnlyView and OnlyWayVertex,
		/// each match one full string. "OnlyOutDse" does not make IsOutDse true, and "OutDse" does
		/// not make IsOnlyOutDse true.
		/// </summary>
		public bool IsOnlyOutDse
		{
			get
			{
				using (ReadableUsableTransaction UsableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(UsableTransaction)
					=="OnlyOutDse";
				}
			}
		}

		public bool IsOnlyParentNodeColumn
		{
			get
			{
				using (ReadableUsableTransaction UsableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(UsableTransaction)
					=="OnlyParentNodeColumn";
				}
			}
		}

		public bool IsOnlyUpdatingOutDse
		{
			get
			{
				using (ReadableUsableTransaction UsableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(UsableTransaction)
					=="OnlyUpdatingOutDse";
				}
			}
		}

		public bool IsOnlyView
		{
			get
			{
				using (ReadableUsableTransaction UsableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(UsableTransaction)
					=="OnlyView";
				}
			}
		}

		public bool IsOnlyWayVertex
		{
			get
			{
				using (ReadableUsableTransaction UsableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(UsableTransaction)
					=="OnlyWayVertex";
				}
			}
		}

		/// <summary>
		/// The literal "OptionalOnlyKinButtonds" is compared as written. A key string must contain
		/// exactly these characters for this property to return true.
		/// </summary>
		public bool IsOptionalOnlyKinButtonds
		{
			get
			{
				using (ReadableUsableTransaction UsableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(UsableTransaction)
					=="OptionalOnlyKinButtonds";
				}
			}
		}

		public bool IsOptionalOnlyKind
		{
			get
			{
				using (ReadableUsableTransaction UsableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(UsableTransaction)
					=="OptionalOnlyKind";
				}
			}
		}

		/// <summary>
		/// The trailing digit is part of the literal. "OptionalOnlyKind1" satisfies only this
		/// property, and "OptionalOnlyKind" satisfies only IsOptionalOnlyKind above.
		/// </summary>
		public bool IsOptionalOnlyKind1
		{
			get
			{
				using (ReadableUsableTransaction UsableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(UsableTransaction)
					=="OptionalOnlyKind1";
				}
			}
		}

		/// <summary>
		/// IsOutDse is true only for the bare string "OutDse". Longer keys that contain it, such as
		/// "KeyKindOutDse", "LinkOutDse", "MessageOutDse" or "OnlyOutDse", leave it false.
		/// </summary>
		public bool IsOutDse
		{
			get
			{
				using (ReadableUsableTransaction UsableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					// Like every getter above, this result reflects the key string only at the
					// moment of the read. A later change to the node is seen only by a later read,
					// which opens a new transaction.
					return Node.GetStringFromKeys(UsableTransaction)
					=="OutDse";
				}
			}
		}


	}
}
