
/*
 * Exposes a fixed set of named icons as read-only properties, each of which loads its Icon from
 * typedRuleSet on the first read and keeps it for later reads. Every getter follows one pattern:
 * test its own backing field for null, call typedRuleSet.Icon with a string key spelled exactly
 * like the property, store the result and return the field. The properties share no state except
 * typedRuleSet, so they can be read in any order and any number of times. Because the null test is
 * the only guard, a lookup that returns null is not cached and is tried again on the next read.
 */
namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
    public partial class IconGlobal :  __TypedRuleSetGlobal
        {

		/// <summary>
		/// Trace of Color_SaddleBrown: on the first read the field is null, so the getter asks
		/// typedRuleSet for "Color_SaddleBrown" and stores the answer. On a second read the field
		/// is non-null, so the same Icon instance comes back and typedRuleSet is not called again.
		/// </summary>
		public Icon Color_SaddleBrown { get {
			// Null serves as the "not yet loaded" marker, so no separate flag is needed. The
			// lookup is put off until this first read, which means typedRuleSet must already be
			// non-null by then, or the call fails with a NullReferenceException.
			if (_Color_SaddleBrown == null)
				_Color_SaddleBrown = typedRuleSet.Icon("Color_SaddleBrown");
			return _Color_SaddleBrown; } }
		/// <summary>
		/// The key is a string literal, not taken from the property name (as nameof would do).
		/// Renaming Color_Salmon would leave the key "Color_Salmon" as it is, so the property name
		/// and the key only stay in step if both are edited.
		/// </summary>
		public Icon Color_Salmon { get {
			if (_Color_Salmon == null)
				_Color_Salmon = typedRuleSet.Icon("Color_Salmon");
			return _Color_Salmon; } }
		/// <summary>
		/// Adding an icon means repeating all three parts of this pattern: a backing field, a
		/// getter that tests and assigns that same field, and a key passed to typedRuleSet.Icon. If
		/// a getter is paired with another property's field, the two properties end up sharing or
		/// overwriting one cached value.
		/// </summary>
		public Icon Color_SandyBrown { get {
			if (_Color_SandyBrown == null)
				_Color_SandyBrown = typedRuleSet.Icon("Color_SandyBrown");
			return _Color_SandyBrown; } }
		/// <summary>
		/// Each getter touches only its own field. Reading Color_SeaGreen never loads or changes
		/// any other icon, and a lookup is paid for once for each property that is actually read.
		/// </summary>
		public Icon Color_SeaGreen { get {
			if (_Color_SeaGreen == null)
				_Color_SeaGreen = typedRuleSet.Icon("Color_SeaGreen");
			return _Color_SeaGreen; } }
		public Icon Color_SeaShell { get {
			if (_Color_SeaShell == null)
				_Color_SeaShell = typedRuleSet.Icon("Color_SeaShell");
			return _Color_SeaShell; } }
		public Icon Color_Sienna { get {
			if (_Color_Sienna == null)
				_Color_Sienna = typedRuleSet.Icon("Color_Sienna");
			return _Color_Sienna; } }
		/// <summary>
		/// Names that share a stem, such as Color_SkyBlue, Color_SlateBlue and Color_SteelBlue,
		/// each have their own key and field. Nothing is derived from a shared part of the name.
		/// </summary>
		public Icon Color_SkyBlue { get {
			if (_Color_SkyBlue == null)
				_Color_SkyBlue = typedRuleSet.Icon("Color_SkyBlue");
			return _Color_SkyBlue; } }
		public Icon Color_SlateBlue { get {
			if (_Color_SlateBlue == null)
				_Color_SlateBlue = typedRuleSet.Icon("Color_SlateBlue");
			return _Color_SlateBlue; } }
		public Icon Color_SlateGray { get {
			if (_Color_SlateGray == null)
				_Color_SlateGray = typedRuleSet.Icon("Color_SlateGray");
			return _Color_SlateGray; } }
		public Icon Color_Snow { get {
			if (_Color_Snow == null)
				_Color_Snow = typedRuleSet.Icon("Color_Snow");
			return _Color_Snow; } }
		public Icon Color_SpringGreen { get {
			if (_Color_SpringGreen == null)
				_Color_SpringGreen = typedRuleSet.Icon("Color_SpringGreen");
			return _Color_SpringGreen; } }
		public Icon Color_SteelBlue { get {
			if (_Color_SteelBlue == null)
				_Color_SteelBlue = typedRuleSet.Icon("Color_SteelBlue");
			return _Color_SteelBlue; } }
		/// <summary>
		/// The returned value is whatever typedRuleSet.Icon produced for "Color_Tan". No check or
		/// fallback icon is applied here, so a caller can receive null if the lookup gives null.
		/// </summary>
		public Icon Color_Tan { get {
			if (_Color_Tan == null)
				_Color_Tan = typedRuleSet.Icon("Color_Tan");
			return _Color_Tan; } }
		public Icon Color_Thistle { get {
			if (_Color_Thistle == null)
				_Color_Thistle = typedRuleSet.Icon("Color_Thistle");
			return _Color_Thistle; } }
		public Icon Color_Tomato { get {
			if (_Color_Tomato == null)
				_Color_Tomato = typedRuleSet.Icon("Color_Tomato");
			return _Color_Tomato; } }
		public Icon Color_Turquoise { get {
			if (_Color_Turquoise == null)
				_Color_Turquoise = typedRuleSet.Icon("Color_Turquoise");
			return _Color_Turquoise; } }
		public Icon Color_Violet { get {
			if (_Color_Violet == null)
				_Color_Violet = typedRuleSet.Icon("Color_Violet");
			return _Color_Violet; } }
		/// <summary>
		/// Color_Violet and Color_VioletRed are separate entries. Loading one leaves the other's
		/// field null until it is read.
		/// </summary>
		public Icon Color_VioletRed { get {
			if (_Color_VioletRed == null)
				_Color_VioletRed = typedRuleSet.Icon("Color_VioletRed");
			return _Color_VioletRed; } }
		public Icon Color_Wheat { get {
			if (_Color_Wheat == null)
				_Color_Wheat = typedRuleSet.Icon("Color_Wheat");
			return _Color_Wheat; } }
		/// <summary>
		/// Color_White and Color_WhiteSmoke follow the same rule: two keys, two cached fields, and
		/// no lookup for one when the other is read.
		/// </summary>
		public Icon Color_White { get {
			if (_Color_White == null)
				_Color_White = typedRuleSet.Icon("Color_White");
			return _Color_White; } }
		public Icon Color_WhiteSmoke { get {
			if (_Color_WhiteSmoke == null)
				_Color_WhiteSmoke = typedRuleSet.Icon("Color_WhiteSmoke");
			return _Color_WhiteSmoke; } }
		public Icon Color_Yellow { get {
			if (_Color_Yellow == null)
				_Color_Yellow = typedRuleSet.Icon("Color_Yellow");
			return _Color_Yellow; } }
		public Icon Color_YellowGreen { get {
			if (_Color_YellowGreen == null)
				_Color_YellowGreen = typedRuleSet.Icon("Color_YellowGreen");
			return _Color_YellowGreen; } }
		/// <summary>
		/// From here on the properties drop the Color_ prefix. The pattern is the same, and each
		/// key is still the property name copied word for word, for example "Column".
		/// </summary>
		public Icon Column { get {
			if (_Column == null)
				_Column = typedRuleSet.Icon("Column");
			return _Column; } }
		/// <summary>
		/// ConditionalDisplaying and the three Conditional... properties below it each resolve
		/// their own key. The shared prefix plays no part in the lookup.
		/// </summary>
		public Icon ConditionalDisplaying { get {
			if (_ConditionalDisplaying == null)
				_ConditionalDisplaying = typedRuleSet.Icon("ConditionalDisplaying");
			return _ConditionalDisplaying; } }
		public Icon ConditionalNodeIcon { get {
			if (_ConditionalNodeIcon == null)
				_ConditionalNodeIcon = typedRuleSet.Icon("ConditionalNodeIcon");
			return _ConditionalNodeIcon; } }
		public Icon ConditionalNodeLabelStyle { get {
			if (_ConditionalNodeLabelStyle == null)
				_ConditionalNodeLabelStyle = typedRuleSet.Icon("ConditionalNodeLabelStyle");
			return _ConditionalNodeLabelStyle; } }
		public Icon ConditionalTextStyle { get {
			if (_ConditionalTextStyle == null)
				_ConditionalTextStyle = typedRuleSet.Icon("ConditionalTextStyle");
			return _ConditionalTextStyle; } }
		public Icon ConfigColumn { get {
			if (_ConfigColumn == null)
				_ConfigColumn = typedRuleSet.Icon("ConfigColumn");
			return _ConfigColumn; } }
		public Icon ConfigView { get {
			if (_ConfigView == null)
				_ConfigView = typedRuleSet.Icon("ConfigView");
			return _ConfigView; } }
		public Icon ContributorNodeColumn { get {
			if (_ContributorNodeColumn == null)
				_ContributorNodeColumn = typedRuleSet.Icon("ContributorNodeColumn");
			return _ContributorNodeColumn; } }
		/// <summary>
		/// The key "DataSupervisor" goes to typedRuleSet.Icon unchanged, with no prefix, suffix or
		/// case change added by this class.
		/// </summary>
		public Icon DataSupervisor { get {
			if (_DataSupervisor == null)
				_DataSupervisor = typedRuleSet.Icon("DataSupervisor");
			return _DataSupervisor; } }
		public Icon DateTimeField { get {
			if (_DateTimeField == null)
				_DateTimeField = typedRuleSet.Icon("DateTimeField");
			return _DateTimeField; } }
		/// <summary>
		/// The order in which properties are declared has no effect at run time. Add comes after
		/// DateTimeField, yet since each getter stands alone, moving it would change nothing about
		/// what is loaded or when.
		/// </summary>
		public Icon Add { get {
			if (_Add == null)
				_Add = typedRuleSet.Icon("Add");
			return _Add; } }
		public Icon Attach { get {
			if (_Attach == null)
				_Attach = typedRuleSet.Icon("Attach");
			return _Attach; } }
		public Icon Bank { get {
			if (_Bank == null)
				_Bank = typedRuleSet.Icon("Bank");
			return _Bank; } }
		public Icon Barcode { get {
			if (_Barcode == null)
				_Barcode = typedRuleSet.Icon("Barcode");
			return _Barcode; } }
		public Icon Binoculars { get {
			if (_Binoculars == null)
				_Binoculars = typedRuleSet.Icon("Binoculars");
			return _Binoculars; } }
		public Icon Book { get {
			if (_Book == null)
				_Book = typedRuleSet.Icon("Book");
			return _Book; } }
		public Icon Briefcase { get {
			if (_Briefcase == null)
				_Briefcase = typedRuleSet.Icon("Briefcase");
			return _Briefcase; } }
		public Icon Cabinet { get {
			if (_Cabinet == null)
				_Cabinet = typedRuleSet.Icon("Cabinet");
			return _Cabinet; } }
		public Icon Calculator { get {
			if (_Calculator == null)
				_Calculator = typedRuleSet.Icon("Calculator");
			return _Calculator; } }
		/// <summary>
		/// Calendar, CalendarMonth and CalendarYear are three separate lookups. Reading
		/// CalendarMonth does not load Calendar, even though one key begins with the other.
		/// </summary>
		public Icon Calendar { get {
			if (_Calendar == null)
				_Calendar = typedRuleSet.Icon("Calendar");
			return _Calendar; } }
		public Icon CalendarMonth { get {
			if (_CalendarMonth == null)
				_CalendarMonth = typedRuleSet.Icon("CalendarMonth");
			return _CalendarMonth; } }
		public Icon CalendarYear { get {
			if (_CalendarYear == null)
				_CalendarYear = typedRuleSet.Icon("CalendarYear");
			return _CalendarYear; } }
		public Icon Cancel { get {
			if (_Cancel == null)
				_Cancel = typedRuleSet.Icon("Cancel");
			return _Cancel; } }
		public Icon Caution { get {
			if (_Caution == null)
				_Caution = typedRuleSet.Icon("Caution");
			return _Caution; } }
		public Icon Chat { get {
			if (_Chat == null)
				_Chat = typedRuleSet.Icon("Chat");
			return _Chat; } }
		public Icon Clock { get {
			if (_Clock == null)
				_Clock = typedRuleSet.Icon("Clock");
			return _Clock; } }
		/// <summary>
		/// Close and Close_2 below use distinct keys and distinct fields. The _2 suffix is part of
		/// the literal key, so each one caches its own Icon.
		/// </summary>
		public Icon Close { get {
			if (_Close == null)
				_Close = typedRuleSet.Icon("Close");
			return _Close; } }
		public Icon Close_2 { get {
			if (_Close_2 == null)
				_Close_2 = typedRuleSet.Icon("Close_2");
			return _Close_2; } }
		public Icon Company { get {
			if (_Company == null)
				_Company = typedRuleSet.Icon("Company");
			return _Company; } }
		public Icon Conciliation { get {
			if (_Conciliation == null)
				_Conciliation = typedRuleSet.Icon("Conciliation");
			return _Conciliation; } }
		public Icon Contract { get {
			if (_Contract == null)
				_Contract = typedRuleSet.Icon("Contract");
			return _Contract; } }
		public Icon Copy { get {
			if (_Copy == null)
				_Copy = typedRuleSet.Icon("Copy");
			return _Copy; } }
		/// <summary>
		/// The Currency_ keys keep the lowercase suffix exactly as the property spells it
		/// ("Currency_dollar"). When adding siblings, copy this casing as it stands, since the key
		/// reaches typedRuleSet.Icon unchanged.
		/// </summary>
		public Icon Currency_dollar { get {
			if (_Currency_dollar == null)
				_Currency_dollar = typedRuleSet.Icon("Currency_dollar");
			return _Currency_dollar; } }
		public Icon Currency_euro { get {
			if (_Currency_euro == null)
				_Currency_euro = typedRuleSet.Icon("Currency_euro");
			return _Currency_euro; } }
		public Icon Currency_percent { get {
			if (_Currency_percent == null)
				_Currency_percent = typedRuleSet.Icon("Currency_percent");
			return _Currency_percent; } }
		public Icon Currency_pound { get {
			if (_Currency_pound == null)
				_Currency_pound = typedRuleSet.Icon("Currency_pound");
			return _Currency_pound; } }
		public Icon Currency_yen { get {
			if (_Currency_yen == null)
				_Currency_yen = typedRuleSet.Icon("Currency_yen");
			return _Currency_yen; } }
		public Icon Database { get {
			if (_Database == null)
				_Database = typedRuleSet.Icon("Database");
			return _Database; } }
		public Icon Diskette { get {
			if (_Diskette == null)
				_Diskette = typedRuleSet.Icon("Diskette");
			return _Diskette; } }
		public Icon Document { get {
			if (_Document == null)
				_Document = typedRuleSet.Icon("Document");
			return _Document; } }
		public Icon Door { get {
			if (_Door == null)
				_Door = typedRuleSet.Icon("Door");
			return _Door; } }
		/// <summary>
		/// Files, Firewall, First and Folder each load on their own first read. A caller that only
		/// reads Folder triggers exactly one lookup among them.
		/// </summary>
		public Icon Files { get {
			if (_Files == null)
				_Files = typedRuleSet.Icon("Files");
			return _Files; } }
		public Icon Firewall { get {
			if (_Firewall == null)
				_Firewall = typedRuleSet.Icon("Firewall");
			return _Firewall; } }
		public Icon First { get {
			if (_First == null)
				_First = typedRuleSet.Icon("First");
			return _First; } }
		public Icon Folder { get {
			if (_Folder == null)
				_Folder = typedRuleSet.Icon("Folder");
			return _Folder; } }
		public Icon Forward { get {
			if (_Forward == null)
				_Forward = typedRuleSet.Icon("Forward");
			return _Forward; } }
		public Icon Games { get {
			if (_Games == null)
				_Games = typedRuleSet.Icon("Games");
			return _Games; } }
		public Icon Gear { get {
			if (_Gear == null)
				_Gear = typedRuleSet.Icon("Gear");
			return _Gear; } }
		/// <summary>
		/// In keys such as "General_sphere_blue", every underscore and lowercase word is passed as
		/// written. No splitting or reformatting happens before the lookup.
		/// </summary>
		public Icon General_sphere_blue { get {
			if (_General_sphere_blue == null)
				_General_sphere_blue = typedRuleSet.Icon("General_sphere_blue");
			return _General_sphere_blue; } }
		public Icon General_sphere_bronze { get {
			if (_General_sphere_bronze == null)
				_General_sphere_bronze = typedRuleSet.Icon("General_sphere_bronze");
			return _General_sphere_bronze; } }
		public Icon General_sphere_green { get {
			if (_General_sphere_green == null)
				_General_sphere_green = typedRuleSet.Icon("General_sphere_green");
			return _General_sphere_green; } }
		public Icon General_sphere_purple { get {
			if (_General_sphere_purple == null)
				_General_sphere_purple = typedRuleSet.Icon("General_sphere_purple");
			return _General_sphere_purple; } }
		public Icon General_sphere_yellowgreen { get {
			if (_General_sphere_yellowgreen == null)
				_General_sphere_yellowgreen = typedRuleSet.Icon("General_sphere_yellowgreen");
			return _General_sphere_yellowgreen; } }
		/// <summary>
		/// General_square_bronze here and Graphics_square_bronze further down have different keys,
		/// so they are cached separately even though their names differ only in prefix.
		/// </summary>
		public Icon General_square_bronze { get {
			if (_General_square_bronze == null)
				_General_square_bronze = typedRuleSet.Icon("General_square_bronze");
			return _General_square_bronze; } }
		public Icon General_square_darkred { get {
			if (_General_square_darkred == null)
				_General_square_darkred = typedRuleSet.Icon("General_square_darkred");
			return _General_square_darkred; } }
		public Icon General_square_green { get {
			if (_General_square_green == null)
				_General_square_green = typedRuleSet.Icon("General_square_green");
			return _General_square_green; } }
		public Icon General_square_purple { get {
			if (_General_square_purple == null)
				_General_square_purple = typedRuleSet.Icon("General_square_purple");
			return _General_square_purple; } }
		public Icon General_square_white { get {
			if (_General_square_white == null)
				_General_square_white = typedRuleSet.Icon("General_square_white");
			return _General_square_white; } }
		public Icon General_square_yellow { get {
			if (_General_square_yellow == null)
				_General_square_yellow = typedRuleSet.Icon("General_square_yellow");
			return _General_square_yellow; } }
		/// <summary>
		/// The Graphics_ group keeps the same shape as the General_ group: prefix, shape word and
		/// colour word joined by underscores, each stored in its own field.
		/// </summary>
		public Icon Graphics_degrade_white { get {
			if (_Graphics_degrade_white == null)
				_Graphics_degrade_white = typedRuleSet.Icon("Graphics_degrade_white");
			return _Graphics_degrade_white; } }
		public Icon Graphics_flash_red { get {
			if (_Graphics_flash_red == null)
				_Graphics_flash_red = typedRuleSet.Icon("Graphics_flash_red");
			return _Graphics_flash_red; } }
		public Icon Graphics_square_blue { get {
			if (_Graphics_square_blue == null)
				_Graphics_square_blue = typedRuleSet.Icon("Graphics_square_blue");
			return _Graphics_square_blue; } }
		public Icon Graphics_square_bronze { get {
			if (_Graphics_square_bronze == null)
				_Graphics_square_bronze = typedRuleSet.Icon("Graphics_square_bronze");
			return _Graphics_square_bronze; } }
		public Icon Graphics_square_grey { get {
			if (_Graphics_square_grey == null)
				_Graphics_square_grey = typedRuleSet.Icon("Graphics_square_grey");
			return _Graphics_square_grey; } }
		public Icon Graphics_square_purple { get {
			if (_Graphics_square_purple == null)
				_Graphics_square_purple = typedRuleSet.Icon("Graphics_square_purple");
			return _Graphics_square_purple; } }
		public Icon Graphics_square_red { get {
			if (_Graphics_square_red == null)
				_Graphics_square_red = typedRuleSet.Icon("Graphics_square_red");
			return _Graphics_square_red; } }
		public Icon Graphics_square_yellow { get {
			if (_Graphics_square_yellow == null)
				_Graphics_square_yellow = typedRuleSet.Icon("Graphics_square_yellow");
			return _Graphics_square_yellow; } }
		/// <summary>
		/// Among the Graphics_star_ keys, each colour variant is a separate entry. Reading
		/// Graphics_star_blue, for example, leaves Graphics_star_red unloaded.
		/// </summary>
		public Icon Graphics_star_blue { get {
			if (_Graphics_star_blue == null)
				_Graphics_star_blue = typedRuleSet.Icon("Graphics_star_blue");
			return _Graphics_star_blue; } }
		public Icon Graphics_star_bronze { get {
			if (_Graphics_star_bronze == null)
				_Graphics_star_bronze = typedRuleSet.Icon("Graphics_star_bronze");
			return _Graphics_star_bronze; } }
		public Icon Graphics_star_grey { get {
			if (_Graphics_star_grey == null)
				_Graphics_star_grey = typedRuleSet.Icon("Graphics_star_grey");
			return _Graphics_star_grey; } }
		public Icon Graphics_star_pink { get {
			if (_Graphics_star_pink == null)
				_Graphics_star_pink = typedRuleSet.Icon("Graphics_star_pink");
			return _Graphics_star_pink; } }
		public Icon Graphics_star_purple { get {
			if (_Graphics_star_purple == null)
				_Graphics_star_purple = typedRuleSet.Icon("Graphics_star_purple");
			return _Graphics_star_purple; } }
		public Icon Graphics_star_red { get {
			if (_Graphics_star_red == null)
				_Graphics_star_red = typedRuleSet.Icon("Graphics_star_red");
			return _Graphics_star_red; } }
		public Icon Graphics_star_yellow { get {
			if (_Graphics_star_yellow == null)
				_Graphics_star_yellow = typedRuleSet.Icon("Graphics_star_yellow");
			return _Graphics_star_yellow; } }
		public Icon Hand { get {
			if (_Hand == null)
				_Hand = typedRuleSet.Icon("Hand");
			return _Hand; } }
		/// <summary>
		/// Help and Home are resolved only when read. An icon that is never asked for costs no call
		/// to typedRuleSet.
		/// </summary>
		public Icon Help { get {
			if (_Help == null)
				_Help = typedRuleSet.Icon("Help");
			return _Help; } }
		public Icon Home { get {
			if (_Home == null)
				_Home = typedRuleSet.Icon("Home");
			return _Home; } }
		public Icon Info { get {
			if (_Info == null)
				_Info = typedRuleSet.Icon("Info");
			return _Info; } }
		public Icon Key { get {
			if (_Key == null)
				_Key = typedRuleSet.Icon("Key");
			return _Key; } }
		public Icon Lamp { get {
			if (_Lamp == null)
				_Lamp = typedRuleSet.Icon("Lamp");
			return _Lamp; } }
		public Icon Last { get {
			if (_Last == null)
				_Last = typedRuleSet.Icon("Last");
			return _Last; } }
		public Icon Lock { get {
			if (_Lock == null)
				_Lock = typedRuleSet.Icon("Lock");
			return _Lock; } }
		public Icon Magic { get {
			if (_Magic == null)
				_Magic = typedRuleSet.Icon("Magic");
			return _Magic; } }
		public Icon Mail { get {
			if (_Mail == null)
				_Mail = typedRuleSet.Icon("Mail");
			return _Mail; } }
		public Icon Mailbox { get {
			if (_Mailbox == null)
				_Mailbox = typedRuleSet.Icon("Mailbox");
			return _Mailbox; } }
		public Icon Microphone { get {
			if (_Microphone == null)
				_Microphone = typedRuleSet.Icon("Microphone");
			return _Microphone; } }
		/// <summary>
		/// The key "Monitor_2" includes its numeric suffix, so this property looks up that exact
		/// name and nothing else.
		/// </summary>
		public Icon Monitor_2 { get {
			if (_Monitor_2 == null)
				_Monitor_2 = typedRuleSet.Icon("Monitor_2");
			return _Monitor_2; } }
		public Icon Music { get {
			if (_Music == null)
				_Music = typedRuleSet.Icon("Music");
			return _Music; } }
		public Icon Net { get {
			if (_Net == null)
				_Net = typedRuleSet.Icon("Net");
			return _Net; } }
		public Icon Next { get {
			if (_Next == null)
				_Next = typedRuleSet.Icon("Next");
			return _Next; } }
		public Icon Notebook { get {
			if (_Notebook == null)
				_Notebook = typedRuleSet.Icon("Notebook");
			return _Notebook; } }
		/// <summary>
		/// Ok gets the same treatment as the longer names. A short key is still passed whole to
		/// typedRuleSet.Icon and cached in its own field.
		/// </summary>
		public Icon Ok { get {
			if (_Ok == null)
				_Ok = typedRuleSet.Icon("Ok");
			return _Ok; } }
		public Icon Paint { get {
			if (_Paint == null)
				_Paint = typedRuleSet.Icon("Paint");
			return _Paint; } }
		/// <summary>
		/// Paper_Clip, and Photo_Camera below, mix capitals around the underscore. The key matches
		/// that mixed casing character for character.
		/// </summary>
		public Icon Paper_Clip { get {
			if (_Paper_Clip == null)
				_Paper_Clip = typedRuleSet.Icon("Paper_Clip");
			return _Paper_Clip; } }
		public Icon Paste { get {
			if (_Paste == null)
				_Paste = typedRuleSet.Icon("Paste");
			return _Paste; } }
		public Icon Pause { get {
			if (_Pause == null)
				_Pause = typedRuleSet.Icon("Pause");
			return _Pause; } }
		public Icon Pen { get {
			if (_Pen == null)
				_Pen = typedRuleSet.Icon("Pen");
			return _Pen; } }
		public Icon Photo_Camera { get {
			if (_Photo_Camera == null)
				_Photo_Camera = typedRuleSet.Icon("Photo_Camera");
			return _Photo_Camera; } }
		public Icon Plane { get {
			if (_Plane == null)
				_Plane = typedRuleSet.Icon("Plane");
			return _Plane; } }
		public Icon Play { get {
			if (_Play == null)
				_Play = typedRuleSet.Icon("Play");
			return _Play; } }
		/// <summary>
		/// Preview is read like every other property. If typedRuleSet.Icon returned null for
		/// "Preview", each read would repeat the lookup, because the null test cannot tell "not
		/// loaded" apart from "loaded as null".
		/// </summary>
		public Icon Preview { get {
			if (_Preview == null)
				_Preview = typedRuleSet.Icon("Preview");
			return _Preview; } }
    }
}
