/*
 * Exposes a fixed set of named Icon values as read-only properties, each fetched lazily from
 * typedRuleSet. On the first read of a property its backing field is null, so the getter calls
 * typedRuleSet.Icon with a literal string key, stores the result and returns it. Later reads
 * return the stored object without another lookup. The properties share nothing but the
 * typedRuleSet reference, so they can be read in any order, and reading one never loads another.
 * If a lookup yields null, nothing is stored and the next read of that property repeats the
 * lookup.
 */
namespace Norrizo.Ralvivia.TypedRuleSet.Global {
    
    public partial class IconGlobal : __TypedRuleSetGlobal {
        
        /// <summary>
        /// The first read sends "KeyKindOutDse" to the rule set and stores the result. Every later
        /// read returns that same stored instance without another lookup.
        /// </summary>
        public Icon KeyKindOutDse {
            get {
                // A null field serves as the "not yet loaded" marker. It is null when the property
                // has never been read, and also when an earlier lookup returned null, so both
                // cases lead to a fresh lookup.
                if ((this._KeyKindOutDse == null)) {
                    // The key is a literal string, separate from the property name. Renaming the
                    // property does not change which icon the rule set is asked for; only editing
                    // this string does.
                    this._KeyKindOutDse = this.typedRuleSet.Icon("KeyKindOutDse");
                }
                // Returns the stored reference, so all callers share one Icon object rather than
                // getting a new one per read.
                return this._KeyKindOutDse;
            }
        }
        
        /// <summary>
        /// Same lazy pattern with key "KeyKindParentColumn". Reading this property loads only its
        /// own field and leaves every other icon field as it was.
        /// </summary>
        public Icon KeyKindParentColumn {
            get {
                // Testing the field before calling the rule set means the lookup runs once per
                // non-null result, no matter how often the property is read.
                if ((this._KeyKindParentColumn == null)) {
                    this._KeyKindParentColumn = this.typedRuleSet.Icon("KeyKindParentColumn");
                }
                return this._KeyKindParentColumn;
            }
        }
        
        /// <summary>
        /// Lazily loads the icon keyed "KeyKindsOfLinkKinds" and keeps it in its own field,
        /// independent of the similarly named KeyKind and LinkKind properties.
        /// </summary>
        public Icon KeyKindsOfLinkKinds {
            get {
                if ((this._KeyKindsOfLinkKinds == null)) {
                    this._KeyKindsOfLinkKinds = this.typedRuleSet.Icon("KeyKindsOfLinkKinds");
                }
                return this._KeyKindsOfLinkKinds;
            }
        }
        
        /// <summary>
        /// Key "KeyParentNodeColumn". This property and KeyKindParentColumn use different keys and
        /// fields, so each one is loaded on its own.
        /// </summary>
        public Icon KeyParentNodeColumn {
            get {
                if ((this._KeyParentNodeColumn == null)) {
                    this._KeyParentNodeColumn = this.typedRuleSet.Icon("KeyParentNodeColumn");
                }
                return this._KeyParentNodeColumn;
            }
        }
        
        /// <summary>
        /// Lazily loads "KeyUpdatingIncomingEvent". Traced: first read, field null, so the lookup
        /// runs and the result is stored; second read, field set, so it returns at once, for one
        /// lookup in total.
        /// </summary>
        public Icon KeyUpdatingIncomingEvent {
            get {
                if ((this._KeyUpdatingIncomingEvent == null)) {
                    this._KeyUpdatingIncomingEvent = this.typedRuleSet.Icon("KeyUpdatingIncomingEvent");
                }
                return this._KeyUpdatingIncomingEvent;
            }
        }
        
        /// <summary>
        /// Key "KeyUpdatingInDse", cached in its own field on first access like the other Key*
        /// properties.
        /// </summary>
        public Icon KeyUpdatingInDse {
            get {
                if ((this._KeyUpdatingInDse == null)) {
                    this._KeyUpdatingInDse = this.typedRuleSet.Icon("KeyUpdatingInDse");
                }
                return this._KeyUpdatingInDse;
            }
        }
        
        /// <summary>
        /// Key "LinkBetweenCoreAndMode". The reversed-order property LinkBetweenModeAndCore below
        /// uses a different key, so the two are looked up and stored separately.
        /// </summary>
        public Icon LinkBetweenCoreAndMode {
            get {
                if ((this._LinkBetweenCoreAndMode == null)) {
                    this._LinkBetweenCoreAndMode = this.typedRuleSet.Icon("LinkBetweenCoreAndMode");
                }
                return this._LinkBetweenCoreAndMode;
            }
        }
        
        /// <summary>
        /// Lazily loads the icon keyed "LinkBetweenLoginAndAccess". Reading it does not trigger the
        /// Login or Login_* lookups.
        /// </summary>
        public Icon LinkBetweenLoginAndAccess {
            get {
                if ((this._LinkBetweenLoginAndAccess == null)) {
                    this._LinkBetweenLoginAndAccess = this.typedRuleSet.Icon("LinkBetweenLoginAndAccess");
                }
                return this._LinkBetweenLoginAndAccess;
            }
        }
        
        /// <summary>
        /// Key "LinkBetweenModeAndCore", the counterpart of LinkBetweenCoreAndMode above. Each has
        /// its own field, so loading one leaves the other null until it is read.
        /// </summary>
        public Icon LinkBetweenModeAndCore {
            get {
                if ((this._LinkBetweenModeAndCore == null)) {
                    this._LinkBetweenModeAndCore = this.typedRuleSet.Icon("LinkBetweenModeAndCore");
                }
                return this._LinkBetweenModeAndCore;
            }
        }
        
        /// <summary>
        /// The "_MonoParent" suffix is part of the literal key. This property does not reuse the
        /// cached LinkBetweenModeAndCore icon; it makes its own lookup.
        /// </summary>
        public Icon LinkBetweenModeAndCore_MonoParent {
            get {
                if ((this._LinkBetweenModeAndCore_MonoParent == null)) {
                    this._LinkBetweenModeAndCore_MonoParent = this.typedRuleSet.Icon("LinkBetweenModeAndCore_MonoParent");
                }
                return this._LinkBetweenModeAndCore_MonoParent;
            }
        }
        
        /// <summary>
        /// Lazily loads "LinkGuiVertex"; OnlyGuiVertex and TreeGuiVertex below use their own keys
        /// and fields.
        /// </summary>
        public Icon LinkGuiVertex {
            get {
                if ((this._LinkGuiVertex == null)) {
                    this._LinkGuiVertex = this.typedRuleSet.Icon("LinkGuiVertex");
                }
                return this._LinkGuiVertex;
            }
        }
        
        /// <summary>
        /// Key "LinkInsertingOutDse", stored after the first read like the other LinkXxxOutDse
        /// properties.
        /// </summary>
        public Icon LinkInsertingOutDse {
            get {
                if ((this._LinkInsertingOutDse == null)) {
                    this._LinkInsertingOutDse = this.typedRuleSet.Icon("LinkInsertingOutDse");
                }
                return this._LinkInsertingOutDse;
            }
        }
        
        /// <summary>
        /// Base icon of the LinkKind family. The "_Constrained", "_dis" and "_KeyKind" properties
        /// below are not derived from it; each calls the rule set with its own full key.
        /// </summary>
        public Icon LinkKind {
            get {
                if ((this._LinkKind == null)) {
                    this._LinkKind = this.typedRuleSet.Icon("LinkKind");
                }
                return this._LinkKind;
            }
        }
        
        /// <summary>
        /// Key "LinkKind_Constrained". Loading it does not populate LinkKind, and loading LinkKind
        /// does not populate this one.
        /// </summary>
        public Icon LinkKind_Constrained {
            get {
                if ((this._LinkKind_Constrained == null)) {
                    this._LinkKind_Constrained = this.typedRuleSet.Icon("LinkKind_Constrained");
                }
                return this._LinkKind_Constrained;
            }
        }
        
        /// <summary>
        /// The "_dis" form of LinkKind_Constrained is a separate rule-set entry with its own field,
        /// so a caller that wants both variants triggers two lookups in all.
        /// </summary>
        public Icon LinkKind_Constrained_dis {
            get {
                if ((this._LinkKind_Constrained_dis == null)) {
                    this._LinkKind_Constrained_dis = this.typedRuleSet.Icon("LinkKind_Constrained_dis");
                }
                return this._LinkKind_Constrained_dis;
            }
        }
        
        /// <summary>
        /// Key "LinkKind_dis", kept apart from LinkKind. Its first read costs a lookup even if
        /// LinkKind is already stored.
        /// </summary>
        public Icon LinkKind_dis {
            get {
                if ((this._LinkKind_dis == null)) {
                    this._LinkKind_dis = this.typedRuleSet.Icon("LinkKind_dis");
                }
                return this._LinkKind_dis;
            }
        }
        
        /// <summary>
        /// Lazily loads "LinkKind_KeyKind", independent of both the LinkKind and KeyKind*
        /// properties.
        /// </summary>
        public Icon LinkKind_KeyKind {
            get {
                if ((this._LinkKind_KeyKind == null)) {
                    this._LinkKind_KeyKind = this.typedRuleSet.Icon("LinkKind_KeyKind");
                }
                return this._LinkKind_KeyKind;
            }
        }
        
        /// <summary>
        /// Key "LinkKindConstraint", with no underscore. Its key string differs from
        /// "LinkKind_Constrained", so the two properties resolve to separate entries.
        /// </summary>
        public Icon LinkKindConstraint {
            get {
                if ((this._LinkKindConstraint == null)) {
                    this._LinkKindConstraint = this.typedRuleSet.Icon("LinkKindConstraint");
                }
                return this._LinkKindConstraint;
            }
        }
        
        /// <summary>
        /// Key "LinkKindKeyKinds", distinct from "LinkKind_KeyKind" and "KeyKindsOfLinkKinds"; each
        /// of the three is looked up and stored on its own.
        /// </summary>
        public Icon LinkKindKeyKinds {
            get {
                if ((this._LinkKindKeyKinds == null)) {
                    this._LinkKindKeyKinds = this.typedRuleSet.Icon("LinkKindKeyKinds");
                }
                return this._LinkKindKeyKinds;
            }
        }
        
        /// <summary>
        /// Lazily loads the icon keyed "LinkModeCores" and returns the stored reference on every
        /// read after the first.
        /// </summary>
        public Icon LinkModeCores {
            get {
                if ((this._LinkModeCores == null)) {
                    this._LinkModeCores = this.typedRuleSet.Icon("LinkModeCores");
                }
                return this._LinkModeCores;
            }
        }
        
        /// <summary>
        /// Key "LinkOutDse". The OutDse, OnlyOutDse and other *OutDse properties use different
        /// keys, so none shares this field.
        /// </summary>
        public Icon LinkOutDse {
            get {
                if ((this._LinkOutDse == null)) {
                    this._LinkOutDse = this.typedRuleSet.Icon("LinkOutDse");
                }
                return this._LinkOutDse;
            }
        }
        
        /// <summary>
        /// Key "LinkUpdatingOutDse", the link counterpart of OnlyUpdatingOutDse further down,
        /// looked up separately.
        /// </summary>
        public Icon LinkUpdatingOutDse {
            get {
                if ((this._LinkUpdatingOutDse == null)) {
                    this._LinkUpdatingOutDse = this.typedRuleSet.Icon("LinkUpdatingOutDse");
                }
                return this._LinkUpdatingOutDse;
            }
        }
        
        /// <summary>
        /// Key "LinkView"; OnlyView below has its own key and field.
        /// </summary>
        public Icon LinkView {
            get {
                if ((this._LinkView == null)) {
                    this._LinkView = this.typedRuleSet.Icon("LinkView");
                }
                return this._LinkView;
            }
        }
        
        /// <summary>
        /// Lazily loads "LinkWayVertex"; its partner OnlyWayVertex is resolved separately.
        /// </summary>
        public Icon LinkWayVertex {
            get {
                if ((this._LinkWayVertex == null)) {
                    this._LinkWayVertex = this.typedRuleSet.Icon("LinkWayVertex");
                }
                return this._LinkWayVertex;
            }
        }
        
        /// <summary>
        /// Base Login icon. Worked case: reading Login, then Login_Logged, then Login again calls
        /// the rule set twice, once per distinct key, because the third read finds _Login already
        /// set.
        /// </summary>
        public Icon Login {
            get {
                if ((this._Login == null)) {
                    this._Login = this.typedRuleSet.Icon("Login");
                }
                return this._Login;
            }
        }
        
        /// <summary>
        /// Key "Login_Logged". Its first read always goes to the rule set, whether or not Login is
        /// already stored.
        /// </summary>
        public Icon Login_Logged {
            get {
                if ((this._Login_Logged == null)) {
                    this._Login_Logged = this.typedRuleSet.Icon("Login_Logged");
                }
                return this._Login_Logged;
            }
        }
        
        /// <summary>
        /// Key "Login_WithoutAccess", cached in its own field on first access.
        /// </summary>
        public Icon Login_WithoutAccess {
            get {
                if ((this._Login_WithoutAccess == null)) {
                    this._Login_WithoutAccess = this.typedRuleSet.Icon("Login_WithoutAccess");
                }
                return this._Login_WithoutAccess;
            }
        }
        
        /// <summary>
        /// Lazily loads "MailGroup"; the Mail* properties do not share fields.
        /// </summary>
        public Icon MailGroup {
            get {
                if ((this._MailGroup == null)) {
                    this._MailGroup = this.typedRuleSet.Icon("MailGroup");
                }
                return this._MailGroup;
            }
        }
        
        /// <summary>
        /// Key "MailHeader", stored after its first successful lookup.
        /// </summary>
        public Icon MailHeader {
            get {
                if ((this._MailHeader == null)) {
                    this._MailHeader = this.typedRuleSet.Icon("MailHeader");
                }
                return this._MailHeader;
            }
        }
        
        /// <summary>
        /// Key "MailPerson", fetched on first read and reused afterwards.
        /// </summary>
        public Icon MailPerson {
            get {
                if ((this._MailPerson == null)) {
                    this._MailPerson = this.typedRuleSet.Icon("MailPerson");
                }
                return this._MailPerson;
            }
        }
        
        /// <summary>
        /// Key "Mails", plural. It is a separate entry from the singular-prefixed Mail* keys above.
        /// </summary>
        public Icon Mails {
            get {
                if ((this._Mails == null)) {
                    this._Mails = this.typedRuleSet.Icon("Mails");
                }
                return this._Mails;
            }
        }
        
        /// <summary>
        /// Key "MandatoryOnlyKind". This property and OnlyKind_Mandatory below use different key
        /// strings and separate fields.
        /// </summary>
        public Icon MandatoryOnlyKind {
            get {
                if ((this._MandatoryOnlyKind == null)) {
                    this._MandatoryOnlyKind = this.typedRuleSet.Icon("MandatoryOnlyKind");
                }
                return this._MandatoryOnlyKind;
            }
        }
        
        /// <summary>
        /// "_dis" variant of MandatoryOnlyKind with its own lookup and field.
        /// </summary>
        public Icon MandatoryOnlyKind_dis {
            get {
                if ((this._MandatoryOnlyKind_dis == null)) {
                    this._MandatoryOnlyKind_dis = this.typedRuleSet.Icon("MandatoryOnlyKind_dis");
                }
                return this._MandatoryOnlyKind_dis;
            }
        }
        
        /// <summary>
        /// Lazily loads "MessageOutDse", following the same check, load, store and return sequence
        /// as every property here.
        /// </summary>
        public Icon MessageOutDse {
            get {
                if ((this._MessageOutDse == null)) {
                    this._MessageOutDse = this.typedRuleSet.Icon("MessageOutDse");
                }
                return this._MessageOutDse;
            }
        }
        
        /// <summary>
        /// Key "Modal_OnlyKind_dis" contains an underscore that ModalOnlyKind does not. The getter
        /// passes the string exactly as written, and the key is not built from ModalOnlyKind's key.
        /// </summary>
        public Icon Modal_OnlyKind_dis {
            get {
                if ((this._Modal_OnlyKind_dis == null)) {
                    this._Modal_OnlyKind_dis = this.typedRuleSet.Icon("Modal_OnlyKind_dis");
                }
                return this._Modal_OnlyKind_dis;
            }
        }
        
        /// <summary>
        /// Key "ModalOnlyKind", stored separately from Modal_OnlyKind_dis and from OnlyKind_Modal.
        /// </summary>
        public Icon ModalOnlyKind {
            get {
                if ((this._ModalOnlyKind == null)) {
                    this._ModalOnlyKind = this.typedRuleSet.Icon("ModalOnlyKind");
                }
                return this._ModalOnlyKind;
            }
        }
        
        /// <summary>
        /// Lazily loads "ModeGenesis" and caches it for the life of this object.
        /// </summary>
        public Icon ModeGenesis {
            get {
                if ((this._ModeGenesis == null)) {
                    this._ModeGenesis = this.typedRuleSet.Icon("ModeGenesis");
                }
                return this._ModeGenesis;
            }
        }
        
        /// <summary>
        /// Key "ModePrefix", fetched once and then served from the field.
        /// </summary>
        public Icon ModePrefix {
            get {
                if ((this._ModePrefix == null)) {
                    this._ModePrefix = this.typedRuleSet.Icon("ModePrefix");
                }
                return this._ModePrefix;
            }
        }
        
        /// <summary>
        /// Key "MonoParentKind". LinkBetweenModeAndCore_MonoParent above does not use this entry;
        /// it has its own key.
        /// </summary>
        public Icon MonoParentKind {
            get {
                if ((this._MonoParentKind == null)) {
                    this._MonoParentKind = this.typedRuleSet.Icon("MonoParentKind");
                }
                return this._MonoParentKind;
            }
        }
        
        /// <summary>
        /// "_dis" variant of MonoParentKind, looked up with its own full key.
        /// </summary>
        public Icon MonoParentKind_dis {
            get {
                if ((this._MonoParentKind_dis == null)) {
                    this._MonoParentKind_dis = this.typedRuleSet.Icon("MonoParentKind_dis");
                }
                return this._MonoParentKind_dis;
            }
        }
        
        /// <summary>
        /// Lazily loads "OneShotInDse"; like the other *InDse keys it is read only when first
        /// requested.
        /// </summary>
        public Icon OneShotInDse {
            get {
                if ((this._OneShotInDse == null)) {
                    this._OneShotInDse = this.typedRuleSet.Icon("OneShotInDse");
                }
                return this._OneShotInDse;
            }
        }
        
        /// <summary>
        /// Key "OnlyGuiVertex", independent of LinkGuiVertex and TreeGuiVertex.
        /// </summary>
        public Icon OnlyGuiVertex {
            get {
                if ((this._OnlyGuiVertex == null)) {
                    this._OnlyGuiVertex = this.typedRuleSet.Icon("OnlyGuiVertex");
                }
                return this._OnlyGuiVertex;
            }
        }
        
        /// <summary>
        /// Base of the OnlyKind family. The properties that follow each combine suffixes such as
        /// "_Mandatory", "_Modal", "_Optional", "_Abstract" and "_dis" into one literal key, with
        /// no composition at run time.
        /// </summary>
        public Icon OnlyKind {
            get {
                if ((this._OnlyKind == null)) {
                    this._OnlyKind = this.typedRuleSet.Icon("OnlyKind");
                }
                return this._OnlyKind;
            }
        }
        
        /// <summary>
        /// Key "OnlyKind_dis", stored apart from OnlyKind itself.
        /// </summary>
        public Icon OnlyKind_dis {
            get {
                if ((this._OnlyKind_dis == null)) {
                    this._OnlyKind_dis = this.typedRuleSet.Icon("OnlyKind_dis");
                }
                return this._OnlyKind_dis;
            }
        }
        
        /// <summary>
        /// Key "OnlyKind_Mandatory". Reading it does not fill MandatoryOnlyKind, which is stored
        /// under a different key.
        /// </summary>
        public Icon OnlyKind_Mandatory {
            get {
                if ((this._OnlyKind_Mandatory == null)) {
                    this._OnlyKind_Mandatory = this.typedRuleSet.Icon("OnlyKind_Mandatory");
                }
                return this._OnlyKind_Mandatory;
            }
        }
        
        /// <summary>
        /// Key "OnlyKind_Mandatory_Abstract", a single literal looked up as a whole; the
        /// "_Abstract" part is not added to the OnlyKind_Mandatory key at run time.
        /// </summary>
        public Icon OnlyKind_Mandatory_Abstract {
            get {
                if ((this._OnlyKind_Mandatory_Abstract == null)) {
                    this._OnlyKind_Mandatory_Abstract = this.typedRuleSet.Icon("OnlyKind_Mandatory_Abstract");
                }
                return this._OnlyKind_Mandatory_Abstract;
            }
        }
        
        /// <summary>
        /// Key "OnlyKind_Mandatory_Abstract_dis", the longest variant in this group, with its own
        /// field like the rest.
        /// </summary>
        public Icon OnlyKind_Mandatory_Abstract_dis {
            get {
                if ((this._OnlyKind_Mandatory_Abstract_dis == null)) {
                    this._OnlyKind_Mandatory_Abstract_dis = this.typedRuleSet.Icon("OnlyKind_Mandatory_Abstract_dis");
                }
                return this._OnlyKind_Mandatory_Abstract_dis;
            }
        }
        
        /// <summary>
        /// Key "OnlyKind_Mandatory_dis", cached on first read.
        /// </summary>
        public Icon OnlyKind_Mandatory_dis {
            get {
                if ((this._OnlyKind_Mandatory_dis == null)) {
                    this._OnlyKind_Mandatory_dis = this.typedRuleSet.Icon("OnlyKind_Mandatory_dis");
                }
                return this._OnlyKind_Mandatory_dis;
            }
        }
        
        /// <summary>
        /// Key "OnlyKind_Modal", separate from ModalOnlyKind above.
        /// </summary>
        public Icon OnlyKind_Modal {
            get {
                if ((this._OnlyKind_Modal == null)) {
                    this._OnlyKind_Modal = this.typedRuleSet.Icon("OnlyKind_Modal");
                }
                return this._OnlyKind_Modal;
            }
        }
        
        /// <summary>
        /// Key "OnlyKind_Modal_Abstract", looked up once and stored.
        /// </summary>
        public Icon OnlyKind_Modal_Abstract {
            get {
                if ((this._OnlyKind_Modal_Abstract == null)) {
                    this._OnlyKind_Modal_Abstract = this.typedRuleSet.Icon("OnlyKind_Modal_Abstract");
                }
                return this._OnlyKind_Modal_Abstract;
            }
        }
        
        /// <summary>
        /// Key "OnlyKind_Modal_Abstract_dis", resolved independently of its non-"_dis" form.
        /// </summary>
        public Icon OnlyKind_Modal_Abstract_dis {
            get {
                if ((this._OnlyKind_Modal_Abstract_dis == null)) {
                    this._OnlyKind_Modal_Abstract_dis = this.typedRuleSet.Icon("OnlyKind_Modal_Abstract_dis");
                }
                return this._OnlyKind_Modal_Abstract_dis;
            }
        }
        
        /// <summary>
        /// Key "OnlyKind_Modal_dis", following the same lazy pattern.
        /// </summary>
        public Icon OnlyKind_Modal_dis {
            get {
                if ((this._OnlyKind_Modal_dis == null)) {
                    this._OnlyKind_Modal_dis = this.typedRuleSet.Icon("OnlyKind_Modal_dis");
                }
                return this._OnlyKind_Modal_dis;
            }
        }
        
        /// <summary>
        /// Key "OnlyKind_Optional". The "_dis" forms below use "Optionnal" in their keys, so those
        /// keys are not this key plus a suffix.
        /// </summary>
        public Icon OnlyKind_Optional {
            get {
                if ((this._OnlyKind_Optional == null)) {
                    this._OnlyKind_Optional = this.typedRuleSet.Icon("OnlyKind_Optional");
                }
                return this._OnlyKind_Optional;
            }
        }
        
        /// <summary>
        /// Key "OnlyKind_Optional_Abstract", spelled with one "n", unlike the next two keys.
        /// </summary>
        public Icon OnlyKind_Optional_Abstract {
            get {
                if ((this._OnlyKind_Optional_Abstract == null)) {
                    this._OnlyKind_Optional_Abstract = this.typedRuleSet.Icon("OnlyKind_Optional_Abstract");
                }
                return this._OnlyKind_Optional_Abstract;
            }
        }
        
        /// <summary>
        /// The property name and key string are spelled identically here,
        /// "OnlyKind_Optionnal_Abstract_dis". Changing either one alone makes the name and the
        /// requested entry disagree.
        /// </summary>
        public Icon OnlyKind_Optionnal_Abstract_dis {
            get {
                if ((this._OnlyKind_Optionnal_Abstract_dis == null)) {
                    this._OnlyKind_Optionnal_Abstract_dis = this.typedRuleSet.Icon("OnlyKind_Optionnal_Abstract_dis");
                }
                return this._OnlyKind_Optionnal_Abstract_dis;
            }
        }
        
        /// <summary>
        /// Key "OnlyKind_Optionnal_dis", passed to the rule set exactly as written.
        /// </summary>
        public Icon OnlyKind_Optionnal_dis {
            get {
                if ((this._OnlyKind_Optionnal_dis == null)) {
                    this._OnlyKind_Optionnal_dis = this.typedRuleSet.Icon("OnlyKind_Optionnal_dis");
                }
                return this._OnlyKind_Optionnal_dis;
            }
        }
        
        /// <summary>
        /// Lazily loads "OnlyOutDse", independent of OutDse and LinkOutDse.
        /// </summary>
        public Icon OnlyOutDse {
            get {
                if ((this._OnlyOutDse == null)) {
                    this._OnlyOutDse = this.typedRuleSet.Icon("OnlyOutDse");
                }
                return this._OnlyOutDse;
            }
        }
        
        /// <summary>
        /// Key "OnlyParentNodeColumn", the counterpart of KeyParentNodeColumn, with a separate
        /// field.
        /// </summary>
        public Icon OnlyParentNodeColumn {
            get {
                if ((this._OnlyParentNodeColumn == null)) {
                    this._OnlyParentNodeColumn = this.typedRuleSet.Icon("OnlyParentNodeColumn");
                }
                return this._OnlyParentNodeColumn;
            }
        }
        
        /// <summary>
        /// Key "OnlyUpdatingOutDse", cached after the first read.
        /// </summary>
        public Icon OnlyUpdatingOutDse {
            get {
                if ((this._OnlyUpdatingOutDse == null)) {
                    this._OnlyUpdatingOutDse = this.typedRuleSet.Icon("OnlyUpdatingOutDse");
                }
                return this._OnlyUpdatingOutDse;
            }
        }
        
        /// <summary>
        /// Key "OnlyView", resolved separately from LinkView.
        /// </summary>
        public Icon OnlyView {
            get {
                if ((this._OnlyView == null)) {
                    this._OnlyView = this.typedRuleSet.Icon("OnlyView");
                }
                return this._OnlyView;
            }
        }
        
        /// <summary>
        /// Key "OnlyWayVertex", resolved separately from LinkWayVertex.
        /// </summary>
        public Icon OnlyWayVertex {
            get {
                if ((this._OnlyWayVertex == null)) {
                    this._OnlyWayVertex = this.typedRuleSet.Icon("OnlyWayVertex");
                }
                return this._OnlyWayVertex;
            }
        }
        
        /// <summary>
        /// Key "OptionalOnlyKinButtonds", used exactly as spelled. A lookup with any other spelling
        /// would request a different entry.
        /// </summary>
        public Icon OptionalOnlyKinButtonds {
            get {
                if ((this._OptionalOnlyKinButtonds == null)) {
                    this._OptionalOnlyKinButtonds = this.typedRuleSet.Icon("OptionalOnlyKinButtonds");
                }
                return this._OptionalOnlyKinButtonds;
            }
        }
        
        /// <summary>
        /// Key "OptionalOnlyKind", distinct from OnlyKind_Optional and from OptionalOnlyKind1.
        /// </summary>
        public Icon OptionalOnlyKind {
            get {
                if ((this._OptionalOnlyKind == null)) {
                    this._OptionalOnlyKind = this.typedRuleSet.Icon("OptionalOnlyKind");
                }
                return this._OptionalOnlyKind;
            }
        }
        
        /// <summary>
        /// Key "OptionalOnlyKind1". The trailing digit is part of the literal key, so this is a
        /// separate entry from OptionalOnlyKind.
        /// </summary>
        public Icon OptionalOnlyKind1 {
            get {
                if ((this._OptionalOnlyKind1 == null)) {
                    this._OptionalOnlyKind1 = this.typedRuleSet.Icon("OptionalOnlyKind1");
                }
                return this._OptionalOnlyKind1;
            }
        }
        
        /// <summary>
        /// Key "OutDse", the shortest of the *OutDse keys, looked up on its own.
        /// </summary>
        public Icon OutDse {
            get {
                if ((this._OutDse == null)) {
                    this._OutDse = this.typedRuleSet.Icon("OutDse");
                }
                return this._OutDse;
            }
        }
        
        /// <summary>
        /// Lazily loads "OutgoingAction" and returns the stored object thereafter.
        /// </summary>
        public Icon OutgoingAction {
            get {
                if ((this._OutgoingAction == null)) {
                    this._OutgoingAction = this.typedRuleSet.Icon("OutgoingAction");
                }
                return this._OutgoingAction;
            }
        }
        
        /// <summary>
        /// Base Printing icon. The PrintingPage* properties each have their own key and field.
        /// </summary>
        public Icon Printing {
            get {
                if ((this._Printing == null)) {
                    this._Printing = this.typedRuleSet.Icon("Printing");
                }
                return this._Printing;
            }
        }
        
        /// <summary>
        /// Key "PrintingPageTable", stored on first access.
        /// </summary>
        public Icon PrintingPageTable {
            get {
                if ((this._PrintingPageTable == null)) {
                    this._PrintingPageTable = this.typedRuleSet.Icon("PrintingPageTable");
                }
                return this._PrintingPageTable;
            }
        }
        
        /// <summary>
        /// Key "PrintingPageTableColumn", independent of PrintingPageTable even though its key
        /// begins with that key.
        /// </summary>
        public Icon PrintingPageTableColumn {
            get {
                if ((this._PrintingPageTableColumn == null)) {
                    this._PrintingPageTableColumn = this.typedRuleSet.Icon("PrintingPageTableColumn");
                }
                return this._PrintingPageTableColumn;
            }
        }
        
        /// <summary>
        /// Key "PrintingPageText", looked up once.
        /// </summary>
        public Icon PrintingPageText {
            get {
                if ((this._PrintingPageText == null)) {
                    this._PrintingPageText = this.typedRuleSet.Icon("PrintingPageText");
                }
                return this._PrintingPageText;
            }
        }
        
        /// <summary>
        /// Base Property icon. Each Property* variant below is a separate lookup and does not reuse
        /// this cached value.
        /// </summary>
        public Icon Property {
            get {
                if ((this._Property == null)) {
                    this._Property = this.typedRuleSet.Icon("Property");
                }
                return this._Property;
            }
        }
        
        /// <summary>
        /// Key "PropertyColumn", like the other *Column keys, stored in its own field.
        /// </summary>
        public Icon PropertyColumn {
            get {
                if ((this._PropertyColumn == null)) {
                    this._PropertyColumn = this.typedRuleSet.Icon("PropertyColumn");
                }
                return this._PropertyColumn;
            }
        }
        
        /// <summary>
        /// Key "PropertyEvaluator", paralleling StateEvaluator and TreeKeyEvaluator, which have
        /// their own fields.
        /// </summary>
        public Icon PropertyEvaluator {
            get {
                if ((this._PropertyEvaluator == null)) {
                    this._PropertyEvaluator = this.typedRuleSet.Icon("PropertyEvaluator");
                }
                return this._PropertyEvaluator;
            }
        }
        
        /// <summary>
        /// Key "PropertyGroup", cached after the first read.
        /// </summary>
        public Icon PropertyGroup {
            get {
                if ((this._PropertyGroup == null)) {
                    this._PropertyGroup = this.typedRuleSet.Icon("PropertyGroup");
                }
                return this._PropertyGroup;
            }
        }
        
        /// <summary>
        /// Key "PropertyOutDse", loaded on demand.
        /// </summary>
        public Icon PropertyOutDse {
            get {
                if ((this._PropertyOutDse == null)) {
                    this._PropertyOutDse = this.typedRuleSet.Icon("PropertyOutDse");
                }
                return this._PropertyOutDse;
            }
        }
        
        /// <summary>
        /// Key "PropertyUpdatingIncomingEvent", the property-side counterpart of
        /// KeyUpdatingIncomingEvent.
        /// </summary>
        public Icon PropertyUpdatingIncomingEvent {
            get {
                if ((this._PropertyUpdatingIncomingEvent == null)) {
                    this._PropertyUpdatingIncomingEvent = this.typedRuleSet.Icon("PropertyUpdatingIncomingEvent");
                }
                return this._PropertyUpdatingIncomingEvent;
            }
        }
        
        /// <summary>
        /// Key "PropertyUpdatingInDse", resolved on its first read.
        /// </summary>
        public Icon PropertyUpdatingInDse {
            get {
                if ((this._PropertyUpdatingInDse == null)) {
                    this._PropertyUpdatingInDse = this.typedRuleSet.Icon("PropertyUpdatingInDse");
                }
                return this._PropertyUpdatingInDse;
            }
        }
        
        /// <summary>
        /// Lazily loads "RankedConfig"; RankField below is unrelated in storage.
        /// </summary>
        public Icon RankedConfig {
            get {
                if ((this._RankedConfig == null)) {
                    this._RankedConfig = this.typedRuleSet.Icon("RankedConfig");
                }
                return this._RankedConfig;
            }
        }
        
        /// <summary>
        /// Key "RankField", cached like StringField further down.
        /// </summary>
        public Icon RankField {
            get {
                if ((this._RankField == null)) {
                    this._RankField = this.typedRuleSet.Icon("RankField");
                }
                return this._RankField;
            }
        }
        
        /// <summary>
        /// Base Role icon; RoleContributor has its own key and field.
        /// </summary>
        public Icon Role {
            get {
                if ((this._Role == null)) {
                    this._Role = this.typedRuleSet.Icon("Role");
                }
                return this._Role;
            }
        }
        
        /// <summary>
        /// Key "RoleContributor", fetched on first use.
        /// </summary>
        public Icon RoleContributor {
            get {
                if ((this._RoleContributor == null)) {
                    this._RoleContributor = this.typedRuleSet.Icon("RoleContributor");
                }
                return this._RoleContributor;
            }
        }
        
        /// <summary>
        /// Key "Service", separate from SqlService.
        /// </summary>
        public Icon Service {
            get {
                if ((this._Service == null)) {
                    this._Service = this.typedRuleSet.Icon("Service");
                }
                return this._Service;
            }
        }
        
        /// <summary>
        /// Key "SortColumn", independent of Sorting and SortingFiltering.
        /// </summary>
        public Icon SortColumn {
            get {
                if ((this._SortColumn == null)) {
                    this._SortColumn = this.typedRuleSet.Icon("SortColumn");
                }
                return this._SortColumn;
            }
        }
        
        /// <summary>
        /// Key "Sorting", looked up once and then reused.
        /// </summary>
        public Icon Sorting {
            get {
                if ((this._Sorting == null)) {
                    this._Sorting = this.typedRuleSet.Icon("Sorting");
                }
                return this._Sorting;
            }
        }
        
        /// <summary>
        /// Key "SortingFiltering". It is its own entry, not built from the Sorting icon.
        /// </summary>
        public Icon SortingFiltering {
            get {
                if ((this._SortingFiltering == null)) {
                    this._SortingFiltering = this.typedRuleSet.Icon("SortingFiltering");
                }
                return this._SortingFiltering;
            }
        }
        
        /// <summary>
        /// Key "SqlProcedureNonQuery". The four Sql* procedure and script keys each get their own
        /// field and lookup.
        /// </summary>
        public Icon SqlProcedureNonQuery {
            get {
                if ((this._SqlProcedureNonQuery == null)) {
                    this._SqlProcedureNonQuery = this.typedRuleSet.Icon("SqlProcedureNonQuery");
                }
                return this._SqlProcedureNonQuery;
            }
        }
        
        /// <summary>
        /// Key "SqlProcedureReader", cached after the first read.
        /// </summary>
        public Icon SqlProcedureReader {
            get {
                if ((this._SqlProcedureReader == null)) {
                    this._SqlProcedureReader = this.typedRuleSet.Icon("SqlProcedureReader");
                }
                return this._SqlProcedureReader;
            }
        }
        
        /// <summary>
        /// Key "SqlScriptNonQuery", loaded lazily.
        /// </summary>
        public Icon SqlScriptNonQuery {
            get {
                if ((this._SqlScriptNonQuery == null)) {
                    this._SqlScriptNonQuery = this.typedRuleSet.Icon("SqlScriptNonQuery");
                }
                return this._SqlScriptNonQuery;
            }
        }
        
        /// <summary>
        /// Key "SqlScriptReader", loaded lazily.
        /// </summary>
        public Icon SqlScriptReader {
            get {
                if ((this._SqlScriptReader == null)) {
                    this._SqlScriptReader = this.typedRuleSet.Icon("SqlScriptReader");
                }
                return this._SqlScriptReader;
            }
        }
        
        /// <summary>
        /// Key "SqlService", separate from Service above.
        /// </summary>
        public Icon SqlService {
            get {
                if ((this._SqlService == null)) {
                    this._SqlService = this.typedRuleSet.Icon("SqlService");
                }
                return this._SqlService;
            }
        }

        /// <summary>
        /// Base State icon. StateColumn and StateEvaluator are looked up independently of it.
        /// </summary>
        public Icon State {
            get {
                if ((this._State == null)) {
                    this._State = this.typedRuleSet.Icon("State");
                }
                return this._State;
            }
        }
        
        /// <summary>
        /// Key "StateColumn", stored in its own field.
        /// </summary>
        public Icon StateColumn {
            get {
                if ((this._StateColumn == null)) {
                    this._StateColumn = this.typedRuleSet.Icon("StateColumn");
                }
                return this._StateColumn;
            }
        }
        
        /// <summary>
        /// Key "StateEvaluator", fetched once.
        /// </summary>
        public Icon StateEvaluator {
            get {
                if ((this._StateEvaluator == null)) {
                    this._StateEvaluator = this.typedRuleSet.Icon("StateEvaluator");
                }
                return this._StateEvaluator;
            }
        }
        
        /// <summary>
        /// Key "StringField", cached on first access.
        /// </summary>
        public Icon StringField {
            get {
                if ((this._StringField == null)) {
                    this._StringField = this.typedRuleSet.Icon("StringField");
                }
                return this._StringField;
            }
        }
        
        /// <summary>
        /// Lazily loads "Synthesis" and returns the same instance on every later read.
        /// </summary>
        public Icon Synthesis {
            get {
                if ((this._Synthesis == null)) {
                    this._Synthesis = this.typedRuleSet.Icon("Synthesis");
                }
                return this._Synthesis;
            }
        }
        
        /// <summary>
        /// Key "SystemIncomingEvent", separate from the *UpdatingIncomingEvent keys.
        /// </summary>
        public Icon SystemIncomingEvent {
            get {
                if ((this._SystemIncomingEvent == null)) {
                    this._SystemIncomingEvent = this.typedRuleSet.Icon("SystemIncomingEvent");
                }
                return this._SystemIncomingEvent;
            }
        }
        
        /// <summary>
        /// Key "TextStyle", looked up when first read.
        /// </summary>
        public Icon TextStyle {
            get {
                if ((this._TextStyle == null)) {
                    this._TextStyle = this.typedRuleSet.Icon("TextStyle");
                }
                return this._TextStyle;
            }
        }

        /// <summary>
        /// Key "Theme", stored after the first successful lookup.
        /// </summary>
        public Icon Theme {
            get {
                if ((this._Theme == null)) {
                    this._Theme = this.typedRuleSet.Icon("Theme");
                }
                return this._Theme;
            }
        }
        
        /// <summary>
        /// Key "TreeGuiVertex", third of the GuiVertex keys, each cached separately.
        /// </summary>
        public Icon TreeGuiVertex {
            get {
                if ((this._TreeGuiVertex == null)) {
                    this._TreeGuiVertex = this.typedRuleSet.Icon("TreeGuiVertex");
                }
                return this._TreeGuiVertex;
            }
        }
        
        /// <summary>
        /// Base TreeKey icon. Column, evaluator and OutDse variants follow, each with its own
        /// lookup.
        /// </summary>
        public Icon TreeKey {
            get {
                if ((this._TreeKey == null)) {
                    this._TreeKey = this.typedRuleSet.Icon("TreeKey");
                }
                return this._TreeKey;
            }
        }
        
        /// <summary>
        /// Key "TreeKeyColumn", loaded lazily.
        /// </summary>
        public Icon TreeKeyColumn {
            get {
                if ((this._TreeKeyColumn == null)) {
                    this._TreeKeyColumn = this.typedRuleSet.Icon("TreeKeyColumn");
                }
                return this._TreeKeyColumn;
            }
        }
        
        /// <summary>
        /// Key "TreeKeyEvaluator", loaded lazily.
        /// </summary>
        public Icon TreeKeyEvaluator {
            get {
                if ((this._TreeKeyEvaluator == null)) {
                    this._TreeKeyEvaluator = this.typedRuleSet.Icon("TreeKeyEvaluator");
                }
                return this._TreeKeyEvaluator;
            }
        }
        
        /// <summary>
        /// Key "TreeKeyOutDse", loaded lazily.
        /// </summary>
        public Icon TreeKeyOutDse {
            get {
                if ((this._TreeKeyOutDse == null)) {
                    this._TreeKeyOutDse = this.typedRuleSet.Icon("TreeKeyOutDse");
                }
                return this._TreeKeyOutDse;
            }
        }
        
        /// <summary>
        /// Base TreeKind icon. The two AutoIncrementKey variants below do not reuse this stored
        /// value.
        /// </summary>
        public Icon TreeKind {
            get {
                if ((this._TreeKind == null)) {
                    this._TreeKind = this.typedRuleSet.Icon("TreeKind");
                }
                return this._TreeKind;
            }
        }
        
        /// <summary>
        /// Key "TreeKind_AutoIncrementKey", fetched once per non-null result.
        /// </summary>
        public Icon TreeKind_AutoIncrementKey {
            get {
                if ((this._TreeKind_AutoIncrementKey == null)) {
                    this._TreeKind_AutoIncrementKey = this.typedRuleSet.Icon("TreeKind_AutoIncrementKey");
                }
                return this._TreeKind_AutoIncrementKey;
            }
        }
        
        /// <summary>
        /// Key "TreeKind_AutoIncrementKey_Abstract". As with every property here, a null result
        /// leaves the field null, so the lookup is repeated on the next read.
        /// </summary>
        public Icon TreeKind_AutoIncrementKey_Abstract {
            get {
                if ((this._TreeKind_AutoIncrementKey_Abstract == null)) {
                    this._TreeKind_AutoIncrementKey_Abstract = this.typedRuleSet.Icon("TreeKind_AutoIncrementKey_Abstract");
                }
                return this._TreeKind_AutoIncrementKey_Abstract;
            }
        }
    }
}
