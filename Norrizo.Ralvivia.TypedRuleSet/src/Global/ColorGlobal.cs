/*
 * Exposes a fixed set of named colors, and the change notifications for colors, as typed members
 * of a rule set. Each color property looks up its value once through TypedRuleSet.Color, using a
 * string key equal to the property name, and keeps the result in a private field that later reads
 * return. The events store nothing themselves. Their add and remove accessors wrap each handler in
 * a small converter struct and forward it to the matching event on typedRuleSet.Structure, either
 * for the color node itself or for its Red, Green, Blue, Icon and CanBeDeleted entries. When the
 * node set raises one of those events, the converter turns the raw node and arguments into a Color
 * and an EventContextArgs, then calls the handler. The only shared state is the TypedRuleSet
 * passed to the constructor, which every property getter and event accessor dereferences.
 */
namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
	/// <summary>
	/// Wraps one TypedRuleSet and presents it through color-specific members. An instance is usable
	/// only after the constructor has stored that rule set, since nothing else assigns it.
	/// </summary>
	public class ColorGlobal : __TypedRuleSetGlobal
	{
		/// <summary>
		/// Set once by the constructor and never reassigned in this class. It is read by every
		/// property getter, every event accessor and each converter created here.
		/// </summary>
		private TypedRuleSet typedRuleSet;
		
		/// <summary>
		/// Each backing field below starts as null, and null is the only marker for "not yet looked
		/// up". A getter that finds null asks the rule set and stores the answer. If the rule set
		/// answers null, the field stays null and the next read repeats the lookup. Nothing in this
		/// class ever resets a field, so once a non-null Color is stored it is returned unchanged
		/// for the life of this instance.
		/// </summary>
		private Color _AliceBlue = null;
		private Color _AntiqueWhite = null;
		private Color _Aquamarine = null;
		private Color _Azure = null;
		private Color _Beige = null;
		private Color _Bisque = null;
		private Color _Black = null;
		private Color _BlanchedAlmond = null;
		private Color _Blue = null;
		private Color _BlueViolet = null;
		private Color _Brown = null;
		private Color _BurlyWood = null;
		private Color _CadetBlue = null;
		private Color _Chartreuse = null;
		private Color _Chocolate = null;
		private Color _Coral = null;
		private Color _CornflowerBlue = null;
		private Color _Cornsilk = null;
		private Color _Cyan = null;
		private Color _DarkGoldenrod = null;
		private Color _DarkGreen = null;
		private Color _DarkKhaki = null;
		private Color _DarkOliveGreen = null;
		private Color _DarkOrange = null;
		private Color _DarkOrchid = null;
		private Color _DarkSalmon = null;
		private Color _DarkSeaGreen = null;
		private Color _DarkSlateBlue = null;
		private Color _DarkSlateGray = null;
		private Color _DarkTurquoise = null;
		private Color _DeepPink = null;
		private Color _DeepSkyBlue = null;
		private Color _DodgerBlue = null;
		private Color _Firebrick = null;
		private Color _FloralWhite = null;
		private Color _ForestGreen = null;
		private Color _Gainsboro = null;
		private Color _GhostWhite = null;
		private Color _Gold = null;
		private Color _Goldenrod = null;
		private Color _Green = null;
		private Color _GreenYellow = null;
		private Color _Honeydew = null;
		private Color _HotPink = null;
		private Color _IndianRed = null;
		private Color _Ivory = null;
		private Color _Khaki = null;
		private Color _Lavender = null;
		private Color _LavenderBlush = null;
		private Color _Lawngreen = null;
		private Color _LemonChiffon = null;
		private Color _LightGoldenrodYellow = null;
		private Color _LightGray = null;
		private Color _LightBlue = null;
		private Color _LightCoral = null;
		private Color _LightCyan = null;
		private Color _LightGoldenrod = null;
		private Color _LightPink = null;
		private Color _LightSalmon = null;
		private Color _LightSeaGreen = null;
		private Color _LightSkyBlue = null;
		private Color _LightSlateBlue = null;
		private Color _LightSlateGray = null;
		private Color _LightSteelBlue = null;
		private Color _LightYellow = null;
		private Color _LimeGreen = null;
		private Color _Linen = null;
		private Color _Magenta = null;
		private Color _Maroon = null;
		private Color _MediumAquamarine = null;
		private Color _MediumBlue = null;
		private Color _MediumOrchid = null;
		private Color _MediumPurple = null;
		private Color _MediumSeaGreen = null;
		private Color _MediumSlateBlue = null;
		private Color _MediumSpringGreen = null;
		private Color _MediumTurquoise = null;
		private Color _MediumVioletRed = null;
		private Color _MidnightBlue = null;
		private Color _MintCream = null;
		private Color _MistyRose = null;
		private Color _Moccasin = null;
		private Color _NavajoWhite = null;
		private Color _Navy = null;
		private Color _NavyBlue = null;
		private Color _OldLace = null;
		private Color _OliveDrab = null;
		private Color _Orange = null;
		private Color _OrangeRed = null;
		private Color _Orchid = null;
		private Color _PaleGoldenrod = null;
		private Color _PaleGreen = null;
		private Color _PaleTurquoise = null;
		private Color _PaleVioletRed = null;
		private Color _PapayaWhip = null;
		private Color _PeachPuff = null;
		private Color _Peru = null;
		private Color _Pink = null;
		private Color _Plum = null;
		private Color _PowderBlue = null;
		private Color _Purple = null;
		private Color _Red = null;
		private Color _RosyBrown = null;
		private Color _RoyalBlue = null;
		private Color _SaddleBrown = null;
		private Color _Salmon = null;
		private Color _SandyBrown = null;
		private Color _SeaGreen = null;
		private Color _SeaShell = null;
		private Color _Sienna = null;
		private Color _SkyBlue = null;
		private Color _SlateBlue = null;
		private Color _SlateGray = null;
		private Color _Snow = null;
		private Color _SpringGreen = null;
		private Color _SteelBlue = null;
		private Color _Tan = null;
		private Color _Thistle = null;
		private Color _Tomato = null;
		private Color _Turquoise = null;
		private Color _Violet = null;
		private Color _VioletRed = null;
		private Color _Wheat = null;
		private Color _White = null;
		private Color _WhiteSmoke = null;
		private Color _Yellow = null;
		private Color _YellowGreen = null;
		
		/// <summary>
		/// Lazy getter pattern shared by every color property in this class. It tests the backing
		/// field, fills it from typedRuleSet.Color with the property's own name as key on the first
		/// read, then returns the field. For example, the first read of AliceBlue calls
		/// typedRuleSet.Color("AliceBlue") and stores the result, and a second read skips the call
		/// and returns the stored object.
		/// </summary>
		public Color AliceBlue {
			get {
				// A reference comparison against null decides whether the lookup is still needed.
				// A stored non-null Color is never checked again, even if the rule set later
				// changes.
				if (_AliceBlue == null) {
					// The key is a string literal, so renaming the property does not change what
					// is looked up. The literal has to stay equal to the name the rule set uses
					// for this color.
					_AliceBlue = typedRuleSet.Color("AliceBlue");
				}
				// Returns whatever the lookup produced, which is null when typedRuleSet.Color
				// returned null for this key.
				return _AliceBlue;
			}
		}
		public Color AntiqueWhite {
			get {
				if (_AntiqueWhite == null) {
					_AntiqueWhite = typedRuleSet.Color("AntiqueWhite");
				}
				return _AntiqueWhite;
			}
		}
		public Color Aquamarine {
			get {
				if (_Aquamarine == null) {
					_Aquamarine = typedRuleSet.Color("Aquamarine");
				}
				return _Aquamarine;
			}
		}
		public Color Azure {
			get {
				if (_Azure == null) {
					_Azure = typedRuleSet.Color("Azure");
				}
				return _Azure;
			}
		}
		public Color Beige {
			get {
				if (_Beige == null) {
					_Beige = typedRuleSet.Color("Beige");
				}
				return _Beige;
			}
		}
		public Color Bisque {
			get {
				if (_Bisque == null) {
					_Bisque = typedRuleSet.Color("Bisque");
				}
				return _Bisque;
			}
		}
		/// <summary>
		/// Same lazy lookup as AliceBlue, keyed by "Black". Like every getter here, its first read
		/// needs typedRuleSet to be non-null.
		/// </summary>
		public Color Black {
			get {
				if (_Black == null) {
					_Black = typedRuleSet.Color("Black");
				}
				return _Black;
			}
		}
		public Color BlanchedAlmond {
			get {
				if (_BlanchedAlmond == null) {
					_BlanchedAlmond = typedRuleSet.Color("BlanchedAlmond");
				}
				return _BlanchedAlmond;
			}
		}
		/// <summary>
		/// This is a named color fetched from the rule set. It is separate from the
		/// BeforeUpdateBlue and AfterUpdateBlue events further down, which concern the Blue entry
		/// of any color node.
		/// </summary>
		public Color Blue {
			get {
				if (_Blue == null) {
					_Blue = typedRuleSet.Color("Blue");
				}
				return _Blue;
			}
		}
		public Color BlueViolet {
			get {
				if (_BlueViolet == null) {
					_BlueViolet = typedRuleSet.Color("BlueViolet");
				}
				return _BlueViolet;
			}
		}
		public Color Brown {
			get {
				if (_Brown == null) {
					_Brown = typedRuleSet.Color("Brown");
				}
				return _Brown;
			}
		}
		public Color BurlyWood {
			get {
				if (_BurlyWood == null) {
					_BurlyWood = typedRuleSet.Color("BurlyWood");
				}
				return _BurlyWood;
			}
		}
		public Color CadetBlue {
			get {
				if (_CadetBlue == null) {
					_CadetBlue = typedRuleSet.Color("CadetBlue");
				}
				return _CadetBlue;
			}
		}
		public Color Chartreuse {
			get {
				if (_Chartreuse == null) {
					_Chartreuse = typedRuleSet.Color("Chartreuse");
				}
				return _Chartreuse;
			}
		}
		public Color Chocolate {
			get {
				if (_Chocolate == null) {
					_Chocolate = typedRuleSet.Color("Chocolate");
				}
				return _Chocolate;
			}
		}
		public Color Coral {
			get {
				if (_Coral == null) {
					_Coral = typedRuleSet.Color("Coral");
				}
				return _Coral;
			}
		}
		public Color CornflowerBlue {
			get {
				if (_CornflowerBlue == null) {
					_CornflowerBlue = typedRuleSet.Color("CornflowerBlue");
				}
				return _CornflowerBlue;
			}
		}
		public Color Cornsilk {
			get {
				if (_Cornsilk == null) {
					_Cornsilk = typedRuleSet.Color("Cornsilk");
				}
				return _Cornsilk;
			}
		}
		/// <summary>
		/// Cyan and Magenta each have their own key and backing field, so each is fetched and
		/// cached independently of the others.
		/// </summary>
		public Color Cyan {
			get {
				if (_Cyan == null) {
					_Cyan = typedRuleSet.Color("Cyan");
				}
				return _Cyan;
			}
		}
		public Color DarkGoldenrod {
			get {
				if (_DarkGoldenrod == null) {
					_DarkGoldenrod = typedRuleSet.Color("DarkGoldenrod");
				}
				return _DarkGoldenrod;
			}
		}
		public Color DarkGreen {
			get {
				if (_DarkGreen == null) {
					_DarkGreen = typedRuleSet.Color("DarkGreen");
				}
				return _DarkGreen;
			}
		}
		public Color DarkKhaki {
			get {
				if (_DarkKhaki == null) {
					_DarkKhaki = typedRuleSet.Color("DarkKhaki");
				}
				return _DarkKhaki;
			}
		}
		public Color DarkOliveGreen {
			get {
				if (_DarkOliveGreen == null) {
					_DarkOliveGreen = typedRuleSet.Color("DarkOliveGreen");
				}
				return _DarkOliveGreen;
			}
		}
		public Color DarkOrange {
			get {
				if (_DarkOrange == null) {
					_DarkOrange = typedRuleSet.Color("DarkOrange");
				}
				return _DarkOrange;
			}
		}
		public Color DarkOrchid {
			get {
				if (_DarkOrchid == null) {
					_DarkOrchid = typedRuleSet.Color("DarkOrchid");
				}
				return _DarkOrchid;
			}
		}
		public Color DarkSalmon {
			get {
				if (_DarkSalmon == null) {
					_DarkSalmon = typedRuleSet.Color("DarkSalmon");
				}
				return _DarkSalmon;
			}
		}
		public Color DarkSeaGreen {
			get {
				if (_DarkSeaGreen == null) {
					_DarkSeaGreen = typedRuleSet.Color("DarkSeaGreen");
				}
				return _DarkSeaGreen;
			}
		}
		public Color DarkSlateBlue {
			get {
				if (_DarkSlateBlue == null) {
					_DarkSlateBlue = typedRuleSet.Color("DarkSlateBlue");
				}
				return _DarkSlateBlue;
			}
		}
		public Color DarkSlateGray {
			get {
				if (_DarkSlateGray == null) {
					_DarkSlateGray = typedRuleSet.Color("DarkSlateGray");
				}
				return _DarkSlateGray;
			}
		}
		public Color DarkTurquoise {
			get {
				if (_DarkTurquoise == null) {
					_DarkTurquoise = typedRuleSet.Color("DarkTurquoise");
				}
				return _DarkTurquoise;
			}
		}
		public Color DeepPink {
			get {
				if (_DeepPink == null) {
					_DeepPink = typedRuleSet.Color("DeepPink");
				}
				return _DeepPink;
			}
		}
		public Color DeepSkyBlue {
			get {
				if (_DeepSkyBlue == null) {
					_DeepSkyBlue = typedRuleSet.Color("DeepSkyBlue");
				}
				return _DeepSkyBlue;
			}
		}
		public Color DodgerBlue {
			get {
				if (_DodgerBlue == null) {
					_DodgerBlue = typedRuleSet.Color("DodgerBlue");
				}
				return _DodgerBlue;
			}
		}
		public Color Firebrick {
			get {
				if (_Firebrick == null) {
					_Firebrick = typedRuleSet.Color("Firebrick");
				}
				return _Firebrick;
			}
		}
		public Color FloralWhite {
			get {
				if (_FloralWhite == null) {
					_FloralWhite = typedRuleSet.Color("FloralWhite");
				}
				return _FloralWhite;
			}
		}
		public Color ForestGreen {
			get {
				if (_ForestGreen == null) {
					_ForestGreen = typedRuleSet.Color("ForestGreen");
				}
				return _ForestGreen;
			}
		}
		public Color Gainsboro {
			get {
				if (_Gainsboro == null) {
					_Gainsboro = typedRuleSet.Color("Gainsboro");
				}
				return _Gainsboro;
			}
		}
		public Color GhostWhite {
			get {
				if (_GhostWhite == null) {
					_GhostWhite = typedRuleSet.Color("GhostWhite");
				}
				return _GhostWhite;
			}
		}
		public Color Gold {
			get {
				if (_Gold == null) {
					_Gold = typedRuleSet.Color("Gold");
				}
				return _Gold;
			}
		}
		public Color Goldenrod {
			get {
				if (_Goldenrod == null) {
					_Goldenrod = typedRuleSet.Color("Goldenrod");
				}
				return _Goldenrod;
			}
		}
		public Color Green {
			get {
				if (_Green == null) {
					_Green = typedRuleSet.Color("Green");
				}
				return _Green;
			}
		}
		public Color GreenYellow {
			get {
				if (_GreenYellow == null) {
					_GreenYellow = typedRuleSet.Color("GreenYellow");
				}
				return _GreenYellow;
			}
		}
		public Color Honeydew {
			get {
				if (_Honeydew == null) {
					_Honeydew = typedRuleSet.Color("Honeydew");
				}
				return _Honeydew;
			}
		}
		public Color HotPink {
			get {
				if (_HotPink == null) {
					_HotPink = typedRuleSet.Color("HotPink");
				}
				return _HotPink;
			}
		}
		public Color IndianRed {
			get {
				if (_IndianRed == null) {
					_IndianRed = typedRuleSet.Color("IndianRed");
				}
				return _IndianRed;
			}
		}
		public Color Ivory {
			get {
				if (_Ivory == null) {
					_Ivory = typedRuleSet.Color("Ivory");
				}
				return _Ivory;
			}
		}
		public Color Khaki {
			get {
				if (_Khaki == null) {
					_Khaki = typedRuleSet.Color("Khaki");
				}
				return _Khaki;
			}
		}
		public Color Lavender {
			get {
				if (_Lavender == null) {
					_Lavender = typedRuleSet.Color("Lavender");
				}
				return _Lavender;
			}
		}
		public Color LavenderBlush {
			get {
				if (_LavenderBlush == null) {
					_LavenderBlush = typedRuleSet.Color("LavenderBlush");
				}
				return _LavenderBlush;
			}
		}
		/// <summary>
		/// The key is written with a lowercase g, exactly as the property name. Whatever the rule
		/// set holds under that spelling is what this getter returns and caches.
		/// </summary>
		public Color Lawngreen {
			get {
				if (_Lawngreen == null) {
					_Lawngreen = typedRuleSet.Color("Lawngreen");
				}
				return _Lawngreen;
			}
		}
		public Color LemonChiffon {
			get {
				if (_LemonChiffon == null) {
					_LemonChiffon = typedRuleSet.Color("LemonChiffon");
				}
				return _LemonChiffon;
			}
		}
		public Color LightGoldenrodYellow {
			get {
				if (_LightGoldenrodYellow == null) {
					_LightGoldenrodYellow = typedRuleSet.Color("LightGoldenrodYellow");
				}
				return _LightGoldenrodYellow;
			}
		}
		/// <summary>
		/// Properties are not in strict alphabetical order here. The order has no effect, since
		/// each getter touches only its own field and key.
		/// </summary>
		public Color LightGray {
			get {
				if (_LightGray == null) {
					_LightGray = typedRuleSet.Color("LightGray");
				}
				return _LightGray;
			}
		}
		public Color LightBlue {
			get {
				if (_LightBlue == null) {
					_LightBlue = typedRuleSet.Color("LightBlue");
				}
				return _LightBlue;
			}
		}
		public Color LightCoral {
			get {
				if (_LightCoral == null) {
					_LightCoral = typedRuleSet.Color("LightCoral");
				}
				return _LightCoral;
			}
		}
		public Color LightCyan {
			get {
				if (_LightCyan == null) {
					_LightCyan = typedRuleSet.Color("LightCyan");
				}
				return _LightCyan;
			}
		}
		public Color LightGoldenrod {
			get {
				if (_LightGoldenrod == null) {
					_LightGoldenrod = typedRuleSet.Color("LightGoldenrod");
				}
				return _LightGoldenrod;
			}
		}
		public Color LightPink {
			get {
				if (_LightPink == null) {
					_LightPink = typedRuleSet.Color("LightPink");
				}
				return _LightPink;
			}
		}
		public Color LightSalmon {
			get {
				if (_LightSalmon == null) {
					_LightSalmon = typedRuleSet.Color("LightSalmon");
				}
				return _LightSalmon;
			}
		}
		public Color LightSeaGreen {
			get {
				if (_LightSeaGreen == null) {
					_LightSeaGreen = typedRuleSet.Color("LightSeaGreen");
				}
				return _LightSeaGreen;
			}
		}
		public Color LightSkyBlue {
			get {
				if (_LightSkyBlue == null) {
					_LightSkyBlue = typedRuleSet.Color("LightSkyBlue");
				}
				return _LightSkyBlue;
			}
		}
		public Color LightSlateBlue {
			get {
				if (_LightSlateBlue == null) {
					_LightSlateBlue = typedRuleSet.Color("LightSlateBlue");
				}
				return _LightSlateBlue;
			}
		}
		public Color LightSlateGray {
			get {
				if (_LightSlateGray == null) {
					_LightSlateGray = typedRuleSet.Color("LightSlateGray");
				}
				return _LightSlateGray;
			}
		}
		public Color LightSteelBlue {
			get {
				if (_LightSteelBlue == null) {
					_LightSteelBlue = typedRuleSet.Color("LightSteelBlue");
				}
				return _LightSteelBlue;
			}
		}
		public Color LightYellow {
			get {
				if (_LightYellow == null) {
					_LightYellow = typedRuleSet.Color("LightYellow");
				}
				return _LightYellow;
			}
		}
		public Color LimeGreen {
			get {
				if (_LimeGreen == null) {
					_LimeGreen = typedRuleSet.Color("LimeGreen");
				}
				return _LimeGreen;
			}
		}
		public Color Linen {
			get {
				if (_Linen == null) {
					_Linen = typedRuleSet.Color("Linen");
				}
				return _Linen;
			}
		}
		public Color Magenta {
			get {
				if (_Magenta == null) {
					_Magenta = typedRuleSet.Color("Magenta");
				}
				return _Magenta;
			}
		}
		public Color Maroon {
			get {
				if (_Maroon == null) {
					_Maroon = typedRuleSet.Color("Maroon");
				}
				return _Maroon;
			}
		}
		public Color MediumAquamarine {
			get {
				if (_MediumAquamarine == null) {
					_MediumAquamarine = typedRuleSet.Color("MediumAquamarine");
				}
				return _MediumAquamarine;
			}
		}
		public Color MediumBlue {
			get {
				if (_MediumBlue == null) {
					_MediumBlue = typedRuleSet.Color("MediumBlue");
				}
				return _MediumBlue;
			}
		}
		public Color MediumOrchid {
			get {
				if (_MediumOrchid == null) {
					_MediumOrchid = typedRuleSet.Color("MediumOrchid");
				}
				return _MediumOrchid;
			}
		}
		public Color MediumPurple {
			get {
				if (_MediumPurple == null) {
					_MediumPurple = typedRuleSet.Color("MediumPurple");
				}
				return _MediumPurple;
			}
		}
		public Color MediumSeaGreen {
			get {
				if (_MediumSeaGreen == null) {
					_MediumSeaGreen = typedRuleSet.Color("MediumSeaGreen");
				}
				return _MediumSeaGreen;
			}
		}
		public Color MediumSlateBlue {
			get {
				if (_MediumSlateBlue == null) {
					_MediumSlateBlue = typedRuleSet.Color("MediumSlateBlue");
				}
				return _MediumSlateBlue;
			}
		}
		public Color MediumSpringGreen {
			get {
				if (_MediumSpringGreen == null) {
					_MediumSpringGreen = typedRuleSet.Color("MediumSpringGreen");
				}
				return _MediumSpringGreen;
			}
		}
		public Color MediumTurquoise {
			get {
				if (_MediumTurquoise == null) {
					_MediumTurquoise = typedRuleSet.Color("MediumTurquoise");
				}
				return _MediumTurquoise;
			}
		}
		public Color MediumVioletRed {
			get {
				if (_MediumVioletRed == null) {
					_MediumVioletRed = typedRuleSet.Color("MediumVioletRed");
				}
				return _MediumVioletRed;
			}
		}
		public Color MidnightBlue {
			get {
				if (_MidnightBlue == null) {
					_MidnightBlue = typedRuleSet.Color("MidnightBlue");
				}
				return _MidnightBlue;
			}
		}
		public Color MintCream {
			get {
				if (_MintCream == null) {
					_MintCream = typedRuleSet.Color("MintCream");
				}
				return _MintCream;
			}
		}
		public Color MistyRose {
			get {
				if (_MistyRose == null) {
					_MistyRose = typedRuleSet.Color("MistyRose");
				}
				return _MistyRose;
			}
		}
		public Color Moccasin {
			get {
				if (_Moccasin == null) {
					_Moccasin = typedRuleSet.Color("Moccasin");
				}
				return _Moccasin;
			}
		}
		public Color NavajoWhite {
			get {
				if (_NavajoWhite == null) {
					_NavajoWhite = typedRuleSet.Color("NavajoWhite");
				}
				return _NavajoWhite;
			}
		}
		/// <summary>
		/// Navy and NavyBlue use separate keys and separate backing fields, so each is looked up
		/// and cached on its own, even if the rule set resolves both keys to the same color.
		/// </summary>
		public Color Navy {
			get {
				if (_Navy == null) {
					_Navy = typedRuleSet.Color("Navy");
				}
				return _Navy;
			}
		}
		public Color NavyBlue {
			get {
				if (_NavyBlue == null) {
					_NavyBlue = typedRuleSet.Color("NavyBlue");
				}
				return _NavyBlue;
			}
		}
		public Color OldLace {
			get {
				if (_OldLace == null) {
					_OldLace = typedRuleSet.Color("OldLace");
				}
				return _OldLace;
			}
		}
		public Color OliveDrab {
			get {
				if (_OliveDrab == null) {
					_OliveDrab = typedRuleSet.Color("OliveDrab");
				}
				return _OliveDrab;
			}
		}
		public Color Orange {
			get {
				if (_Orange == null) {
					_Orange = typedRuleSet.Color("Orange");
				}
				return _Orange;
			}
		}
		public Color OrangeRed {
			get {
				if (_OrangeRed == null) {
					_OrangeRed = typedRuleSet.Color("OrangeRed");
				}
				return _OrangeRed;
			}
		}
		public Color Orchid {
			get {
				if (_Orchid == null) {
					_Orchid = typedRuleSet.Color("Orchid");
				}
				return _Orchid;
			}
		}
		public Color PaleGoldenrod {
			get {
				if (_PaleGoldenrod == null) {
					_PaleGoldenrod = typedRuleSet.Color("PaleGoldenrod");
				}
				return _PaleGoldenrod;
			}
		}
		public Color PaleGreen {
			get {
				if (_PaleGreen == null) {
					_PaleGreen = typedRuleSet.Color("PaleGreen");
				}
				return _PaleGreen;
			}
		}
		public Color PaleTurquoise {
			get {
				if (_PaleTurquoise == null) {
					_PaleTurquoise = typedRuleSet.Color("PaleTurquoise");
				}
				return _PaleTurquoise;
			}
		}
		public Color PaleVioletRed {
			get {
				if (_PaleVioletRed == null) {
					_PaleVioletRed = typedRuleSet.Color("PaleVioletRed");
				}
				return _PaleVioletRed;
			}
		}
		public Color PapayaWhip {
			get {
				if (_PapayaWhip == null) {
					_PapayaWhip = typedRuleSet.Color("PapayaWhip");
				}
				return _PapayaWhip;
			}
		}
		public Color PeachPuff {
			get {
				if (_PeachPuff == null) {
					_PeachPuff = typedRuleSet.Color("PeachPuff");
				}
				return _PeachPuff;
			}
		}
		public Color Peru {
			get {
				if (_Peru == null) {
					_Peru = typedRuleSet.Color("Peru");
				}
				return _Peru;
			}
		}
		public Color Pink {
			get {
				if (_Pink == null) {
					_Pink = typedRuleSet.Color("Pink");
				}
				return _Pink;
			}
		}
		public Color Plum {
			get {
				if (_Plum == null) {
					_Plum = typedRuleSet.Color("Plum");
				}
				return _Plum;
			}
		}
		public Color PowderBlue {
			get {
				if (_PowderBlue == null) {
					_PowderBlue = typedRuleSet.Color("PowderBlue");
				}
				return _PowderBlue;
			}
		}
		public Color Purple {
			get {
				if (_Purple == null) {
					_Purple = typedRuleSet.Color("Purple");
				}
				return _Purple;
			}
		}
		/// <summary>
		/// A named color keyed by "Red", not the red component of a color. The component is reached
		/// through the Color__Red structure entry that the Red update events use.
		/// </summary>
		public Color Red {
			get {
				if (_Red == null) {
					_Red = typedRuleSet.Color("Red");
				}
				return _Red;
			}
		}
		public Color RosyBrown {
			get {
				if (_RosyBrown == null) {
					_RosyBrown = typedRuleSet.Color("RosyBrown");
				}
				return _RosyBrown;
			}
		}
		public Color RoyalBlue {
			get {
				if (_RoyalBlue == null) {
					_RoyalBlue = typedRuleSet.Color("RoyalBlue");
				}
				return _RoyalBlue;
			}
		}
		public Color SaddleBrown {
			get {
				if (_SaddleBrown == null) {
					_SaddleBrown = typedRuleSet.Color("SaddleBrown");
				}
				return _SaddleBrown;
			}
		}
		public Color Salmon {
			get {
				if (_Salmon == null) {
					_Salmon = typedRuleSet.Color("Salmon");
				}
				return _Salmon;
			}
		}
		public Color SandyBrown {
			get {
				if (_SandyBrown == null) {
					_SandyBrown = typedRuleSet.Color("SandyBrown");
				}
				return _SandyBrown;
			}
		}
		public Color SeaGreen {
			get {
				if (_SeaGreen == null) {
					_SeaGreen = typedRuleSet.Color("SeaGreen");
				}
				return _SeaGreen;
			}
		}
		public Color SeaShell {
			get {
				if (_SeaShell == null) {
					_SeaShell = typedRuleSet.Color("SeaShell");
				}
				return _SeaShell;
			}
		}
		public Color Sienna {
			get {
				if (_Sienna == null) {
					_Sienna = typedRuleSet.Color("Sienna");
				}
				return _Sienna;
			}
		}
		public Color SkyBlue {
			get {
				if (_SkyBlue == null) {
					_SkyBlue = typedRuleSet.Color("SkyBlue");
				}
				return _SkyBlue;
			}
		}
		public Color SlateBlue {
			get {
				if (_SlateBlue == null) {
					_SlateBlue = typedRuleSet.Color("SlateBlue");
				}
				return _SlateBlue;
			}
		}
		public Color SlateGray {
			get {
				if (_SlateGray == null) {
					_SlateGray = typedRuleSet.Color("SlateGray");
				}
				return _SlateGray;
			}
		}
		public Color Snow {
			get {
				if (_Snow == null) {
					_Snow = typedRuleSet.Color("Snow");
				}
				return _Snow;
			}
		}
		public Color SpringGreen {
			get {
				if (_SpringGreen == null) {
					_SpringGreen = typedRuleSet.Color("SpringGreen");
				}
				return _SpringGreen;
			}
		}
		public Color SteelBlue {
			get {
				if (_SteelBlue == null) {
					_SteelBlue = typedRuleSet.Color("SteelBlue");
				}
				return _SteelBlue;
			}
		}
		public Color Tan {
			get {
				if (_Tan == null) {
					_Tan = typedRuleSet.Color("Tan");
				}
				return _Tan;
			}
		}
		public Color Thistle {
			get {
				if (_Thistle == null) {
					_Thistle = typedRuleSet.Color("Thistle");
				}
				return _Thistle;
			}
		}
		public Color Tomato {
			get {
				if (_Tomato == null) {
					_Tomato = typedRuleSet.Color("Tomato");
				}
				return _Tomato;
			}
		}
		public Color Turquoise {
			get {
				if (_Turquoise == null) {
					_Turquoise = typedRuleSet.Color("Turquoise");
				}
				return _Turquoise;
			}
		}
		public Color Violet {
			get {
				if (_Violet == null) {
					_Violet = typedRuleSet.Color("Violet");
				}
				return _Violet;
			}
		}
		public Color VioletRed {
			get {
				if (_VioletRed == null) {
					_VioletRed = typedRuleSet.Color("VioletRed");
				}
				return _VioletRed;
			}
		}
		public Color Wheat {
			get {
				if (_Wheat == null) {
					_Wheat = typedRuleSet.Color("Wheat");
				}
				return _Wheat;
			}
		}
		/// <summary>
		/// Cached like the others. Because the field is never cleared, a later change to what the
		/// rule set returns for "White" is not seen through this property once a non-null value has
		/// been stored.
		/// </summary>
		public Color White {
			get {
				if (_White == null) {
					_White = typedRuleSet.Color("White");
				}
				return _White;
			}
		}
		public Color WhiteSmoke {
			get {
				if (_WhiteSmoke == null) {
					_WhiteSmoke = typedRuleSet.Color("WhiteSmoke");
				}
				return _WhiteSmoke;
			}
		}
		public Color Yellow {
			get {
				if (_Yellow == null) {
					_Yellow = typedRuleSet.Color("Yellow");
				}
				return _Yellow;
			}
		}
		/// <summary>
		/// Last of the cached named colors. Adding a new color to this list needs all three parts
		/// this one has: a null-initialised backing field, a getter with the same null test, and a
		/// key literal matching the rule set's name.
		/// </summary>
		public Color YellowGreen {
			get {
				if (_YellowGreen == null) {
					_YellowGreen = typedRuleSet.Color("YellowGreen");
				}
				return _YellowGreen;
			}
		}

		/// <summary>
		/// Stores the rule set without checking it. A null argument is accepted here and only
		/// surfaces as a NullReferenceException on the first color read or event subscription. No
		/// lookups run at construction, so creating this object does not touch the rule set.
		/// </summary>
		public ColorGlobal(TypedRuleSet typedRuleSet)
		{
			this.typedRuleSet = typedRuleSet;
		}

		/// <summary>
		/// Handler signature seen by subscribers. They receive the affected node already converted
		/// into a Color, plus an EventContextArgs built from the raw node-set arguments and the
		/// same rule set.
		/// </summary>
		public delegate void EventDelegate (Color color, EventContextArgs advancedDetails);

		/// <summary>
		/// Event accessors keep no handler list of their own. Adding a handler wraps it in a new
		/// _EventConvertor and subscribes that converter's Perform to
		/// typedRuleSet.Structure.Color.BeforeChange. Perform is an instance method of a struct, so
		/// forming the delegate boxes a copy of the converter, and that copy keeps the handler
		/// reachable for as long as the underlying event holds it.
		/// </summary>
		public event EventDelegate BeforeChange {
			add {
				typedRuleSet.Structure.Color.BeforeChange += (new _EventConvertor(typedRuleSet, value)).Perform;
			}
			// Removal builds a fresh converter around the same handler and unsubscribes that
			// converter's Perform from the same underlying event. This converter is a new value,
			// not the one created by add.
			remove {
				typedRuleSet.Structure.Color.BeforeChange -= (new _EventConvertor(typedRuleSet, value)).Perform;
			}
		}
		/// <summary>
		/// Forwards to the BeforeDelete event of the Color structure entry. Handlers receive the
		/// Color of the node being deleted, converted by the same Perform path as every other event
		/// here.
		/// </summary>
		public event EventDelegate BeforeDelete {
			add {
				typedRuleSet.Structure.Color.BeforeDelete += (new _EventConvertor(typedRuleSet, value)).Perform;
			}
			remove {
				typedRuleSet.Structure.Color.BeforeDelete -= (new _EventConvertor(typedRuleSet, value)).Perform;
			}
		}
		/// <summary>
		/// Named as an update of Code but wired to BeforeKeyChange on the Color entry, so this
		/// event maps Code onto the node's key. Subscribers are notified through the key-change
		/// path, not through a field entry's BeforeChange.
		/// </summary>
		public event EventDelegate BeforeUpdateCode {
			add {
				typedRuleSet.Structure.Color.BeforeKeyChange += (new _EventConvertor(typedRuleSet, value)).Perform;
			}
			remove {
				typedRuleSet.Structure.Color.BeforeKeyChange -= (new _EventConvertor(typedRuleSet, value)).Perform;
			}
		}
		/// <summary>
		/// Field-level events use a separate structure entry for each field, here Color__Red,
		/// rather than the Color entry. Whatever node Color__Red reports is cast to TreeNode and
		/// wrapped through Color.New, so the handler's first argument is always typed as Color.
		/// </summary>
		public event EventDelegate BeforeUpdateRed {
			add {
				typedRuleSet.Structure.Color__Red.BeforeChange += (new _EventConvertor(typedRuleSet, value)).Perform;
			}
			remove {
				typedRuleSet.Structure.Color__Red.BeforeChange -= (new _EventConvertor(typedRuleSet, value)).Perform;
			}
		}
		/// <summary>
		/// Same shape as BeforeUpdateRed, bound to the BeforeChange event of the Color__Green
		/// entry.
		/// </summary>
		public event EventDelegate BeforeUpdateGreen {
			add {
				typedRuleSet.Structure.Color__Green.BeforeChange += (new _EventConvertor(typedRuleSet, value)).Perform;
			}
			remove {
				typedRuleSet.Structure.Color__Green.BeforeChange -= (new _EventConvertor(typedRuleSet, value)).Perform;
			}
		}
		/// <summary>
		/// Same shape as BeforeUpdateRed, bound to the BeforeChange event of the Color__Blue entry.
		/// </summary>
		public event EventDelegate BeforeUpdateBlue {
			add {
				typedRuleSet.Structure.Color__Blue.BeforeChange += (new _EventConvertor(typedRuleSet, value)).Perform;
			}
			remove {
				typedRuleSet.Structure.Color__Blue.BeforeChange -= (new _EventConvertor(typedRuleSet, value)).Perform;
			}
		}
		/// <summary>
		/// Same shape as BeforeUpdateRed, bound to the BeforeChange event of the Color__Icon entry.
		/// </summary>
		public event EventDelegate BeforeUpdateIcon {
			add {
				typedRuleSet.Structure.Color__Icon.BeforeChange += (new _EventConvertor(typedRuleSet, value)).Perform;
			}
			remove {
				typedRuleSet.Structure.Color__Icon.BeforeChange -= (new _EventConvertor(typedRuleSet, value)).Perform;
			}
		}
		/// <summary>
		/// Same shape as BeforeUpdateRed, bound to the BeforeChange event of the
		/// Color__CanBeDeleted entry.
		/// </summary>
		public event EventDelegate BeforeUpdateCanBeDeleted {
			add {
				typedRuleSet.Structure.Color__CanBeDeleted.BeforeChange += (new _EventConvertor(typedRuleSet, value)).Perform;
			}
			remove {
				typedRuleSet.Structure.Color__CanBeDeleted.BeforeChange -= (new _EventConvertor(typedRuleSet, value)).Perform;
			}
		}
		/// <summary>
		/// The node-level After events map to AfterChange, AfterInsert and AfterDelete on the Color
		/// entry. The field-level After events below map to each field entry's OnChange instead.
		/// </summary>
		public event EventDelegate AfterChange {
			add {
				typedRuleSet.Structure.Color.AfterChange += (new _EventConvertor(typedRuleSet, value)).Perform;
			}
			remove {
				typedRuleSet.Structure.Color.AfterChange -= (new _EventConvertor(typedRuleSet, value)).Perform;
			}
		}
		/// <summary>
		/// Bound to AfterInsert on the Color entry. Handlers get the inserted node as a Color built
		/// by Color.New.
		/// </summary>
		public event EventDelegate AfterInsert {
			add {
				typedRuleSet.Structure.Color.AfterInsert += (new _EventConvertor(typedRuleSet, value)).Perform;
			}
			remove {
				typedRuleSet.Structure.Color.AfterInsert -= (new _EventConvertor(typedRuleSet, value)).Perform;
			}
		}
		/// <summary>
		/// Bound to AfterDelete on the Color entry. The handler still receives a Color, built by
		/// Color.New around the node the event reports.
		/// </summary>
		public event EventDelegate AfterDelete {
			add {
				typedRuleSet.Structure.Color.AfterDelete += (new _EventConvertor(typedRuleSet, value)).Perform;
			}
			remove {
				typedRuleSet.Structure.Color.AfterDelete -= (new _EventConvertor(typedRuleSet, value)).Perform;
			}
		}
		/// <summary>
		/// Paired with BeforeUpdateCode. The before side uses BeforeKeyChange and this after side
		/// uses OnKeyChange, both on the same Color entry.
		/// </summary>
		public event EventDelegate AfterUpdateCode {
			add {
				typedRuleSet.Structure.Color.OnKeyChange += (new _EventConvertor(typedRuleSet, value)).Perform;
			}
			remove {
				typedRuleSet.Structure.Color.OnKeyChange -= (new _EventConvertor(typedRuleSet, value)).Perform;
			}
		}
		/// <summary>
		/// Bound to Color__Red.OnChange. The before and after Red events therefore attach to two
		/// different events of the same structure entry.
		/// </summary>
		public event EventDelegate AfterUpdateRed {
			add {
				typedRuleSet.Structure.Color__Red.OnChange += (new _EventConvertor(typedRuleSet, value)).Perform;
			}
			remove {
				typedRuleSet.Structure.Color__Red.OnChange -= (new _EventConvertor(typedRuleSet, value)).Perform;
			}
		}
		/// <summary>
		/// Same as AfterUpdateRed, for the OnChange event of the Color__Green entry.
		/// </summary>
		public event EventDelegate AfterUpdateGreen {
			add {
				typedRuleSet.Structure.Color__Green.OnChange += (new _EventConvertor(typedRuleSet, value)).Perform;
			}
			remove {
				typedRuleSet.Structure.Color__Green.OnChange -= (new _EventConvertor(typedRuleSet, value)).Perform;
			}
		}
		/// <summary>
		/// Same as AfterUpdateRed, for the OnChange event of the Color__Blue entry.
		/// </summary>
		public event EventDelegate AfterUpdateBlue {
			add {
				typedRuleSet.Structure.Color__Blue.OnChange += (new _EventConvertor(typedRuleSet, value)).Perform;
			}
			remove {
				typedRuleSet.Structure.Color__Blue.OnChange -= (new _EventConvertor(typedRuleSet, value)).Perform;
			}
		}
		/// <summary>
		/// Same as AfterUpdateRed, for the OnChange event of the Color__Icon entry.
		/// </summary>
		public event EventDelegate AfterUpdateIcon {
			add {
				typedRuleSet.Structure.Color__Icon.OnChange += (new _EventConvertor(typedRuleSet, value)).Perform;
			}
			remove {
				typedRuleSet.Structure.Color__Icon.OnChange -= (new _EventConvertor(typedRuleSet, value)).Perform;
			}
		}
		/// <summary>
		/// Same as AfterUpdateRed, for the OnChange event of the Color__CanBeDeleted entry.
		/// </summary>
		public event EventDelegate AfterUpdateCanBeDeleted {
			add {
				typedRuleSet.Structure.Color__CanBeDeleted.OnChange += (new _EventConvertor(typedRuleSet, value)).Perform;
			}
			remove {
				typedRuleSet.Structure.Color__CanBeDeleted.OnChange -= (new _EventConvertor(typedRuleSet, value)).Perform;
			}
		}
		/// <summary>
		/// JustAfter events forward to separately named JustAfter members of the same structure
		/// entries. The Color entry uses JustAfterChange, JustAfterInsert, JustAfterDelete and
		/// JustAfterKeyChange, and the field entries use JustAfterChange.
		/// </summary>
		public event EventDelegate JustAfterChange {
			add {
				typedRuleSet.Structure.Color.JustAfterChange += (new _EventConvertor(typedRuleSet, value)).Perform;
			}
			remove {
				typedRuleSet.Structure.Color.JustAfterChange -= (new _EventConvertor(typedRuleSet, value)).Perform;
			}
		}
		/// <summary>
		/// Bound to JustAfterInsert on the Color entry, which is a different member from the
		/// AfterInsert used by AfterInsert above.
		/// </summary>
		public event EventDelegate JustAfterInsert {
			add {
				typedRuleSet.Structure.Color.JustAfterInsert += (new _EventConvertor(typedRuleSet, value)).Perform;
			}
			remove {
				typedRuleSet.Structure.Color.JustAfterInsert -= (new _EventConvertor(typedRuleSet, value)).Perform;
			}
		}
		/// <summary>
		/// Bound to JustAfterDelete on the Color entry, which is a different member from the
		/// AfterDelete used by AfterDelete above.
		/// </summary>
		public event EventDelegate JustAfterDelete {
			add {
				typedRuleSet.Structure.Color.JustAfterDelete += (new _EventConvertor(typedRuleSet, value)).Perform;
			}
			remove {
				typedRuleSet.Structure.Color.JustAfterDelete -= (new _EventConvertor(typedRuleSet, value)).Perform;
			}
		}
		/// <summary>
		/// Uses JustAfterKeyChange. This completes the before, after and just-after set that maps
		/// the Code update onto the key-change events.
		/// </summary>
		public event EventDelegate JustAfterUpdateCode {
			add {
				typedRuleSet.Structure.Color.JustAfterKeyChange += (new _EventConvertor(typedRuleSet, value)).Perform;
			}
			remove {
				typedRuleSet.Structure.Color.JustAfterKeyChange -= (new _EventConvertor(typedRuleSet, value)).Perform;
			}
		}
		/// <summary>
		/// Field-level just-after event for Red, bound to JustAfterChange on Color__Red rather than
		/// to its OnChange.
		/// </summary>
		public event EventDelegate JustAfterUpdateRed {
			add {
				typedRuleSet.Structure.Color__Red.JustAfterChange += (new _EventConvertor(typedRuleSet, value)).Perform;
			}
			remove {
				typedRuleSet.Structure.Color__Red.JustAfterChange -= (new _EventConvertor(typedRuleSet, value)).Perform;
			}
		}
		public event EventDelegate JustAfterUpdateGreen {
			add {
				typedRuleSet.Structure.Color__Green.JustAfterChange += (new _EventConvertor(typedRuleSet, value)).Perform;
			}
			remove {
				typedRuleSet.Structure.Color__Green.JustAfterChange -= (new _EventConvertor(typedRuleSet, value)).Perform;
			}
		}
		public event EventDelegate JustAfterUpdateBlue {
			add {
				typedRuleSet.Structure.Color__Blue.JustAfterChange += (new _EventConvertor(typedRuleSet, value)).Perform;
			}
			remove {
				typedRuleSet.Structure.Color__Blue.JustAfterChange -= (new _EventConvertor(typedRuleSet, value)).Perform;
			}
		}
		public event EventDelegate JustAfterUpdateIcon {
			add {
				typedRuleSet.Structure.Color__Icon.JustAfterChange += (new _EventConvertor(typedRuleSet, value)).Perform;
			}
			remove {
				typedRuleSet.Structure.Color__Icon.JustAfterChange -= (new _EventConvertor(typedRuleSet, value)).Perform;
			}
		}
		/// <summary>
		/// Last forwarder. Every event in this class uses the same add and remove bodies, differing
		/// only in which structure entry and which of its members is used.
		/// </summary>
		public event EventDelegate JustAfterUpdateCanBeDeleted {
			add {
				typedRuleSet.Structure.Color__CanBeDeleted.JustAfterChange += (new _EventConvertor(typedRuleSet, value)).Perform;
			}
			remove {
				typedRuleSet.Structure.Color__CanBeDeleted.JustAfterChange -= (new _EventConvertor(typedRuleSet, value)).Perform;
			}
		}
		
		/// <summary>
		/// Handler signature that also receives the string parameters carried by the node-set event
		/// arguments. It is served by _EventWithParametersConvertor rather than _EventConvertor.
		/// </summary>
		public delegate void EventWithParametersDelegate (Color color, string[] parameters, EventContextArgs advancedDetails);
		
		/// <summary>
		/// Adapter from the node-set handler signature to EventDelegate. It carries the rule set
		/// and the subscriber's handler so that Perform, which receives only the raw node and
		/// arguments, can build the typed values.
		/// </summary>
		private struct _EventConvertor {
			/// <summary>
			/// Same rule set as the enclosing ColorGlobal. Perform needs it both to create the
			/// Color and to build the EventContextArgs.
			/// </summary>
			TypedRuleSet typedRuleSet;
			/// <summary>
			/// The subscriber's handler. Perform calls it once each time the underlying event
			/// raises this converter.
			/// </summary>
			EventDelegate function;
			
			/// <summary>
			/// Copies both references without checks. A null handler is stored here and only fails
			/// when Perform invokes it.
			/// </summary>
			public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function) {
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}
			/// <summary>
			/// Its parameters match the handler signature the node-set events expect, which is what
			/// lets the accessors above subscribe Perform directly.
			/// </summary>
			public void Perform(WritableNodeSet.Node updatedNode, WritableNodeSet.NodeSetEventArgs args) {
				// The explicit cast throws InvalidCastException if the raised node is not a
				// WritableNodeSet.TreeNode, and the handler is then not called. C# evaluates
				// arguments left to right, so Color.New runs before EventContextArgs is
				// constructed.
				function(Color.New(typedRuleSet, (WritableNodeSet.TreeNode) updatedNode), new EventContextArgs(args, typedRuleSet));
			}
		}
		/// <summary>
		/// Same adapter as _EventConvertor, but for EventWithParametersDelegate. The only
		/// difference is that it forwards args.Parameters between the color and the context.
		/// </summary>
		private struct _EventWithParametersConvertor {
			TypedRuleSet typedRuleSet;
			EventWithParametersDelegate function;
			
			/// <summary>
			/// Stores the rule set and the handler as given, with no checks, just as the
			/// _EventConvertor constructor does.
			/// </summary>
			public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, EventWithParametersDelegate function) {
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}
			/// <summary>
			/// Subscribable directly to node-set events, because its parameters match the same
			/// handler signature as _EventConvertor.Perform.
			/// </summary>
			public void Perform(WritableNodeSet.Node updatedNode, WritableNodeSet.NodeSetEventArgs args) {
				// Reads args.Parameters here, so a null args fails with NullReferenceException
				// before the handler runs. The array is passed on as Parameters returns it. The
				// same TreeNode cast as in _EventConvertor applies to the first argument.
				function(Color.New(typedRuleSet, (WritableNodeSet.TreeNode) updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
			}
		}
	}
}
