/*
 * Presents one node of the rule set's Color kind as a typed object with name checks, stored values
 * and reverse links. New is the entry point: it maps a null node to null, wraps a node that passes
 * the Color kind test, and rejects any other node with an exception. Each Is... check opens a read
 * transaction on the shared node set and compares the node's key string with one fixed name. The
 * attribute properties read and write values on the same node, keyed by entries of
 * typedRuleSet.Structure. The collection properties query this node's children under one relation
 * each and wrap every result with the matching type's New method.
 */
using System;
using System.Collections.Generic;

using Norrizo.Ralvivia;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.WritableNodeSet;
using ReadableUsableTransaction = Norrizo.Ralvivia.Data.ReadableUsableTransaction;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.TypedRuleSet
{
  /// <summary>
  /// Color declares no fields of its own. Everything it reads or writes goes through the
  /// typedRuleSet and node handed to the base class.
  /// </summary>
  public class Color : __TypedRuleSetObject
  {
    /// <summary>
    /// Casts the inherited Node back to TreeNode on every access. The constructor only ever passes
    /// a TreeNode to the base class. Code and the attribute properties depend on this cast, while
    /// the Is... checks and the relation queries call Node directly.
    /// </summary>
    public TreeNode TreeNode { get { return (TreeNode) Node; } }
    /// <summary>
    /// Protected and without checks: it accepts any TreeNode, including null or a node of another
    /// kind. The kind test in New is therefore the only guard, and outside code has to go through
    /// New to get a Color.
    /// </summary>
    protected Color(TypedRuleSet typedRuleSet, TreeNode colorTreeNode) : base(typedRuleSet, colorTreeNode) { }
    /// <summary>
    /// The factory has three outcomes. A null node gives null, a node of the Color kind gives a new
    /// wrapper, and anything else throws. Each call builds a new Color, so two calls for the same
    /// node return distinct objects that should not be compared by reference.
    /// </summary>
    internal static Color New(TypedRuleSet typedRuleSet, TreeNode colorTreeNode)
    {
      // The null test runs first, so a null node never reaches colorTreeNode.Is; the caller gets
      // null rather than an exception and must allow for a null Color. The kind test uses
      // typedRuleSet.Structure.Color. A node of another kind, such as a Theme node, therefore
      // reaches the ArgumentException branch.
      if ((Node) colorTreeNode == null) { return null; }
      else if (colorTreeNode.Is(typedRuleSet.Structure.Color)) { return new Color(typedRuleSet, colorTreeNode); }
      else throw new ArgumentException("Unexpected type of TreeNode.");
    }

    /// <summary>
    /// Every Is... property follows the same steps. It opens a ReadableUsableTransaction over
    /// typedRuleSet.WritableNodeSet.NodeSet and reads the key string with GetStringFromKeys inside
    /// it. The using block then disposes the transaction on return or on an exception. String == is
    /// ordinal and case-sensitive, so a key of "aliceblue" or "AliceBlue " gives false. Each
    /// property opens its own transaction, so testing several names in a row reads the key once per
    /// test.
    /// </summary>
    public bool IsAliceBlue { get { using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) { return Node.GetStringFromKeys(t) == "AliceBlue"; } } }
    /// <summary>
    /// All the literal names in this list differ from one another. A given key therefore makes at
    /// most one of these properties true, and a key outside the list makes all of them false.
    /// </summary>
    public bool IsAntiqueWhite { get { using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) { return Node.GetStringFromKeys(t) == "AntiqueWhite"; } } }
    public bool IsAquamarine { get { using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) { return Node.GetStringFromKeys(t) == "Aquamarine"; } } }
    public bool IsAzure { get { using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) { return Node.GetStringFromKeys(t) == "Azure"; } } }
    public bool IsBeige { get { using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) { return Node.GetStringFromKeys(t) == "Beige"; } } }
    public bool IsBisque { get { using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) { return Node.GetStringFromKeys(t) == "Bisque"; } } }
    public bool IsBlack { get { using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) { return Node.GetStringFromKeys(t) == "Black"; } } }
    public bool IsBlanchedAlmond { get { using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) { return Node.GetStringFromKeys(t) == "BlanchedAlmond"; } } }
    /// <summary>
    /// IsBlue tests the key string only and has no link to the Blue channel property below. A color
    /// keyed "Blue" whose Blue value is 0 still reports IsBlue as true.
    /// </summary>
    public bool IsBlue { get { using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) { return Node.GetStringFromKeys(t) == "Blue"; } } }
    public bool IsBlueViolet { get { using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) { return Node.GetStringFromKeys(t) == "BlueViolet"; } } }
    public bool IsBrown { get { using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) { return Node.GetStringFromKeys(t) == "Brown"; } } }
    public bool IsBurlyWood { get { using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) { return Node.GetStringFromKeys(t) == "BurlyWood"; } } }
    public bool IsCadetBlue { get { using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) { return Node.GetStringFromKeys(t) == "CadetBlue"; } } }
    public bool IsChartreuse { get { using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) { return Node.GetStringFromKeys(t) == "Chartreuse"; } } }
    public bool IsChocolate { get { using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) { return Node.GetStringFromKeys(t) == "Chocolate"; } } }
    public bool IsCoral { get { using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) { return Node.GetStringFromKeys(t) == "Coral"; } } }
    public bool IsCornflowerBlue { get { using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) { return Node.GetStringFromKeys(t) == "CornflowerBlue"; } } }
    public bool IsCornsilk { get { using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) { return Node.GetStringFromKeys(t) == "Cornsilk"; } } }
    public bool IsCyan { get { using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) { return Node.GetStringFromKeys(t) == "Cyan"; } } }
    public bool IsDarkGoldenrod { get { using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) { return Node.GetStringFromKeys(t) == "DarkGoldenrod"; } } }
    public bool IsDarkGreen { get { using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) { return Node.GetStringFromKeys(t) == "DarkGreen"; } } }
    public bool IsDarkKhaki { get { using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) { return Node.GetStringFromKeys(t) == "DarkKhaki"; } } }
    public bool IsDarkOliveGreen { get { using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) { return Node.GetStringFromKeys(t) == "DarkOliveGreen"; } } }
    public bool IsDarkOrange { get { using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) { return Node.GetStringFromKeys(t) == "DarkOrange"; } } }
    public bool IsDarkOrchid { get { using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) { return Node.GetStringFromKeys(t) == "DarkOrchid"; } } }
    public bool IsDarkSalmon { get { using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) { return Node.GetStringFromKeys(t) == "DarkSalmon"; } } }
    public bool IsDarkSeaGreen { get { using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) { return Node.GetStringFromKeys(t) == "DarkSeaGreen"; } } }
    public bool IsDarkSlateBlue { get { using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) { return Node.GetStringFromKeys(t) == "DarkSlateBlue"; } } }
    public bool IsDarkSlateGray { get { using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) { return Node.GetStringFromKeys(t) == "DarkSlateGray"; } } }
    public bool IsDarkTurquoise { get { using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) { return Node.GetStringFromKeys(t) == "DarkTurquoise"; } } }
    public bool IsDeepPink { get { using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) { return Node.GetStringFromKeys(t) == "DeepPink"; } } }
    public bool IsDeepSkyBlue { get { using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) { return Node.GetStringFromKeys(t) == "DeepSkyBlue"; } } }
    public bool IsDodgerBlue { get { using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) { return Node.GetStringFromKeys(t) == "DodgerBlue"; } } }
    public bool IsFirebrick { get { using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) { return Node.GetStringFromKeys(t) == "Firebrick"; } } }
    public bool IsFloralWhite { get { using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) { return Node.GetStringFromKeys(t) == "FloralWhite"; } } }
    public bool IsForestGreen { get { using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) { return Node.GetStringFromKeys(t) == "ForestGreen"; } } }
    public bool IsGainsboro { get { using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) { return Node.GetStringFromKeys(t) == "Gainsboro"; } } }
    public bool IsGhostWhite { get { using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) { return Node.GetStringFromKeys(t) == "GhostWhite"; } } }
    /// <summary>
    /// Matching is by full equality, not by prefix. A key of "Goldenrod" makes IsGoldenrod true and
    /// leaves IsGold false, and the same holds for every name here that starts with a shorter name
    /// in the list.
    /// </summary>
    public bool IsGold { get { using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) { return Node.GetStringFromKeys(t) == "Gold"; } } }
    public bool IsGoldenrod { get { using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) { return Node.GetStringFromKeys(t) == "Goldenrod"; } } }
    /// <summary>
    /// IsGreen and the Green channel property are independent in the same way as IsBlue and Blue.
    /// </summary>
    public bool IsGreen { get { using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) { return Node.GetStringFromKeys(t) == "Green"; } } }
    public bool IsGreenYellow { get { using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) { return Node.GetStringFromKeys(t) == "GreenYellow"; } } }
    public bool IsHoneydew { get { using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) { return Node.GetStringFromKeys(t) == "Honeydew"; } } }
    public bool IsHotPink { get { using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) { return Node.GetStringFromKeys(t) == "HotPink"; } } }
    public bool IsIndianRed { get { using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) { return Node.GetStringFromKeys(t) == "IndianRed"; } } }
    public bool IsIvory { get { using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) { return Node.GetStringFromKeys(t) == "Ivory"; } } }
    public bool IsKhaki { get { using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) { return Node.GetStringFromKeys(t) == "Khaki"; } } }
    public bool IsLavender { get { using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) { return Node.GetStringFromKeys(t) == "Lavender"; } } }
    public bool IsLavenderBlush { get { using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) { return Node.GetStringFromKeys(t) == "LavenderBlush"; } } }
    /// <summary>
    /// The literal here is "Lawngreen" with a lower-case g. Because the comparison is
    /// case-sensitive, a key spelled "LawnGreen" makes this false.
    /// </summary>
    public bool IsLawngreen { get { using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) { return Node.GetStringFromKeys(t) == "Lawngreen"; } } }
    public bool IsLemonChiffon { get { using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) { return Node.GetStringFromKeys(t) == "LemonChiffon"; } } }
    public bool IsLightGoldenrodYellow { get { using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) { return Node.GetStringFromKeys(t) == "LightGoldenrodYellow"; } } }
    public bool IsLightGray { get { using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) { return Node.GetStringFromKeys(t) == "LightGray"; } } }
    public bool IsLightBlue { get { using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) { return Node.GetStringFromKeys(t) == "LightBlue"; } } }
    public bool IsLightCoral { get { using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) { return Node.GetStringFromKeys(t) == "LightCoral"; } } }
    public bool IsLightCyan { get { using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) { return Node.GetStringFromKeys(t) == "LightCyan"; } } }
    /// <summary>
    /// LightGoldenrod and LightGoldenrodYellow are separate checks. A key of "LightGoldenrod" makes
    /// only this one true.
    /// </summary>
    public bool IsLightGoldenrod { get { using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) { return Node.GetStringFromKeys(t) == "LightGoldenrod"; } } }
    public bool IsLightPink { get { using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) { return Node.GetStringFromKeys(t) == "LightPink"; } } }
    public bool IsLightSalmon { get { using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) { return Node.GetStringFromKeys(t) == "LightSalmon"; } } }
    public bool IsLightSeaGreen { get { using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) { return Node.GetStringFromKeys(t) == "LightSeaGreen"; } } }
    public bool IsLightSkyBlue { get { using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) { return Node.GetStringFromKeys(t) == "LightSkyBlue"; } } }
    public bool IsLightSlateBlue { get { using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) { return Node.GetStringFromKeys(t) == "LightSlateBlue"; } } }
    public bool IsLightSlateGray { get { using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) { return Node.GetStringFromKeys(t) == "LightSlateGray"; } } }
    public bool IsLightSteelBlue { get { using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) { return Node.GetStringFromKeys(t) == "LightSteelBlue"; } } }
    public bool IsLightYellow { get { using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) { return Node.GetStringFromKeys(t) == "LightYellow"; } } }
    public bool IsLimeGreen { get { using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) { return Node.GetStringFromKeys(t) == "LimeGreen"; } } }
    public bool IsLinen { get { using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) { return Node.GetStringFromKeys(t) == "Linen"; } } }
    public bool IsMagenta { get { using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) { return Node.GetStringFromKeys(t) == "Magenta"; } } }
    public bool IsMaroon { get { using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) { return Node.GetStringFromKeys(t) == "Maroon"; } } }
    public bool IsMediumAquamarine { get { using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) { return Node.GetStringFromKeys(t) == "MediumAquamarine"; } } }
    public bool IsMediumBlue { get { using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) { return Node.GetStringFromKeys(t) == "MediumBlue"; } } }
    public bool IsMediumOrchid { get { using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) { return Node.GetStringFromKeys(t) == "MediumOrchid"; } } }
    public bool IsMediumPurple { get { using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) { return Node.GetStringFromKeys(t) == "MediumPurple"; } } }
    public bool IsMediumSeaGreen { get { using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) { return Node.GetStringFromKeys(t) == "MediumSeaGreen"; } } }
    public bool IsMediumSlateBlue { get { using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) { return Node.GetStringFromKeys(t) == "MediumSlateBlue"; } } }
    public bool IsMediumSpringGreen { get { using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) { return Node.GetStringFromKeys(t) == "MediumSpringGreen"; } } }
    public bool IsMediumTurquoise { get { using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) { return Node.GetStringFromKeys(t) == "MediumTurquoise"; } } }
    public bool IsMediumVioletRed { get { using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) { return Node.GetStringFromKeys(t) == "MediumVioletRed"; } } }
    public bool IsMidnightBlue { get { using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) { return Node.GetStringFromKeys(t) == "MidnightBlue"; } } }
    public bool IsMintCream { get { using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) { return Node.GetStringFromKeys(t) == "MintCream"; } } }
    public bool IsMistyRose { get { using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) { return Node.GetStringFromKeys(t) == "MistyRose"; } } }
    public bool IsMoccasin { get { using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) { return Node.GetStringFromKeys(t) == "Moccasin"; } } }
    public bool IsNavajoWhite { get { using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) { return Node.GetStringFromKeys(t) == "NavajoWhite"; } } }
    /// <summary>
    /// Navy and NavyBlue on the next line are two different keys. A key of "Navy" makes only IsNavy
    /// true.
    /// </summary>
    public bool IsNavy { get { using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) { return Node.GetStringFromKeys(t) == "Navy"; } } }
    public bool IsNavyBlue { get { using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) { return Node.GetStringFromKeys(t) == "NavyBlue"; } } }
    public bool IsOldLace { get { using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) { return Node.GetStringFromKeys(t) == "OldLace"; } } }
    public bool IsOliveDrab { get { using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) { return Node.GetStringFromKeys(t) == "OliveDrab"; } } }
    public bool IsOrange { get { using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) { return Node.GetStringFromKeys(t) == "Orange"; } } }
    public bool IsOrangeRed { get { using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) { return Node.GetStringFromKeys(t) == "OrangeRed"; } } }
    public bool IsOrchid { get { using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) { return Node.GetStringFromKeys(t) == "Orchid"; } } }
    public bool IsPaleGoldenrod { get { using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) { return Node.GetStringFromKeys(t) == "PaleGoldenrod"; } } }
    public bool IsPaleGreen { get { using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) { return Node.GetStringFromKeys(t) == "PaleGreen"; } } }
    public bool IsPaleTurquoise { get { using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) { return Node.GetStringFromKeys(t) == "PaleTurquoise"; } } }
    public bool IsPaleVioletRed { get { using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) { return Node.GetStringFromKeys(t) == "PaleVioletRed"; } } }
    public bool IsPapayaWhip { get { using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) { return Node.GetStringFromKeys(t) == "PapayaWhip"; } } }
    public bool IsPeachPuff { get { using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) { return Node.GetStringFromKeys(t) == "PeachPuff"; } } }
    public bool IsPeru { get { using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) { return Node.GetStringFromKeys(t) == "Peru"; } } }
    public bool IsPink { get { using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) { return Node.GetStringFromKeys(t) == "Pink"; } } }
    public bool IsPlum { get { using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) { return Node.GetStringFromKeys(t) == "Plum"; } } }
    public bool IsPowderBlue { get { using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) { return Node.GetStringFromKeys(t) == "PowderBlue"; } } }
    public bool IsPurple { get { using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) { return Node.GetStringFromKeys(t) == "Purple"; } } }
    /// <summary>
    /// IsRed checks the key name, not the Red channel. A color whose key is "Red" but whose Red
    /// value is 0 still returns true here.
    /// </summary>
    public bool IsRed { get { using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) { return Node.GetStringFromKeys(t) == "Red"; } } }
    public bool IsRosyBrown { get { using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) { return Node.GetStringFromKeys(t) == "RosyBrown"; } } }
    public bool IsRoyalBlue { get { using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) { return Node.GetStringFromKeys(t) == "RoyalBlue"; } } }
    public bool IsSaddleBrown { get { using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) { return Node.GetStringFromKeys(t) == "SaddleBrown"; } } }
    public bool IsSalmon { get { using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) { return Node.GetStringFromKeys(t) == "Salmon"; } } }
    public bool IsSandyBrown { get { using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) { return Node.GetStringFromKeys(t) == "SandyBrown"; } } }
    public bool IsSeaGreen { get { using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) { return Node.GetStringFromKeys(t) == "SeaGreen"; } } }
    public bool IsSeaShell { get { using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) { return Node.GetStringFromKeys(t) == "SeaShell"; } } }
    public bool IsSienna { get { using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) { return Node.GetStringFromKeys(t) == "Sienna"; } } }
    public bool IsSkyBlue { get { using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) { return Node.GetStringFromKeys(t) == "SkyBlue"; } } }
    public bool IsSlateBlue { get { using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) { return Node.GetStringFromKeys(t) == "SlateBlue"; } } }
    public bool IsSlateGray { get { using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) { return Node.GetStringFromKeys(t) == "SlateGray"; } } }
    public bool IsSnow { get { using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) { return Node.GetStringFromKeys(t) == "Snow"; } } }
    public bool IsSpringGreen { get { using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) { return Node.GetStringFromKeys(t) == "SpringGreen"; } } }
    public bool IsSteelBlue { get { using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) { return Node.GetStringFromKeys(t) == "SteelBlue"; } } }
    public bool IsTan { get { using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) { return Node.GetStringFromKeys(t) == "Tan"; } } }
    public bool IsThistle { get { using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) { return Node.GetStringFromKeys(t) == "Thistle"; } } }
    public bool IsTomato { get { using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) { return Node.GetStringFromKeys(t) == "Tomato"; } } }
    public bool IsTurquoise { get { using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) { return Node.GetStringFromKeys(t) == "Turquoise"; } } }
    public bool IsViolet { get { using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) { return Node.GetStringFromKeys(t) == "Violet"; } } }
    public bool IsVioletRed { get { using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) { return Node.GetStringFromKeys(t) == "VioletRed"; } } }
    public bool IsWheat { get { using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) { return Node.GetStringFromKeys(t) == "Wheat"; } } }
    public bool IsWhite { get { using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) { return Node.GetStringFromKeys(t) == "White"; } } }
    public bool IsWhiteSmoke { get { using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) { return Node.GetStringFromKeys(t) == "WhiteSmoke"; } } }
    public bool IsYellow { get { using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) { return Node.GetStringFromKeys(t) == "Yellow"; } } }
    /// <summary>
    /// This is the last of the name checks. Each one is a standalone property with its own literal,
    /// so adding a name means adding one more property of the same form, and the order of the list
    /// has no effect.
    /// </summary>
    public bool IsYellowGreen { get { using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) { return Node.GetStringFromKeys(t) == "YellowGreen"; } } }

    /// <summary>
    /// Code exposes the node's key itself rather than a stored attribute. The Is... checks read the
    /// key through GetStringFromKeys in a transaction instead of through this property, so the two
    /// are separate read paths.
    /// </summary>
    public string Code
    {
      // The getter casts TreeNode.Key to string, so a key of any other type throws
      // InvalidCastException. No transaction is opened here, unlike in the Is... checks.
      get { return (string) TreeNode.Key; }
      // The setter passes the value straight to UpdateKey. It adds no RoleNode, unlike the
      // attribute setters, and makes no checks of its own on empty or repeated codes.
      set { TreeNode.UpdateKey(value); }
    }

    /// <summary>
    /// Root comes from typedRuleSet, so every object of the same rule set returns the same Root
    /// whatever this color's node is.
    /// </summary>
    public Root Root { get { return typedRuleSet.Root; } }
    /// <summary>
    /// Each channel getter reads the attribute keyed by its Structure entry and casts it to Int32,
    /// so the stored value must be an Int32 for the cast to succeed. The setter writes through the
    /// two-key indexer, with typedRuleSet.RoleNode as the second key. Nothing here limits the
    /// range: setting Red to 300 or -1 passes that number to the indexer unchanged.
    /// </summary>
    public Int32 Red { get { return (Int32) TreeNode[typedRuleSet.Structure.Color__Red]; } set { TreeNode[typedRuleSet.Structure.Color__Red, typedRuleSet.RoleNode] = value; } }
    /// <summary>
    /// Green follows the same read and write path as Red, keyed by Structure.Color__Green. The
    /// three channels are written separately, so changing all three takes three indexer writes with
    /// no grouping at this level.
    /// </summary>
    public Int32 Green { get { return (Int32) TreeNode[typedRuleSet.Structure.Color__Green]; } set { TreeNode[typedRuleSet.Structure.Color__Green, typedRuleSet.RoleNode] = value; } }
    public Int32 Blue { get { return (Int32) TreeNode[typedRuleSet.Structure.Color__Blue]; } set { TreeNode[typedRuleSet.Structure.Color__Blue, typedRuleSet.RoleNode] = value; } }
    /// <summary>
    /// Icon is read and written as a byte array under Structure.Color__Icon, with the same RoleNode
    /// on writes. This class does not look at the array's contents.
    /// </summary>
    public Byte[] Icon { get { return (Byte[]) TreeNode[typedRuleSet.Structure.Color__Icon]; } set { TreeNode[typedRuleSet.Structure.Color__Icon, typedRuleSet.RoleNode] = value; } }
    /// <summary>
    /// CanBeDeleted is only stored and returned here. Color has no delete member, so nothing in
    /// this class consults the flag.
    /// </summary>
    public Boolean CanBeDeleted { get { return (Boolean) TreeNode[typedRuleSet.Structure.Color__CanBeDeleted]; } set { TreeNode[typedRuleSet.Structure.Color__CanBeDeleted, typedRuleSet.RoleNode] = value; } }
    /// <summary>
    /// Builds a new Themes object on every read. It queries Node.Children for the
    /// Theme__TreeViewBackgroundColor relation, lets the helper below wrap each returned node, and
    /// passes the list to the Themes constructor. Nothing is cached, so two reads run the query
    /// twice and yield two different Themes objects.
    /// </summary>
    public Themes Themes_By_TreeViewBackground { get { return new Themes(typedRuleSet, Themes_By_TreeViewBackground_Convert(Node.Children(typedRuleSet.Structure.Theme__TreeViewBackgroundColor))); } }
    /// <summary>
    /// Fills the list eagerly, in the order Children yields, so the Themes object gets a list built
    /// at read time rather than a lazy sequence. Each node is cast to TreeNode before Theme.New, so
    /// a child that is not a TreeNode throws InvalidCastException.
    /// </summary>
    private List<Theme> Themes_By_TreeViewBackground_Convert(IEnumerable<Node> kindNodes) { List<Theme> result = new List<Theme>(); foreach (Node kindNode in kindNodes) { result.Add(Theme.New(typedRuleSet, (TreeNode) kindNode)); } return result; }
    /// <summary>
    /// Has the same shape as the background variant but follows
    /// Theme__TreeViewDefaultForegroundColor. The two relations are queried separately, so one
    /// theme can appear in both collections.
    /// </summary>
    public Themes Themes_By_TreeViewDefaultForeground { get { return new Themes(typedRuleSet, Themes_By_TreeViewDefaultForeground_Convert(Node.Children(typedRuleSet.Structure.Theme__TreeViewDefaultForegroundColor))); } }
    /// <summary>
    /// Each relation has its own private helper, and the helper bodies for the same target type are
    /// identical. They differ only in which property calls them.
    /// </summary>
    private List<Theme> Themes_By_TreeViewDefaultForeground_Convert(IEnumerable<Node> kindNodes) { List<Theme> result = new List<Theme>(); foreach (Node kindNode in kindNodes) { result.Add(Theme.New(typedRuleSet, (TreeNode) kindNode)); } return result; }
    /// <summary>
    /// This is the property grid counterpart of the tree view background query and uses
    /// Theme__PropertyGridBackgroundColor.
    /// </summary>
    public Themes Themes_By_PropertyGridBackground { get { return new Themes(typedRuleSet, Themes_By_PropertyGridBackground_Convert(Node.Children(typedRuleSet.Structure.Theme__PropertyGridBackgroundColor))); } }
    private List<Theme> Themes_By_PropertyGridBackground_Convert(IEnumerable<Node> kindNodes) { List<Theme> result = new List<Theme>(); foreach (Node kindNode in kindNodes) { result.Add(Theme.New(typedRuleSet, (TreeNode) kindNode)); } return result; }
    /// <summary>
    /// Uses Theme__PropertyGridDefaultForegroundColor. When the query yields no nodes, the result
    /// is a Themes built from an empty list rather than null, because the helper always returns a
    /// list.
    /// </summary>
    public Themes Themes_By_PropertyGridDefaultForeground { get { return new Themes(typedRuleSet, Themes_By_PropertyGridDefaultForeground_Convert(Node.Children(typedRuleSet.Structure.Theme__PropertyGridDefaultForegroundColor))); } }
    private List<Theme> Themes_By_PropertyGridDefaultForeground_Convert(IEnumerable<Node> kindNodes) { List<Theme> result = new List<Theme>(); foreach (Node kindNode in kindNodes) { result.Add(Theme.New(typedRuleSet, (TreeNode) kindNode)); } return result; }
    /// <summary>
    /// Returns text styles found under TextStyle__ForegroundColor, each wrapped by TextStyle.New
    /// through the helper below.
    /// </summary>
    public TextStyles TextStyles_By_Foreground { get { return new TextStyles(typedRuleSet, TextStyles_By_Foreground_Convert(Node.Children(typedRuleSet.Structure.TextStyle__ForegroundColor))); } }
    /// <summary>
    /// Runs the same eager loop as the theme helpers, applying the TreeNode cast and TextStyle.New
    /// to each node in turn.
    /// </summary>
    private List<TextStyle> TextStyles_By_Foreground_Convert(IEnumerable<Node> kindNodes) { List<TextStyle> result = new List<TextStyle>(); foreach (Node kindNode in kindNodes) { result.Add(TextStyle.New(typedRuleSet, (TreeNode) kindNode)); } return result; }
    /// <summary>
    /// This is the background counterpart of TextStyles_By_Foreground. Both queries run separately,
    /// so a style that uses this color for both foreground and background can appear in both lists.
    /// </summary>
    public TextStyles TextStyles_By_Background { get { return new TextStyles(typedRuleSet, TextStyles_By_Background_Convert(Node.Children(typedRuleSet.Structure.TextStyle__BackgroundColor))); } }
    private List<TextStyle> TextStyles_By_Background_Convert(IEnumerable<Node> kindNodes) { List<TextStyle> result = new List<TextStyle>(); foreach (Node kindNode in kindNodes) { result.Add(TextStyle.New(typedRuleSet, (TreeNode) kindNode)); } return result; }
    /// <summary>
    /// Collects conditional node label styles through ConditionalNodeLabelStyle__ForegroundColor.
    /// The query, wrapping and new object per read work the same way as in the theme and text style
    /// properties.
    /// </summary>
    public ConditionalNodeLabelStyles ForegroundColoredConditionalNodeLabelStyles { get { return new ConditionalNodeLabelStyles(typedRuleSet, ForegroundColoredConditionalNodeLabelStyles_Convert(Node.Children(typedRuleSet.Structure.ConditionalNodeLabelStyle__ForegroundColor))); } }
    /// <summary>
    /// Wraps each node with ConditionalNodeLabelStyle.New, keeping the order in which Children
    /// returned them.
    /// </summary>
    private List<ConditionalNodeLabelStyle> ForegroundColoredConditionalNodeLabelStyles_Convert(IEnumerable<Node> kindNodes) { List<ConditionalNodeLabelStyle> result = new List<ConditionalNodeLabelStyle>(); foreach (Node kindNode in kindNodes) { result.Add(ConditionalNodeLabelStyle.New(typedRuleSet, (TreeNode) kindNode)); } return result; }
    /// <summary>
    /// This is the view-level counterpart and uses ViewConditionalNodeLabelStyle__ForegroundColor
    /// with ViewConditionalNodeLabelStyle.New. Its results come from a separate relation query from
    /// ForegroundColoredConditionalNodeLabelStyles.
    /// </summary>
    public ViewConditionalNodeLabelStyles ForegroundColoredViewConditionalNodeLabelStyles { get { return new ViewConditionalNodeLabelStyles(typedRuleSet, ForegroundColoredViewConditionalNodeLabelStyles_Convert(Node.Children(typedRuleSet.Structure.ViewConditionalNodeLabelStyle__ForegroundColor))); } }
    /// <summary>
    /// This is the last helper. Like the others, it allocates a new list per call, so reading these
    /// properties in a loop costs one list plus one wrapper per child on every read.
    /// </summary>
    private List<ViewConditionalNodeLabelStyle> ForegroundColoredViewConditionalNodeLabelStyles_Convert(IEnumerable<Node> kindNodes) { List<ViewConditionalNodeLabelStyle> result = new List<ViewConditionalNodeLabelStyle>(); foreach (Node kindNode in kindNodes) { result.Add(ViewConditionalNodeLabelStyle.New(typedRuleSet, (TreeNode) kindNode)); } return result; }
  }
}
