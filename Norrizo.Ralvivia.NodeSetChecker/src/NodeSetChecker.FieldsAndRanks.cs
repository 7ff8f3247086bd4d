/*
 * Audits a NodeSet for corruption in two areas. First, each field's settings, read through its
 * typed getters, are compared with the values stored on the node that describes that field.
 * Second, ranked sibling nodes must carry consecutive ranks starting at 1. The meta-fields used
 * for the comparison are looked up by code ("Field", "StringField", "MinValue", and so on) in the
 * NodeSet's own kinds, so those kinds and fields must exist. Every mismatch is reported through
 * sendProgressionInformations at Error level and only sets a local flag, so each check reports all
 * mismatches rather than stopping at the first. checkRanks builds the sibling lists,
 * checkBrothersRanks compares them, and getRank supplies each node's rank, all reading through the
 * shared nodeSet and transaction members.
 */
using System;
using System.Collections.Generic;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.Internationalization.Properties;

namespace Norrizo.Ralvivia.NodeSetChecker
{
    /// <summary>
    /// Permet de controler un NodeSet. Controler veux dire vérifier qu'il n'est pas corompu.
    /// </summary>
    public partial class NodeSetChecker
    {
        /// <summary>
        /// Vérifie qu'un champ dans un nodeset est conforme à la description du NodeSet 
        /// </summary>
        /// <param name="kind">Le kind dont fait partie le champ</param>
        /// <param name="fieldNode">Le fieldNode</param>
        /// <param name="field">Le champ</param>
        /// <returns>Renvoie vrai si tout est conforme</returns>
        private Boolean checkFieldConsistency(Kind kind, TreeNode fieldNode, Field field)
        {
            // Set by any failed comparison below and never reset, so the method returns false if
            // any single property differs, but only after every difference has been reported.
            Boolean isCorrupted = false;

            //Recupère les fields du kind Field pour pouvoir acceder aux propriétés des champs avec getValue()
            TreeKind kindField = (TreeKind)nodeSet.FindKind("Field", transaction);
            // UniqueInKind is the only property checked for every field type, which is why its
            // meta-field comes from the generic "Field" kind rather than a type-specific one.
            Field uniqueInKindField = kindField.Fields["UniqueInKind", transaction];



            //UniqueInKind
            if (field.GetUniqueInKind(transaction) != (bool)fieldNode.GetValue(uniqueInKindField, transaction))
            {
                // The stored flag is unboxed with (bool), so a null stored value would throw here
                // instead of being reported; the message arguments are field code, kind code, the
                // field's value, then the node's value.
                sendProgressionInformations(ProgressionInformationsEventArgs.Level.Error, String.Format(Resources.CheckerFieldUniqueInKindsDifferentsInNodesAndStructure, field.GetCode(transaction), kind.GetCode(transaction), field.GetUniqueInKind(transaction), fieldNode.GetValue(uniqueInKindField, transaction)));
                isCorrupted = true;
            }

            //Suivant le type de kind on test les champs
            if (field is StringField)
            {
                // The cast gives access to the string-specific getters; the matching meta-fields
                // MinLength and MaxLength are read from the "StringField" kind.
                StringField stringField = (StringField)field;

                //Correspond aux listes de la fenêre Field (StringFieldion parle de pluriel), c'est = aux field du stringField (ou du IntField etc.)
                TreeKind kindStringField = (TreeKind)nodeSet.FindKind("StringField", transaction); // Kind des stringField

                //Les champs spécifiques aux string field
                Field minLengthStringField = kindStringField.Fields["MinLength", transaction];
                Field maxLengthStringField = kindStringField.Fields["MaxLength", transaction];

                //Contrôle des noeuds du champ
                //MinLength
                if (stringField.GetMinLength(transaction) != (int)fieldNode.GetValue(minLengthStringField, transaction))
                {
                    // Lengths are unboxed as plain int, so a null stored length would throw on the
                    // cast instead of being compared.
                    sendProgressionInformations(ProgressionInformationsEventArgs.Level.Error, String.Format(Resources.CheckerStringFieldMinLengthsDifferentsInNodesAndStructure, field.GetCode(transaction), kind.GetCode(transaction), stringField.GetMinLength(transaction), fieldNode.GetValue(minLengthStringField, transaction)));
                    isCorrupted = true;
                }

                //MaxLength
                if (stringField.GetMaxLength(transaction) != (int)fieldNode.GetValue(maxLengthStringField, transaction))
                {
                    sendProgressionInformations(ProgressionInformationsEventArgs.Level.Error, String.Format(Resources.CheckerStringFieldMaxLengthsDifferentsInNodesAndStructure, field.GetCode(transaction), kind.GetCode(transaction), stringField.GetMaxLength(transaction), fieldNode.GetValue(maxLengthStringField, transaction)));
                    isCorrupted = true;
                }

            }
            // Each type test is a separate if rather than an else-if, so the blocks are evaluated
            // independently and a field that passed more than one test would be checked by each
            // block.
            if (field is IntField)
            {
                IntField intField = (IntField)field;

                //Correspond aux listes de la fenêre Field (IntFields ion parle de pluriel), c'est = aux fields du intField
                TreeKind kindIntField = (TreeKind)nodeSet.FindKind("IntField", transaction); // Kind des intFields

                //Les champs spécifiques aux int field
                Field minValueIntField = kindIntField.Fields["MinValue", transaction];
                // Bounds are unboxed as int?, so an unset bound is allowed on either side; the
                // lifted != treats two nulls as equal and treats a null against any number as a
                // mismatch, e.g. field minimum null versus node 0 is reported.
                Field maxValueIntField = kindIntField.Fields["MaxValue", transaction];

                //Contrôle des noeuds du champ
                //MinValue
                if (intField.GetMinValue(transaction) != (int?)fieldNode.GetValue(minValueIntField, transaction))
                {
                    sendProgressionInformations(ProgressionInformationsEventArgs.Level.Error, String.Format(Resources.CheckerIntFieldMinValuesDifferentsInNodesAndStructure, field.GetCode(transaction), kind.GetCode(transaction), intField.GetMinValue(transaction), fieldNode.GetValue(minValueIntField, transaction)));
                    isCorrupted = true;
                }

                //MaxValue
                if (intField.GetMaxValue(transaction) != (int?)fieldNode.GetValue(maxValueIntField, transaction))
                {
                    sendProgressionInformations(ProgressionInformationsEventArgs.Level.Error, String.Format(Resources.CheckerIntFieldMaxValuesDifferentsInNodesAndStructure, field.GetCode(transaction), kind.GetCode(transaction), intField.GetMaxValue(transaction), fieldNode.GetValue(maxValueIntField, transaction)));
                    isCorrupted = true;
                }
            }
            // Same structure as the int block, with the meta-fields taken from the "DoubleField"
            // kind.
            if (field is DoubleField)
            {
                DoubleField doubleField = (DoubleField)field;

                //Correspond aux listes de la fenêre Field (DoubleFields ion parle de pluriel), c'est = aux fields du dedoubleField
                TreeKind kindDoubleField = (TreeKind)nodeSet.FindKind("DoubleField", transaction); // Kind des doubleFields

                //Les champs spécifiques aux double field
                Field minValueDoubleField = kindDoubleField.Fields["MinValue", transaction];
                // double? inequality is exact and value-based, so any difference in the stored
                // bound, however small, is reported; two null bounds match.
                Field maxValueDoubleField = kindDoubleField.Fields["MaxValue", transaction];

                //Contrôle des noeuds du champ
                //MinValue
                if (doubleField.GetMinValue(transaction) != (double?)fieldNode.GetValue(minValueDoubleField, transaction))
                {
                    sendProgressionInformations(ProgressionInformationsEventArgs.Level.Error, String.Format(Resources.CheckerDoubleFieldMinValuesDifferentsInNodesAndStructure, field.GetCode(transaction), kind.GetCode(transaction), doubleField.GetMinValue(transaction), fieldNode.GetValue(minValueDoubleField, transaction)));
                    isCorrupted = true;
                }

                //MaxValue
                if (doubleField.GetMaxValue(transaction) != (double?)fieldNode.GetValue(maxValueDoubleField, transaction))
                {
                    sendProgressionInformations(ProgressionInformationsEventArgs.Level.Error, String.Format(Resources.CheckerDoubleFieldMaxValuesDifferentsInNodesAndStructure, field.GetCode(transaction), kind.GetCode(transaction), doubleField.GetMaxValue(transaction), fieldNode.GetValue(maxValueDoubleField, transaction)));
                    isCorrupted = true;
                }
            }
            if (field is DecimalField)
            {
                DecimalField decimalField = (DecimalField)field;

                //Correspond aux listes de la fenêre Field (DecimalFields ion parle de pluriel), c'est = aux fields du dedecimalField
                TreeKind kindDecimalField = (TreeKind)nodeSet.FindKind("DecimalField", transaction); // Kind des decimalFields

                //Les champs spécifiques aux decimal field
                Field minValueDecimalField = kindDecimalField.Fields["MinValue", transaction];
                // Decimal bounds get extra handling. Stored bounds are first checked against the
                // limits declared on DecimalField, and then a null stored bound is accepted as
                // matching a field bound equal to that limit.
                Field maxValueDecimalField = kindDecimalField.Fields["MaxValue", transaction];

                //On teste si le décimal est en overflow
                if (fieldNode.GetValue(minValueDecimalField, transaction) != null && (decimal?)fieldNode.GetValue(minValueDecimalField, transaction) < Norrizo.Ralvivia.Data.DecimalField.MinValue)
                {
                    // Reached only when the node holds a non-null minimum below
                    // DecimalField.MinValue; the report shows the stored value next to that limit.
                    sendProgressionInformations(ProgressionInformationsEventArgs.Level.Error,
                        String.Format(Resources.CheckerDecimalFieldMinValueOverflow, field.GetCode(transaction), kind.GetCode(transaction), fieldNode.GetValue(minValueDecimalField, transaction), Norrizo.Ralvivia.Data.DecimalField.MinValue)
                    );
                    // An overflow does not end the block; the equality checks below still run on
                    // the same stored value.
                    isCorrupted = true;
                }

                // Mirror of the minimum test: only a non-null stored maximum above
                // DecimalField.MaxValue is reported as an overflow.
                if (fieldNode.GetValue(maxValueDecimalField, transaction) != null && (decimal?)fieldNode.GetValue(maxValueDecimalField, transaction) > Norrizo.Ralvivia.Data.DecimalField.MaxValue)
                {
                    sendProgressionInformations(ProgressionInformationsEventArgs.Level.Error,
                        String.Format(Resources.CheckerDecimalFieldMaxValueOverflow, field.GetCode(transaction), kind.GetCode(transaction), fieldNode.GetValue(maxValueDecimalField, transaction), Norrizo.Ralvivia.Data.DecimalField.MaxValue)
                    );
                    isCorrupted = true;
                }

                //Contrôle des noeuds du champ
                //MinValue
                if (decimalField.GetMinValue(transaction) != (decimal?)fieldNode.GetValue(minValueDecimalField, transaction))
                {
                    // A difference is forgiven in one case only: the node stores null and the
                    // field's minimum equals DecimalField.MinValue, so an unset bound and the
                    // full-range limit count as the same. Node null with field minimum
                    // DecimalField.MinValue gives no report; node null with field minimum 5 is
                    // reported.
                    if (!(fieldNode.GetValue(minValueDecimalField, transaction) == null && decimalField.GetMinValue(transaction) == Norrizo.Ralvivia.Data.DecimalField.MinValue))
                    {
                        sendProgressionInformations(ProgressionInformationsEventArgs.Level.Error, String.Format(Resources.CheckerDecimalFieldMinValuesDifferentsInNodesAndStructure, field.GetCode(transaction), kind.GetCode(transaction), decimalField.GetMinValue(transaction), fieldNode.GetValue(minValueDecimalField, transaction)));
                        isCorrupted = true;
                    }
                }

                //MaxValue
                if (decimalField.GetMaxValue(transaction) != (decimal?)fieldNode.GetValue(maxValueDecimalField, transaction))
                {
                    // Same exception for the maximum: a null stored maximum matches a field
                    // maximum equal to DecimalField.MaxValue, and any other difference is
                    // reported.
                    if (!(fieldNode.GetValue(maxValueDecimalField, transaction) == null && decimalField.GetMaxValue(transaction) == Norrizo.Ralvivia.Data.DecimalField.MaxValue))
                    {
                        sendProgressionInformations(ProgressionInformationsEventArgs.Level.Error, String.Format(Resources.CheckerDecimalFieldMaxValuesDifferentsInNodesAndStructure, field.GetCode(transaction), kind.GetCode(transaction), decimalField.GetMaxValue(transaction), fieldNode.GetValue(maxValueDecimalField, transaction)));
                        isCorrupted = true;
                    }
                }
            }
            // The DateTime block compares six settings: both bounds, three flags and the display
            // format.
            if (field is DateTimeField)
            {
                DateTimeField dateTimeField = (DateTimeField)field;

                //Correspond aux listes de la fenêre Field (DateTimeFields ion parle de pluriel), c'est = aux fields du dedateTimeField
                TreeKind kindDateTimeField = (TreeKind)nodeSet.FindKind("DateTimeField", transaction); // Kind des dateTimeFields

                //Les champs spécifiques aux datetime field
                Field minValueDateTimeField = kindDateTimeField.Fields["MinValue", transaction];
                Field maxValueDateTimeField = kindDateTimeField.Fields["MaxValue", transaction];
                // DateOnly, HourOnly and TimeZoneInvariant are unboxed with (bool), so a null
                // stored flag would throw instead of being reported.
                Field dateOnlyDateTimeField = kindDateTimeField.Fields["DateOnly", transaction];
                Field hourOnlyDateTimeField = kindDateTimeField.Fields["HourOnly", transaction];
                Field timeZoneInvariantDateTimeField = kindDateTimeField.Fields["TimeZoneInvariant", transaction];
                Field formatDateTimeField = kindDateTimeField.Fields["Format", transaction];

                //Contrôle des noeuds du champ
                //MinValue
                if (dateTimeField.GetMinValue(transaction) != (DateTime?)fieldNode.GetValue(minValueDateTimeField, transaction))
                {
                    // DateTime? values match when both are null or when their ticks are equal;
                    // DateTime equality ignores DateTimeKind, and a null against a date is a
                    // mismatch.
                    sendProgressionInformations(ProgressionInformationsEventArgs.Level.Error, String.Format(Resources.CheckerDateTimeFieldMinValuesDifferentsInNodesAndStructure, field.GetCode(transaction), kind.GetCode(transaction), dateTimeField.GetMinValue(transaction), fieldNode.GetValue(minValueDateTimeField, transaction)));
                    isCorrupted = true;
                }

                //MaxValue
                if (dateTimeField.GetMaxValue(transaction) != (DateTime?)fieldNode.GetValue(maxValueDateTimeField, transaction))
                {
                    sendProgressionInformations(ProgressionInformationsEventArgs.Level.Error, String.Format(Resources.CheckerDateTimeFieldMaxValuesDifferentsInNodesAndStructure, field.GetCode(transaction), kind.GetCode(transaction), dateTimeField.GetMaxValue(transaction), fieldNode.GetValue(maxValueDateTimeField, transaction)));
                    isCorrupted = true;
                }

                //DateOnly
                if (dateTimeField.GetDateOnly(transaction) != (bool)fieldNode.GetValue(dateOnlyDateTimeField, transaction))
                {
                    sendProgressionInformations(ProgressionInformationsEventArgs.Level.Error, String.Format(Resources.CheckerDateTimeFieldDateOnlysDifferentsInNodesAndStructure, field.GetCode(transaction), kind.GetCode(transaction), dateTimeField.GetDateOnly(transaction), fieldNode.GetValue(dateOnlyDateTimeField, transaction)));
                    isCorrupted = true;
                }

                //HourOnly
                if (dateTimeField.GetHourOnly(transaction) != (bool)fieldNode.GetValue(hourOnlyDateTimeField, transaction))
                {
                    sendProgressionInformations(ProgressionInformationsEventArgs.Level.Error, String.Format(Resources.CheckerDateTimeFieldHourOnlysDifferentsInNodesAndStructure, field.GetCode(transaction), kind.GetCode(transaction), dateTimeField.GetHourOnly(transaction), fieldNode.GetValue(hourOnlyDateTimeField, transaction)));
                    isCorrupted = true;
                }

                //TimeZoneInvariant
                if (dateTimeField.GetTimeZoneInvariant(transaction) != (bool)fieldNode.GetValue(timeZoneInvariantDateTimeField, transaction))
                {
                    sendProgressionInformations(ProgressionInformationsEventArgs.Level.Error, String.Format(Resources.CheckerDateTimeFieldTimeZoneInvariantsDifferentsInNodesAndStructure, field.GetCode(transaction), kind.GetCode(transaction), dateTimeField.GetTimeZoneInvariant(transaction), fieldNode.GetValue(timeZoneInvariantDateTimeField, transaction)));
                    isCorrupted = true;
                }
                // Format is compared with string inequality, which is ordinal and case-sensitive,
                // and two null formats count as equal.
                if (dateTimeField.GetFormat(transaction) != (string)fieldNode.GetValue(formatDateTimeField, transaction))
                {
                    // The ?? "(null)" makes an unset format visible in the message, since
                    // String.Format prints a null argument as nothing.
                    sendProgressionInformations(ProgressionInformationsEventArgs.Level.Error, String.Format(Resources.CheckerDateTimeFieldFormatsDifferentsInNodesAndStructure, field.GetCode(transaction), kind.GetCode(transaction), dateTimeField.GetFormat(transaction) ?? "(null)", fieldNode.GetValue(formatDateTimeField, transaction) ?? "(null)"));
                    isCorrupted = true;
                }
            }
            if (field is FileField)
            {
                // The meta-kind looked up here has the code "ImageField", and its MaxSize
                // meta-field is fetched before the kind test below decides whether the comparison
                // runs.
                FileField fileField = (FileField)field;

                //Correspond aux listes de la fenêre Field (FileFields ion parle de pluriel), c'est = aux fields du defileField
                TreeKind kindFileField = (TreeKind)nodeSet.FindKind("ImageField", transaction); // Kind des fileFields

                //Les champs spécifiques aux file field
                Field maxSizeFileField = kindFileField.Fields["MaxSize", transaction];

                // MaxSize is compared only when the field node's kind passes Is against that
                // ImageField kind; for any other node kind this block reports nothing and leaves
                // the result unchanged.
                if (fieldNode.GetKind(transaction).Is(kindFileField, transaction))
                {

                    //MaxSize
                    if (fileField.GetMaxSize(transaction) != (int?)fieldNode.GetValue(maxSizeFileField, transaction))
                    {
                        // MaxSize is unboxed as int?, so it follows the same null rules as the
                        // numeric bounds above.
                        sendProgressionInformations(ProgressionInformationsEventArgs.Level.Error, String.Format(Resources.CheckerImageFieldMaxSizesDifferentsInNodesAndStructure, field.GetCode(transaction), kind.GetCode(transaction), fileField.GetMaxSize(transaction), fieldNode.GetValue(maxSizeFileField, transaction)));
                        isCorrupted = true;
                    }
                }
            }

            // True means no comparison reported a difference.
            return (!isCorrupted);
        }

        /// <summary>
        /// Vérifie que tous les Kinds sont ranked
        /// </summary>
        /// <returns>Retourne vrai si tout est ranked</returns>
        private Boolean checkRanks()
        {
            // Shared across all kinds and parents, so one badly ranked sibling list makes the
            // whole check return false while every other list is still examined.
            Boolean isCorrupted = false;

            // Only kinds for which isRanked returns true are inspected, and of those only
            // TreeKind, LinkKind and HeapKind have a branch; a ranked kind of any other type is
            // passed over without a check.
            foreach (Kind kind in nodeSet.GetKinds(transaction))
            {
                if (isRanked(kind))
                {
                    if (kind is TreeKind)
                    {


                        // Siblings of a tree kind share a parent node of the parent kind; every
                        // node of that kind is visited, and a parent with no children yields an
                        // empty list, which passes.
                        foreach (Node parent in ((TreeKind)kind).GetParentKind(transaction).GetAllNodes(transaction))
                        {
                            // Children are filtered by the kind returned from getBrotherhoodKind
                            // and sorted; checkBrothersRanks then expects ranks 1, 2, 3 and so on
                            // in exactly this order.
                            NodeList<TreeNode> children = parent.ChildrenFilteredAndSorted((TreeKind)getBrotherhoodKind(kind), transaction);
                            // The NodeList<TreeNode> is copied element by element because
                            // checkBrothersRanks takes a List<Node>, and List<T> is not covariant.
                            List<Node> converted = new List<Node>();

                            foreach (Node child in children)
                            {
                                converted.Add(child);
                            }

                            if (!checkBrothersRanks(converted))
                            {
                                isCorrupted = true;
                            }
                        }
                    }
                    else if (kind is LinkKind)
                    {
                        // For a link kind, parents are all nodes of the parenthood kind of the key
                        // kind at index 0, so this branch relies on that first key kind being
                        // present.
                        foreach (Node parent in ((LinkKind)kind).KeyKinds[0, transaction].ParenthoodKind.GetAllNodes(transaction))
                        {

                            // Children are filtered through the same first key kind and the
                            // brotherhood kind, so siblings are the links that hang from one
                            // parent through that key.
                            NodeList<LinkNode> children = parent.ChildrenFilteredAndSorted(((LinkKind)kind).KeyKinds[0, transaction], (LinkKind)getBrotherhoodKind(kind), transaction);
                            // Copied into a List<Node> for the same reason as in the tree branch.
                            List<Node> converted = new List<Node>();

                            foreach (Node child in children)
                            {
                                converted.Add(child);
                            }

                            if (!checkBrothersRanks(converted))
                            {
                                isCorrupted = true;
                            }
                        }
                    }
                    else if (kind is HeapKind)
                    {
                        // For a heap kind, parents are the nodes of the state kind of
                        // firstState(kind); ChildrenSorted already returns a List<Node>, so no
                        // copy is needed.
                        foreach (Node parent in firstState(kind).GetStateKind(transaction).GetAllNodes(transaction))
                        {
                            List<Node> converted = parent.ChildrenSorted(firstState(kind), transaction);

                            if (!checkBrothersRanks(converted))
                            {
                                isCorrupted = true;
                            }
                        }
                    }
                }
            }

            // True only when every sibling list that was checked passed.
            return (!isCorrupted);
        }
        /// <summary>
        /// Contrôle une liste de rank
        /// </summary>
        /// <param name="brothers">Liste de rank à contrôler</param>
        /// <returns>Retourne faux si le rank est corrompu</returns>
        private Boolean checkBrothersRanks(List<Node> brothers)
        {
            Boolean isCorrupted = false;
            // Ranks are 1-based and must be consecutive in list order: the n-th brother must carry
            // rank n.
            int expectedRank = 1;
            // With ranks [1, 3, 3], only the second brother is reported (3 instead of 2). With
            // ranks [2, 3, 4], all three are reported, because an offset at the start shifts every
            // later expectation.
            foreach (Node brother in brothers)
            {
                //On a pas le bon rank
                if (getRank(brother) != expectedRank)
                {
                    // The message gives the node, its actual rank, the expected rank and the size
                    // of the sibling list.
                    sendProgressionInformations(ProgressionInformationsEventArgs.Level.Error, String.Format(Resources.CheckerNodeBadRanked, brother, getRank(brother), expectedRank, brothers.Count));
                    isCorrupted = true;
                }
                // Advanced for every brother, matching or not, so each expectation follows list
                // position rather than the previous node's rank.
                expectedRank++;
            }

            // An empty list has nothing to compare and returns true.
            return (!isCorrupted);
        }

        /// <summary>
        /// Retourne le rank d'un noeud
        /// </summary>
        /// <param name="node">Le node</param>
        /// <returns>Retourne le rank</returns>
        private int getRank(Node node)
        {
            //Si le rank est la clé on le retourne directement
            if (node.GetKind(transaction) is TreeKind
                && ((TreeKind)node.GetKind(transaction)).GetKey(transaction) is RankKey)
            {
                // When the tree kind's key is a RankKey, the rank is the node's key itself,
                // unboxed to int.
                return (int)((TreeNode)node).GetKey(transaction);
            }
            //Sinon on cherche le RankField
            else
            {
                // Otherwise the first RankField among the kind's fields supplies the rank, unboxed
                // to int; any later RankField is ignored.
                foreach (Field field in node.GetKind(transaction).Fields[transaction])
                {
                    if (field is RankField)
                    {
                        return (int)node.GetValue(field, transaction);
                    }
                }

                // 0 is returned when the kind has no RankField; because expected ranks start at 1,
                // every node of such a kind is then reported by checkBrothersRanks.
                return 0;
            }

        }
    }
}
