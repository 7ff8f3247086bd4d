/*
 * Answers, for one icon, whether its node currently holds a given colour key, with one read-only
 * bool property per colour from GhostWhite through SaddleBrown. Every getter takes the same path:
 * open a ReadableUsableTransaction over typedRuleSet.WritableNodeSet.NodeSet, ask Node for the
 * string built from its keys inside that transaction, compare it with == against a fixed literal
 * made of Color_ and the colour name, then dispose the transaction on the way out. Nothing is
 * cached and no getter shares a transaction with another, so every read goes back to the node set.
 * The literals here are all distinct, so for one string at most one of these properties is true.
 */
using Norrizo.Ralvivia.Multithreading;
using ReadableUsableTransaction = Norrizo.Ralvivia.Data.ReadableUsableTransaction;
using Norrizo.Ralvivia;

namespace Norrizo.Ralvivia.TypedRuleSet
{
    public partial class Icon : __TypedRuleSetObject
	{
        /// <summary>
        /// A key string of Color_GhostWhite makes this true; any other text, an empty string
        /// included, makes it false.
        /// </summary>
        public bool IsColor_GhostWhite
        {
            get
            {
                // The transaction lives for this one read only. The using block disposes it after
                // the return expression has been evaluated, and also when GetStringFromKeys
                // throws, in which case the exception leaves the getter and no bool is returned.
                using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    // If the keys give null, == against a literal yields false rather than
                    // throwing. For a string result the test is ordinal and case-sensitive over
                    // the whole value, with no trimming, so Color_GhostWhite followed by a space
                    // does not match.
                    return Node.GetStringFromKeys(t) == "Color_GhostWhite";
                }
            }
        }

        /// <summary>
        /// Whole-value equality, not prefix matching: a node holding Color_Goldenrod reads false
        /// here even though that text begins with Color_Gold.
        /// </summary>
        public bool IsColor_Gold
        {
            get
            {
                using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(t) == "Color_Gold";
                }
            }
        }

        /// <summary>
        /// Color_LightGoldenrod and Color_PaleGoldenrod also leave this false, because the literal
        /// must equal the entire string, not merely end it.
        /// </summary>
        public bool IsColor_Goldenrod
        {
            get
            {
                using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(t) == "Color_Goldenrod";
                }
            }
        }

        /// <summary>
        /// Color_GreenYellow, Color_LimeGreen and the other green variants below read false here;
        /// only the bare Color_Green text matches.
        /// </summary>
        public bool IsColor_Green
        {
            get
            {
                using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(t) == "Color_Green";
                }
            }
        }

        /// <summary>
        /// True only for the compound text; a node holding plain Color_Green makes IsColor_Green
        /// true and this one false.
        /// </summary>
        public bool IsColor_GreenYellow
        {
            get
            {
                using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(t) == "Color_GreenYellow";
                }
            }
        }

        /// <summary>
        /// The Color_ prefix is part of what is compared, so a key string of just Honeydew gives
        /// false.
        /// </summary>
        public bool IsColor_Honeydew
        {
            get
            {
                using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(t) == "Color_Honeydew";
                }
            }
        }

        /// <summary>
        /// Reading this and then IsColor_Pink opens two separate transactions, one per getter, so
        /// nothing here ties the two answers to a single read of the node set.
        /// </summary>
        public bool IsColor_HotPink
        {
            get
            {
                using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(t) == "Color_HotPink";
                }
            }
        }

        /// <summary>
        /// No contains-style check is made: Color_IndianRed makes this true and leaves IsColor_Red
        /// false.
        /// </summary>
        public bool IsColor_IndianRed
        {
            get
            {
                using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(t) == "Color_IndianRed";
                }
            }
        }

        /// <summary>
        /// The property has only a getter; no code in this file writes the colour, it is read back
        /// from the node set on each access.
        /// </summary>
        public bool IsColor_Ivory
        {
            get
            {
                using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(t) == "Color_Ivory";
                }
            }
        }

        /// <summary>
        /// Case matters in the comparison: a node holding Color_khaki with a lower-case k reads
        /// false.
        /// </summary>
        public bool IsColor_Khaki
        {
            get
            {
                using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(t) == "Color_Khaki";
                }
            }
        }

        /// <summary>
        /// Color_LavenderBlush does not satisfy this property; equality needs the full string, not
        /// the shared Lavender text.
        /// </summary>
        public bool IsColor_Lavender
        {
            get
            {
                using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(t) == "Color_Lavender";
                }
            }
        }

        /// <summary>
        /// The reverse of the case above: true for Color_LavenderBlush only, false when the node
        /// holds Color_Lavender.
        /// </summary>
        public bool IsColor_LavenderBlush
        {
            get
            {
                using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(t) == "Color_LavenderBlush";
                }
            }
        }

        /// <summary>
        /// The literal spells the name with a lower-case g, so a node whose keys give
        /// Color_LawnGreen reads false; text stored for this colour must use the same spelling.
        /// </summary>
        public bool IsColor_Lawngreen
        {
            get
            {
                using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(t) == "Color_Lawngreen";
                }
            }
        }

        /// <summary>
        /// A new colour property needs a literal that equals the stored key string character for
        /// character, Color_ prefix included, as here.
        /// </summary>
        public bool IsColor_LemonChiffon
        {
            get
            {
                using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(t) == "Color_LemonChiffon";
                }
            }
        }

        /// <summary>
        /// Color_LightSkyBlue, Color_LightSlateBlue and Color_LightSteelBlue share the Light and
        /// Blue parts yet all read false here.
        /// </summary>
        public bool IsColor_LightBlue
        {
            get
            {
                using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(t) == "Color_LightBlue";
                }
            }
        }

        /// <summary>
        /// The result reflects the node set when the call runs; since nothing is stored on the
        /// icon, a later call can answer differently if the keys have changed.
        /// </summary>
        public bool IsColor_LightCoral
        {
            get
            {
                using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(t) == "Color_LightCoral";
                }
            }
        }

        /// <summary>
        /// Color_Cyan without the Light part is different text and makes this false.
        /// </summary>
        public bool IsColor_LightCyan
        {
            get
            {
                using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(t) == "Color_LightCyan";
                }
            }
        }

        /// <summary>
        /// Color_LightGoldenrodYellow starts with this literal but is longer, so the comparison
        /// fails for it.
        /// </summary>
        public bool IsColor_LightGoldenrod
        {
            get
            {
                using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(t) == "Color_LightGoldenrod";
                }
            }
        }

        /// <summary>
        /// The longest literal in this group; it needs all of Color_LightGoldenrodYellow, and the
        /// shorter Color_LightGoldenrod is not accepted.
        /// </summary>
        public bool IsColor_LightGoldenrodYellow
        {
            get
            {
                using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(t) == "Color_LightGoldenrodYellow";
                }
            }
        }

        /// <summary>
        /// Spelled Gray: a node holding Color_LightGrey reads false, as does Color_LightSlateGray.
        /// </summary>
        public bool IsColor_LightGray
        {
            get
            {
                using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(t) == "Color_LightGray";
                }
            }
        }

        /// <summary>
        /// Color_Pink and Color_HotPink have their own literals, so either of those texts leaves
        /// this property false.
        /// </summary>
        public bool IsColor_LightPink
        {
            get
            {
                using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(t) == "Color_LightPink";
                }
            }
        }

        /// <summary>
        /// When the keys give an empty string, this and every other colour check here read false,
        /// since no literal is empty.
        /// </summary>
        public bool IsColor_LightSalmon
        {
            get
            {
                using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(t) == "Color_LightSalmon";
                }
            }
        }

        /// <summary>
        /// Color_MediumSeaGreen, tested further down, is a different string and does not make this
        /// true.
        /// </summary>
        public bool IsColor_LightSeaGreen
        {
            get
            {
                using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(t) == "Color_LightSeaGreen";
                }
            }
        }

        /// <summary>
        /// The transaction is disposed before the bool reaches the caller; the result is a plain
        /// value that does not need the transaction to stay open.
        /// </summary>
        public bool IsColor_LightSkyBlue
        {
            get
            {
                using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(t) == "Color_LightSkyBlue";
                }
            }
        }

        /// <summary>
        /// The Light and Medium forms are distinct literals, so this and IsColor_MediumSlateBlue
        /// are never both true for one string.
        /// </summary>
        public bool IsColor_LightSlateBlue
        {
            get
            {
                using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(t) == "Color_LightSlateBlue";
                }
            }
        }

        /// <summary>
        /// Gray is spelled with an a, matching IsColor_LightGray; a stored Color_LightSlateGrey
        /// would satisfy neither.
        /// </summary>
        public bool IsColor_LightSlateGray
        {
            get
            {
                using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(t) == "Color_LightSlateGray";
                }
            }
        }

        /// <summary>
        /// Color_SteelBlue, lacking the Light part, is not matched here.
        /// </summary>
        public bool IsColor_LightSteelBlue
        {
            get
            {
                using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(t) == "Color_LightSteelBlue";
                }
            }
        }

        /// <summary>
        /// Color_Yellow alone, Color_GreenYellow and Color_LightGoldenrodYellow all read false
        /// here.
        /// </summary>
        public bool IsColor_LightYellow
        {
            get
            {
                using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(t) == "Color_LightYellow";
                }
            }
        }

        /// <summary>
        /// The Lime part alone, Color_Lime, is a different string and gives false.
        /// </summary>
        public bool IsColor_LimeGreen
        {
            get
            {
                using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(t) == "Color_LimeGreen";
                }
            }
        }

        /// <summary>
        /// Callers that test many colours in a row, such as running down this list until one is
        /// true, open one transaction per property read.
        /// </summary>
        public bool IsColor_Linen
        {
            get
            {
                using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(t) == "Color_Linen";
                }
            }
        }

        /// <summary>
        /// Color_Fuchsia is not treated as the same colour; only the literal Color_Magenta text is
        /// accepted.
        /// </summary>
        public bool IsColor_Magenta
        {
            get
            {
                using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(t) == "Color_Magenta";
                }
            }
        }

        /// <summary>
        /// Color_Red and Color_Maroon are unrelated strings here; a dark red stored under Color_Red
        /// makes this false.
        /// </summary>
        public bool IsColor_Maroon
        {
            get
            {
                using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(t) == "Color_Maroon";
                }
            }
        }

        /// <summary>
        /// The Medium colours match their full names only; a bare Color_Aquamarine makes this
        /// false.
        /// </summary>
        public bool IsColor_MediumAquamarine
        {
            get
            {
                using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(t) == "Color_MediumAquamarine";
                }
            }
        }

        /// <summary>
        /// Color_Blue, Color_NavyBlue and Color_MediumSlateBlue differ from this text and read
        /// false.
        /// </summary>
        public bool IsColor_MediumBlue
        {
            get
            {
                using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(t) == "Color_MediumBlue";
                }
            }
        }

        /// <summary>
        /// Paired with IsColor_Orchid: Color_Orchid makes that true and this false, and the other
        /// way round for Color_MediumOrchid.
        /// </summary>
        public bool IsColor_MediumOrchid
        {
            get
            {
                using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(t) == "Color_MediumOrchid";
                }
            }
        }

        /// <summary>
        /// Color_Purple alone is matched by IsColor_Purple instead, so it reads false here.
        /// </summary>
        public bool IsColor_MediumPurple
        {
            get
            {
                using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(t) == "Color_MediumPurple";
                }
            }
        }

        /// <summary>
        /// For a string result == is ordinal, so the culture of the running thread does not change
        /// whether Color_MediumSeaGreen matches.
        /// </summary>
        public bool IsColor_MediumSeaGreen
        {
            get
            {
                using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(t) == "Color_MediumSeaGreen";
                }
            }
        }

        /// <summary>
        /// Differs from Color_LightSlateBlue only in its first word, which is enough for that text
        /// to read false here.
        /// </summary>
        public bool IsColor_MediumSlateBlue
        {
            get
            {
                using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(t) == "Color_MediumSlateBlue";
                }
            }
        }

        /// <summary>
        /// Color_SpringGreen without Medium does not match this property.
        /// </summary>
        public bool IsColor_MediumSpringGreen
        {
            get
            {
                using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(t) == "Color_MediumSpringGreen";
                }
            }
        }

        /// <summary>
        /// A node holding Color_PaleTurquoise or Color_MediumTurquoise makes only one of those two
        /// properties true.
        /// </summary>
        public bool IsColor_MediumTurquoise
        {
            get
            {
                using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(t) == "Color_MediumTurquoise";
                }
            }
        }

        /// <summary>
        /// Color_PaleVioletRed shares the VioletRed ending yet reads false here, and Color_Red is
        /// matched by IsColor_Red alone.
        /// </summary>
        public bool IsColor_MediumVioletRed
        {
            get
            {
                using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(t) == "Color_MediumVioletRed";
                }
            }
        }

        /// <summary>
        /// Color_Blue and Color_Navy both read false; only Color_MidnightBlue makes this true.
        /// </summary>
        public bool IsColor_MidnightBlue
        {
            get
            {
                using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(t) == "Color_MidnightBlue";
                }
            }
        }

        /// <summary>
        /// Each access builds and disposes its own transaction, so this getter can be read any
        /// number of times without a transaction staying open after it.
        /// </summary>
        public bool IsColor_MintCream
        {
            get
            {
                using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(t) == "Color_MintCream";
                }
            }
        }

        /// <summary>
        /// Color_Rose or Color_RosyBrown give false here; the literal must be equal, not merely
        /// similar.
        /// </summary>
        public bool IsColor_MistyRose
        {
            get
            {
                using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(t) == "Color_MistyRose";
                }
            }
        }

        /// <summary>
        /// Moccasin has no variant in this set, so the only text that makes this true is
        /// Color_Moccasin exactly.
        /// </summary>
        public bool IsColor_Moccasin
        {
            get
            {
                using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(t) == "Color_Moccasin";
                }
            }
        }

        /// <summary>
        /// A node holding Color_White reads false here; the Navajo part is required.
        /// </summary>
        public bool IsColor_NavajoWhite
        {
            get
            {
                using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(t) == "Color_NavajoWhite";
                }
            }
        }

        /// <summary>
        /// True for Color_Navy only; a node holding Color_NavyBlue makes IsColor_NavyBlue true and
        /// this one false.
        /// </summary>
        public bool IsColor_Navy
        {
            get
            {
                using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(t) == "Color_Navy";
                }
            }
        }

        /// <summary>
        /// The converse: Color_Navy does not satisfy this property, since the literal must match
        /// the whole text.
        /// </summary>
        public bool IsColor_NavyBlue
        {
            get
            {
                using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(t) == "Color_NavyBlue";
                }
            }
        }

        /// <summary>
        /// Color_Lace, or Color_oldlace in a different case, gives false.
        /// </summary>
        public bool IsColor_OldLace
        {
            get
            {
                using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(t) == "Color_OldLace";
                }
            }
        }

        /// <summary>
        /// Color_Olive alone is a different string and reads false here.
        /// </summary>
        public bool IsColor_OliveDrab
        {
            get
            {
                using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(t) == "Color_OliveDrab";
                }
            }
        }

        /// <summary>
        /// Color_OrangeRed begins with this literal but is longer, so it does not match; only
        /// Color_Orange does.
        /// </summary>
        public bool IsColor_Orange
        {
            get
            {
                using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(t) == "Color_Orange";
                }
            }
        }

        /// <summary>
        /// A node holding Color_OrangeRed makes this true while IsColor_Orange and IsColor_Red stay
        /// false.
        /// </summary>
        public bool IsColor_OrangeRed
        {
            get
            {
                using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(t) == "Color_OrangeRed";
                }
            }
        }

        /// <summary>
        /// Color_MediumOrchid ends with Orchid yet is a different string, so it leaves this false.
        /// </summary>
        public bool IsColor_Orchid
        {
            get
            {
                using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(t) == "Color_Orchid";
                }
            }
        }

        /// <summary>
        /// Pale and Light Goldenrod are different literals: Color_LightGoldenrod reads false here.
        /// </summary>
        public bool IsColor_PaleGoldenrod
        {
            get
            {
                using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(t) == "Color_PaleGoldenrod";
                }
            }
        }

        /// <summary>
        /// Color_Green makes this false; the Pale part is required.
        /// </summary>
        public bool IsColor_PaleGreen
        {
            get
            {
                using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(t) == "Color_PaleGreen";
                }
            }
        }

        /// <summary>
        /// Color_Turquoise without a Pale or Medium part is matched by no property in this file.
        /// </summary>
        public bool IsColor_PaleTurquoise
        {
            get
            {
                using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(t) == "Color_PaleTurquoise";
                }
            }
        }

        /// <summary>
        /// Color_VioletRed without Pale is not matched here or by IsColor_MediumVioletRed.
        /// </summary>
        public bool IsColor_PaleVioletRed
        {
            get
            {
                using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(t) == "Color_PaleVioletRed";
                }
            }
        }

        /// <summary>
        /// The capitalisation must be exact; Color_Papayawhip reads false.
        /// </summary>
        public bool IsColor_PapayaWhip
        {
            get
            {
                using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(t) == "Color_PapayaWhip";
                }
            }
        }

        /// <summary>
        /// Color_Peach alone differs from this literal and gives false.
        /// </summary>
        public bool IsColor_PeachPuff
        {
            get
            {
                using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(t) == "Color_PeachPuff";
                }
            }
        }

        /// <summary>
        /// True when the node's key string is exactly Color_Peru; any other value, null included,
        /// yields false.
        /// </summary>
        public bool IsColor_Peru
        {
            get
            {
                using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(t) == "Color_Peru";
                }
            }
        }

        /// <summary>
        /// Only the bare text matches: Color_HotPink and Color_LightPink leave this false.
        /// </summary>
        public bool IsColor_Pink
        {
            get
            {
                using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(t) == "Color_Pink";
                }
            }
        }

        /// <summary>
        /// Color_plum, with a lower-case p in the name part, fails the comparison.
        /// </summary>
        public bool IsColor_Plum
        {
            get
            {
                using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(t) == "Color_Plum";
                }
            }
        }

        /// <summary>
        /// Color_Powder or Color_Blue are different strings and do not satisfy this.
        /// </summary>
        public bool IsColor_PowderBlue
        {
            get
            {
                using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(t) == "Color_PowderBlue";
                }
            }
        }

        /// <summary>
        /// Color_MediumPurple makes this false; only the shorter Color_Purple text matches.
        /// </summary>
        public bool IsColor_Purple
        {
            get
            {
                using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(t) == "Color_Purple";
                }
            }
        }

        /// <summary>
        /// Texts containing Red, such as Color_IndianRed, Color_OrangeRed or Color_MediumVioletRed,
        /// all read false; the check is equality on the whole string.
        /// </summary>
        public bool IsColor_Red
        {
            get
            {
                using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(t) == "Color_Red";
                }
            }
        }

        /// <summary>
        /// Color_Brown and Color_SaddleBrown are distinct from this literal and give false.
        /// </summary>
        public bool IsColor_RosyBrown
        {
            get
            {
                using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(t) == "Color_RosyBrown";
                }
            }
        }

        /// <summary>
        /// Color_royalblue in lower case reads false; the comparison does not fold case.
        /// </summary>
        public bool IsColor_RoyalBlue
        {
            get
            {
                using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(t) == "Color_RoyalBlue";
                }
            }
        }

        /// <summary>
        /// Last of this alphabetical run; a key string of Color_SaddleBrown makes this true and
        /// leaves IsColor_RosyBrown false.
        /// </summary>
        public bool IsColor_SaddleBrown
        {
            get
            {
                using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(t) == "Color_SaddleBrown";
                }
            }
        }
	}
}
