/*
 * Exposes a fixed set of named icons as read-only properties, each looked up lazily from
 * typedRuleSet by a string key. The first read of a property calls typedRuleSet.Icon with that
 * property's key and keeps the result in a matching underscore-prefixed field. Later reads return
 * the kept object without another lookup. Apart from typedRuleSet, the properties share no state,
 * so they can be read in any order and reading one never fills another's field. A null result is
 * not remembered, so a property whose lookup yields null repeats the lookup on every read.
 */
using Norrizo.Ralvivia;

namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
    public partial class IconGlobal : __TypedRuleSetGlobal
    {
        /// <summary>
        /// Every property below follows this pattern: check the backing field, fill it from
        /// typedRuleSet.Icon if it is null, then return the field. For example, three reads of
        /// BaseKind, where the lookup returns an icon, cost one Icon call and return the same
        /// object all three times.
        /// </summary>
        public Icon BaseKind
        {
            get
            {
                // The cache test is a null comparison, so null also means "not yet looked up". If
                // Icon returns null for this key, the field stays null and each later read calls
                // Icon again instead of remembering the miss.
                if (_BaseKind == null)
                {
                    // typedRuleSet is only used when the field is null, so once the field holds an
                    // icon, later reads no longer depend on typedRuleSet. If Icon throws, the
                    // assignment never happens, the field stays null, and the next read tries the
                    // lookup again.
                    _BaseKind = typedRuleSet.Icon("BaseKind");
                }
                // Returning the field instead of the call result gives the first read and all
                // later reads one shared exit, so whatever was stored is exactly what every later
                // caller receives.
                return _BaseKind;
            }
        }
        /// <summary>
        /// BoolField has its own backing field, so reading it neither uses nor fills _BaseKind.
        /// Each property pays for at most one successful lookup, and only of its own key.
        /// </summary>
        public Icon BoolField
        {
            get
            {
                if (_BoolField == null)
                {
                    // The key literal is written separately from the property name. Renaming the
                    // property leaves the lookup key unchanged, while editing the string changes
                    // which icon is fetched even though callers still see the name BoolField.
                    _BoolField = typedRuleSet.Icon("BoolField");
                }
                return _BoolField;
            }
        }
        /// <summary>
        /// There is no setter, so callers cannot replace the cached icon through this property. Its
        /// value comes only from the lazy lookup in the getter.
        /// </summary>
        public Icon Button
        {
            get
            {
                if (_Button == null)
                {
                    _Button = typedRuleSet.Icon("Button");
                }
                return _Button;
            }
        }
        /// <summary>
        /// This is the last key without a prefix. Every property after it uses a key that starts
        /// with Color_, followed by the colour's name spelled the same way as the property.
        /// </summary>
        public Icon CalendarIncomingEvent
        {
            get
            {
                if (_CalendarIncomingEvent == null)
                {
                    // The whole string, not a pieced-together name, goes to Icon in one piece.
                    // This code does no splitting, prefixing or case change on any key.
                    _CalendarIncomingEvent = typedRuleSet.Icon("CalendarIncomingEvent");
                }
                return _CalendarIncomingEvent;
            }
        }
        /// <summary>
        /// The colour icons start here. The underscore in Color_AliceBlue is part of the key
        /// literal itself, not a separator added by this code, so Icon receives exactly the quoted
        /// text.
        /// </summary>
        public Icon Color_AliceBlue
        {
            get
            {
                if (_Color_AliceBlue == null)
                {
                    _Color_AliceBlue = typedRuleSet.Icon("Color_AliceBlue");
                }
                return _Color_AliceBlue;
            }
        }
        public Icon Color_AntiqueWhite
        {
            get
            {
                if (_Color_AntiqueWhite == null)
                {
                    _Color_AntiqueWhite = typedRuleSet.Icon("Color_AntiqueWhite");
                }
                return _Color_AntiqueWhite;
            }
        }
        public Icon Color_Aquamarine
        {
            get
            {
                if (_Color_Aquamarine == null)
                {
                    _Color_Aquamarine = typedRuleSet.Icon("Color_Aquamarine");
                }
                return _Color_Aquamarine;
            }
        }
        public Icon Color_Azure
        {
            get
            {
                if (_Color_Azure == null)
                {
                    _Color_Azure = typedRuleSet.Icon("Color_Azure");
                }
                return _Color_Azure;
            }
        }
        public Icon Color_Beige
        {
            get
            {
                if (_Color_Beige == null)
                {
                    _Color_Beige = typedRuleSet.Icon("Color_Beige");
                }
                return _Color_Beige;
            }
        }
        public Icon Color_Bisque
        {
            get
            {
                if (_Color_Bisque == null)
                {
                    _Color_Bisque = typedRuleSet.Icon("Color_Bisque");
                }
                return _Color_Bisque;
            }
        }
        /// <summary>
        /// A read warms only its own key. For example, reading Color_Black and then Color_Blue
        /// costs two lookups, one per key, and a second read of either costs none.
        /// </summary>
        public Icon Color_Black
        {
            get
            {
                if (_Color_Black == null)
                {
                    _Color_Black = typedRuleSet.Icon("Color_Black");
                }
                return _Color_Black;
            }
        }
        public Icon Color_BlanchedAlmond
        {
            get
            {
                if (_Color_BlanchedAlmond == null)
                {
                    _Color_BlanchedAlmond = typedRuleSet.Icon("Color_BlanchedAlmond");
                }
                return _Color_BlanchedAlmond;
            }
        }
        /// <summary>
        /// Color_Blue and the Color_BlueViolet property below are different keys with different
        /// fields. The shared start of their names has no effect on lookup or caching here.
        /// </summary>
        public Icon Color_Blue
        {
            get
            {
                if (_Color_Blue == null)
                {
                    _Color_Blue = typedRuleSet.Icon("Color_Blue");
                }
                return _Color_Blue;
            }
        }
        public Icon Color_BlueViolet
        {
            get
            {
                if (_Color_BlueViolet == null)
                {
                    _Color_BlueViolet = typedRuleSet.Icon("Color_BlueViolet");
                }
                return _Color_BlueViolet;
            }
        }
        public Icon Color_Brown
        {
            get
            {
                if (_Color_Brown == null)
                {
                    _Color_Brown = typedRuleSet.Icon("Color_Brown");
                }
                return _Color_Brown;
            }
        }
        public Icon Color_BurlyWood
        {
            get
            {
                if (_Color_BurlyWood == null)
                {
                    _Color_BurlyWood = typedRuleSet.Icon("Color_BurlyWood");
                }
                return _Color_BurlyWood;
            }
        }
        public Icon Color_CadetBlue
        {
            get
            {
                if (_Color_CadetBlue == null)
                {
                    _Color_CadetBlue = typedRuleSet.Icon("Color_CadetBlue");
                }
                return _Color_CadetBlue;
            }
        }
        public Icon Color_Chartreuse
        {
            get
            {
                if (_Color_Chartreuse == null)
                {
                    _Color_Chartreuse = typedRuleSet.Icon("Color_Chartreuse");
                }
                return _Color_Chartreuse;
            }
        }
        public Icon Color_Chocolate
        {
            get
            {
                if (_Color_Chocolate == null)
                {
                    _Color_Chocolate = typedRuleSet.Icon("Color_Chocolate");
                }
                return _Color_Chocolate;
            }
        }
        /// <summary>
        /// The properties run in alphabetical order of key. That order has no effect on behaviour,
        /// because each getter only touches its own field and typedRuleSet.
        /// </summary>
        public Icon Color_Coral
        {
            get
            {
                if (_Color_Coral == null)
                {
                    _Color_Coral = typedRuleSet.Icon("Color_Coral");
                }
                return _Color_Coral;
            }
        }
        public Icon Color_CornflowerBlue
        {
            get
            {
                if (_Color_CornflowerBlue == null)
                {
                    _Color_CornflowerBlue = typedRuleSet.Icon("Color_CornflowerBlue");
                }
                return _Color_CornflowerBlue;
            }
        }
        public Icon Color_Cornsilk
        {
            get
            {
                if (_Color_Cornsilk == null)
                {
                    _Color_Cornsilk = typedRuleSet.Icon("Color_Cornsilk");
                }
                return _Color_Cornsilk;
            }
        }
        public Icon Color_Cyan
        {
            get
            {
                if (_Color_Cyan == null)
                {
                    _Color_Cyan = typedRuleSet.Icon("Color_Cyan");
                }
                return _Color_Cyan;
            }
        }
        public Icon Color_DarkGoldenrod
        {
            get
            {
                if (_Color_DarkGoldenrod == null)
                {
                    _Color_DarkGoldenrod = typedRuleSet.Icon("Color_DarkGoldenrod");
                }
                return _Color_DarkGoldenrod;
            }
        }
        public Icon Color_DarkGreen
        {
            get
            {
                if (_Color_DarkGreen == null)
                {
                    _Color_DarkGreen = typedRuleSet.Icon("Color_DarkGreen");
                }
                return _Color_DarkGreen;
            }
        }
        public Icon Color_DarkKhaki
        {
            get
            {
                if (_Color_DarkKhaki == null)
                {
                    _Color_DarkKhaki = typedRuleSet.Icon("Color_DarkKhaki");
                }
                return _Color_DarkKhaki;
            }
        }
        public Icon Color_DarkOliveGreen
        {
            get
            {
                if (_Color_DarkOliveGreen == null)
                {
                    _Color_DarkOliveGreen = typedRuleSet.Icon("Color_DarkOliveGreen");
                }
                return _Color_DarkOliveGreen;
            }
        }
        public Icon Color_DarkOrange
        {
            get
            {
                if (_Color_DarkOrange == null)
                {
                    _Color_DarkOrange = typedRuleSet.Icon("Color_DarkOrange");
                }
                return _Color_DarkOrange;
            }
        }
        public Icon Color_DarkOrchid
        {
            get
            {
                if (_Color_DarkOrchid == null)
                {
                    _Color_DarkOrchid = typedRuleSet.Icon("Color_DarkOrchid");
                }
                return _Color_DarkOrchid;
            }
        }
        public Icon Color_DarkSalmon
        {
            get
            {
                if (_Color_DarkSalmon == null)
                {
                    _Color_DarkSalmon = typedRuleSet.Icon("Color_DarkSalmon");
                }
                return _Color_DarkSalmon;
            }
        }
        public Icon Color_DarkSeaGreen
        {
            get
            {
                if (_Color_DarkSeaGreen == null)
                {
                    _Color_DarkSeaGreen = typedRuleSet.Icon("Color_DarkSeaGreen");
                }
                return _Color_DarkSeaGreen;
            }
        }
        public Icon Color_DarkSlateBlue
        {
            get
            {
                if (_Color_DarkSlateBlue == null)
                {
                    _Color_DarkSlateBlue = typedRuleSet.Icon("Color_DarkSlateBlue");
                }
                return _Color_DarkSlateBlue;
            }
        }
        public Icon Color_DarkSlateGray
        {
            get
            {
                if (_Color_DarkSlateGray == null)
                {
                    _Color_DarkSlateGray = typedRuleSet.Icon("Color_DarkSlateGray");
                }
                return _Color_DarkSlateGray;
            }
        }
        public Icon Color_DarkTurquoise
        {
            get
            {
                if (_Color_DarkTurquoise == null)
                {
                    _Color_DarkTurquoise = typedRuleSet.Icon("Color_DarkTurquoise");
                }
                return _Color_DarkTurquoise;
            }
        }
        public Icon Color_DeepPink
        {
            get
            {
                if (_Color_DeepPink == null)
                {
                    _Color_DeepPink = typedRuleSet.Icon("Color_DeepPink");
                }
                return _Color_DeepPink;
            }
        }
        public Icon Color_DeepSkyBlue
        {
            get
            {
                if (_Color_DeepSkyBlue == null)
                {
                    _Color_DeepSkyBlue = typedRuleSet.Icon("Color_DeepSkyBlue");
                }
                return _Color_DeepSkyBlue;
            }
        }
        public Icon Color_DodgerBlue
        {
            get
            {
                if (_Color_DodgerBlue == null)
                {
                    _Color_DodgerBlue = typedRuleSet.Icon("Color_DodgerBlue");
                }
                return _Color_DodgerBlue;
            }
        }
        public Icon Color_Firebrick
        {
            get
            {
                if (_Color_Firebrick == null)
                {
                    _Color_Firebrick = typedRuleSet.Icon("Color_Firebrick");
                }
                return _Color_Firebrick;
            }
        }
        public Icon Color_FloralWhite
        {
            get
            {
                if (_Color_FloralWhite == null)
                {
                    _Color_FloralWhite = typedRuleSet.Icon("Color_FloralWhite");
                }
                return _Color_FloralWhite;
            }
        }
        public Icon Color_ForestGreen
        {
            get
            {
                if (_Color_ForestGreen == null)
                {
                    _Color_ForestGreen = typedRuleSet.Icon("Color_ForestGreen");
                }
                return _Color_ForestGreen;
            }
        }
        public Icon Color_Gainsboro
        {
            get
            {
                if (_Color_Gainsboro == null)
                {
                    _Color_Gainsboro = typedRuleSet.Icon("Color_Gainsboro");
                }
                return _Color_Gainsboro;
            }
        }
        public Icon Color_GhostWhite
        {
            get
            {
                if (_Color_GhostWhite == null)
                {
                    _Color_GhostWhite = typedRuleSet.Icon("Color_GhostWhite");
                }
                return _Color_GhostWhite;
            }
        }
        public Icon Color_Gold
        {
            get
            {
                if (_Color_Gold == null)
                {
                    _Color_Gold = typedRuleSet.Icon("Color_Gold");
                }
                return _Color_Gold;
            }
        }
        public Icon Color_Goldenrod
        {
            get
            {
                if (_Color_Goldenrod == null)
                {
                    _Color_Goldenrod = typedRuleSet.Icon("Color_Goldenrod");
                }
                return _Color_Goldenrod;
            }
        }
        public Icon Color_Green
        {
            get
            {
                if (_Color_Green == null)
                {
                    _Color_Green = typedRuleSet.Icon("Color_Green");
                }
                return _Color_Green;
            }
        }
        public Icon Color_GreenYellow
        {
            get
            {
                if (_Color_GreenYellow == null)
                {
                    _Color_GreenYellow = typedRuleSet.Icon("Color_GreenYellow");
                }
                return _Color_GreenYellow;
            }
        }
        public Icon Color_Honeydew
        {
            get
            {
                if (_Color_Honeydew == null)
                {
                    _Color_Honeydew = typedRuleSet.Icon("Color_Honeydew");
                }
                return _Color_Honeydew;
            }
        }
        public Icon Color_HotPink
        {
            get
            {
                if (_Color_HotPink == null)
                {
                    _Color_HotPink = typedRuleSet.Icon("Color_HotPink");
                }
                return _Color_HotPink;
            }
        }
        public Icon Color_IndianRed
        {
            get
            {
                if (_Color_IndianRed == null)
                {
                    _Color_IndianRed = typedRuleSet.Icon("Color_IndianRed");
                }
                return _Color_IndianRed;
            }
        }
        public Icon Color_Ivory
        {
            get
            {
                if (_Color_Ivory == null)
                {
                    _Color_Ivory = typedRuleSet.Icon("Color_Ivory");
                }
                return _Color_Ivory;
            }
        }
        public Icon Color_Khaki
        {
            get
            {
                if (_Color_Khaki == null)
                {
                    _Color_Khaki = typedRuleSet.Icon("Color_Khaki");
                }
                return _Color_Khaki;
            }
        }
        public Icon Color_Lavender
        {
            get
            {
                if (_Color_Lavender == null)
                {
                    _Color_Lavender = typedRuleSet.Icon("Color_Lavender");
                }
                return _Color_Lavender;
            }
        }
        public Icon Color_LavenderBlush
        {
            get
            {
                if (_Color_LavenderBlush == null)
                {
                    _Color_LavenderBlush = typedRuleSet.Icon("Color_LavenderBlush");
                }
                return _Color_LavenderBlush;
            }
        }
        /// <summary>
        /// The key text matches the property name exactly, including the lowercase g in Lawngreen.
        /// Whatever typedRuleSet.Icon matches against receives this spelling as written.
        /// </summary>
        public Icon Color_Lawngreen
        {
            get
            {
                if (_Color_Lawngreen == null)
                {
                    _Color_Lawngreen = typedRuleSet.Icon("Color_Lawngreen");
                }
                return _Color_Lawngreen;
            }
        }
        public Icon Color_LemonChiffon
        {
            get
            {
                if (_Color_LemonChiffon == null)
                {
                    _Color_LemonChiffon = typedRuleSet.Icon("Color_LemonChiffon");
                }
                return _Color_LemonChiffon;
            }
        }
        public Icon Color_LightBlue
        {
            get
            {
                if (_Color_LightBlue == null)
                {
                    _Color_LightBlue = typedRuleSet.Icon("Color_LightBlue");
                }
                return _Color_LightBlue;
            }
        }
        public Icon Color_LightCoral
        {
            get
            {
                if (_Color_LightCoral == null)
                {
                    _Color_LightCoral = typedRuleSet.Icon("Color_LightCoral");
                }
                return _Color_LightCoral;
            }
        }
        public Icon Color_LightCyan
        {
            get
            {
                if (_Color_LightCyan == null)
                {
                    _Color_LightCyan = typedRuleSet.Icon("Color_LightCyan");
                }
                return _Color_LightCyan;
            }
        }
        /// <summary>
        /// Color_LightGoldenrod and Color_LightGoldenrodYellow below are separate keys. Reading one
        /// does not satisfy the other, and each needs its own lookup.
        /// </summary>
        public Icon Color_LightGoldenrod
        {
            get
            {
                if (_Color_LightGoldenrod == null)
                {
                    _Color_LightGoldenrod = typedRuleSet.Icon("Color_LightGoldenrod");
                }
                return _Color_LightGoldenrod;
            }
        }
        /// <summary>
        /// This key contains the whole text of the key above as its start. The two are still looked
        /// up and cached independently, because the cache test compares only this property's own
        /// field with null.
        /// </summary>
        public Icon Color_LightGoldenrodYellow
        {
            get
            {
                if (_Color_LightGoldenrodYellow == null)
                {
                    _Color_LightGoldenrodYellow = typedRuleSet.Icon("Color_LightGoldenrodYellow");
                }
                return _Color_LightGoldenrodYellow;
            }
        }
        public Icon Color_LightGray
        {
            get
            {
                if (_Color_LightGray == null)
                {
                    _Color_LightGray = typedRuleSet.Icon("Color_LightGray");
                }
                return _Color_LightGray;
            }
        }
        public Icon Color_LightPink
        {
            get
            {
                if (_Color_LightPink == null)
                {
                    _Color_LightPink = typedRuleSet.Icon("Color_LightPink");
                }
                return _Color_LightPink;
            }
        }
        public Icon Color_LightSalmon
        {
            get
            {
                if (_Color_LightSalmon == null)
                {
                    _Color_LightSalmon = typedRuleSet.Icon("Color_LightSalmon");
                }
                return _Color_LightSalmon;
            }
        }
        public Icon Color_LightSeaGreen
        {
            get
            {
                if (_Color_LightSeaGreen == null)
                {
                    _Color_LightSeaGreen = typedRuleSet.Icon("Color_LightSeaGreen");
                }
                return _Color_LightSeaGreen;
            }
        }
        public Icon Color_LightSkyBlue
        {
            get
            {
                if (_Color_LightSkyBlue == null)
                {
                    _Color_LightSkyBlue = typedRuleSet.Icon("Color_LightSkyBlue");
                }
                return _Color_LightSkyBlue;
            }
        }
        public Icon Color_LightSlateBlue
        {
            get
            {
                if (_Color_LightSlateBlue == null)
                {
                    _Color_LightSlateBlue = typedRuleSet.Icon("Color_LightSlateBlue");
                }
                return _Color_LightSlateBlue;
            }
        }
        public Icon Color_LightSlateGray
        {
            get
            {
                if (_Color_LightSlateGray == null)
                {
                    _Color_LightSlateGray = typedRuleSet.Icon("Color_LightSlateGray");
                }
                return _Color_LightSlateGray;
            }
        }
        public Icon Color_LightSteelBlue
        {
            get
            {
                if (_Color_LightSteelBlue == null)
                {
                    _Color_LightSteelBlue = typedRuleSet.Icon("Color_LightSteelBlue");
                }
                return _Color_LightSteelBlue;
            }
        }
        public Icon Color_LightYellow
        {
            get
            {
                if (_Color_LightYellow == null)
                {
                    _Color_LightYellow = typedRuleSet.Icon("Color_LightYellow");
                }
                return _Color_LightYellow;
            }
        }
        public Icon Color_LimeGreen
        {
            get
            {
                if (_Color_LimeGreen == null)
                {
                    _Color_LimeGreen = typedRuleSet.Icon("Color_LimeGreen");
                }
                return _Color_LimeGreen;
            }
        }
        public Icon Color_Linen
        {
            get
            {
                if (_Color_Linen == null)
                {
                    _Color_Linen = typedRuleSet.Icon("Color_Linen");
                }
                return _Color_Linen;
            }
        }
        /// <summary>
        /// Once a property's field holds an icon, reading it again does not touch typedRuleSet at
        /// all. If typedRuleSet were null, a read of an already-cached property such as
        /// Color_Magenta would still succeed, while any read that reaches the lookup would throw a
        /// NullReferenceException.
        /// </summary>
        public Icon Color_Magenta
        {
            get
            {
                if (_Color_Magenta == null)
                {
                    _Color_Magenta = typedRuleSet.Icon("Color_Magenta");
                }
                return _Color_Magenta;
            }
        }
        public Icon Color_Maroon
        {
            get
            {
                if (_Color_Maroon == null)
                {
                    _Color_Maroon = typedRuleSet.Icon("Color_Maroon");
                }
                return _Color_Maroon;
            }
        }
        public Icon Color_MediumAquamarine
        {
            get
            {
                if (_Color_MediumAquamarine == null)
                {
                    _Color_MediumAquamarine = typedRuleSet.Icon("Color_MediumAquamarine");
                }
                return _Color_MediumAquamarine;
            }
        }
        public Icon Color_MediumBlue
        {
            get
            {
                if (_Color_MediumBlue == null)
                {
                    _Color_MediumBlue = typedRuleSet.Icon("Color_MediumBlue");
                }
                return _Color_MediumBlue;
            }
        }
        public Icon Color_MediumOrchid
        {
            get
            {
                if (_Color_MediumOrchid == null)
                {
                    _Color_MediumOrchid = typedRuleSet.Icon("Color_MediumOrchid");
                }
                return _Color_MediumOrchid;
            }
        }
        public Icon Color_MediumPurple
        {
            get
            {
                if (_Color_MediumPurple == null)
                {
                    _Color_MediumPurple = typedRuleSet.Icon("Color_MediumPurple");
                }
                return _Color_MediumPurple;
            }
        }
        public Icon Color_MediumSeaGreen
        {
            get
            {
                if (_Color_MediumSeaGreen == null)
                {
                    _Color_MediumSeaGreen = typedRuleSet.Icon("Color_MediumSeaGreen");
                }
                return _Color_MediumSeaGreen;
            }
        }
        public Icon Color_MediumSlateBlue
        {
            get
            {
                if (_Color_MediumSlateBlue == null)
                {
                    _Color_MediumSlateBlue = typedRuleSet.Icon("Color_MediumSlateBlue");
                }
                return _Color_MediumSlateBlue;
            }
        }
        public Icon Color_MediumSpringGreen
        {
            get
            {
                if (_Color_MediumSpringGreen == null)
                {
                    _Color_MediumSpringGreen = typedRuleSet.Icon("Color_MediumSpringGreen");
                }
                return _Color_MediumSpringGreen;
            }
        }
        public Icon Color_MediumTurquoise
        {
            get
            {
                if (_Color_MediumTurquoise == null)
                {
                    _Color_MediumTurquoise = typedRuleSet.Icon("Color_MediumTurquoise");
                }
                return _Color_MediumTurquoise;
            }
        }
        public Icon Color_MediumVioletRed
        {
            get
            {
                if (_Color_MediumVioletRed == null)
                {
                    _Color_MediumVioletRed = typedRuleSet.Icon("Color_MediumVioletRed");
                }
                return _Color_MediumVioletRed;
            }
        }
        public Icon Color_MidnightBlue
        {
            get
            {
                if (_Color_MidnightBlue == null)
                {
                    _Color_MidnightBlue = typedRuleSet.Icon("Color_MidnightBlue");
                }
                return _Color_MidnightBlue;
            }
        }
        public Icon Color_MintCream
        {
            get
            {
                if (_Color_MintCream == null)
                {
                    _Color_MintCream = typedRuleSet.Icon("Color_MintCream");
                }
                return _Color_MintCream;
            }
        }
        public Icon Color_MistyRose
        {
            get
            {
                if (_Color_MistyRose == null)
                {
                    _Color_MistyRose = typedRuleSet.Icon("Color_MistyRose");
                }
                return _Color_MistyRose;
            }
        }
        public Icon Color_Moccasin
        {
            get
            {
                if (_Color_Moccasin == null)
                {
                    _Color_Moccasin = typedRuleSet.Icon("Color_Moccasin");
                }
                return _Color_Moccasin;
            }
        }
        public Icon Color_NavajoWhite
        {
            get
            {
                if (_Color_NavajoWhite == null)
                {
                    _Color_NavajoWhite = typedRuleSet.Icon("Color_NavajoWhite");
                }
                return _Color_NavajoWhite;
            }
        }
        /// <summary>
        /// Color_Navy and the Color_NavyBlue property below are two distinct keys. Nothing here
        /// treats them as aliases, so reading both costs two lookups and may yield two different
        /// icons.
        /// </summary>
        public Icon Color_Navy
        {
            get
            {
                if (_Color_Navy == null)
                {
                    _Color_Navy = typedRuleSet.Icon("Color_Navy");
                }
                return _Color_Navy;
            }
        }
        /// <summary>
        /// This field is separate from _Color_Navy. Filling one leaves the other null until its own
        /// getter runs.
        /// </summary>
        public Icon Color_NavyBlue
        {
            get
            {
                if (_Color_NavyBlue == null)
                {
                    _Color_NavyBlue = typedRuleSet.Icon("Color_NavyBlue");
                }
                return _Color_NavyBlue;
            }
        }
        public Icon Color_OldLace
        {
            get
            {
                if (_Color_OldLace == null)
                {
                    _Color_OldLace = typedRuleSet.Icon("Color_OldLace");
                }
                return _Color_OldLace;
            }
        }
        public Icon Color_OliveDrab
        {
            get
            {
                if (_Color_OliveDrab == null)
                {
                    _Color_OliveDrab = typedRuleSet.Icon("Color_OliveDrab");
                }
                return _Color_OliveDrab;
            }
        }
        public Icon Color_Orange
        {
            get
            {
                if (_Color_Orange == null)
                {
                    _Color_Orange = typedRuleSet.Icon("Color_Orange");
                }
                return _Color_Orange;
            }
        }
        public Icon Color_OrangeRed
        {
            get
            {
                if (_Color_OrangeRed == null)
                {
                    _Color_OrangeRed = typedRuleSet.Icon("Color_OrangeRed");
                }
                return _Color_OrangeRed;
            }
        }
        public Icon Color_Orchid
        {
            get
            {
                if (_Color_Orchid == null)
                {
                    _Color_Orchid = typedRuleSet.Icon("Color_Orchid");
                }
                return _Color_Orchid;
            }
        }
        public Icon Color_PaleGoldenrod
        {
            get
            {
                if (_Color_PaleGoldenrod == null)
                {
                    _Color_PaleGoldenrod = typedRuleSet.Icon("Color_PaleGoldenrod");
                }
                return _Color_PaleGoldenrod;
            }
        }
        public Icon Color_PaleGreen
        {
            get
            {
                if (_Color_PaleGreen == null)
                {
                    _Color_PaleGreen = typedRuleSet.Icon("Color_PaleGreen");
                }
                return _Color_PaleGreen;
            }
        }
        public Icon Color_PaleTurquoise
        {
            get
            {
                if (_Color_PaleTurquoise == null)
                {
                    _Color_PaleTurquoise = typedRuleSet.Icon("Color_PaleTurquoise");
                }
                return _Color_PaleTurquoise;
            }
        }
        public Icon Color_PaleVioletRed
        {
            get
            {
                if (_Color_PaleVioletRed == null)
                {
                    _Color_PaleVioletRed = typedRuleSet.Icon("Color_PaleVioletRed");
                }
                return _Color_PaleVioletRed;
            }
        }
        public Icon Color_PapayaWhip
        {
            get
            {
                if (_Color_PapayaWhip == null)
                {
                    _Color_PapayaWhip = typedRuleSet.Icon("Color_PapayaWhip");
                }
                return _Color_PapayaWhip;
            }
        }
        public Icon Color_PeachPuff
        {
            get
            {
                if (_Color_PeachPuff == null)
                {
                    _Color_PeachPuff = typedRuleSet.Icon("Color_PeachPuff");
                }
                return _Color_PeachPuff;
            }
        }
        public Icon Color_Peru
        {
            get
            {
                if (_Color_Peru == null)
                {
                    _Color_Peru = typedRuleSet.Icon("Color_Peru");
                }
                return _Color_Peru;
            }
        }
        public Icon Color_Pink
        {
            get
            {
                if (_Color_Pink == null)
                {
                    _Color_Pink = typedRuleSet.Icon("Color_Pink");
                }
                return _Color_Pink;
            }
        }
        public Icon Color_Plum
        {
            get
            {
                if (_Color_Plum == null)
                {
                    _Color_Plum = typedRuleSet.Icon("Color_Plum");
                }
                return _Color_Plum;
            }
        }
        public Icon Color_PowderBlue
        {
            get
            {
                if (_Color_PowderBlue == null)
                {
                    _Color_PowderBlue = typedRuleSet.Icon("Color_PowderBlue");
                }
                return _Color_PowderBlue;
            }
        }
        public Icon Color_Purple
        {
            get
            {
                if (_Color_Purple == null)
                {
                    _Color_Purple = typedRuleSet.Icon("Color_Purple");
                }
                return _Color_Purple;
            }
        }
        /// <summary>
        /// Example: reading Color_Red in a loop of 1,000 iterations makes one Icon call if the
        /// first lookup returns an icon, but 1,000 calls if every lookup returns null.
        /// </summary>
        public Icon Color_Red
        {
            get
            {
                if (_Color_Red == null)
                {
                    _Color_Red = typedRuleSet.Icon("Color_Red");
                }
                return _Color_Red;
            }
        }
        public Icon Color_RosyBrown
        {
            get
            {
                if (_Color_RosyBrown == null)
                {
                    _Color_RosyBrown = typedRuleSet.Icon("Color_RosyBrown");
                }
                return _Color_RosyBrown;
            }
        }
        /// <summary>
        /// This is the final property in this part of the class. A new icon needs a property with
        /// the same three steps, its own backing field of type Icon, and a key literal for Icon.
        /// </summary>
        public Icon Color_RoyalBlue
        {
            get
            {
                if (_Color_RoyalBlue == null)
                {
                    // Color_RoyalBlue is looked up only when this getter runs. Nothing here
                    // preloads the fields, so a colour that is never read never causes a lookup.
                    _Color_RoyalBlue = typedRuleSet.Icon("Color_RoyalBlue");
                }
                return _Color_RoyalBlue;
            }
        }
    }
}
