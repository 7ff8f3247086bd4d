/*
 * Copies the field values of a source node onto a target node during a node-set migration.
 * Constraint violations are resolved where possible by clamping to a bound, truncating, padding
 * with dashes, or renaming the node that holds a unique value, and each resolution is reported as
 * a warning through sendProgressionInformations. The remaining helpers work out sibling import
 * order for ranked nodes, read ranks, and check whether a source node already has a counterpart in
 * the target. They do this by mapping source parents through the shared dictionary, reading with
 * sourceTransaction and writing with targetTransaction.
 */
using System;
using System.Collections.Generic;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;
using System.Reflection;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.Internationalization.Properties;

namespace Norrizo.Ralvivia.RuleSetMigration
{
    public partial class NodeSetMinorUpdater : IProgressReporter
    {
        /// <summary>
        /// Méthode permettant de copier les valeurs des champs d'un noeud source dans le noeud cible.
        /// Si une exception de contrainte est levée lors de la copie d'un champ, le noeud cible est supprimé et une exception est levée,
        /// sauf si le noeud cible doit être conservé : un avertissement est alors envoyé.
        /// </summary>
        private void setNodeFields(Node targetNode, Node sourceNode, bool keepTarget)
        {
            // The field list comes from the target node's kind, so fields that exist only in the
            // source kind are never copied, and every target field is visited even if it has no
            // source counterpart.
            Kind kind = targetNode.GetKind(targetTransaction);
            foreach (Field field in kind.Fields[targetTransaction])
            {
                // The dictionary maps the target field back to its source field. A null result
                // sends the field to the default-value branch below.
                Field sourceField = this.dictionary.GetSourceField(field, this.sourceTransaction, this.targetTransaction);
                try
                {
                    // A value is copied only when there is a source field and either the target
                    // accepts null or the source value is non-null. A null source value for a
                    // non-nullable field therefore falls through to the default-value branch
                    // instead of failing on SetValue.
                    if (sourceField != null &&
                        (field.GetAllowNull(targetTransaction) || sourceNode.GetValue(sourceField, this.sourceTransaction) != null))
                    {
                        // This compares the runtime classes of the two field objects, not their
                        // value types. A field whose class changed between the two rule sets is
                        // skipped with a warning and keeps whatever the target node already holds.
                        if (sourceField.GetType() == field.GetType())
                        {
                            try
                            {
                                // Each catch below handles one constraint type raised by this
                                // SetValue. It replaces the value with one that satisfies the
                                // constraint and writes it again, so only the second write can
                                // leave the handler with an exception.
                                targetNode.SetValue(field, sourceNode.GetValue(sourceField, this.sourceTransaction), this.targetTransaction);
                            }
                            catch (OutOfBoundLowConstraintException e)
                            {
                                // The warning reports both the rejected source value and the bound
                                // that replaces it. For example, a source value of -5 against a
                                // lower bound of 0 is stored as 0.
                                this.sendProgressionInformations(ProgressionInformationsEventArgs.Level.Warning,
                                    string.Format(Resources.MigrationFieldOutOfBoundReplacedWithBound,
                                    targetNode.ToString(targetTransaction), field.ToString(targetTransaction),
                                    sourceNode.GetValue(sourceField, this.sourceTransaction), e.MinValue));
                                // The bound is taken from the exception itself, so this handler
                                // needs no knowledge of the field's declared range.
                                targetNode.SetValue(field, e.MinValue, this.targetTransaction);
                            }
                            catch (OutOfBoundHighConstraintException e)
                            {
                                this.sendProgressionInformations(ProgressionInformationsEventArgs.Level.Warning,
                                    string.Format(Resources.MigrationFieldOutOfBoundReplacedWithBound,
                                    targetNode.ToString(targetTransaction), field.ToString(targetTransaction),
                                    sourceNode.GetValue(sourceField, this.sourceTransaction), e.MaxValue));
                                targetNode.SetValue(field, e.MaxValue, this.targetTransaction);
                            }
                            catch (StringTooLongConstraintException e)
                            {
                                try
                                {
                                    // Keeps the first MaxLength characters of the source string.
                                    // For example, "abcdef" with a MaxLength of 4 becomes "abcd".
                                    string cutOff = ((string)sourceNode.GetValue(sourceField, this.sourceTransaction)).Substring(0, e.MaxLength);
                                    this.sendProgressionInformations(ProgressionInformationsEventArgs.Level.Warning,
                                        string.Format(Resources.MigrationStringFieldTooLongTruncated,
                                        targetNode.ToString(targetTransaction),
                                        field.ToString(targetTransaction),
                                        sourceNode.GetValue(sourceField, this.sourceTransaction), cutOff));
                                    // The truncated string can now collide with another node's
                                    // value on a unique field, which is why this write is wrapped
                                    // in its own NotUniqueConstraintException handler.
                                    targetNode.SetValue(field, cutOff, this.targetTransaction);
                                }
                                catch (NotUniqueConstraintException ee)
                                {
                                    Object guessValue;
                                    // Renames the value held by the conflicting node so that the
                                    // truncated string becomes free for this node.
                                    bool removed = removeUniqueConflict(ee.ConflictingNode, field, targetTransaction, out guessValue);
                                    if (removed)
                                    {
                                        this.sendProgressionInformations(ProgressionInformationsEventArgs.Level.Warning,
                                            string.Format(Resources.MigrationFieldNotUniqueTargetReplaced,
                                            targetNode.ToString(targetTransaction), field.ToString(targetTransaction),
                                            sourceNode.GetValue(sourceField, this.sourceTransaction), guessValue,
                                            ee.ConflictingNode));
                                        // The truncated value is rebuilt from the source and
                                        // written again after the conflicting node has been given
                                        // a new value.
                                        targetNode.SetValue(field, ((string)sourceNode.GetValue(sourceField, this.sourceTransaction)).Substring(0, e.MaxLength), this.targetTransaction);
                                    }
                                    else
                                    {
                                        // When no new value could be assigned, the string-too-long
                                        // exception caught by the enclosing handler is rethrown,
                                        // not the uniqueness exception.
                                        throw e;
                                    }
                                }
                            }
                            catch (StringTooShortConstraintException e)
                            {
                                // The source value is cast to string, so this handler assumes a
                                // string field whose value is non-null.
                                string text = (string)sourceNode.GetValue(sourceField, this.sourceTransaction);
                                // Pads on the right with dashes up to MinLength. For example, "ab"
                                // with a MinLength of 5 becomes "ab---".
                                text += new String('-', e.MinLength - text.Length);
                                this.sendProgressionInformations(ProgressionInformationsEventArgs.Level.Warning,
                                     string.Format(Resources.MigrationStringFieldTooShortExpanded,
                                     targetNode.ToString(targetTransaction), field.ToString(targetTransaction),
                                     sourceNode.GetValue(sourceField, this.sourceTransaction), text));
                                // The warning above shows the original source value next to the
                                // padded text before the padded text is stored.
                                targetNode.SetValue(field, text, this.targetTransaction);
                            }
                            catch (NotUniqueConstraintException e)
                            {
                                // Si, lors de l'actualisation des valeurs dans le noeud, un des champs crée une exception du type NotUniqueConstraintException,
                                // on appelle la méthode removeUniqueConflict qui verra si le champ peut recevoir une valeur unique et dans le cas ou il peut,
                                // on remplace l'ancienne valeur, occasionnant l'éxception, par la valeur source.
                                // Si la valeur unique ne peut pas être trouvée alors on garde l'exception sinon on ne garde pas l'exception
                                //      (le champ a été modifié avec une valeur unique)
                                Object guessValue;
                                // The node that already holds the value gets a new one, so the
                                // source value can be written unchanged to this node.
                                bool removed = removeUniqueConflict(e.ConflictingNode, field, targetTransaction, out guessValue);
                                if (removed)
                                {
                                    this.sendProgressionInformations(ProgressionInformationsEventArgs.Level.Warning,
                                        string.Format(Resources.MigrationFieldNotUniqueTargetReplaced,
                                        targetNode.ToString(targetTransaction), field.ToString(targetTransaction),
                                        sourceNode.GetValue(sourceField, this.sourceTransaction), guessValue,
                                        e.ConflictingNode));
                                    // The source value is written again as it is, since the
                                    // conflict was cleared on the other node and not on this one.
                                    targetNode.SetValue(field, sourceNode.GetValue(sourceField, this.sourceTransaction), this.targetTransaction);
                                }
                                else
                                {
                                    // The original uniqueness exception is rethrown when no free
                                    // value could be found for the conflicting node.
                                    throw e;
                                }
                            }
                        }
                        else
                        {
                            // No conversion is attempted between field classes. The warning names
                            // the field and the source node, and the loop moves on to the next
                            // field.
                            this.sendProgressionInformations(ProgressionInformationsEventArgs.Level.Warning,
                                string.Format(Resources.MigrationFieldTranstypingNotImplemented,
                                field.ToString(targetTransaction),
                                sourceNode.ToString(sourceTransaction)));
                        }
                    }
                    else
                    {
                        // Reached when there is no source field, or when a null source value meets
                        // a non-nullable field. The default value is computed against the writable
                        // target node set using the target parser.
                        object defaultValue = getDefaultValue(this.writableTargetNodeSet, this.targetParser, field);
                        // A null default is written only when the field accepts null. Otherwise
                        // one of the two fallbacks below is used.
                        if (defaultValue != null || field.GetAllowNull(this.targetTransaction))
                        {
                            targetNode.SetValue(field, defaultValue, this.targetTransaction);
                        }
                        else
                        {
                            // Rank fields get rank 1 as a last resort. Every other field type has
                            // no fallback and fails.
                            if (field is RankField)
                            {
                                this.sendProgressionInformations(ProgressionInformationsEventArgs.Level.Warning,
                                    string.Format(Resources.MigrationFieldDefaultRankUsed,
                                    targetNode.ToString(targetTransaction), field.ToString(targetTransaction), 1));
                                targetNode.SetValue(field, 1, this.targetTransaction);
                            }
                            else
                            {
                                // This ConstraintException is thrown inside the try, so the
                                // handler below catches it like any other constraint failure on
                                // this field.
                                throw new ConstraintException("MigrationFieldDefaultValueNotFound", targetNode.ToString(targetTransaction), field.ToString(targetTransaction));
                            }
                        }
                    }
                }
                catch (ConstraintException e)
                {
                    // Only ConstraintException reaches this handler. The keepTarget flag decides
                    // whether one bad field discards the whole node or only produces a warning.
                    if (!keepTarget)
                    {
                        // The cascade delete returns every node it removed. Those nodes are
                        // unregistered from the dictionary and then deleted from the node set, so
                        // no mapping is left pointing at a deleted node.
                        List<Node> importedNodes = targetNode.DeleteCascadeNodes(this.targetTransaction);
                        this.dictionary.UnregisterImportedNodes(importedNodes);
                        this.targetNodeSet.Delete(importedNodes, targetTransaction);
                        // The new exception wraps the source node, the source field, and the
                        // original constraint failure. Fields after this one are not processed.
                        throw new UnableToSetFieldValueException(sourceNode, sourceField, e);
                    }
                    else
                    {
                        // The node is kept with the field left as it was, and processing continues
                        // with the next field.
                        this.sendProgressionInformations(ProgressionInformationsEventArgs.Level.Warning,
                                    string.Format(Resources.MigrationImportingNodesUpdatingFailed,
                                    field.ToString(targetTransaction), sourceNode.ToString(sourceTransaction),
                                    e.Message));
                    }
                }
            }
        }

        /// <summary>
        /// DM-294 : 
        /// Méthode permettant de supprimer les conflits liés aux champs uniques d'un noeud en lui attribuant une valeur unique. Cette méthode renvoie
        ///     --> vrai : la valeur de la propriété connaissant un conflit a été remplacé par une valeur unique sans conflit (unicité respectée)
        ///     --> faux : si la méthode n'a pas pu attribué une valeur unique à la propriété
        /// </summary>
        private bool removeUniqueConflict(Node conflictingNode, Field field, BaseTransaction transaction, out Object guessValue)
        {
            // Stays false for field types other than IntField, RankField and StringField, because
            // those have no branch below and no value is tried.
            bool success = false;

            // The conflicting node's current value is the starting point that each branch avoids.
            Object value = conflictingNode.GetValue(field, transaction);
            guessValue = null;

            if (field is IntField)
            {
                // The first candidate is 0, or 1 when the current value is already 0.
                int guess = ((int)value != 0 ? 0 : 1);

                // The loop ends only when a SetValue call succeeds. Each
                // NotUniqueConstraintException just advances to the next candidate.
                while (success != true)
                {
                    try
                    {
                        conflictingNode.SetValue(field, guess, transaction);
                        success = true;

                        guessValue = guess;
                    }
                    catch (NotUniqueConstraintException e)
                    {
                        // Steps forward by one and skips the current value. For example, with a
                        // value of 3 the candidates are 0, 1, 2, then 4.
                        guess = guess + 1 == (int)value ? guess + 2 : guess + 1;
                    }
                }
            }
            else if (field is RankField)
            {
                // Ranks start at 1, so the first candidate is 1, or 2 when the node already has
                // rank 1.
                int guess = ((int)value == 1 ? 2 : 1);

                while (success != true)
                {
                    try
                    {
                        conflictingNode.SetValue(field, guess, transaction);
                        success = true;

                        guessValue = guess;
                    }
                    catch (NotUniqueConstraintException e)
                    {
                        // Same stepping as for integers. For example, with a value of 2 the
                        // candidates after 1 are 3, 4 and so on.
                        guess = guess + 1 == (int)value ? guess + 2 : guess + 1;
                    }
                }
            }
            else if (field is StringField)
            {
                // String candidates append an underscore and a counter to the current value. For
                // example, "code" becomes "code_1", then "code_2" until one is accepted.
                int suffixNumber = 1;

                while (success != true)
                {
                    try
                    {
                        String guessString = ((String)value + "_" + suffixNumber.ToString());
                        conflictingNode.SetValue(field, guessString, transaction);
                        success = true;

                        guessValue = guessString;
                    }
                    catch (NotUniqueConstraintException e)
                    {
                        suffixNumber++;
                    }
                }
            }

            // When true, guessValue holds the value that was actually written, and callers put it
            // in their warnings.
            return success;
        }

        /// <summary>
        /// Méthode gérant le bon ordre d'import des noeuds dans le cas de noeuds classés.
        /// Recherche s'il y a un noeud frère qui doit être crée avant le noeud source.
        /// </summary>
        /// <param name="nodesToImport">Dictionnaire permettant de rechercher un noeud à importer plus rapidement</param>
        /// <param name="importedNodes">Dictionnaire contenant la liste des noeuds qui ont correctement été importés</param>
        private Node rankedBeforeBrothersRemaining(Node sourceNode, Dictionary<Node, Node> nodesToImport, Dictionary<Node, Node> importedNodes, Dictionary<Node, Node> alreadyPresentNodes)
        {
            // Non-ranked kinds need no ordering and return null straight away.
            if (isRanked(sourceNode.GetKind(sourceTransaction), sourceTransaction))
            {
                // Brothers are the other children of the same parent through the relation that
                // carries the rank. The node itself is excluded by comparing Guids.
                List<Node> brothers = new List<Node>();
                if (sourceNode.GetKind(sourceTransaction) is TreeKind)
                {
                    // For tree kinds, the siblings are the children of the tree parent through the
                    // kind's parent relation.
                    TreeParentRelation relation = ((TreeKind)sourceNode.GetKind(sourceTransaction)).GetParentRelation(sourceTransaction);
                    Node parent = ((TreeNode)sourceNode).GetParent(sourceTransaction);
                    NodeList<TreeNode> children = parent.Children(relation, sourceTransaction);
                    foreach (Node child in children)
                    {
                        if (child.Guid != sourceNode.Guid)
                        {
                            brothers.Add(child);
                        }
                    }

                }
                else if (sourceNode.GetKind(sourceTransaction) is LinkKind)
                {
                    // For link kinds, only the first key kind (index 0) defines the parent whose
                    // children count as siblings.
                    KeyKind keyKind = ((LinkKind)sourceNode.GetKind(sourceTransaction)).KeyKinds[0, sourceTransaction];
                    Node parent = ((LinkNode)sourceNode).GetNode(keyKind, sourceTransaction);
                    NodeList<LinkNode> children = parent.Children(keyKind, sourceTransaction);
                    foreach (Node child in children)
                    {
                        if (child.Guid != sourceNode.Guid)
                        {
                            brothers.Add(child);
                        }
                    }

                }
                else if (sourceNode.GetKind(sourceTransaction) is HeapKind)
                {
                    // For heap kinds, the first state serves as the parent relation. A heap node
                    // without a parent through it has no siblings.
                    State parentRelation = firstState(sourceNode.GetKind(sourceTransaction), sourceTransaction);
                    Node parent = sourceNode.GetNode(parentRelation, sourceTransaction);
                    if (parent != null)
                    {
                        List<Node> children = parent.Children(parentRelation, sourceTransaction);
                        foreach (Node child in children)
                        {
                            if (child.Guid != sourceNode.Guid)
                            {
                                brothers.Add(child);
                            }
                        }
                    }
                }

                // A rank of 1 can have no lower-ranked sibling, so the sibling scan is skipped.
                int rank = getRank(sourceNode, sourceTransaction);
                if (rank == 1)
                {
                    return null;
                }
                foreach (Node brother in brothers)
                {
                    // A sibling counts only if it is still waiting in nodesToImport and is neither
                    // already imported nor already present in the target.
                    if (!importedNodes.ContainsKey(brother) && !alreadyPresentNodes.ContainsKey(brother) && nodesToImport.ContainsKey(brother))
                    {
                        int brotherRank = getRank(brother, sourceTransaction);
                        // The first qualifying sibling with a lower rank is returned, not
                        // necessarily the lowest one. The caller can import it first and ask
                        // again.
                        if (brotherRank < rank)
                        {
                            return brother;
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Méthode permettant de récupérer le rang d'un noeud
        /// </summary>
        private int getRank(Node node, BaseTransaction transaction)
        {
            // Tree kinds whose key is a RankKey store the rank as the node key rather than in a
            // field.
            if (node.GetKind(transaction) is TreeKind && ((TreeKind)node.GetKind(transaction)).GetKey(transaction) is RankKey)
            {
                return (int)((TreeNode)node).GetKey(transaction);
            }
            else
            {
                // For other kinds, the value of the first RankField found is the rank.
                foreach (Field field in node.GetKind(transaction).Fields[transaction])
                {
                    if (field is RankField)
                    {
                        return (int)node.GetValue(field, transaction);
                    }
                }
            }
            // Zero means no rank was found. This never equals a real rank, which starts at 1.
            return 0;
        }

        /// <summary>
        /// Méthode permettant de savoir si un noeud est rangé sur un rang (la méthode regarde
        ///     - si son genre est un noeud d'arbre rangé
        ///     - si son genre est un noeud d'entité rangée avec un champ de rang
        ///     - si son genre est un noeud heap rangé grâce à un champ de rang et qui connaît une relation parent
        /// </summary>
        private bool isRanked(Kind kind, BaseTransaction transaction)
        {
            if (kind is TreeKind && ((TreeKind)kind).GetKey(transaction) is RankKey)
            {
                return true;
            }
            else
            {
                foreach (Field field in kind.Fields[transaction])
                {
                    // Any RankField makes a non-heap kind ranked.
                    if (field is RankField && !(kind is HeapKind))
                    {
                        return true;
                    }
                    else if (field is RankField && kind is HeapKind)
                    {
                        // A heap kind counts as ranked only if it also has a state, because
                        // rankedBeforeBrothersRemaining uses that first state to find the parent.
                        if (firstState(kind, transaction) != null)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Méthode permettant de renvoyer le genre d'entité rangée à laquelle le genre traité appartient.
        /// </summary>
        private Kind getBrotherhoodKind(Kind kind, BaseTransaction transaction)
        {
            // For rank-keyed tree kinds, the result is the base kind, not the kind passed in.
            if (kind is TreeKind && ((TreeKind)kind).GetKey(transaction) is RankKey)
            {
                return kind.GetBaseKind(transaction);
            }
            else
            {
                foreach (Field field in kind.Fields[transaction])
                {
                    if (field is RankField)
                    {
                        // Otherwise the result is the kind that owns the first RankField, as
                        // reported by the field's Kind property.
                        return field.Kind;
                    }
                }
            }
            return null;
        }

        // Cette méthode calcule la première Relation du genre contributeur d'un genre de noeud d'entité
        private State firstState(Kind kind, BaseTransaction transaction)
        {
            // Returns the first element of the enumeration, or null when the kind has no states.
            foreach (State relation in kind.States[transaction])
            {
                return relation;
            }
            return null;
        }

        /// <summary>
        /// Builds a child of the given kind under targetNode and fills each field and each relation
        /// with the value getDefaultValue computes. Any kind that is not a HeapKind is cast to
        /// OnlyKind.
        /// </summary>
        private void insertMissingChild(Node targetNode, Kind addedHeapOrOnlyKind)
        {
            Node child = null;
            if (addedHeapOrOnlyKind is HeapKind)
            {
                child = new HeapNode((HeapKind)addedHeapOrOnlyKind, targetNode, this.targetTransaction);
            }
            else
            {
                child = new OnlyNode((OnlyKind)addedHeapOrOnlyKind, targetNode, this.targetTransaction);
            }
            foreach (Field field in addedHeapOrOnlyKind.Fields[targetTransaction])
            {
                child.SetValue(field, getDefaultValue(this.writableTargetNodeSet, this.targetParser, field), this.targetTransaction);
            }
            foreach (State relation in addedHeapOrOnlyKind.States[targetTransaction])
            {
                // getDefaultValue is also called with a relation here, and its result is cast to
                // Node before being linked through SetNode.
                child.SetNode(relation, (Node)getDefaultValue(this.writableTargetNodeSet, this.targetParser, relation), this.targetTransaction);
            }
        }

        /// <summary>
        /// Méthode parcourant tous les CoreTree-genres présents dans le noeudset afin de vérifier si le CoreTree-genre "kind"
        /// ne porte pas déjà la propriété dont le code est "propertyCode"
        /// </summary>
        /// <param name="kind">généalogie à vérifier</param>
        /// <param name="propertyCode">code de la propriété à vérifier</param>
        private bool checkPropertyCodeIsUniqueForAllModeKinds(Kind kind, String propertyCode)
        {
            // The property code must be free in every mode kind of the given kind. The first
            // failure ends the search.
            List<Kind> allModeKinds = kind.GetAllModeKinds(this.targetTransaction);

            foreach (Kind modeKind in allModeKinds)
            {
                bool result = checkPropertyCodeIsUniqueInKind(modeKind, propertyCode);
                if (result == false)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Méthode parcourant les propriétés d'un CoreTree-genre pour vérifier si un code de propriété est déjà portée par le dit CoreTree-genre
        /// </summary>
        private bool checkPropertyCodeIsUniqueInKind(Kind kind, String propertyCode)
        {
            // The local dictionary holds codes seen so far and hides the class's dictionary field
            // inside this method.
            Dictionary<String, Property> dictionary = new Dictionary<String, Property>();

            foreach (Property property in kind.GetProperties(this.targetTransaction))
            {
                if (!dictionary.ContainsKey(property.GetCode(this.targetTransaction)))
                {
                    dictionary.Add(property.GetCode(this.targetTransaction), property);
                }
                else
                {
                    // A code that appears twice among the kind's own properties makes the check
                    // fail, whatever propertyCode is.
                    return false;
                }
            }

            // Passes only when the properties already present have distinct codes and none of them
            // uses propertyCode.
            if (!dictionary.ContainsKey(propertyCode))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        private bool treeKindAlreadyContainsNode(TreeKind targetTreeKind, TreeNode sourceTreeNode)
        {
            // Reads the key and parent from the source side and hands them to the overload, which
            // does the lookup in the target.
            Object sourceKey = sourceTreeNode.GetKey(this.sourceTransaction);
            Node parent = sourceTreeNode.GetParent(this.sourceTransaction);

            return this.treeKindAlreadyContainsNode(targetTreeKind, sourceKey, parent);
        }

        private bool treeKindAlreadyContainsNode(TreeKind targetTreeKind, Object sourceKey, Node sourceParent)
        {
            // A node without a parent is reported as already present, so roots are never treated
            // as missing.
            if (sourceParent == null)
            {
                return true;
            }
            else
            {
                // The source parent is mapped to its target counterpart. An unmapped parent or a
                // null key gives false.
                Node targetParent = this.dictionary.GetTargetNode(sourceParent, this.sourceTransaction, this.targetTransaction);
                if (targetParent != null && sourceKey != null)
                {
                    // The children are enumerated through the parent relation of the base kind of
                    // targetTreeKind, so siblings of every kind derived from that base are
                    // compared.
                    foreach (TreeNode targetNode in targetParent.Children(((TreeKind)((Kind)targetTreeKind).GetBaseKind(this.targetTransaction)).GetParentRelation(this.targetTransaction), this.targetTransaction))
                    {
                        Object targetKey = targetNode.GetKey(this.targetTransaction);
                        if (targetKey != null)
                        {
                            // Keys are compared with Equals, and only a non-null target key can
                            // match.
                            if (targetKey.Equals(sourceKey))
                            {
                                return true;
                            }
                        }
                    }
                }
                return false;
            }
        }

        private bool onlyKindAlreadyContainsNode(OnlyKind targetOnlyKind, OnlyNode sourceOnlyNode)
        {
            // The only-node's source parent is mapped to the target side.
            Node targetParent = this.dictionary.GetTargetNode(sourceOnlyNode.GetParent(this.sourceTransaction), this.sourceTransaction, this.targetTransaction);
            if (targetParent != null)
            {
                // The node counts as present when the target parent already has a child through
                // this kind's parent relation.
                if (targetParent.Child(targetOnlyKind.GetParentRelation(this.targetTransaction), this.targetTransaction) == null)
                {
                    return false;
                }
                return true;
            }
            return false;
        }

        private bool linkKindAlreadyContainsNode(LinkKind targetLinkKind, LinkNode sourceLinkNode)
        {
            // The array is sized from the source node's parent count and indexed by each key
            // kind's rank minus one. Ranks start at 1, so rank 1 fills slot 0.
            Node[] targetParents = new Node[sourceLinkNode.GetParents(this.sourceTransaction).Count];
            foreach (KeyKind keyKind in sourceLinkNode.GetLinkKind(this.sourceTransaction).KeyKinds[this.sourceTransaction])
            {
                targetParents[keyKind.GetRank(this.sourceTransaction) - 1] = this.dictionary.GetTargetNode(sourceLinkNode.GetParents(this.sourceTransaction)[keyKind.GetRank(this.sourceTransaction) - 1], this.sourceTransaction, this.targetTransaction);
                // If any parent has no target counterpart, the link cannot exist in the target
                // yet.
                if (targetParents[keyKind.GetRank(this.sourceTransaction) - 1] == null)
                {
                    return false;
                }
            }
            // The link is looked up in the target kind by its full ordered parent tuple.
            if (targetLinkKind.GetNode(this.targetTransaction, targetParents) == null)
            {
                return false;
            }
            return true;
        }

        private bool heapKindAlreadyContainsNode(HeapKind targetHeapKind, HeapNode sourceHeapNode)
        {
            // For heap nodes the contributor plays the role of the parent.
            Node targetParent = this.dictionary.GetTargetNode(sourceHeapNode.GetContributor(this.sourceTransaction), this.sourceTransaction, this.targetTransaction);
            if (targetParent != null)
            {
                // If the target parent's kind does not list this heap kind as a child kind, the
                // result is true, so no insertion is attempted.
                if (targetParent.GetKind(this.targetTransaction).ChildHeapKinds.Contains(targetHeapKind, this.targetTransaction))
                {
                    // Otherwise the node is present when the parent already has a child through
                    // the heap kind's contributor kinds.
                    if (targetParent.Child(targetHeapKind.GetContributorKinds(this.targetTransaction), this.targetTransaction) == null)
                    {
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }
                else
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Sums the nodes of every kind in the set whose GetCoreKinds list is empty, for use as a
        /// progress total.
        /// </summary>
        private int getNodesCount(NodeSet nodeSet, BaseTransaction transaction)
        {
            int nodesCount = 0;
            foreach (Kind kind in nodeSet.GetKinds(transaction))
            {
                if (kind.GetCoreKinds(transaction).Count == 0)
                {
                    nodesCount += kind.GetAllNodes(transaction).Count;
                }
            }
            return nodesCount;
        }
    }
}
