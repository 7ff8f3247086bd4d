namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
    using Norrizo.Ralvivia.TypedRuleSet;

    #region Global loader
    public partial class IconGlobal : __TypedRuleSetGlobal 
    {
        #region ICON
        /// <summary>
        /// Global Icon Printer
        /// </summary>
        /// <value>GlobalIcon</value>
        public Icon Printer
        {
            // The icon is fetched by name on the first read and stored in the backing field, so
            // later reads return the same instance without another lookup. If the lookup yields
            // null, nothing is stored and the next read asks again.
            get { if (_Printer == null) _Printer = typedRuleSet.Icon("Printer"); return _Printer; }
        }
        /// <summary>
        /// Global Icon Pyramid
        /// </summary>
        /// <value>GlobalIcon</value>
        public Icon Pyramid
        {
            // Each property must test, assign and return its own backing field. A copied getter
            // that still names another field would hand back the wrong icon once that field is
            // filled.
            get { if (_Pyramid == null) _Pyramid = typedRuleSet.Icon("Pyramid"); return _Pyramid; }
        }
        /// <summary>
        /// Global Icon Refresh
        /// </summary>
        /// <value>GlobalIcon</value>
        public Icon Refresh
        {
            // The literal must match the property name, since it is the only key sent to the
            // lookup. Renaming the property without the string, or the other way round, silently
            // points at a different icon.
            get { if (_Refresh == null) _Refresh = typedRuleSet.Icon("Refresh"); return _Refresh; }
        }
        /// <summary>
        /// Global Icon Refresh_Window
        /// </summary>
        /// <value>GlobalIcon</value>
        public Icon Refresh_Window
        {
            // Refresh and Refresh_Window are separate names with separate backing fields, so
            // reading one never fills the other.
            get { if (_Refresh_Window == null) _Refresh_Window = typedRuleSet.Icon("Refresh_Window"); return _Refresh_Window; }
        }
        /// <summary>
        /// Global Icon Reload
        /// </summary>
        /// <value>GlobalIcon</value>
        public Icon Reload
        {
            // The lookup runs once per instance of this class. A second instance keeps its own
            // fields and fetches its own copy on first read.
            get { if (_Reload == null) _Reload = typedRuleSet.Icon("Reload"); return _Reload; }
        }
        /// <summary>
        /// Global Icon Remove
        /// </summary>
        /// <value>GlobalIcon</value>
        public Icon Remove
        {
            // A null in the backing field always means "not yet loaded". A getter that stores a
            // value other than the lookup result would break that rule for this name.
            get { if (_Remove == null) _Remove = typedRuleSet.Icon("Remove"); return _Remove; }
        }
        /// <summary>
        /// Global Icon Rewind
        /// </summary>
        /// <value>GlobalIcon</value>
        public Icon Rewind
        {
            get { if (_Rewind == null) _Rewind = typedRuleSet.Icon("Rewind"); return _Rewind; }
        }
        /// <summary>
        /// Global Icon Sand_Clock
        /// </summary>
        /// <value>GlobalIcon</value>
        public Icon Sand_Clock
        {
            // The underscore is part of the name both in the property and in the string. The
            // lookup gets "Sand_Clock" exactly, not a spaced or joined form.
            get { if (_Sand_Clock == null) _Sand_Clock = typedRuleSet.Icon("Sand_Clock"); return _Sand_Clock; }
        }
        /// <summary>
        /// Global Icon Scissors
        /// </summary>
        /// <value>GlobalIcon</value>
        public Icon Scissors
        {
            get { if (_Scissors == null) _Scissors = typedRuleSet.Icon("Scissors"); return _Scissors; }
        }
        /// <summary>
        /// Global Icon Server
        /// </summary>
        /// <value>GlobalIcon</value>
        public Icon Server
        {
            // Server is looked up only when first read. If the rule set has no icon under this
            // name, each read calls the lookup again.
            get { if (_Server == null) _Server = typedRuleSet.Icon("Server"); return _Server; }
        }
        /// <summary>
        /// Global Icon Shopping_Cart
        /// </summary>
        /// <value>GlobalIcon</value>
        public Icon Shopping_Cart
        {
            // Shopping_Cart follows the same rule: one field, one literal, one fetch on first
            // successful read.
            get { if (_Shopping_Cart == null) _Shopping_Cart = typedRuleSet.Icon("Shopping_Cart"); return _Shopping_Cart; }
        }
        /// <summary>
        /// Global Icon Sphere_Blue_1
        /// </summary>
        /// <value>GlobalIcon</value>
        public Icon Sphere_Blue_1
        {
            // The sphere entries follow the pattern Sphere_<Colour>_<n> with n from 1 to 10, and
            // each number has its own field and lookup string.
            get { if (_Sphere_Blue_1 == null) _Sphere_Blue_1 = typedRuleSet.Icon("Sphere_Blue_1"); return _Sphere_Blue_1; }
        }
        /// <summary>
        /// Global Icon Sphere_Blue_10
        /// </summary>
        /// <value>GlobalIcon</value>
        public Icon Sphere_Blue_10
        {
            // The members run 1, 10, 2 ... 9 because they are ordered as text, not as numbers. A
            // new member belongs in that text order, so "10" stays right after "1".
            get { if (_Sphere_Blue_10 == null) _Sphere_Blue_10 = typedRuleSet.Icon("Sphere_Blue_10"); return _Sphere_Blue_10; }
        }
        /// <summary>
        /// Global Icon Sphere_Blue_2
        /// </summary>
        /// <value>GlobalIcon</value>
        public Icon Sphere_Blue_2
        {
            get { if (_Sphere_Blue_2 == null) _Sphere_Blue_2 = typedRuleSet.Icon("Sphere_Blue_2"); return _Sphere_Blue_2; }
        }
        /// <summary>
        /// Global Icon Sphere_Blue_3
        /// </summary>
        /// <value>GlobalIcon</value>
        public Icon Sphere_Blue_3
        {
            get { if (_Sphere_Blue_3 == null) _Sphere_Blue_3 = typedRuleSet.Icon("Sphere_Blue_3"); return _Sphere_Blue_3; }
        }
        /// <summary>
        /// Global Icon Sphere_Blue_4
        /// </summary>
        /// <value>GlobalIcon</value>
        public Icon Sphere_Blue_4
        {
            get { if (_Sphere_Blue_4 == null) _Sphere_Blue_4 = typedRuleSet.Icon("Sphere_Blue_4"); return _Sphere_Blue_4; }
        }
        /// <summary>
        /// Global Icon Sphere_Blue_5
        /// </summary>
        /// <value>GlobalIcon</value>
        public Icon Sphere_Blue_5
        {
            get { if (_Sphere_Blue_5 == null) _Sphere_Blue_5 = typedRuleSet.Icon("Sphere_Blue_5"); return _Sphere_Blue_5; }
        }
        /// <summary>
        /// Global Icon Sphere_Blue_6
        /// </summary>
        /// <value>GlobalIcon</value>
        public Icon Sphere_Blue_6
        {
            get { if (_Sphere_Blue_6 == null) _Sphere_Blue_6 = typedRuleSet.Icon("Sphere_Blue_6"); return _Sphere_Blue_6; }
        }
        /// <summary>
        /// Global Icon Sphere_Blue_7
        /// </summary>
        /// <value>GlobalIcon</value>
        public Icon Sphere_Blue_7
        {
            get { if (_Sphere_Blue_7 == null) _Sphere_Blue_7 = typedRuleSet.Icon("Sphere_Blue_7"); return _Sphere_Blue_7; }
        }
        /// <summary>
        /// Global Icon Sphere_Blue_8
        /// </summary>
        /// <value>GlobalIcon</value>
        public Icon Sphere_Blue_8
        {
            get { if (_Sphere_Blue_8 == null) _Sphere_Blue_8 = typedRuleSet.Icon("Sphere_Blue_8"); return _Sphere_Blue_8; }
        }
        /// <summary>
        /// Global Icon Sphere_Blue_9
        /// </summary>
        /// <value>GlobalIcon</value>
        public Icon Sphere_Blue_9
        {
            get { if (_Sphere_Blue_9 == null) _Sphere_Blue_9 = typedRuleSet.Icon("Sphere_Blue_9"); return _Sphere_Blue_9; }
        }
        /// <summary>
        /// Global Icon Sphere_Blue_Level
        /// </summary>
        /// <value>GlobalIcon</value>
        public Icon Sphere_Blue_Level
        {
            // The Level entry closes each colour's run after 9. It uses the same lazy fetch under
            // its own name and backing field.
            get { if (_Sphere_Blue_Level == null) _Sphere_Blue_Level = typedRuleSet.Icon("Sphere_Blue_Level"); return _Sphere_Blue_Level; }
        }
        /// <summary>
        /// Global Icon Sphere_Bronze_1
        /// </summary>
        /// <value>GlobalIcon</value>
        public Icon Sphere_Bronze_1
        {
            // The bronze spheres repeat the blue layout: ten numbered entries in text order, then
            // Level.
            get { if (_Sphere_Bronze_1 == null) _Sphere_Bronze_1 = typedRuleSet.Icon("Sphere_Bronze_1"); return _Sphere_Bronze_1; }
        }
        /// <summary>
        /// Global Icon Sphere_Bronze_10
        /// </summary>
        /// <value>GlobalIcon</value>
        public Icon Sphere_Bronze_10
        {
            get { if (_Sphere_Bronze_10 == null) _Sphere_Bronze_10 = typedRuleSet.Icon("Sphere_Bronze_10"); return _Sphere_Bronze_10; }
        }
        /// <summary>
        /// Global Icon Sphere_Bronze_2
        /// </summary>
        /// <value>GlobalIcon</value>
        public Icon Sphere_Bronze_2
        {
            get { if (_Sphere_Bronze_2 == null) _Sphere_Bronze_2 = typedRuleSet.Icon("Sphere_Bronze_2"); return _Sphere_Bronze_2; }
        }
        /// <summary>
        /// Global Icon Sphere_Bronze_3
        /// </summary>
        /// <value>GlobalIcon</value>
        public Icon Sphere_Bronze_3
        {
            get { if (_Sphere_Bronze_3 == null) _Sphere_Bronze_3 = typedRuleSet.Icon("Sphere_Bronze_3"); return _Sphere_Bronze_3; }
        }
        /// <summary>
        /// Global Icon Sphere_Bronze_4
        /// </summary>
        /// <value>GlobalIcon</value>
        public Icon Sphere_Bronze_4
        {
            get { if (_Sphere_Bronze_4 == null) _Sphere_Bronze_4 = typedRuleSet.Icon("Sphere_Bronze_4"); return _Sphere_Bronze_4; }
        }
        /// <summary>
        /// Global Icon Sphere_Bronze_5
        /// </summary>
        /// <value>GlobalIcon</value>
        public Icon Sphere_Bronze_5
        {
            get { if (_Sphere_Bronze_5 == null) _Sphere_Bronze_5 = typedRuleSet.Icon("Sphere_Bronze_5"); return _Sphere_Bronze_5; }
        }
        /// <summary>
        /// Global Icon Sphere_Bronze_6
        /// </summary>
        /// <value>GlobalIcon</value>
        public Icon Sphere_Bronze_6
        {
            get { if (_Sphere_Bronze_6 == null) _Sphere_Bronze_6 = typedRuleSet.Icon("Sphere_Bronze_6"); return _Sphere_Bronze_6; }
        }
        /// <summary>
        /// Global Icon Sphere_Bronze_7
        /// </summary>
        /// <value>GlobalIcon</value>
        public Icon Sphere_Bronze_7
        {
            get { if (_Sphere_Bronze_7 == null) _Sphere_Bronze_7 = typedRuleSet.Icon("Sphere_Bronze_7"); return _Sphere_Bronze_7; }
        }
        /// <summary>
        /// Global Icon Sphere_Bronze_8
        /// </summary>
        /// <value>GlobalIcon</value>
        public Icon Sphere_Bronze_8
        {
            get { if (_Sphere_Bronze_8 == null) _Sphere_Bronze_8 = typedRuleSet.Icon("Sphere_Bronze_8"); return _Sphere_Bronze_8; }
        }
        /// <summary>
        /// Global Icon Sphere_Bronze_9
        /// </summary>
        /// <value>GlobalIcon</value>
        public Icon Sphere_Bronze_9
        {
            get { if (_Sphere_Bronze_9 == null) _Sphere_Bronze_9 = typedRuleSet.Icon("Sphere_Bronze_9"); return _Sphere_Bronze_9; }
        }
        /// <summary>
        /// Global Icon Sphere_Bronze_Level
        /// </summary>
        /// <value>GlobalIcon</value>
        public Icon Sphere_Bronze_Level
        {
            get { if (_Sphere_Bronze_Level == null) _Sphere_Bronze_Level = typedRuleSet.Icon("Sphere_Bronze_Level"); return _Sphere_Bronze_Level; }
        }
        /// <summary>
        /// Global Icon Sphere_gold
        /// </summary>
        /// <value>GlobalIcon</value>
        public Icon Sphere_gold
        {
            // The name passed here is "Sphere_gold" with a lower-case g, unlike the capitalised
            // colour names elsewhere. The string is sent exactly as written, so changing its case
            // changes the key used for the lookup.
            get { if (_Sphere_gold == null) _Sphere_gold = typedRuleSet.Icon("Sphere_gold"); return _Sphere_gold; }
        }
        /// <summary>
        /// Global Icon Sphere_Green_1
        /// </summary>
        /// <value>GlobalIcon</value>
        public Icon Sphere_Green_1
        {
            // The green spheres follow the same ten numbered entries and closing Level entry as
            // the other colours.
            get { if (_Sphere_Green_1 == null) _Sphere_Green_1 = typedRuleSet.Icon("Sphere_Green_1"); return _Sphere_Green_1; }
        }
        /// <summary>
        /// Global Icon Sphere_Green_10
        /// </summary>
        /// <value>GlobalIcon</value>
        public Icon Sphere_Green_10
        {
            get { if (_Sphere_Green_10 == null) _Sphere_Green_10 = typedRuleSet.Icon("Sphere_Green_10"); return _Sphere_Green_10; }
        }
        /// <summary>
        /// Global Icon Sphere_Green_2
        /// </summary>
        /// <value>GlobalIcon</value>
        public Icon Sphere_Green_2
        {
            get { if (_Sphere_Green_2 == null) _Sphere_Green_2 = typedRuleSet.Icon("Sphere_Green_2"); return _Sphere_Green_2; }
        }
        /// <summary>
        /// Global Icon Sphere_Green_3
        /// </summary>
        /// <value>GlobalIcon</value>
        public Icon Sphere_Green_3
        {
            get { if (_Sphere_Green_3 == null) _Sphere_Green_3 = typedRuleSet.Icon("Sphere_Green_3"); return _Sphere_Green_3; }
        }
        /// <summary>
        /// Global Icon Sphere_Green_4
        /// </summary>
        /// <value>GlobalIcon</value>
        public Icon Sphere_Green_4
        {
            get { if (_Sphere_Green_4 == null) _Sphere_Green_4 = typedRuleSet.Icon("Sphere_Green_4"); return _Sphere_Green_4; }
        }
        /// <summary>
        /// Global Icon Sphere_Green_5
        /// </summary>
        /// <value>GlobalIcon</value>
        public Icon Sphere_Green_5
        {
            get { if (_Sphere_Green_5 == null) _Sphere_Green_5 = typedRuleSet.Icon("Sphere_Green_5"); return _Sphere_Green_5; }
        }
        /// <summary>
        /// Global Icon Sphere_Green_6
        /// </summary>
        /// <value>GlobalIcon</value>
        public Icon Sphere_Green_6
        {
            get { if (_Sphere_Green_6 == null) _Sphere_Green_6 = typedRuleSet.Icon("Sphere_Green_6"); return _Sphere_Green_6; }
        }
        /// <summary>
        /// Global Icon Sphere_Green_7
        /// </summary>
        /// <value>GlobalIcon</value>
        public Icon Sphere_Green_7
        {
            get { if (_Sphere_Green_7 == null) _Sphere_Green_7 = typedRuleSet.Icon("Sphere_Green_7"); return _Sphere_Green_7; }
        }
        /// <summary>
        /// Global Icon Sphere_Green_8
        /// </summary>
        /// <value>GlobalIcon</value>
        public Icon Sphere_Green_8
        {
            get { if (_Sphere_Green_8 == null) _Sphere_Green_8 = typedRuleSet.Icon("Sphere_Green_8"); return _Sphere_Green_8; }
        }
        /// <summary>
        /// Global Icon Sphere_Green_9
        /// </summary>
        /// <value>GlobalIcon</value>
        public Icon Sphere_Green_9
        {
            get { if (_Sphere_Green_9 == null) _Sphere_Green_9 = typedRuleSet.Icon("Sphere_Green_9"); return _Sphere_Green_9; }
        }
        /// <summary>
        /// Global Icon Sphere_Green_Level
        /// </summary>
        /// <value>GlobalIcon</value>
        public Icon Sphere_Green_Level
        {
            get { if (_Sphere_Green_Level == null) _Sphere_Green_Level = typedRuleSet.Icon("Sphere_Green_Level"); return _Sphere_Green_Level; }
        }
        /// <summary>
        /// Global Icon Sphere_Grey
        /// </summary>
        /// <value>GlobalIcon</value>
        public Icon Sphere_Grey
        {
            // Grey has one plain entry and a Level entry but no numbered 1 to 10 run like blue,
            // bronze, green and red. A numbered grey name would need its own property and backing
            // field.
            get { if (_Sphere_Grey == null) _Sphere_Grey = typedRuleSet.Icon("Sphere_Grey"); return _Sphere_Grey; }
        }
        /// <summary>
        /// Global Icon Sphere_Grey_Level
        /// </summary>
        /// <value>GlobalIcon</value>
        public Icon Sphere_Grey_Level
        {
            get { if (_Sphere_Grey_Level == null) _Sphere_Grey_Level = typedRuleSet.Icon("Sphere_Grey_Level"); return _Sphere_Grey_Level; }
        }
        /// <summary>
        /// Global Icon Sphere_Red_1
        /// </summary>
        /// <value>GlobalIcon</value>
        public Icon Sphere_Red_1
        {
            // The red spheres finish the coloured sphere set with the same layout of 1 to 10 plus
            // Level.
            get { if (_Sphere_Red_1 == null) _Sphere_Red_1 = typedRuleSet.Icon("Sphere_Red_1"); return _Sphere_Red_1; }
        }
        /// <summary>
        /// Global Icon Sphere_Red_10
        /// </summary>
        /// <value>GlobalIcon</value>
        public Icon Sphere_Red_10
        {
            get { if (_Sphere_Red_10 == null) _Sphere_Red_10 = typedRuleSet.Icon("Sphere_Red_10"); return _Sphere_Red_10; }
        }
        /// <summary>
        /// Global Icon Sphere_Red_2
        /// </summary>
        /// <value>GlobalIcon</value>
        public Icon Sphere_Red_2
        {
            get { if (_Sphere_Red_2 == null) _Sphere_Red_2 = typedRuleSet.Icon("Sphere_Red_2"); return _Sphere_Red_2; }
        }
        /// <summary>
        /// Global Icon Sphere_Red_3
        /// </summary>
        /// <value>GlobalIcon</value>
        public Icon Sphere_Red_3
        {
            get { if (_Sphere_Red_3 == null) _Sphere_Red_3 = typedRuleSet.Icon("Sphere_Red_3"); return _Sphere_Red_3; }
        }
        /// <summary>
        /// Global Icon Sphere_Red_4
        /// </summary>
        /// <value>GlobalIcon</value>
        public Icon Sphere_Red_4
        {
            get { if (_Sphere_Red_4 == null) _Sphere_Red_4 = typedRuleSet.Icon("Sphere_Red_4"); return _Sphere_Red_4; }
        }
        /// <summary>
        /// Global Icon Sphere_Red_5
        /// </summary>
        /// <value>GlobalIcon</value>
        public Icon Sphere_Red_5
        {
            get { if (_Sphere_Red_5 == null) _Sphere_Red_5 = typedRuleSet.Icon("Sphere_Red_5"); return _Sphere_Red_5; }
        }
        /// <summary>
        /// Global Icon Sphere_Red_6
        /// </summary>
        /// <value>GlobalIcon</value>
        public Icon Sphere_Red_6
        {
            get { if (_Sphere_Red_6 == null) _Sphere_Red_6 = typedRuleSet.Icon("Sphere_Red_6"); return _Sphere_Red_6; }
        }
        /// <summary>
        /// Global Icon Sphere_Red_7
        /// </summary>
        /// <value>GlobalIcon</value>
        public Icon Sphere_Red_7
        {
            get { if (_Sphere_Red_7 == null) _Sphere_Red_7 = typedRuleSet.Icon("Sphere_Red_7"); return _Sphere_Red_7; }
        }
        /// <summary>
        /// Global Icon Sphere_Red_8
        /// </summary>
        /// <value>GlobalIcon</value>
        public Icon Sphere_Red_8
        {
            get { if (_Sphere_Red_8 == null) _Sphere_Red_8 = typedRuleSet.Icon("Sphere_Red_8"); return _Sphere_Red_8; }
        }
        /// <summary>
        /// Global Icon Sphere_Red_9
        /// </summary>
        /// <value>GlobalIcon</value>
        public Icon Sphere_Red_9
        {
            get { if (_Sphere_Red_9 == null) _Sphere_Red_9 = typedRuleSet.Icon("Sphere_Red_9"); return _Sphere_Red_9; }
        }
        /// <summary>
        /// Global Icon Sphere_Red_Level
        /// </summary>
        /// <value>GlobalIcon</value>
        public Icon Sphere_Red_Level
        {
            get { if (_Sphere_Red_Level == null) _Sphere_Red_Level = typedRuleSet.Icon("Sphere_Red_Level"); return _Sphere_Red_Level; }
        }
        /// <summary>
        /// Global Icon Square_Blue_1
        /// </summary>
        /// <value>GlobalIcon</value>
        public Icon Square_Blue_1
        {
            // The square entries mirror the sphere names with the Square_ prefix. Each keeps a
            // field apart from the sphere of the same colour and number, so loading one shape
            // never loads the other.
            get { if (_Square_Blue_1 == null) _Square_Blue_1 = typedRuleSet.Icon("Square_Blue_1"); return _Square_Blue_1; }
        }
        /// <summary>
        /// Global Icon Square_Blue_10
        /// </summary>
        /// <value>GlobalIcon</value>
        public Icon Square_Blue_10
        {
            // As with the spheres, Square_Blue_10 sits between 1 and 2 because of text ordering.
            get { if (_Square_Blue_10 == null) _Square_Blue_10 = typedRuleSet.Icon("Square_Blue_10"); return _Square_Blue_10; }
        }
        /// <summary>
        /// Global Icon Square_Blue_2
        /// </summary>
        /// <value>GlobalIcon</value>
        public Icon Square_Blue_2
        {
            get { if (_Square_Blue_2 == null) _Square_Blue_2 = typedRuleSet.Icon("Square_Blue_2"); return _Square_Blue_2; }
        }
        /// <summary>
        /// Global Icon Square_Blue_3
        /// </summary>
        /// <value>GlobalIcon</value>
        public Icon Square_Blue_3
        {
            get { if (_Square_Blue_3 == null) _Square_Blue_3 = typedRuleSet.Icon("Square_Blue_3"); return _Square_Blue_3; }
        }
        /// <summary>
        /// Global Icon Square_Blue_4
        /// </summary>
        /// <value>GlobalIcon</value>
        public Icon Square_Blue_4
        {
            get { if (_Square_Blue_4 == null) _Square_Blue_4 = typedRuleSet.Icon("Square_Blue_4"); return _Square_Blue_4; }
        }
        /// <summary>
        /// Global Icon Square_Blue_5
        /// </summary>
        /// <value>GlobalIcon</value>
        public Icon Square_Blue_5
        {
            get { if (_Square_Blue_5 == null) _Square_Blue_5 = typedRuleSet.Icon("Square_Blue_5"); return _Square_Blue_5; }
        }
        /// <summary>
        /// Global Icon Square_Blue_6
        /// </summary>
        /// <value>GlobalIcon</value>
        public Icon Square_Blue_6
        {
            get { if (_Square_Blue_6 == null) _Square_Blue_6 = typedRuleSet.Icon("Square_Blue_6"); return _Square_Blue_6; }
        }
        /// <summary>
        /// Global Icon Square_Blue_7
        /// </summary>
        /// <value>GlobalIcon</value>
        public Icon Square_Blue_7
        {
            get { if (_Square_Blue_7 == null) _Square_Blue_7 = typedRuleSet.Icon("Square_Blue_7"); return _Square_Blue_7; }
        }
        /// <summary>
        /// Global Icon Square_Blue_8
        /// </summary>
        /// <value>GlobalIcon</value>
        public Icon Square_Blue_8
        {
            get { if (_Square_Blue_8 == null) _Square_Blue_8 = typedRuleSet.Icon("Square_Blue_8"); return _Square_Blue_8; }
        }
        /// <summary>
        /// Global Icon Square_Blue_9
        /// </summary>
        /// <value>GlobalIcon</value>
        public Icon Square_Blue_9
        {
            get { if (_Square_Blue_9 == null) _Square_Blue_9 = typedRuleSet.Icon("Square_Blue_9"); return _Square_Blue_9; }
        }
        /// <summary>
        /// Global Icon Square_Blue_Level
        /// </summary>
        /// <value>GlobalIcon</value>
        public Icon Square_Blue_Level
        {
            get { if (_Square_Blue_Level == null) _Square_Blue_Level = typedRuleSet.Icon("Square_Blue_Level"); return _Square_Blue_Level; }
        }
        /// <summary>
        /// Global Icon Square_Bronze_1
        /// </summary>
        /// <value>GlobalIcon</value>
        public Icon Square_Bronze_1
        {
            // The bronze squares use the same numbered layout, and each lookup string repeats its
            // property name exactly.
            get { if (_Square_Bronze_1 == null) _Square_Bronze_1 = typedRuleSet.Icon("Square_Bronze_1"); return _Square_Bronze_1; }
        }
        /// <summary>
        /// Global Icon Square_Bronze_10
        /// </summary>
        /// <value>GlobalIcon</value>
        public Icon Square_Bronze_10
        {
            get { if (_Square_Bronze_10 == null) _Square_Bronze_10 = typedRuleSet.Icon("Square_Bronze_10"); return _Square_Bronze_10; }
        }
        /// <summary>
        /// Global Icon Square_Bronze_2
        /// </summary>
        /// <value>GlobalIcon</value>
        public Icon Square_Bronze_2
        {
            get { if (_Square_Bronze_2 == null) _Square_Bronze_2 = typedRuleSet.Icon("Square_Bronze_2"); return _Square_Bronze_2; }
        }
        /// <summary>
        /// Global Icon Square_Bronze_3
        /// </summary>
        /// <value>GlobalIcon</value>
        public Icon Square_Bronze_3
        {
            get { if (_Square_Bronze_3 == null) _Square_Bronze_3 = typedRuleSet.Icon("Square_Bronze_3"); return _Square_Bronze_3; }
        }
        /// <summary>
        /// Global Icon Square_Bronze_4
        /// </summary>
        /// <value>GlobalIcon</value>
        public Icon Square_Bronze_4
        {
            get { if (_Square_Bronze_4 == null) _Square_Bronze_4 = typedRuleSet.Icon("Square_Bronze_4"); return _Square_Bronze_4; }
        }
        /// <summary>
        /// Global Icon Square_Bronze_5
        /// </summary>
        /// <value>GlobalIcon</value>
        public Icon Square_Bronze_5
        {
            get { if (_Square_Bronze_5 == null) _Square_Bronze_5 = typedRuleSet.Icon("Square_Bronze_5"); return _Square_Bronze_5; }
        }
        /// <summary>
        /// Global Icon Square_Bronze_6
        /// </summary>
        /// <value>GlobalIcon</value>
        public Icon Square_Bronze_6
        {
            get { if (_Square_Bronze_6 == null) _Square_Bronze_6 = typedRuleSet.Icon("Square_Bronze_6"); return _Square_Bronze_6; }
        }
        /// <summary>
        /// Global Icon Square_Bronze_7
        /// </summary>
        /// <value>GlobalIcon</value>
        public Icon Square_Bronze_7
        {
            get { if (_Square_Bronze_7 == null) _Square_Bronze_7 = typedRuleSet.Icon("Square_Bronze_7"); return _Square_Bronze_7; }
        }
        /// <summary>
        /// Global Icon Square_Bronze_8
        /// </summary>
        /// <value>GlobalIcon</value>
        public Icon Square_Bronze_8
        {
            get { if (_Square_Bronze_8 == null) _Square_Bronze_8 = typedRuleSet.Icon("Square_Bronze_8"); return _Square_Bronze_8; }
        }
        /// <summary>
        /// Global Icon Square_Bronze_9
        /// </summary>
        /// <value>GlobalIcon</value>
        public Icon Square_Bronze_9
        {
            get { if (_Square_Bronze_9 == null) _Square_Bronze_9 = typedRuleSet.Icon("Square_Bronze_9"); return _Square_Bronze_9; }
        }
        /// <summary>
        /// Global Icon Square_Bronze_Level
        /// </summary>
        /// <value>GlobalIcon</value>
        public Icon Square_Bronze_Level
        {
            get { if (_Square_Bronze_Level == null) _Square_Bronze_Level = typedRuleSet.Icon("Square_Bronze_Level"); return _Square_Bronze_Level; }
        }
        /// <summary>
        /// Global Icon Square_Green_1
        /// </summary>
        /// <value>GlobalIcon</value>
        public Icon Square_Green_1
        {
            // The green squares follow the same layout. Any slip in the digit of a literal would
            // return a different number's icon under this name.
            get { if (_Square_Green_1 == null) _Square_Green_1 = typedRuleSet.Icon("Square_Green_1"); return _Square_Green_1; }
        }
        /// <summary>
        /// Global Icon Square_Green_10
        /// </summary>
        /// <value>GlobalIcon</value>
        public Icon Square_Green_10
        {
            get { if (_Square_Green_10 == null) _Square_Green_10 = typedRuleSet.Icon("Square_Green_10"); return _Square_Green_10; }
        }
        /// <summary>
        /// Global Icon Square_Green_2
        /// </summary>
        /// <value>GlobalIcon</value>
        public Icon Square_Green_2
        {
            get { if (_Square_Green_2 == null) _Square_Green_2 = typedRuleSet.Icon("Square_Green_2"); return _Square_Green_2; }
        }
        /// <summary>
        /// Global Icon Square_Green_3
        /// </summary>
        /// <value>GlobalIcon</value>
        public Icon Square_Green_3
        {
            get { if (_Square_Green_3 == null) _Square_Green_3 = typedRuleSet.Icon("Square_Green_3"); return _Square_Green_3; }
        }
        /// <summary>
        /// Global Icon Square_Green_4
        /// </summary>
        /// <value>GlobalIcon</value>
        public Icon Square_Green_4
        {
            get { if (_Square_Green_4 == null) _Square_Green_4 = typedRuleSet.Icon("Square_Green_4"); return _Square_Green_4; }
        }
        /// <summary>
        /// Global Icon Square_Green_5
        /// </summary>
        /// <value>GlobalIcon</value>
        public Icon Square_Green_5
        {
            get { if (_Square_Green_5 == null) _Square_Green_5 = typedRuleSet.Icon("Square_Green_5"); return _Square_Green_5; }
        }
        /// <summary>
        /// Global Icon Square_Green_6
        /// </summary>
        /// <value>GlobalIcon</value>
        public Icon Square_Green_6
        {
            get { if (_Square_Green_6 == null) _Square_Green_6 = typedRuleSet.Icon("Square_Green_6"); return _Square_Green_6; }
        }
        /// <summary>
        /// Global Icon Square_Green_7
        /// </summary>
        /// <value>GlobalIcon</value>
        public Icon Square_Green_7
        {
            get { if (_Square_Green_7 == null) _Square_Green_7 = typedRuleSet.Icon("Square_Green_7"); return _Square_Green_7; }
        }
        /// <summary>
        /// Global Icon Square_Green_8
        /// </summary>
        /// <value>GlobalIcon</value>
        public Icon Square_Green_8
        {
            get { if (_Square_Green_8 == null) _Square_Green_8 = typedRuleSet.Icon("Square_Green_8"); return _Square_Green_8; }
        }
        /// <summary>
        /// Global Icon Square_Green_9
        /// </summary>
        /// <value>GlobalIcon</value>
        public Icon Square_Green_9
        {
            get { if (_Square_Green_9 == null) _Square_Green_9 = typedRuleSet.Icon("Square_Green_9"); return _Square_Green_9; }
        }
        /// <summary>
        /// Global Icon Square_Green_Level
        /// </summary>
        /// <value>GlobalIcon</value>
        public Icon Square_Green_Level
        {
            get { if (_Square_Green_Level == null) _Square_Green_Level = typedRuleSet.Icon("Square_Green_Level"); return _Square_Green_Level; }
        }
        /// <summary>
        /// Global Icon Square_Grey
        /// </summary>
        /// <value>GlobalIcon</value>
        public Icon Square_Grey
        {
            // As with the spheres, the grey square has only a plain entry and a Level entry, with
            // no numbered members.
            get { if (_Square_Grey == null) _Square_Grey = typedRuleSet.Icon("Square_Grey"); return _Square_Grey; }
        }
        /// <summary>
        /// Global Icon Square_Grey_Level
        /// </summary>
        /// <value>GlobalIcon</value>
        public Icon Square_Grey_Level
        {
            get { if (_Square_Grey_Level == null) _Square_Grey_Level = typedRuleSet.Icon("Square_Grey_Level"); return _Square_Grey_Level; }
        }
        /// <summary>
        /// Global Icon Square_Red_1
        /// </summary>
        /// <value>GlobalIcon</value>
        public Icon Square_Red_1
        {
            // The red squares close the coloured square set, with ten numbered entries and a Level
            // entry.
            get { if (_Square_Red_1 == null) _Square_Red_1 = typedRuleSet.Icon("Square_Red_1"); return _Square_Red_1; }
        }
        /// <summary>
        /// Global Icon Square_Red_10
        /// </summary>
        /// <value>GlobalIcon</value>
        public Icon Square_Red_10
        {
            get { if (_Square_Red_10 == null) _Square_Red_10 = typedRuleSet.Icon("Square_Red_10"); return _Square_Red_10; }
        }
        /// <summary>
        /// Global Icon Square_Red_2
        /// </summary>
        /// <value>GlobalIcon</value>
        public Icon Square_Red_2
        {
            get { if (_Square_Red_2 == null) _Square_Red_2 = typedRuleSet.Icon("Square_Red_2"); return _Square_Red_2; }
        }
        /// <summary>
        /// Global Icon Square_Red_3
        /// </summary>
        /// <value>GlobalIcon</value>
        public Icon Square_Red_3
        {
            get { if (_Square_Red_3 == null) _Square_Red_3 = typedRuleSet.Icon("Square_Red_3"); return _Square_Red_3; }
        }
        /// <summary>
        /// Global Icon Square_Red_4
        /// </summary>
        /// <value>GlobalIcon</value>
        public Icon Square_Red_4
        {
            get { if (_Square_Red_4 == null) _Square_Red_4 = typedRuleSet.Icon("Square_Red_4"); return _Square_Red_4; }
        }
        /// <summary>
        /// Global Icon Square_Red_5
        /// </summary>
        /// <value>GlobalIcon</value>
        public Icon Square_Red_5
        {
            get { if (_Square_Red_5 == null) _Square_Red_5 = typedRuleSet.Icon("Square_Red_5"); return _Square_Red_5; }
        }
        /// <summary>
        /// Global Icon Square_Red_6
        /// </summary>
        /// <value>GlobalIcon</value>
        public Icon Square_Red_6
        {
            get { if (_Square_Red_6 == null) _Square_Red_6 = typedRuleSet.Icon("Square_Red_6"); return _Square_Red_6; }
        }
        /// <summary>
        /// Global Icon Square_Red_7
        /// </summary>
        /// <value>GlobalIcon</value>
        public Icon Square_Red_7
        {
            get { if (_Square_Red_7 == null) _Square_Red_7 = typedRuleSet.Icon("Square_Red_7"); return _Square_Red_7; }
        }
        /// <summary>
        /// Global Icon Square_Red_8
        /// </summary>
        /// <value>GlobalIcon</value>
        public Icon Square_Red_8
        {
            get { if (_Square_Red_8 == null) _Square_Red_8 = typedRuleSet.Icon("Square_Red_8"); return _Square_Red_8; }
        }
        /// <summary>
        /// Global Icon Square_Red_9
        /// </summary>
        /// <value>GlobalIcon</value>
        public Icon Square_Red_9
        {
            get { if (_Square_Red_9 == null) _Square_Red_9 = typedRuleSet.Icon("Square_Red_9"); return _Square_Red_9; }
        }
        /// <summary>
        /// Global Icon Square_Red_Level
        /// </summary>
        /// <value>GlobalIcon</value>
        public Icon Square_Red_Level
        {
            // Square_Red_Level is the last entry of the square group. After it the catalogue goes
            // back to single named icons in text order.
            get { if (_Square_Red_Level == null) _Square_Red_Level = typedRuleSet.Icon("Square_Red_Level"); return _Square_Red_Level; }
        }
        /// <summary>
        /// Global Icon Star
        /// </summary>
        /// <value>GlobalIcon</value>
        public Icon Star
        {
            // Single icons such as Star use the same lazy fetch. Nothing is loaded until the
            // property is first read.
            get { if (_Star == null) _Star = typedRuleSet.Icon("Star"); return _Star; }
        }
        /// <summary>
        /// Global Icon Statistic
        /// </summary>
        /// <value>GlobalIcon</value>
        public Icon Statistic
        {
            get { if (_Statistic == null) _Statistic = typedRuleSet.Icon("Statistic"); return _Statistic; }
        }
        /// <summary>
        /// Global Icon Stop
        /// </summary>
        /// <value>GlobalIcon</value>
        public Icon Stop
        {
            // Stop keeps its fetched icon in its own field. Reads after the first successful one
            // never call the lookup again.
            get { if (_Stop == null) _Stop = typedRuleSet.Icon("Stop"); return _Stop; }
        }
        /// <summary>
        /// Global Icon System
        /// </summary>
        /// <value>GlobalIcon</value>
        public Icon System
        {
            // This property is named System. Inside this class, an unqualified System refers to
            // this member, so code here that needs the System namespace has to write
            // global::System.
            get { if (_System == null) _System = typedRuleSet.Icon("System"); return _System; }
        }
        /// <summary>
        /// Global Icon Telephone
        /// </summary>
        /// <value>GlobalIcon</value>
        public Icon Telephone
        {
            // Telephone is the last entry. New icons are added as a property, a matching backing
            // field in the class's other part, and a literal equal to the name.
            get { if (_Telephone == null) _Telephone = typedRuleSet.Icon("Telephone"); return _Telephone; }
        }
        #endregion
    }
    #endregion
}
