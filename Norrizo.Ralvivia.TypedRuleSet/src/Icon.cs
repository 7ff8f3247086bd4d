/*
 * Wraps a tree node of a typed rule set as an Icon and answers, through one boolean property per
 * name, whether the node's key string equals that name. New is the internal factory: it checks the
 * node against the rule set's Structure.Icon type before calling the protected constructor. Every
 * Is property opens its own readable transaction on the rule set's writable node set and reads the
 * node's string from its keys inside it. It compares that string with one literal and disposes the
 * transaction before returning. None of the checks caches its result, so each one reads the store
 * again, and they can be called in any order.
 */
namespace Norrizo.Ralvivia.TypedRuleSet {
  using Norrizo.Ralvivia.WritableNodeSet;
  public partial class Icon : __TypedRuleSetObject {
    /// <summary>
    /// Casts the base Node back to TreeNode. This relies on Node holding the TreeNode passed to the
    /// constructor; a node of any other type there would make the cast throw InvalidCastException.
    /// </summary>
    public TreeNode TreeNode {
      get {
        return (TreeNode)Node;
      }
    }
    /// <summary>
    /// Does no checking of its own. The type test on the node is done in New, so a subclass calling
    /// this constructor directly skips that test.
    /// </summary>
    protected Icon(TypedRuleSet typedRuleSet, TreeNode iconTreeNode) : base(typedRuleSet, iconTreeNode) {
    }
    /// <summary>
    /// Hides the base New so that it returns an Icon. A non-null node that fails Is against the
    /// rule set's Structure.Icon type raises ArgumentException instead of being wrapped as the
    /// wrong kind.
    /// </summary>
    internal static new Icon New(TypedRuleSet typedRuleSet, TreeNode iconTreeNode) {
      // Null is passed straight through, so a missing icon node becomes a null Icon and callers
      // must check the result. Without this step, the type test below would be called on a null
      // reference.
      if (iconTreeNode == null) return null;
      else if (iconTreeNode.Is(typedRuleSet.Structure.Icon)) return new Icon(typedRuleSet, iconTreeNode);
      else throw new System.ArgumentException("Unexpected type of TreeNode.");
    }
    /// <summary>
    /// True only when the node's key string is exactly this name. It is a full, case-sensitive
    /// comparison, not a prefix test, so a key string of "ABC_C__ModePrefixX" gives false.
    /// </summary>
    public bool IsABC_C__ModePrefix {
      get {
        // The transaction covers this single read. The using block disposes it both on return and
        // if GetStringFromKeys throws, so no transaction stays open after the property ends.
        using (var transaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
          // C# string == compares ordinally. If GetStringFromKeys returns null, the comparison
          // with the literal is simply false, so such a node reads as not matching.
          return (this.Node.GetStringFromKeys(transaction) == "ABC_C__ModePrefix");
        }
      }
    }
    /// <summary>
    /// All the literals in these properties differ, so for one key string at most one Is property
    /// above and below is true. F1 and F2 here differ only in the middle of the name, and each
    /// needs its whole string.
    /// </summary>
    public bool IsABC_F1__HandMadeModeLinkKind {
      get {
        using (var transaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
          return (this.Node.GetStringFromKeys(transaction) == "ABC_F1__HandMadeModeLinkKind");
        }
      }
    }
    public bool IsABC_F2__ButtonGeneratedModeLinkKind {
      get {
        using (var transaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
          return (this.Node.GetStringFromKeys(transaction) == "ABC_F2__ButtonGeneratedModeLinkKind");
        }
      }
    }
    /// <summary>
    /// Calling several checks on one icon repeats the read each time. Testing
    /// IsABC_K__BusinessLogic and then IsABC_P__FilteringOfNodes opens and disposes two
    /// transactions and fetches the key string twice.
    /// </summary>
    public bool IsABC_K__BusinessLogic {
      get {
        using (var transaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
          return (this.Node.GetStringFromKeys(transaction) == "ABC_K__BusinessLogic");
        }
      }
    }
    public bool IsABC_P__FilteringOfNodes {
      get {
        using (var transaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
          return (this.Node.GetStringFromKeys(transaction) == "ABC_P__FilteringOfNodes");
        }
      }
    }
    public bool IsABC_R__Colors {
      get {
        using (var transaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
          return (this.Node.GetStringFromKeys(transaction) == "ABC_R__Colors");
        }
      }
    }
    /// <summary>
    /// Because the match is exact, a key string of "Access_Denied" leaves this false and makes only
    /// IsAccess_Denied true, even though it starts with "Access".
    /// </summary>
    public bool IsAccess {
      get {
        using (var transaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
          return (this.Node.GetStringFromKeys(transaction) == "Access");
        }
      }
    }
    public bool IsAccess_Denied {
      get {
        using (var transaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
          return (this.Node.GetStringFromKeys(transaction) == "Access_Denied");
        }
      }
    }
    public bool IsAccess_Ip {
      get {
        using (var transaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
          return (this.Node.GetStringFromKeys(transaction) == "Access_Ip");
        }
      }
    }
    public bool IsAccess_Logged {
      get {
        using (var transaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
          return (this.Node.GetStringFromKeys(transaction) == "Access_Logged");
        }
      }
    }
    /// <summary>
    /// AccessingData also starts with "Access", yet it is checked as a whole name and never makes
    /// IsAccess true.
    /// </summary>
    public bool IsAccessingData {
      get {
        using (var transaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
          return (this.Node.GetStringFromKeys(transaction) == "AccessingData");
        }
      }
    }
    public bool IsAddOn {
      get {
        using (var transaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
          return (this.Node.GetStringFromKeys(transaction) == "AddOn");
        }
      }
    }
    public bool IsAdministrator {
      get {
        using (var transaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
          return (this.Node.GetStringFromKeys(transaction) == "Administrator");
        }
      }
    }
    /// <summary>
    /// Case matters in the comparison. A key string of "alignment" makes neither this nor any other
    /// property here true.
    /// </summary>
    public bool IsAlignment {
      get {
        using (var transaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
          return (this.Node.GetStringFromKeys(transaction) == "Alignment");
        }
      }
    }
    /// <summary>
    /// AlignmentCenter, AlignmentLeft and AlignmentRight each need their full name. A key string of
    /// "AlignmentLeft" makes IsAlignmentLeft true while IsAlignment stays false.
    /// </summary>
    public bool IsAlignmentCenter {
      get {
        using (var transaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
          return (this.Node.GetStringFromKeys(transaction) == "AlignmentCenter");
        }
      }
    }
    public bool IsAlignmentLeft {
      get {
        using (var transaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
          return (this.Node.GetStringFromKeys(transaction) == "AlignmentLeft");
        }
      }
    }
    public bool IsAlignmentRight {
      get {
        using (var transaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
          return (this.Node.GetStringFromKeys(transaction) == "AlignmentRight");
        }
      }
    }
    public bool IsAppliArchitect {
      get {
        using (var transaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
          return (this.Node.GetStringFromKeys(transaction) == "AppliArchitect");
        }
      }
    }
    public bool IsApplicationData {
      get {
        using (var transaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
          return (this.Node.GetStringFromKeys(transaction) == "ApplicationData");
        }
      }
    }
    public bool IsApplyingOfInheritance {
      get {
        using (var transaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
          return (this.Node.GetStringFromKeys(transaction) == "ApplyingOfInheritance");
        }
      }
    }
    /// <summary>
    /// The backward edge names that follow differ only in their middle word, and each property
    /// tells one of them apart. A trailing space or any other extra character in the stored string
    /// would match none of them.
    /// </summary>
    public bool IsBackwardHeapEdge {
      get {
        using (var transaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
          return (this.Node.GetStringFromKeys(transaction) == "BackwardHeapEdge");
        }
      }
    }
    public bool IsBackwardLinkEdge {
      get {
        using (var transaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
          return (this.Node.GetStringFromKeys(transaction) == "BackwardLinkEdge");
        }
      }
    }
    public bool IsBackwardOnlyEdge {
      get {
        using (var transaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
          return (this.Node.GetStringFromKeys(transaction) == "BackwardOnlyEdge");
        }
      }
    }
    public bool IsBackwardStateEdge {
      get {
        using (var transaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
          return (this.Node.GetStringFromKeys(transaction) == "BackwardStateEdge");
        }
      }
    }
    public bool IsBackwardTreeEdge {
      get {
        using (var transaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
          return (this.Node.GetStringFromKeys(transaction) == "BackwardTreeEdge");
        }
      }
    }
    public bool IsBaseKind {
      get {
        using (var transaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
          return (this.Node.GetStringFromKeys(transaction) == "BaseKind");
        }
      }
    }
    public bool IsBoolField {
      get {
        using (var transaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
          return (this.Node.GetStringFromKeys(transaction) == "BoolField");
        }
      }
    }
    /// <summary>
    /// The read goes through typedRuleSet.WritableNodeSet.NodeSet on every call. If the node's key
    /// string changes between two calls, the same property can return different values for the same
    /// Icon.
    /// </summary>
    public bool IsButton {
      get {
        using (var transaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
          return (this.Node.GetStringFromKeys(transaction) == "Button");
        }
      }
    }
    public bool IsCalendarIncomingEvent {
      get {
        using (var transaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
          return (this.Node.GetStringFromKeys(transaction) == "CalendarIncomingEvent");
        }
      }
    }
    /// <summary>
    /// The Color_ properties follow, and each literal keeps the "Color_" start. A key string of
    /// "AliceBlue" without that start matches no property here.
    /// </summary>
    public bool IsColor_AliceBlue {
      get {
        using (var transaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
          return (this.Node.GetStringFromKeys(transaction) == "Color_AliceBlue");
        }
      }
    }
    public bool IsColor_AntiqueWhite {
      get {
        using (var transaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
          return (this.Node.GetStringFromKeys(transaction) == "Color_AntiqueWhite");
        }
      }
    }
    public bool IsColor_Aquamarine {
      get {
        using (var transaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
          return (this.Node.GetStringFromKeys(transaction) == "Color_Aquamarine");
        }
      }
    }
    public bool IsColor_Azure {
      get {
        using (var transaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
          return (this.Node.GetStringFromKeys(transaction) == "Color_Azure");
        }
      }
    }
    public bool IsColor_Beige {
      get {
        using (var transaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
          return (this.Node.GetStringFromKeys(transaction) == "Color_Beige");
        }
      }
    }
    public bool IsColor_Bisque {
      get {
        using (var transaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
          return (this.Node.GetStringFromKeys(transaction) == "Color_Bisque");
        }
      }
    }
    public bool IsColor_Black {
      get {
        using (var transaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
          return (this.Node.GetStringFromKeys(transaction) == "Color_Black");
        }
      }
    }
    public bool IsColor_BlanchedAlmond {
      get {
        using (var transaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
          return (this.Node.GetStringFromKeys(transaction) == "Color_BlanchedAlmond");
        }
      }
    }
    /// <summary>
    /// Color_Blue and Color_BlueViolet share a start but are tested as whole strings.
    /// "Color_BlueViolet" makes only IsColor_BlueViolet true, and "Color_Blue" makes only this one
    /// true.
    /// </summary>
    public bool IsColor_Blue {
      get {
        using (var transaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
          return (this.Node.GetStringFromKeys(transaction) == "Color_Blue");
        }
      }
    }
    public bool IsColor_BlueViolet {
      get {
        using (var transaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
          return (this.Node.GetStringFromKeys(transaction) == "Color_BlueViolet");
        }
      }
    }
    public bool IsColor_Brown {
      get {
        using (var transaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
          return (this.Node.GetStringFromKeys(transaction) == "Color_Brown");
        }
      }
    }
    public bool IsColor_BurlyWood {
      get {
        using (var transaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
          return (this.Node.GetStringFromKeys(transaction) == "Color_BurlyWood");
        }
      }
    }
    public bool IsColor_CadetBlue {
      get {
        using (var transaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
          return (this.Node.GetStringFromKeys(transaction) == "Color_CadetBlue");
        }
      }
    }
    public bool IsColor_Chartreuse {
      get {
        using (var transaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
          return (this.Node.GetStringFromKeys(transaction) == "Color_Chartreuse");
        }
      }
    }
    public bool IsColor_Chocolate {
      get {
        using (var transaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
          return (this.Node.GetStringFromKeys(transaction) == "Color_Chocolate");
        }
      }
    }
    public bool IsColor_Coral {
      get {
        using (var transaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
          return (this.Node.GetStringFromKeys(transaction) == "Color_Coral");
        }
      }
    }
    public bool IsColor_CornflowerBlue {
      get {
        using (var transaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
          return (this.Node.GetStringFromKeys(transaction) == "Color_CornflowerBlue");
        }
      }
    }
    public bool IsColor_Cornsilk {
      get {
        using (var transaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
          return (this.Node.GetStringFromKeys(transaction) == "Color_Cornsilk");
        }
      }
    }
    /// <summary>
    /// If GetStringFromKeys throws, the exception leaves the property after the using block has
    /// disposed the transaction. A failed read therefore reaches the caller as an exception rather
    /// than reading as false.
    /// </summary>
    public bool IsColor_Cyan {
      get {
        using (var transaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
          return (this.Node.GetStringFromKeys(transaction) == "Color_Cyan");
        }
      }
    }
    public bool IsColor_DarkGoldenrod {
      get {
        using (var transaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
          return (this.Node.GetStringFromKeys(transaction) == "Color_DarkGoldenrod");
        }
      }
    }
    public bool IsColor_DarkGreen {
      get {
        using (var transaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
          return (this.Node.GetStringFromKeys(transaction) == "Color_DarkGreen");
        }
      }
    }
    public bool IsColor_DarkKhaki {
      get {
        using (var transaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
          return (this.Node.GetStringFromKeys(transaction) == "Color_DarkKhaki");
        }
      }
    }
    public bool IsColor_DarkOliveGreen {
      get {
        using (var transaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
          return (this.Node.GetStringFromKeys(transaction) == "Color_DarkOliveGreen");
        }
      }
    }
    public bool IsColor_DarkOrange {
      get {
        using (var transaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
          return (this.Node.GetStringFromKeys(transaction) == "Color_DarkOrange");
        }
      }
    }
    public bool IsColor_DarkOrchid {
      get {
        using (var transaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
          return (this.Node.GetStringFromKeys(transaction) == "Color_DarkOrchid");
        }
      }
    }
    public bool IsColor_DarkSalmon {
      get {
        using (var transaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
          return (this.Node.GetStringFromKeys(transaction) == "Color_DarkSalmon");
        }
      }
    }
    public bool IsColor_DarkSeaGreen {
      get {
        using (var transaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
          return (this.Node.GetStringFromKeys(transaction) == "Color_DarkSeaGreen");
        }
      }
    }
    public bool IsColor_DarkSlateBlue {
      get {
        using (var transaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
          return (this.Node.GetStringFromKeys(transaction) == "Color_DarkSlateBlue");
        }
      }
    }
    /// <summary>
    /// The spelling is fixed in the literal, so "Color_DarkSlateGrey" with an e would leave this
    /// false.
    /// </summary>
    public bool IsColor_DarkSlateGray {
      get {
        using (var transaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
          return (this.Node.GetStringFromKeys(transaction) == "Color_DarkSlateGray");
        }
      }
    }
    public bool IsColor_DarkTurquoise {
      get {
        using (var transaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
          return (this.Node.GetStringFromKeys(transaction) == "Color_DarkTurquoise");
        }
      }
    }
    public bool IsColor_DeepPink {
      get {
        using (var transaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
          return (this.Node.GetStringFromKeys(transaction) == "Color_DeepPink");
        }
      }
    }
    public bool IsColor_DeepSkyBlue {
      get {
        using (var transaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
          return (this.Node.GetStringFromKeys(transaction) == "Color_DeepSkyBlue");
        }
      }
    }
    public bool IsColor_DodgerBlue {
      get {
        using (var transaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
          return (this.Node.GetStringFromKeys(transaction) == "Color_DodgerBlue");
        }
      }
    }
    public bool IsColor_Firebrick {
      get {
        using (var transaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
          return (this.Node.GetStringFromKeys(transaction) == "Color_Firebrick");
        }
      }
    }
    public bool IsColor_FloralWhite {
      get {
        using (var transaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
          return (this.Node.GetStringFromKeys(transaction) == "Color_FloralWhite");
        }
      }
    }
    public bool IsColor_ForestGreen {
      get {
        using (var transaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
          return (this.Node.GetStringFromKeys(transaction) == "Color_ForestGreen");
        }
      }
    }
    /// <summary>
    /// A key string outside the listed names, such as "Color_Gold", leaves every property above
    /// false. Adding a new name therefore needs its own property with the exact literal.
    /// </summary>
    public bool IsColor_Gainsboro {
      get {
        using (var transaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
          return (this.Node.GetStringFromKeys(transaction) == "Color_Gainsboro");
        }
      }
    }
  }
}
