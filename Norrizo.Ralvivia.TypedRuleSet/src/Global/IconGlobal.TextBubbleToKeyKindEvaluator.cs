#pragma warning disable 1591 // This disables the warning message about missing comments
namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
	/// <summary>
	/// Global for accessing all types of the Typed Ruleset.
	/// </summary>
	public partial class IconGlobal
		: __TypedRuleSetGlobal
	{
		/// <summary>
		/// Each property below caches its icon in a backing field of the same name with a leading
		/// underscore. The field starts out null, so the first read calls typedRuleSet.Icon and
		/// later reads return the stored instance. For example, reading Text_Bubble twice performs
		/// one lookup and returns the same object both times.
		/// </summary>
		public Icon Text_Bubble {
			get {
				// The null check doubles as the "not loaded yet" marker. If the lookup yields null
				// for this name, nothing is cached, and every later read repeats the lookup.
				if(_Text_Bubble == null) _Text_Bubble = typedRuleSet.Icon("Text_Bubble");
				return _Text_Bubble;
			}
		}
		
		public Icon Trash {
			get {
				// The string literal is the key in the rule set and is independent of the property
				// name. Renaming the property is harmless, but changing the literal changes which
				// icon is fetched.
				if(_Trash == null) _Trash = typedRuleSet.Icon("Trash");
				return _Trash;
			}
		}
		
		/// <summary>
		/// The coloured triangle properties differ only in the name suffix. Each has its own
		/// backing field, so loading one colour never loads another.
		/// </summary>
		public Icon Triangle_Blue {
			get {
				if(_Triangle_Blue == null) _Triangle_Blue = typedRuleSet.Icon("Triangle_Blue");
				return _Triangle_Blue;
			}
		}
		
		public Icon Triangle_Green {
			get {
				if(_Triangle_Green == null) _Triangle_Green = typedRuleSet.Icon("Triangle_Green");
				return _Triangle_Green;
			}
		}
		
		public Icon Triangle_Orange {
			get {
				if(_Triangle_Orange == null) _Triangle_Orange = typedRuleSet.Icon("Triangle_Orange");
				return _Triangle_Orange;
			}
		}
		
		public Icon Triangle_Pink {
			get {
				if(_Triangle_Pink == null) _Triangle_Pink = typedRuleSet.Icon("Triangle_Pink");
				return _Triangle_Pink;
			}
		}
		
		public Icon Triangle_Purple {
			get {
				if(_Triangle_Purple == null) _Triangle_Purple = typedRuleSet.Icon("Triangle_Purple");
				return _Triangle_Purple;
			}
		}
		
		public Icon Triangle_Red {
			get {
				if(_Triangle_Red == null) _Triangle_Red = typedRuleSet.Icon("Triangle_Red");
				return _Triangle_Red;
			}
		}
		
		public Icon Triangle_Yellow {
			get {
				if(_Triangle_Yellow == null) _Triangle_Yellow = typedRuleSet.Icon("Triangle_Yellow");
				return _Triangle_Yellow;
			}
		}
		
		public Icon Unlock {
			get {
				if(_Unlock == null) _Unlock = typedRuleSet.Icon("Unlock");
				return _Unlock;
			}
		}
		
		/// <summary>
		/// User icons come in pairs, a plain name and a "_Fav" name. Each member of a pair is
		/// looked up and cached separately.
		/// </summary>
		public Icon User_1 {
			get {
				if(_User_1 == null) _User_1 = typedRuleSet.Icon("User_1");
				return _User_1;
			}
		}
		
		public Icon User_1_Fav {
			get {
				if(_User_1_Fav == null) _User_1_Fav = typedRuleSet.Icon("User_1_Fav");
				return _User_1_Fav;
			}
		}
		
		public Icon User_10 {
			get {
				if(_User_10 == null) _User_10 = typedRuleSet.Icon("User_10");
				return _User_10;
			}
		}
		
		public Icon User_10_Fav {
			get {
				if(_User_10_Fav == null) _User_10_Fav = typedRuleSet.Icon("User_10_Fav");
				return _User_10_Fav;
			}
		}
		
		public Icon User_11 {
			get {
				if(_User_11 == null) _User_11 = typedRuleSet.Icon("User_11");
				return _User_11;
			}
		}
		
		public Icon User_11_Fav {
			get {
				if(_User_11_Fav == null) _User_11_Fav = typedRuleSet.Icon("User_11_Fav");
				return _User_11_Fav;
			}
		}
		
		public Icon User_12 {
			get {
				if(_User_12 == null) _User_12 = typedRuleSet.Icon("User_12");
				return _User_12;
			}
		}
		
		public Icon User_12_Fav {
			get {
				if(_User_12_Fav == null) _User_12_Fav = typedRuleSet.Icon("User_12_Fav");
				return _User_12_Fav;
			}
		}
		
		public Icon User_13 {
			get {
				if(_User_13 == null) _User_13 = typedRuleSet.Icon("User_13");
				return _User_13;
			}
		}
		
		public Icon User_13_Fav {
			get {
				if(_User_13_Fav == null) _User_13_Fav = typedRuleSet.Icon("User_13_Fav");
				return _User_13_Fav;
			}
		}
		
		public Icon User_14 {
			get {
				if(_User_14 == null) _User_14 = typedRuleSet.Icon("User_14");
				return _User_14;
			}
		}
		
		public Icon User_14_Fav {
			get {
				if(_User_14_Fav == null) _User_14_Fav = typedRuleSet.Icon("User_14_Fav");
				return _User_14_Fav;
			}
		}
		
		public Icon User_2 {
			get {
				if(_User_2 == null) _User_2 = typedRuleSet.Icon("User_2");
				return _User_2;
			}
		}
		
		public Icon User_2_Fav {
			get {
				if(_User_2_Fav == null) _User_2_Fav = typedRuleSet.Icon("User_2_Fav");
				return _User_2_Fav;
			}
		}
		
		public Icon User_3 {
			get {
				if(_User_3 == null) _User_3 = typedRuleSet.Icon("User_3");
				return _User_3;
			}
		}
		
		public Icon User_3_Fav {
			get {
				if(_User_3_Fav == null) _User_3_Fav = typedRuleSet.Icon("User_3_Fav");
				return _User_3_Fav;
			}
		}
		
		public Icon User_4 {
			get {
				if(_User_4 == null) _User_4 = typedRuleSet.Icon("User_4");
				return _User_4;
			}
		}
		
		public Icon User_4_Fav {
			get {
				if(_User_4_Fav == null) _User_4_Fav = typedRuleSet.Icon("User_4_Fav");
				return _User_4_Fav;
			}
		}
		
		/// <summary>
		/// This pair has only the "_Fav" name in this list. Reading User_5_Fav triggers no lookup
		/// for a plain User_5.
		/// </summary>
		public Icon User_5_Fav {
			get {
				if(_User_5_Fav == null) _User_5_Fav = typedRuleSet.Icon("User_5_Fav");
				return _User_5_Fav;
			}
		}
		
		public Icon User_6 {
			get {
				if(_User_6 == null) _User_6 = typedRuleSet.Icon("User_6");
				return _User_6;
			}
		}
		
		public Icon User_6_Fav {
			get {
				if(_User_6_Fav == null) _User_6_Fav = typedRuleSet.Icon("User_6_Fav");
				return _User_6_Fav;
			}
		}
		
		public Icon User_7 {
			get {
				if(_User_7 == null) _User_7 = typedRuleSet.Icon("User_7");
				return _User_7;
			}
		}
		
		public Icon User_7_Fav {
			get {
				if(_User_7_Fav == null) _User_7_Fav = typedRuleSet.Icon("User_7_Fav");
				return _User_7_Fav;
			}
		}
		
		public Icon User_8 {
			get {
				if(_User_8 == null) _User_8 = typedRuleSet.Icon("User_8");
				return _User_8;
			}
		}
		
		public Icon User_8_Fav {
			get {
				if(_User_8_Fav == null) _User_8_Fav = typedRuleSet.Icon("User_8_Fav");
				return _User_8_Fav;
			}
		}
		
		public Icon User_9 {
			get {
				if(_User_9 == null) _User_9 = typedRuleSet.Icon("User_9");
				return _User_9;
			}
		}
		
		public Icon User_9_Fav {
			get {
				if(_User_9_Fav == null) _User_9_Fav = typedRuleSet.Icon("User_9_Fav");
				return _User_9_Fav;
			}
		}
		
		/// <summary>
		/// This name has no underscore between "User" and the number, unlike User_1 to User_14. The
		/// literal must keep that exact spelling to match the rule set key.
		/// </summary>
		public Icon User15 {
			get {
				if(_User15 == null) _User15 = typedRuleSet.Icon("User15");
				return _User15;
			}
		}
		
		/// <summary>
		/// The "Fav" suffix is joined without an underscore here, matching the literal "User15Fav".
		/// </summary>
		public Icon User15Fav {
			get {
				if(_User15Fav == null) _User15Fav = typedRuleSet.Icon("User15Fav");
				return _User15Fav;
			}
		}
		
		public Icon UserList_Fav {
			get {
				if(_UserList_Fav == null) _UserList_Fav = typedRuleSet.Icon("UserList_Fav");
				return _UserList_Fav;
			}
		}
		
		/// <summary>
		/// The "Users_" family is separate from "User_" and keeps its own spelling rules, so
		/// "Users_2_Fav" has no plain "Users_2" partner in this list.
		/// </summary>
		public Icon Users_2_Fav {
			get {
				if(_Users_2_Fav == null) _Users_2_Fav = typedRuleSet.Icon("Users_2_Fav");
				return _Users_2_Fav;
			}
		}
		
		public Icon Users_3 {
			get {
				if(_Users_3 == null) _Users_3 = typedRuleSet.Icon("Users_3");
				return _Users_3;
			}
		}
		
		public Icon Users_3_Fav {
			get {
				if(_Users_3_Fav == null) _Users_3_Fav = typedRuleSet.Icon("Users_3_Fav");
				return _Users_3_Fav;
			}
		}
		
		public Icon Users_4 {
			get {
				if(_Users_4 == null) _Users_4 = typedRuleSet.Icon("Users_4");
				return _Users_4;
			}
		}
		
		public Icon Users_4_Fav {
			get {
				if(_Users_4_Fav == null) _Users_4_Fav = typedRuleSet.Icon("Users_4_Fav");
				return _Users_4_Fav;
			}
		}
		
		public Icon Users_5 {
			get {
				if(_Users_5 == null) _Users_5 = typedRuleSet.Icon("Users_5");
				return _Users_5;
			}
		}
		
		public Icon Users_Fav {
			get {
				if(_Users_Fav == null) _Users_Fav = typedRuleSet.Icon("Users_Fav");
				return _Users_Fav;
			}
		}
		
		/// <summary>
		/// The number keeps its leading zero, and the suffix has no underscore. Both must match the
		/// literal "Users06" exactly.
		/// </summary>
		public Icon Users06 {
			get {
				if(_Users06 == null) _Users06 = typedRuleSet.Icon("Users06");
				return _Users06;
			}
		}
		
		public Icon Users06Fav {
			get {
				if(_Users06Fav == null) _Users06Fav = typedRuleSet.Icon("Users06Fav");
				return _Users06Fav;
			}
		}
		
		/// <summary>
		/// "Users2" has no underscore, unlike "Users_3" to "Users_5". Each spelling is a distinct
		/// key.
		/// </summary>
		public Icon Users2 {
			get {
				if(_Users2 == null) _Users2 = typedRuleSet.Icon("Users2");
				return _Users2;
			}
		}
		
		public Icon Webcam {
			get {
				if(_Webcam == null) _Webcam = typedRuleSet.Icon("Webcam");
				return _Webcam;
			}
		}
		
		/// <summary>
		/// Window and Windows are separate keys with separate backing fields. Reading one never
		/// fills the other.
		/// </summary>
		public Icon Window {
			get {
				if(_Window == null) _Window = typedRuleSet.Icon("Window");
				return _Window;
			}
		}
		
		public Icon Windows {
			get {
				if(_Windows == null) _Windows = typedRuleSet.Icon("Windows");
				return _Windows;
			}
		}
		
		public Icon Workstation {
			get {
				if(_Workstation == null) _Workstation = typedRuleSet.Icon("Workstation");
				return _Workstation;
			}
		}
		
		public Icon World {
			get {
				if(_World == null) _World = typedRuleSet.Icon("World");
				return _World;
			}
		}
		
		public Icon Zoom {
			get {
				if(_Zoom == null) _Zoom = typedRuleSet.Icon("Zoom");
				return _Zoom;
			}
		}
		
		/// <summary>
		/// Gets the Icon by its unique name 'DeletingIncomingEvent'.
		/// </summary>
		public Icon DeletingIncomingEvent {
			get {
				if(_DeletingIncomingEvent == null) _DeletingIncomingEvent = typedRuleSet.Icon("DeletingIncomingEvent");
				return _DeletingIncomingEvent;
			}
		}
		
		/// <summary>
		/// Gets the Icon by its unique name 'DeletingInDse'.
		/// </summary>
		public Icon DeletingInDse {
			get {
				if(_DeletingInDse == null) _DeletingInDse = typedRuleSet.Icon("DeletingInDse");
				return _DeletingInDse;
			}
		}
		
		/// <summary>
		/// Gets the Icon by its unique name 'DeletingOutDse'.
		/// </summary>
		public Icon DeletingOutDse {
			get {
				if(_DeletingOutDse == null) _DeletingOutDse = typedRuleSet.Icon("DeletingOutDse");
				return _DeletingOutDse;
			}
		}
		
		/// <summary>
		/// Gets the Icon by its unique name 'DeletingOutgoingNodeAction'.
		/// </summary>
		public Icon DeletingOutgoingNodeAction {
			get {
				if(_DeletingOutgoingNodeAction == null) _DeletingOutgoingNodeAction = typedRuleSet.Icon("DeletingOutgoingNodeAction");
				return _DeletingOutgoingNodeAction;
			}
		}
		
		/// <summary>
		/// Gets the Icon by its unique name 'doubleField'.
		/// </summary>
		public Icon doubleField {
			// The lower-case property name mirrors the rule set key "doubleField", which keeps its
			// original casing in the literal.
			get {
				if(_doubleField == null) _doubleField = typedRuleSet.Icon("doubleField");
				return _doubleField;
			}
		}
		
		/// <summary>
		/// Gets the Icon by its unique name 'Editor'.
		/// </summary>
		public Icon Editor {
			get {
				if(_Editor == null) _Editor = typedRuleSet.Icon("Editor");
				return _Editor;
			}
		}
		
		/// <summary>
		/// Gets the Icon by its unique name 'ErrorMessage'.
		/// </summary>
		public Icon ErrorMessage {
			get {
				if(_ErrorMessage == null) _ErrorMessage = typedRuleSet.Icon("ErrorMessage");
				return _ErrorMessage;
			}
		}
		
		/// <summary>
		/// Gets the Icon by its unique name 'ErrorOutDse'.
		/// </summary>
		public Icon ErrorOutDse {
			get {
				if(_ErrorOutDse == null) _ErrorOutDse = typedRuleSet.Icon("ErrorOutDse");
				return _ErrorOutDse;
			}
		}
		
		/// <summary>
		/// Gets the Icon by its unique name 'ExpressionGetterColumn'.
		/// </summary>
		public Icon ExpressionGetterColumn {
			get {
				if(_ExpressionGetterColumn == null) _ExpressionGetterColumn = typedRuleSet.Icon("ExpressionGetterColumn");
				return _ExpressionGetterColumn;
			}
		}
		
		/// <summary>
		/// Gets the Icon by its unique name 'ExternalService'.
		/// </summary>
		public Icon ExternalService {
			get {
				if(_ExternalService == null) _ExternalService = typedRuleSet.Icon("ExternalService");
				return _ExternalService;
			}
		}
		
		/// <summary>
		/// Gets the Icon by its unique name 'Field'.
		/// </summary>
		public Icon Field {
			get {
				if(_Field == null) _Field = typedRuleSet.Icon("Field");
				return _Field;
			}
		}
		
		/// <summary>
		/// Gets the Icon by its unique name 'FieldColumn'.
		/// </summary>
		public Icon FieldColumn {
			get {
				if(_FieldColumn == null) _FieldColumn = typedRuleSet.Icon("FieldColumn");
				return _FieldColumn;
			}
		}
		
		/// <summary>
		/// Gets the Icon by its unique name 'FieldEvaluator'.
		/// </summary>
		public Icon FieldEvaluator {
			get {
				if(_FieldEvaluator == null) _FieldEvaluator = typedRuleSet.Icon("FieldEvaluator");
				return _FieldEvaluator;
			}
		}
		
		/// <summary>
		/// Gets the Icon by its unique name 'FontFamily'.
		/// </summary>
		public Icon FontFamily {
			get {
				// The font properties from here on each load their own icon. FontStyle and its
				// Bold, Italic, BoldItalic and Regular variants share no cache entry.
				if(_FontFamily == null) _FontFamily = typedRuleSet.Icon("FontFamily");
				return _FontFamily;
			}
		}
		
		/// <summary>
		/// Gets the Icon by its unique name 'FontStyle'.
		/// </summary>
		public Icon FontStyle {
			get {
				if(_FontStyle == null) _FontStyle = typedRuleSet.Icon("FontStyle");
				return _FontStyle;
			}
		}
		
		/// <summary>
		/// Gets the Icon by its unique name 'FontStyleBold'.
		/// </summary>
		public Icon FontStyleBold {
			get {
				if(_FontStyleBold == null) _FontStyleBold = typedRuleSet.Icon("FontStyleBold");
				return _FontStyleBold;
			}
		}
		
		/// <summary>
		/// Gets the Icon by its unique name 'FontStyleBoldItalic'.
		/// </summary>
		public Icon FontStyleBoldItalic {
			get {
				if(_FontStyleBoldItalic == null) _FontStyleBoldItalic = typedRuleSet.Icon("FontStyleBoldItalic");
				return _FontStyleBoldItalic;
			}
		}
		
		/// <summary>
		/// Gets the Icon by its unique name 'FontStyleItalic'.
		/// </summary>
		public Icon FontStyleItalic {
			get {
				if(_FontStyleItalic == null) _FontStyleItalic = typedRuleSet.Icon("FontStyleItalic");
				return _FontStyleItalic;
			}
		}
		
		/// <summary>
		/// Gets the Icon by its unique name 'FontStyleRegular'.
		/// </summary>
		public Icon FontStyleRegular {
			get {
				if(_FontStyleRegular == null) _FontStyleRegular = typedRuleSet.Icon("FontStyleRegular");
				return _FontStyleRegular;
			}
		}
		
		/// <summary>
		/// Gets the Icon by its unique name 'ForbiddenIp'.
		/// </summary>
		public Icon ForbiddenIp {
			get {
				if(_ForbiddenIp == null) _ForbiddenIp = typedRuleSet.Icon("ForbiddenIp");
				return _ForbiddenIp;
			}
		}
		
		/// <summary>
		/// Gets the Icon by its unique name 'ForwardEdge'.
		/// </summary>
		public Icon ForwardEdge {
			// The forward edge variants (Heap, Link, Only, State, Tree) are each fetched by their
			// full name. No variant falls back to the plain ForwardEdge icon.
			get {
				if(_ForwardEdge == null) _ForwardEdge = typedRuleSet.Icon("ForwardEdge");
				return _ForwardEdge;
			}
		}
		
		/// <summary>
		/// Gets the Icon by its unique name 'ForwardHeapEdge'.
		/// </summary>
		public Icon ForwardHeapEdge {
			get {
				if(_ForwardHeapEdge == null) _ForwardHeapEdge = typedRuleSet.Icon("ForwardHeapEdge");
				return _ForwardHeapEdge;
			}
		}
		
		/// <summary>
		/// Gets the Icon by its unique name 'ForwardLinkEdge'.
		/// </summary>
		public Icon ForwardLinkEdge {
			get {
				if(_ForwardLinkEdge == null) _ForwardLinkEdge = typedRuleSet.Icon("ForwardLinkEdge");
				return _ForwardLinkEdge;
			}
		}
		
		/// <summary>
		/// Gets the Icon by its unique name 'ForwardOnlyEdge'.
		/// </summary>
		public Icon ForwardOnlyEdge {
			get {
				if(_ForwardOnlyEdge == null) _ForwardOnlyEdge = typedRuleSet.Icon("ForwardOnlyEdge");
				return _ForwardOnlyEdge;
			}
		}
		
		/// <summary>
		/// Gets the Icon by its unique name 'ForwardStateEdge'.
		/// </summary>
		public Icon ForwardStateEdge {
			get {
				if(_ForwardStateEdge == null) _ForwardStateEdge = typedRuleSet.Icon("ForwardStateEdge");
				return _ForwardStateEdge;
			}
		}
		
		/// <summary>
		/// Gets the Icon by its unique name 'ForwardTreeEdge'.
		/// </summary>
		public Icon ForwardTreeEdge {
			get {
				if(_ForwardTreeEdge == null) _ForwardTreeEdge = typedRuleSet.Icon("ForwardTreeEdge");
				return _ForwardTreeEdge;
			}
		}
		
		/// <summary>
		/// Gets the Icon by its unique name 'GetterExpression'.
		/// </summary>
		public Icon GetterExpression {
			get {
				if(_GetterExpression == null) _GetterExpression = typedRuleSet.Icon("GetterExpression");
				return _GetterExpression;
			}
		}
		
		/// <summary>
		/// Gets the Icon by its unique name 'HeapGuiVertex'.
		/// </summary>
		public Icon HeapGuiVertex {
			get {
				if(_HeapGuiVertex == null) _HeapGuiVertex = typedRuleSet.Icon("HeapGuiVertex");
				return _HeapGuiVertex;
			}
		}
		
		/// <summary>
		/// Gets the Icon by its unique name 'HeapInsertingOutDse'.
		/// </summary>
		public Icon HeapInsertingOutDse {
			get {
				if(_HeapInsertingOutDse == null) _HeapInsertingOutDse = typedRuleSet.Icon("HeapInsertingOutDse");
				return _HeapInsertingOutDse;
			}
		}
		
		/// <summary>
		/// Gets the Icon by its unique name 'HeapKind'.
		/// </summary>
		public Icon HeapKind {
			get {
				// HeapKind and HeapKind_Contributor are cached independently, even though one name
				// extends the other.
				if(_HeapKind == null) _HeapKind = typedRuleSet.Icon("HeapKind");
				return _HeapKind;
			}
		}
		
		/// <summary>
		/// Gets the Icon by its unique name 'HeapKind_Contributor'.
		/// </summary>
		public Icon HeapKind_Contributor {
			get {
				if(_HeapKind_Contributor == null) _HeapKind_Contributor = typedRuleSet.Icon("HeapKind_Contributor");
				return _HeapKind_Contributor;
			}
		}
		
		/// <summary>
		/// Gets the Icon by its unique name 'HeapOutDse'.
		/// </summary>
		public Icon HeapOutDse {
			get {
				if(_HeapOutDse == null) _HeapOutDse = typedRuleSet.Icon("HeapOutDse");
				return _HeapOutDse;
			}
		}
		
		/// <summary>
		/// Gets the Icon by its unique name 'HeapUpdatingOutDse'.
		/// </summary>
		public Icon HeapUpdatingOutDse {
			get {
				if(_HeapUpdatingOutDse == null) _HeapUpdatingOutDse = typedRuleSet.Icon("HeapUpdatingOutDse");
				return _HeapUpdatingOutDse;
			}
		}
		
		/// <summary>
		/// Gets the Icon by its unique name 'HeapView'.
		/// </summary>
		public Icon HeapView {
			get {
				if(_HeapView == null) _HeapView = typedRuleSet.Icon("HeapView");
				return _HeapView;
			}
		}
		
		/// <summary>
		/// Gets the Icon by its unique name 'HeapWayVertex'.
		/// </summary>
		public Icon HeapWayVertex {
			get {
				if(_HeapWayVertex == null) _HeapWayVertex = typedRuleSet.Icon("HeapWayVertex");
				return _HeapWayVertex;
			}
		}
		
		/// <summary>
		/// Gets the Icon by its unique name 'Icon'.
		/// </summary>
		public Icon Icon {
			// This property has the same name as its type Icon. C# resolves the name from context,
			// so inside this class a bare "Icon" in a type position still means the type.
			get {
				// The literal "Icon" is an icon key like any other; the lookup does not treat it
				// specially.
				if(_Icon == null) _Icon = typedRuleSet.Icon("Icon");
				return _Icon;
			}
		}
		
		/// <summary>
		/// Gets the Icon by its unique name 'IconSize'.
		/// </summary>
		public Icon IconSize {
			get {
				if(_IconSize == null) _IconSize = typedRuleSet.Icon("IconSize");
				return _IconSize;
			}
		}
		
		/// <summary>
		/// Gets the Icon by its unique name 'ImageField'.
		/// </summary>
		public Icon ImageField {
			get {
				if(_ImageField == null) _ImageField = typedRuleSet.Icon("ImageField");
				return _ImageField;
			}
		}
		
		/// <summary>
		/// Gets the Icon by its unique name 'IncomingEvent'.
		/// </summary>
		public Icon IncomingEvent {
			// The IncomingEvent variants each hit the rule set on first read, so touching all four
			// costs four lookups.
			get {
				if(_IncomingEvent == null) _IncomingEvent = typedRuleSet.Icon("IncomingEvent");
				return _IncomingEvent;
			}
		}
		
		/// <summary>
		/// Gets the Icon by its unique name 'IncomingEventCyclical'.
		/// </summary>
		public Icon IncomingEventCyclical {
			get {
				if(_IncomingEventCyclical == null) _IncomingEventCyclical = typedRuleSet.Icon("IncomingEventCyclical");
				return _IncomingEventCyclical;
			}
		}
		
		/// <summary>
		/// Gets the Icon by its unique name 'IncomingEventInserting'.
		/// </summary>
		public Icon IncomingEventInserting {
			get {
				if(_IncomingEventInserting == null) _IncomingEventInserting = typedRuleSet.Icon("IncomingEventInserting");
				return _IncomingEventInserting;
			}
		}
		
		/// <summary>
		/// Gets the Icon by its unique name 'IncomingEventTimeBased'.
		/// </summary>
		public Icon IncomingEventTimeBased {
			get {
				if(_IncomingEventTimeBased == null) _IncomingEventTimeBased = typedRuleSet.Icon("IncomingEventTimeBased");
				return _IncomingEventTimeBased;
			}
		}
		
		/// <summary>
		/// Gets the Icon by its unique name 'InfoMessage'.
		/// </summary>
		public Icon InfoMessage {
			get {
				if(_InfoMessage == null) _InfoMessage = typedRuleSet.Icon("InfoMessage");
				return _InfoMessage;
			}
		}
		
		/// <summary>
		/// Gets the Icon by its unique name 'InheritanceLayer'.
		/// </summary>
		public Icon InheritanceLayer {
			get {
				if(_InheritanceLayer == null) _InheritanceLayer = typedRuleSet.Icon("InheritanceLayer");
				return _InheritanceLayer;
			}
		}
		
		/// <summary>
		/// Gets the Icon by its unique name 'InsertingOutDse'.
		/// </summary>
		public Icon InsertingOutDse {
			get {
				if(_InsertingOutDse == null) _InsertingOutDse = typedRuleSet.Icon("InsertingOutDse");
				return _InsertingOutDse;
			}
		}
		
		/// <summary>
		/// Gets the Icon by its unique name 'InsertingOutgoing_NodeAction'.
		/// </summary>
		public Icon InsertingOutgoing_NodeAction {
			// This name has an underscore before "NodeAction". It is a different key from
			// InsertingOutgoingNodeAction, which follows a few properties below.
			get {
				if(_InsertingOutgoing_NodeAction == null) _InsertingOutgoing_NodeAction = typedRuleSet.Icon("InsertingOutgoing_NodeAction");
				return _InsertingOutgoing_NodeAction;
			}
		}
		
		/// <summary>
		/// Gets the Icon by its unique name 'InsertingOutgoingHeapNodeAction'.
		/// </summary>
		public Icon InsertingOutgoingHeapNodeAction {
			get {
				if(_InsertingOutgoingHeapNodeAction == null) _InsertingOutgoingHeapNodeAction = typedRuleSet.Icon("InsertingOutgoingHeapNodeAction");
				return _InsertingOutgoingHeapNodeAction;
			}
		}
		
		/// <summary>
		/// Gets the Icon by its unique name 'InsertingOutgoingLinkNodeAction'.
		/// </summary>
		public Icon InsertingOutgoingLinkNodeAction {
			get {
				if(_InsertingOutgoingLinkNodeAction == null) _InsertingOutgoingLinkNodeAction = typedRuleSet.Icon("InsertingOutgoingLinkNodeAction");
				return _InsertingOutgoingLinkNodeAction;
			}
		}
		
		/// <summary>
		/// Gets the Icon by its unique name 'InsertingOutgoingNodeAction'.
		/// </summary>
		public Icon InsertingOutgoingNodeAction {
			// This key and InsertingOutgoing_NodeAction differ only by the underscore. Each has
			// its own field, so both may be loaded at once.
			get {
				if(_InsertingOutgoingNodeAction == null) _InsertingOutgoingNodeAction = typedRuleSet.Icon("InsertingOutgoingNodeAction");
				return _InsertingOutgoingNodeAction;
			}
		}
		
		/// <summary>
		/// Gets the Icon by its unique name 'InsertingOutgoingOnlyNodeAction'.
		/// </summary>
		public Icon InsertingOutgoingOnlyNodeAction {
			get {
				if(_InsertingOutgoingOnlyNodeAction == null) _InsertingOutgoingOnlyNodeAction = typedRuleSet.Icon("InsertingOutgoingOnlyNodeAction");
				return _InsertingOutgoingOnlyNodeAction;
			}
		}
		
		/// <summary>
		/// Gets the Icon by its unique name 'InsertingOutgoingTreeNodeAction'.
		/// </summary>
		public Icon InsertingOutgoingTreeNodeAction {
			get {
				if(_InsertingOutgoingTreeNodeAction == null) _InsertingOutgoingTreeNodeAction = typedRuleSet.Icon("InsertingOutgoingTreeNodeAction");
				return _InsertingOutgoingTreeNodeAction;
			}
		}
		
		/// <summary>
		/// Gets the Icon by its unique name 'InsertingUpdatingOutDse'.
		/// </summary>
		public Icon InsertingUpdatingOutDse {
			get {
				if(_InsertingUpdatingOutDse == null) _InsertingUpdatingOutDse = typedRuleSet.Icon("InsertingUpdatingOutDse");
				return _InsertingUpdatingOutDse;
			}
		}
		
		/// <summary>
		/// Gets the Icon by its unique name 'InsertingUpdatingOutgoingNodeAction'.
		/// </summary>
		public Icon InsertingUpdatingOutgoingNodeAction {
			get {
				if(_InsertingUpdatingOutgoingNodeAction == null) _InsertingUpdatingOutgoingNodeAction = typedRuleSet.Icon("InsertingUpdatingOutgoingNodeAction");
				return _InsertingUpdatingOutgoingNodeAction;
			}
		}
		
		/// <summary>
		/// Gets the Icon by its unique name 'IntField'.
		/// </summary>
		public Icon IntField {
			get {
				if(_IntField == null) _IntField = typedRuleSet.Icon("IntField");
				return _IntField;
			}
		}
		
		/// <summary>
		/// Gets the Icon by its unique name 'IP'.
		/// </summary>
		public Icon IP {
			// The all-capitals name matches the key "IP" exactly. Keys are passed through
			// unchanged, so a change of casing would give a different key.
			get {
				if(_IP == null) _IP = typedRuleSet.Icon("IP");
				return _IP;
			}
		}
		
		/// <summary>
		/// Gets the Icon by its unique name 'IpSpecification_Allow'.
		/// </summary>
		public Icon IpSpecification_Allow {
			// The Allow and Deny icons are separate keys. Loading one does not load the other.
			get {
				if(_IpSpecification_Allow == null) _IpSpecification_Allow = typedRuleSet.Icon("IpSpecification_Allow");
				return _IpSpecification_Allow;
			}
		}
		
		/// <summary>
		/// Gets the Icon by its unique name 'IpSpecification_Deny'.
		/// </summary>
		public Icon IpSpecification_Deny {
			get {
				if(_IpSpecification_Deny == null) _IpSpecification_Deny = typedRuleSet.Icon("IpSpecification_Deny");
				return _IpSpecification_Deny;
			}
		}
		
		/// <summary>
		/// Gets the Icon by its unique name 'KeyKindConstraint'.
		/// </summary>
		public Icon KeyKindConstraint {
			// The KeyKind properties follow the same rule: one lookup per property on first read,
			// then the cached instance.
			get {
				if(_KeyKindConstraint == null) _KeyKindConstraint = typedRuleSet.Icon("KeyKindConstraint");
				return _KeyKindConstraint;
			}
		}
		
		/// <summary>
		/// Gets the Icon by its unique name 'KeyKindDetails'.
		/// </summary>
		public Icon KeyKindDetails {
			get {
				if(_KeyKindDetails == null) _KeyKindDetails = typedRuleSet.Icon("KeyKindDetails");
				return _KeyKindDetails;
			}
		}
		
		/// <summary>
		/// Gets the Icon by its unique name 'KeyKindEvaluator'.
		/// </summary>
		public Icon KeyKindEvaluator {
			get {
				if(_KeyKindEvaluator == null) _KeyKindEvaluator = typedRuleSet.Icon("KeyKindEvaluator");
				return _KeyKindEvaluator;
			}
		}
	}
}
#pragma warning restore 1591 // This restores the warning message about missing comments
