/*
 * Runs model-consistency checks over a node set, using the shared nodeSet and transaction fields,
 * and reports each problem found as an Error-level message through sendProgressionInformations.
 * Each check method looks up kinds, fields and states by name, walks the relevant nodes and
 * returns true only when it reported nothing. Column checking relies on two static helpers. They
 * follow State links from a configured column through hiding and modifying layers, down to its
 * Column node and to the displayed column before it. The remaining private helpers answer
 * questions about kinds: whether a kind is ranked, which kind gives its sibling set, its first
 * state, and which implemented mode or core kinds stand behind a kind node.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Internationalization.Properties;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.NodeSetChecker
{
    public partial class NodeSetChecker
    {
        /// <remarks>Méthode adaptée pour le Checker, non identique à NodeSet.GetIsRanked(). On a en plus la condition suivante: qu'il n'y ait pas de State associés à la Kind.
        /// La présence d'états implique le fait qu'au niveau du reports il y aura un champs qui sera désigné comme étant l'état. C'est incompatible avec le Rank.</remarks>
        private Boolean isRanked(Kind kind)
        {
            // A TreeKind keyed by a RankKey counts as ranked here only when it is itself a base
            // kind; a non-base one falls through to the field test.
            if (kind is TreeKind && ((TreeKind)kind).GetKey(transaction) is RankKey && kind.IsBaseKind)
                return true;

            bool Result;
            // A RankField makes a non-heap kind ranked at once. On a HeapKind it counts only while
            // the kind has zero States, so a HeapKind with a RankField and one State returns
            // false.
            foreach (Field field in kind.Fields[transaction])
            {
                Result = (field is RankField) && !(kind is HeapKind);
                if (Result) return true;

                Result = (field is RankField) && (kind is HeapKind);
                if (Result)
                {
                    Result = kind.States.GetCount(transaction) == 0;
                    if (Result) return true;
                }
            }

            return false;
        }

        /// <remarks>Méthode adaptée pour le Checker, non identique à NodeSet.GetBrotherhoodKind(). Autorise de récupérer des BrotherhoodKind sur des Kind <strong>BaseKind</strong>.
        /// Renvoie <strong>null</strong> sinon.</remarks>
        private Kind getBrotherhoodKind(Kind kind)
        {
            // Unlike isRanked, a RankKey tree kind is accepted whether or not it is a base kind,
            // and its base kind is returned.
            if (kind is TreeKind && ((TreeKind)kind).GetKey(transaction) is RankKey)
                return kind.GetBaseKind(transaction);

            foreach (Field field in kind.Fields[transaction])
            {
                // Otherwise the answer is the Kind of the first RankField met in field order.
                if (field is RankField) return field.Kind;
            }

            return null;
        }

        private State firstState(Kind kind)
        {
            // Returns on the first iteration, giving the first State in enumeration order, or null
            // when the kind has none.
            foreach (State state in kind.States[transaction])
                return state;

            return null;
        }

        /// <summary>Cette méthode s'assure que l'ordre d'affichage des colonnes est correct. 
        /// En effet, l'interface permetant de déplacer les colonnes, il est 
        /// possible que l'ordre d'affichage soit incorrecte, ce qui pose problème lors de l'affichage dans le client web du dsêta.</summary>
        private Boolean checkColumns()
        {
            Boolean Result = false;

            // The FindKind results are cast directly, so a kind that is absent or of another type
            // ends in an exception rather than a reported error.
            LinkKind viewKindKind = (LinkKind)nodeSet.FindKind("ConfiguredView", transaction);
            LinkKind viewKind = (LinkKind)nodeSet.FindKind("View", transaction);
            TreeKind columnKind = (TreeKind)nodeSet.FindKind("WayVertex", transaction);
            KeyKind viewKindViewRelation = viewKindKind.KeyKinds[viewKind, "", transaction];
            KeyKind viewColumnRelation = viewKind.KeyKinds[columnKind, "", transaction];
            TreeKind configuredColumnKind = (TreeKind)nodeSet.FindKind("ConfiguredColumn", transaction);
            TreeKind displayedColumnKind = (TreeKind)nodeSet.FindKind("DisplayedColumn", transaction);
            TreeKind basicColumnKind = (TreeKind)nodeSet.FindKind("BasicColumn", transaction);
            TreeKind hidingColumnKind = (TreeKind)nodeSet.FindKind("HidingColumn", transaction);
            TreeKind modifyingColumnKind = (TreeKind)nodeSet.FindKind("ModifyingColumn", transaction);
            HeapKind columnHeapKind = (HeapKind)nodeSet.FindKind("Column", transaction);
            RankField columnRankField = (RankField)columnHeapKind.Fields["Rank", transaction];
            // States used to walk from a configured column to its target: basic to Column, hiding
            // to the displayed column it hides, modifying to the configured column it modifies,
            // and displayed to its previous displayed column.
            State basicColumnColumnState = basicColumnKind.States[columnHeapKind, "", transaction];
            State previousDisplayedColumnState = displayedColumnKind.States[displayedColumnKind, "Previous", transaction];
            State hiddenDisplayedColumnState = hidingColumnKind.States[displayedColumnKind, "Hidden", transaction];
            State modifiedConfiguredColumnState = modifyingColumnKind.States[configuredColumnKind, "Modified", transaction];
            State viewColumnState = columnHeapKind.States[viewKind, "", transaction];
            // Configured columns are reached as children of each ConfiguredView node through this
            // parent relation.
            TreeParentRelation viewConfiguredColumnParentRelation = configuredColumnKind.GetParentRelation(transaction);
            //
            foreach (LinkNode viewKindNode in viewKindKind.GetAllNodes(transaction))
            {
                // Each configured column is compared with the displayed column before it, using
                // the Rank of the Column node each one resolves to.
                foreach (TreeNode viewConfiguredColumnNode in viewKindNode.Children(viewConfiguredColumnParentRelation, transaction))
                {
                    HeapNode relatedColumnNode = getRelatedColumn(viewConfiguredColumnNode, hidingColumnKind, modifyingColumnKind
                        , basicColumnKind, basicColumnColumnState, hiddenDisplayedColumnState, modifiedConfiguredColumnState, transaction);
                    // The rank may be null, and a null rank on either side skips the comparison.
                    int? configuredColumnRank = (int?)relatedColumnNode.GetValue(columnRankField, transaction);

                    TreeNode viewPreviousDisplayedColumnNode = getPreviousDisplayedColumn(viewConfiguredColumnNode, hidingColumnKind
                        , displayedColumnKind, hiddenDisplayedColumnState, previousDisplayedColumnState, transaction);
                    // A column whose rank is lower than its predecessor's is out of order. For
                    // example, rank 3 after rank 5 is reported, while 5 after 3 passes and equal
                    // ranks also pass.
                    if (viewPreviousDisplayedColumnNode != null)
                    {
                        HeapNode previousRelatedColumnNode = getRelatedColumn(viewPreviousDisplayedColumnNode, hidingColumnKind, modifyingColumnKind
                            , basicColumnKind, basicColumnColumnState, hiddenDisplayedColumnState, modifiedConfiguredColumnState, transaction);
                        int? previousColumnRank = (int?)previousRelatedColumnNode.GetValue(columnRankField, transaction);
                        if (configuredColumnRank.HasValue && previousColumnRank.HasValue && configuredColumnRank < previousColumnRank)
                        {
                            // The error names the View linked to this ConfiguredView rather than
                            // the configured column itself.
                            LinkNode viewNode = (LinkNode)viewKindNode.GetNode(viewKindViewRelation, transaction);
                            TreeNode wayVertexNode = (TreeNode)viewNode.GetNode(viewColumnRelation, transaction);

                            sendProgressionInformations(ProgressionInformationsEventArgs.Level.Error, String.Format(Resources.CheckerColumnsBadRanks, viewNode.ToString(transaction)));
                            Result = true;
                            // The break leaves only this view's column loop, so each view gets at
                            // most one error and the remaining views are still checked.
                            break;
                        }
                    }
                    else if (configuredColumnRank.HasValue && configuredColumnRank > 1 /* 0 correspond au Widget Actions */ )
                    {
                        // Reached for a column with no predecessor whose rank exceeds 1. For
                        // example, such a column at rank 2 is reported, while ranks 0 and 1 pass.
                        LinkNode viewNode = (LinkNode)viewKindNode.GetNode(viewKindViewRelation, transaction);
                        TreeNode wayVertexNode = (TreeNode)viewNode.GetNode(viewColumnRelation, transaction);

                        sendProgressionInformations(ProgressionInformationsEventArgs.Level.Error, String.Format(Resources.CheckerColumnsBadRanks, viewNode.ToString(transaction)));
                        Result = true;
                        break;
                    }
                }
            }

            // Result records that an error was seen, so it is inverted: true means the check
            // passed.
            return !Result;   
        }

        /* Méthodes statiques appelées par l'analyse du checkColumns */
        internal static HeapNode getRelatedColumn(TreeNode configuredColumn, TreeKind hidingColumnKind, TreeKind modifyingColumnKind, TreeKind basicColumnKind
            , State basicColumnColumnState, State hiddenDisplayedColumnState, State modifiedConfiguredColumnState, BaseTransaction transaction)
        {
            HeapNode Result = null;
            // Resolves recursively until a basic column is reached. For example, a hiding column
            // over a modifying column over a basic column yields the basic column's Column node.
            if (configuredColumn.Is(basicColumnKind, transaction))
            {
                Result = (HeapNode)configuredColumn.GetNode(basicColumnColumnState, transaction);
            } else if (configuredColumn.Is(modifyingColumnKind, transaction))
            {
                TreeNode modifiedColumnNode = (TreeNode)configuredColumn.GetNode(modifiedConfiguredColumnState, transaction);
                Result = getRelatedColumn(modifiedColumnNode, hidingColumnKind, modifyingColumnKind, basicColumnKind, basicColumnColumnState
                    , hiddenDisplayedColumnState, modifiedConfiguredColumnState, transaction);
            } else if (configuredColumn.Is(hidingColumnKind, transaction))
            {
                TreeNode hiddenColumnNode = (TreeNode)configuredColumn.GetNode(hiddenDisplayedColumnState, transaction);
                Result = getRelatedColumn(hiddenColumnNode, hidingColumnKind, modifyingColumnKind, basicColumnKind, basicColumnColumnState
                    , hiddenDisplayedColumnState, modifiedConfiguredColumnState, transaction);
            } else
            {
                // Any other configured-column kind throws, and the exception propagates out of
                // checkColumns.
                throw new NotImplementedException("Unhandled type of ConfiguredColumn");
            }

            return Result;
        }

        internal static TreeNode getPreviousDisplayedColumn(TreeNode configuredColumn, TreeKind hidingColumnKind, TreeKind displayedColumnKind
            , State hiddenDisplayedColumnState, State previousDisplayedColumnState, BaseTransaction transaction)
        {
            if (configuredColumn.Is(displayedColumnKind, transaction))
            {
                // A displayed column yields its Previous target, and checkColumns treats a null
                // result as a column with no predecessor.
                return (TreeNode)configuredColumn.GetNode(previousDisplayedColumnState, transaction);
            }
            else if (configuredColumn.Is(hidingColumnKind, transaction))
            {
                // For a hiding column, the answer is taken from the displayed column it hides.
                return getPreviousDisplayedColumn((TreeNode)configuredColumn.GetNode(hiddenDisplayedColumnState, transaction)
                    , hidingColumnKind, displayedColumnKind, hiddenDisplayedColumnState, previousDisplayedColumnState, transaction);
            }
            else
            {
                // Kinds that are neither displayed nor hiding columns throw here, which also stops
                // checkColumns.
                throw new NotImplementedException("Unhandled type of ConfiguredColumn");
            }

        }

        /// <summary>Cette méthode s'assure que toutes les icônes de la HeapKind Icon sont valides et carrées</summary>
        private Boolean checkIcons()
        {
            Boolean Result = false;

            Kind iconKind = nodeSet.FindKind("Icon", transaction);
            Field imageField = iconKind.Fields["Image", transaction];
            foreach (Node iconNode in iconKind.GetAllNodes(transaction))
            {
                try
                {
                    // The Image value is cast to a byte array; a null value makes the MemoryStream
                    // constructor throw, which lands in the catch below like any parse failure.
                    MemoryStream iconStream = new MemoryStream((Byte[])iconNode.GetValue(imageField, transaction));
                    MultiIcon icon = new MultiIcon(iconStream);
                    // An icon with no entries gets one error. Otherwise each non-square entry gets
                    // its own error, so a 16x24 entry is reported while 16x16 and 32x32 pass.
                    if (icon.iconsInfo.Count == 0)
                    {
                        sendProgressionInformations(ProgressionInformationsEventArgs.Level.Error, String.Format(Resources.CheckerIconEmptyMultiIcon, iconNode.ToString(transaction)));
                        Result = true;
                    } else foreach (MultiIcon.iconEntry iconEntry in icon.iconsInfo)
                    {
                        if (iconEntry.Width != iconEntry.Height)
                        {
                            sendProgressionInformations(ProgressionInformationsEventArgs.Level.Error, String.Format(Resources.CheckerIconNotSquare, iconNode.ToString(transaction), iconEntry.Width, iconEntry.Height));
                            Result = true;
                        }
                    }
                }
                catch (Exception e)
                {
                    // Any exception while reading an icon is reported with its message, and the
                    // loop goes on to the next icon.
                    sendProgressionInformations(ProgressionInformationsEventArgs.Level.Error, String.Format(Resources.CheckerIconNotValid, iconNode.ToString(transaction), e.Message));
                    Result = true;
                }
            }

            return !Result;
        }

        /// <summary>Cette méthode s'assure que le ServiceName de la racine correspond au nom du NodeSet</summary>
        private Boolean checkServiceName()
        {
            Boolean Result = false;

            Field serviceNameField = nodeSet.RootKind.Fields["ServiceName", transaction];
            // String inequality is case-sensitive, so a case difference alone is reported, and a
            // null ServiceName differs from any non-null name.
            if (nodeSet.GetName(transaction) != (String)nodeSet.Root.GetValue(serviceNameField, transaction))
            {
                sendProgressionInformations(ProgressionInformationsEventArgs.Level.Error, String.Format(Resources.CheckerServiceNameDifferentsInNodesAndStructure, nodeSet.Root.GetValue(serviceNameField, transaction), nodeSet.GetName(transaction)));
                Result = true;
            }

            return !Result;
        }

        /// <summary>Cette méthode s'assure qu'il n'y a ni nœuds invalides ni nœuds avec des références invalides</summary>
        private Boolean checkBadNodes()
        {
            Boolean Result = false;

            // Both lists are gathered before reporting, and every entry in each list gets its own
            // message.
            List<NodeGuid> badNodes = nodeSet.FindBadNodes(transaction);
            List<NodeGuid> badReferenceNodes = nodeSet.FindNodesWithBadReferences(transaction);

            foreach (NodeGuid badNode in badNodes)
                sendProgressionInformations(ProgressionInformationsEventArgs.Level.Error, String.Format(Resources.CheckerNodeNoValue, badNode.ToString(transaction)));

            foreach (NodeGuid badReferenceNode in badReferenceNodes)
                sendProgressionInformations(ProgressionInformationsEventArgs.Level.Error, String.Format(Resources.CheckerNodeWithBadReference, badReferenceNode.ToString(transaction)));

            if (badNodes.Count != 0 || badReferenceNodes.Count != 0)
                Result = true;

            return !Result;
        }

        /// <summary>Cette méthode s'assure que les DateTimeField DateOnly et HourOnly ne contiennent pas de valeurs non compatibles</summary>
        private Boolean checkDateTimes()
        {
            Boolean Result = false;

            foreach (Kind kind in nodeSet.GetKinds(transaction))
            {
                foreach (Field field in kind.Fields[transaction])
                {
                    // The DateOnly and HourOnly flags are tested independently, so a field with
                    // both set must satisfy both rules.
                    if (field is DateTimeField)
                    {
                        if (((DateTimeField)field).GetDateOnly(transaction))
                        {
                            foreach (Node node in kind.GetAllNodes(transaction))
                            {
                                DateTime? nodeValue = (DateTime?)node.GetValue(field, transaction);
                                // A DateOnly value must be exactly midnight down to the
                                // millisecond; 00:00:00.001 fails because Millisecond is 1, while
                                // null passes.
                                Boolean isDateOnlyOK = nodeValue == null || (nodeValue.Value.Hour == 0 && nodeValue.Value.Minute == 0 && nodeValue.Value.Second == 0 && nodeValue.Value.Millisecond == 0);
                                if (!isDateOnlyOK)
                                {
                                    sendProgressionInformations(ProgressionInformationsEventArgs.Level.Error, String.Format(Resources.CheckerDateTimeDateOnlyBadValue, node.ToString(transaction), field.ToString(transaction), nodeValue.Value));
                                    Result = true;
                                }
                            }
                        }
                        if (((DateTimeField)field).GetHourOnly(transaction))
                        {
                            foreach (Node node in kind.GetAllNodes(transaction))
                            {
                                DateTime? nodeValue = (DateTime?)node.GetValue(field, transaction);
                                // Null values are skipped for HourOnly, just as they pass for
                                // DateOnly.
                                if (nodeValue == null) continue;
                                // Only the date part is compared with DateTimeField.DefaultDate,
                                // and the time of day is free.
                                Boolean isHourOnlyOK = (nodeValue.Value.Year == DateTimeField.DefaultDate.Year && nodeValue.Value.Month == DateTimeField.DefaultDate.Month && nodeValue.Value.Day == DateTimeField.DefaultDate.Day);
                                if (!isHourOnlyOK)
                                {
                                    sendProgressionInformations(ProgressionInformationsEventArgs.Level.Error, String.Format(Resources.CheckerDateTimeHourOnlyBadValue, node.ToString(transaction), field.ToString(transaction), nodeValue.Value));
                                    Result = true;
                                }
                            }
                        }
                    }
                }
            }

            return !Result;
        }


        /// <summary>Cette méthode s'assurer que les accès ont leur UpperCaseLogin cohérent avec la clé</summary>
        private Boolean checkAccessUpperCaseLogins()
        {
            Boolean Result = false;

            TreeKind accessKind = (TreeKind)nodeSet.FindKind("Access", transaction);
            // When the Access kind has no UpperCaseLogin field, nothing is examined and the check
            // passes.
            Boolean isUpperCaseLoginPresent = accessKind.Fields.Contains("UpperCaseLogin", transaction);
            if (isUpperCaseLoginPresent)
            {

                StringField accessUpperCaseLoginField = (StringField)accessKind.Fields["UpperCaseLogin", transaction];

                foreach (TreeNode accessNode in accessKind.GetAllNodes(transaction))
                {
                    String accessNodeKey = (String)accessNode.GetKey(transaction);
                    String accessUpperCaseLogin = (String)accessNode.GetValue(accessUpperCaseLoginField, transaction);

                    // The key is upper-cased with the invariant culture and compared exactly. For
                    // example, key abc requires ABC, so a stored Abc or a null is reported, and
                    // the message includes the expected value.
                    if (accessNodeKey.ToUpperInvariant() != accessUpperCaseLogin)
                    {
                        sendProgressionInformations(ProgressionInformationsEventArgs.Level.Error, String.Format(Resources.CheckerAccessUpperCaseLoginNotConsistent, accessNodeKey, accessUpperCaseLogin, accessNodeKey.ToUpperInvariant()));
                        Result = true;
                    }
                }
            }

            return !Result;
        }


        /// <summary>Renvoie les ModeKind implémentées liées à la Kind, en parcourant récursivement les ModeKind non implémentées</summary>
        private List<TreeNode> getModeKindNodes(TreeNode kindNode)
        {
            List<TreeNode> Result = new List<TreeNode>();
            // The kinds and field are looked up again on every call, including each recursive one.
            LinkKind linkBetweenAimCoreKind = (LinkKind)nodeSet.FindKind("LinkBetweenModeAndCore", transaction);
            TreeKind kindKind = (TreeKind)nodeSet.FindKind("Kind", transaction);
            TreeKind aimKindKind = (TreeKind)nodeSet.FindKind("ModeKind", transaction);
            Field aimKindImplemented = aimKindKind.Fields["Implemented", transaction];

            // Walks the link nodes whose Core key is this kind node, then takes the ModeKind node
            // at the other end of each link.
            foreach (LinkNode linkNode in kindNode.Children(linkBetweenAimCoreKind.KeyKinds[kindKind, "Core", transaction], transaction))
            {
                TreeNode node = (TreeNode)linkNode.GetNode(linkBetweenAimCoreKind.KeyKinds[aimKindKind, "", transaction], transaction);
                // Implemented mode kinds are kept, and an unimplemented one is replaced by its own
                // linked mode kinds, so every node in the result is implemented.
                if ((bool)node.GetValue(aimKindImplemented, transaction))
                {
                    Result.Add(node);
                } else
                {
                    Result.AddRange(getModeKindNodes(node));
                }
            }

            return Result;
        }

        /// <summary>Renvoie les Kind de base ou implémentées liées à la Kind, en parcourant récursivement les Kind non implémentées</summary>
        private List<TreeNode> getCoreKindNodes(TreeNode kindNode)
        {
            List<TreeNode> Result = new List<TreeNode>();
            LinkKind linkBetweenAimCoreKind = (LinkKind)nodeSet.FindKind("LinkBetweenModeAndCore", transaction);
            TreeKind kindKind = (TreeKind)nodeSet.FindKind("Kind", transaction);
            TreeKind aimKindKind = (TreeKind)nodeSet.FindKind("ModeKind", transaction);
            TreeKind baseKindKind = (TreeKind)nodeSet.FindKind("BaseKind", transaction);
            Field aimKindImplemented = aimKindKind.Fields["Implemented", transaction];

            // A node of BaseKind yields an empty list without looking at any links.
            if (kindNode.Is(baseKindKind, transaction)) return Result;

            // Goes the opposite way from getModeKindNodes: it follows links keyed by this node as
            // the ModeKind and takes the Core-side node of each.
            foreach (LinkNode linkNode in kindNode.Children(linkBetweenAimCoreKind.KeyKinds[aimKindKind, "", transaction], transaction))
            {
                TreeNode node = (TreeNode)linkNode.GetNode(linkBetweenAimCoreKind.KeyKinds[kindKind, "Core", transaction], transaction);
                // Core nodes whose kind is BaseKind, or that are Implemented, are kept; others are
                // expanded recursively, so unimplemented intermediate kinds never appear in the
                // result.
                if (node.GetKind(transaction).Is(baseKindKind, transaction))
                {
                    Result.Add(node);
                } else if ((bool)node.GetValue(aimKindImplemented, transaction))
                {
                    Result.Add(node);
                } else
                {
                    Result.AddRange(getCoreKindNodes(node));
                }
            }

            return Result;
        }

        private void sendProgressionInformations(ProgressionInformationsEventArgs.Level level, String message)
        {
            // Without a subscriber to ProgressionInformationsArrived, the message is dropped.
            if (ProgressionInformationsArrived != null)
                ProgressionInformationsArrived(this, new ProgressionInformationsEventArgs(level, message));
        }
        private void sendProgressionInformations(ProgressionInformationsEventArgs.Level level)
        {
            // Same as the overload above, but with an empty message, for reporting a level alone.
            if (ProgressionInformationsArrived != null)
                ProgressionInformationsArrived(this, new ProgressionInformationsEventArgs(level, ""));
        }
    }
}
