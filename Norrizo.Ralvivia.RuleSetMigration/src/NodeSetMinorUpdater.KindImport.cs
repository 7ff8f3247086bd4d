/*
 * Copies kinds from a source node set into a target node set, together with their fields,
 * triggers, states, key kinds and contributor links. Values are read from source objects and
 * written through targetTransaction into targetNodeSet. importKind chooses a per-type importer
 * from the kind's runtime type. Each importer builds a Base or Mode kind under a code that
 * targetKindCode may rename, then links it to parent, core, key or contributor kinds that must
 * already exist in the target. The shared dictionary maps source kinds to target kinds, so a
 * kind's dependencies must be imported before it; importNodeWithParents enforces that order for
 * nodes by importing missing parents first.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Ralvivia.NodeSetChecker;
using Norrizo.Ralvivia.NodeSetWriter;
using Norrizo.Ralvivia.Internationalization.Properties;
using Norrizo.Tools.Common;
using TreeNode = Norrizo.Ralvivia.Data.TreeNode;


namespace Norrizo.Ralvivia.RuleSetMigration
{
    public partial class NodeSetMinorUpdater : IProgressReporter
    {
        #region Methods

        #region implementation

        // *********************************************************************
        // Go recursively up to find parent kinds
        // *********************************************************************
        private void importNodeWithParents( Node nodeToImport, Dictionary< Node, Node > nodesToImport, Dictionary< Node, Node > importedNodes, Dictionary< Node, Node > failedNodes )
        {
            // Each pass tries the import once, and the loop ends either at break after a success
            // or through an exception. A missing parent sends it round again once that parent has
            // been imported. Example: child C needs parent P and P needs nothing; the first pass
            // throws for P, P is imported recursively, and the second pass imports C.
            while ( true )
            {
                // The child's mapping is added only after importNode returns. Dictionary.Add
                // throws ArgumentException when the same source node is already a key, so a node
                // can be recorded in importedNodes only once.
                try
                {
                    // Try to import the node
                    Node nodeImported = importNode( nodeToImport, nodesToImport, importedNodes );

                    // An exception has been thrown otherwise
                    importedNodes.Add( nodeToImport, nodeImported );

                    break;
                }
                catch ( MissingParentNodeException e )
                {
                    // Verify that this node was not already been tried to be imported
                    if ( !failedNodes.ContainsKey( e.Parent ) )
                    {
                        // The parent node has to be imported before we can link the child
                        // node to it
                        // The node is marked only while its parents are imported, so a parent
                        // chain leading back to it stops instead of recursing without end.
                        failedNodes[nodeToImport] = nodeToImport;
                        // failedNodes holds the nodes whose parent chain is still being imported,
                        // and a reported parent found among them means the chain loops. Example: A
                        // needs B and B needs A. Importing A marks A; importing B then reports A
                        // missing; A is marked, so B's call takes the else branch and rethrows.
                        // The exception then leaves A's call as well, because continue is never
                        // reached.
                        try
                        {
                            // The recursion imports the whole missing chain before the child is
                            // retried. On success the parent is in importedNodes, which is passed
                            // to importNode again on the next pass.
                            importNodeWithParents( e.Parent, nodesToImport, importedNodes, failedNodes );
                        }
                        finally
                        {
                            // The mark is removed in finally, on both success and failure, so it
                            // never outlives this parent import. A node that failed here is
                            // therefore not taken for a cycle when another chain tries it later.
                            failedNodes.Remove( nodeToImport );
                        }

                        // loop again and try to re-import the child node
                        continue;
                    }
                    else
                    {
                        // Loop in a circular dependency, we risk an infinite recursion,
                        // and for now we abort the migration
                        throw;
                    }
                }
            }
        }

        // *********************************************************************
        // Import TreeKind
        // *********************************************************************
        private TreeKind importTreeKind(TreeKind sourceTreeKind, TreeNode kindNode)
        {
            // A base kind is built with KindType.Base over the existing parent and copies only
            // CanBeFrozen. Any other kind is built with KindType.Mode and takes its core kinds.
            // Both paths end by setting the key through setTreeKindKey.
            TreeKind targetTreeKind;

            // Verify that the parent kind exists
            if (!targetNodeSet.ContainsKind( sourceTreeKind.GetParentKind( targetTransaction ).GetCode( targetTransaction ), targetTransaction ))
            {
                // The parent is looked up in the target by the code the source parent reports,
                // with no targetKindCode renaming applied. The check runs before anything is
                // created, so failing it leaves the target set unchanged.
                throw new MissingOrBadParentKindException(sourceTreeKind, sourceTreeKind.GetParentKind(targetTransaction));
            }

            // If the kind is a base kind, we need to modify the existing parent Kind
            if (((Kind)sourceTreeKind).IsBaseKind)
            {
                // Verify that the parent kind has been imported previously
                if (targetNodeSet.FindKind(sourceTreeKind.GetParentKind(targetTransaction).GetCode(targetTransaction), targetTransaction) != null)
                {
                    // Override the base Kind (use the target tree kind's code to keep th same version
                    targetTreeKind = new TreeKind(targetNodeSet, targetTransaction, targetKindCode(((Kind) sourceTreeKind).GetCode(targetTransaction)), KindType.Base);

                    // Set the parent kind
                    targetTreeKind.SetParentKind(targetNodeSet.FindKind(sourceTreeKind.GetParentKind(targetTransaction).GetCode(targetTransaction), targetTransaction), targetTransaction);

                    // A base tree kind gets no core kinds; only its parent link and the
                    // CanBeFrozen flag come from the source.
                    targetTreeKind.SetCanBeFrozen( sourceTreeKind.GetCanBeFrozen( sourceTransaction ), targetTransaction );
                }
                else
                {
                    // Reached only if FindKind returns null for a code that ContainsKind accepted
                    // just above. The same exception type is used as for the earlier check.
                    throw new MissingOrBadParentKindException(sourceTreeKind, sourceTreeKind.GetParentKind(targetTransaction));
                }
            }
            else
            {
                // Create the kind
                targetTreeKind = new TreeKind(targetNodeSet, targetTransaction, targetKindCode(((Kind)sourceTreeKind).GetCode(targetTransaction)), KindType.Mode);

                // Add core kinds
                foreach (Kind sourceKind in ((Kind)sourceTreeKind).GetCoreKinds(targetTransaction))
                {
                    // Core kinds are matched by code in the target set. When the first missing one
                    // is found, the new kind is deleted before MissingOrBadCoreKindException is
                    // thrown, so the caller gets an exception instead of a partly linked kind.
                    if (targetNodeSet.ContainsKind(sourceKind.GetCode(targetTransaction), targetTransaction) )
                    {
                        ((Kind)targetTreeKind).AddCoreKind(targetNodeSet.FindKind(sourceKind.GetCode(targetTransaction), targetTransaction), targetTransaction);
                    }
                    else
                    {
                        // Clean-up the Kind
                        ((Kind)targetTreeKind).Delete(targetTransaction);

                        // Raise an exception
                        throw new MissingOrBadCoreKindException(sourceTreeKind, sourceKind);
                    }
                }
            }

            // Set key
            setTreeKindKey(targetTreeKind, sourceTreeKind);

            // Return the imported kind
            return targetTreeKind;
        }

        // *********************************************************************
        // Import OnlyKind
        // *********************************************************************
        private OnlyKind importOnlyKind( OnlyKind sourceOnlyKind, TreeNode kindNode )
        {
            // Follows the same steps as importTreeKind and adds the only-parent constraints, the
            // mandatory flag and, for base kinds, the modal flag. No key is set here.
            OnlyKind targetOnlyKind;

            // Verify that the parent kind exists
            if ( !targetNodeSet.ContainsKind( sourceOnlyKind.GetParentKind( targetTransaction ).GetCode( targetTransaction ), targetTransaction ) )
            {
                // As for tree kinds, the parent must be present in the target under its source
                // code before anything is created.
                throw new MissingOrBadParentKindException( sourceOnlyKind, sourceOnlyKind.GetParentKind( targetTransaction ) );
            }

            // If the kind is a base kind, we need to modify the existing parent Kind
            if ( ( (Kind) sourceOnlyKind ).IsBaseKind )
            {
                // Verify that the parent kind has been imported previously
                if ( targetNodeSet.FindKind( sourceOnlyKind.GetParentKind( targetTransaction ).GetCode( targetTransaction ), targetTransaction ) != null )
                {
                    // Override the base Kind (use the target tree kind's code to keep th same version
                    targetOnlyKind = new OnlyKind( targetNodeSet, targetTransaction, targetKindCode( ((Kind)sourceOnlyKind).GetCode( targetTransaction ) ), KindType.Base );

                    // Set only parent kind constraints
                    targetOnlyKind.SetParentKind( targetNodeSet.FindKind( sourceOnlyKind.GetParentKind( targetTransaction ).GetCode( targetTransaction ), targetTransaction ), targetTransaction );
                    // The parent found above is placed in a one-element list and given to the
                    // only-parent constraints. After this step the constraint holds just the kind
                    // that is also set as the parent.
                    List< Kind > parentKinds = new List< Kind >();
                    parentKinds.Add( targetNodeSet.FindKind( sourceOnlyKind.GetParentKind( targetTransaction ).GetCode( targetTransaction ), targetTransaction ) );
                    targetOnlyKind.OnlyParentConstraints.SetParentKinds( parentKinds, targetTransaction );

                    // CanBeFrozen is copied only on the base branch, as in importTreeKind.
                    targetOnlyKind.SetCanBeFrozen( sourceOnlyKind.GetCanBeFrozen( sourceTransaction ), targetTransaction );
                }
                else
                {
                    // Reached only when ContainsKind accepted the parent code but FindKind
                    // returned null for it.
                    throw new MissingOrBadParentKindException( sourceOnlyKind, sourceOnlyKind.GetParentKind( targetTransaction ) );
                }
            }
            else
            {
                // Create the kind
                targetOnlyKind = new OnlyKind( targetNodeSet, targetTransaction, targetKindCode( ((Kind)sourceOnlyKind).GetCode( targetTransaction ) ), KindType.Mode );

                // Add core kinds
                foreach ( Kind sourceKind in ((Kind)sourceOnlyKind).GetCoreKinds( targetTransaction ) )
                {
                    // The same core-kind rule as for tree kinds applies: the first missing core
                    // kind deletes the new kind and throws.
                    if ( targetNodeSet.ContainsKind( sourceKind.GetCode( targetTransaction ), targetTransaction ) )
                    {
                        ((Kind)targetOnlyKind).AddCoreKind( targetNodeSet.FindKind( sourceKind.GetCode( targetTransaction ), targetTransaction ), targetTransaction );
                    }
                    else
                    {
                        // Clean-up the Kind
                        ((Kind)targetOnlyKind).Delete(targetTransaction);

                        // Raise an exception
                        throw new MissingOrBadCoreKindException(sourceOnlyKind, sourceKind);
                    }
                }
            }

            // IsMandatory is copied for both base and mode kinds, and only after construction and
            // core-kind linking have succeeded.
            targetOnlyKind.SetIsMandatory( sourceOnlyKind.GetIsMandatory( targetTransaction ), targetTransaction );

            // Only base kinds take the modal flag from the source; on mode kinds no modal value is
            // copied.
            if (((Kind)targetOnlyKind).IsBaseKind)
            {
                // Set modal attributes
                targetOnlyKind.SetIsModal(sourceOnlyKind.GetIsModal(targetTransaction), targetTransaction);
            }

            return targetOnlyKind;
        }

        // *********************************************************************
        // Import HeapKind
        // *********************************************************************
        private HeapKind importHeapKind(HeapKind sourceHeapKind, TreeNode kindNode)
        {
            // Unlike tree and only kinds, a heap kind gets no parent check. Its extra links are
            // contributor kinds, which are linked only after the kind itself exists.
            HeapKind targetHeapKind;

            // If the kind is a base kind, we need to modify the existing parent Kind
            if (((Kind)sourceHeapKind).IsBaseKind)
            {
                // Override the base Kind (use the target tree kind's code to keep th same version
                targetHeapKind = new HeapKind(targetNodeSet, targetTransaction, targetKindCode(((Kind)sourceHeapKind).GetCode(targetTransaction)), KindType.Base);
            }
            else
            {
                // Create the kind
                targetHeapKind = new HeapKind(targetNodeSet, targetTransaction, targetKindCode(((Kind)sourceHeapKind).GetCode(targetTransaction)), KindType.Mode);

                // Add core kinds
                foreach ( Kind sourceKind in ( (Kind)sourceHeapKind ).GetCoreKinds( targetTransaction ) )
                {
                    // Core kinds are matched by code. The first one missing from the target
                    // deletes the new heap kind before the exception is thrown.
                    if ( targetNodeSet.ContainsKind( sourceKind.GetCode( targetTransaction ), targetTransaction ) )
                    {
                        ( (Kind)targetHeapKind ).AddCoreKind( targetNodeSet.FindKind( sourceKind.GetCode( targetTransaction ), targetTransaction ), targetTransaction );
                    }
                    else
                    {
                        // Clean-up the Kind
                        ( (Kind)targetHeapKind ).Delete( targetTransaction );

                        // Raise an exception
                        throw new MissingOrBadCoreKindException( sourceHeapKind, sourceKind );
                    }
                }
            }

            // Set the contributor links
            try
            {
                // A MinorUpdaterException raised while linking contributors deletes the new kind
                // before the exception is passed on. That failure therefore leaves no heap kind
                // carrying only some of its contributors.
                importContributorKinds(targetHeapKind, sourceHeapKind);
            }
            catch (MinorUpdaterException)
            {
                // Clean-up the Kind
                ((Kind)targetHeapKind).Delete(targetTransaction);

                // Re-Throw the exception
                throw;
            }

            return targetHeapKind;
        }

        // *********************************************************************
        // Import LinkKind
        // *********************************************************************
        private LinkKind importLinkKind( LinkKind sourceLinkKind, TreeNode kindNode )
        {
            // Same construction as importHeapKind, except that key kinds are linked instead of
            // contributors. IsImplementable is copied last, and only once the key kinds have
            // succeeded.
            LinkKind targetLinkKind;

            // If the kind is a base kind, we need to modify the existing parent Kind
            if ( ( (Kind) sourceLinkKind ).IsBaseKind )
            {
                // Override the base Kind (use the target tree kind's code to keep th same version
                targetLinkKind = new LinkKind( targetNodeSet, targetTransaction, targetKindCode( ((Kind)sourceLinkKind).GetCode( targetTransaction ) ), KindType.Base );
            }
            else
            {
                // Create the kind
                targetLinkKind = new LinkKind( targetNodeSet, targetTransaction, targetKindCode( ((Kind)sourceLinkKind).GetCode( targetTransaction ) ), KindType.Mode );

                // Add core kinds
                foreach ( Kind sourceKind in ( (Kind)sourceLinkKind ).GetCoreKinds( targetTransaction ) )
                {
                    // Core kinds are matched by code. The first one missing from the target
                    // deletes the new link kind before the exception is thrown.
                    if ( targetNodeSet.ContainsKind( sourceKind.GetCode( targetTransaction ), targetTransaction ) )
                    {
                        ( (Kind)targetLinkKind ).AddCoreKind( targetNodeSet.FindKind( sourceKind.GetCode( targetTransaction ), targetTransaction ), targetTransaction );
                    }
                    else
                    {
                        // Clean-up the Kind
                        ( (Kind)targetLinkKind ).Delete( targetTransaction );

                        // Raise an exception
                        throw new MissingOrBadCoreKindException( sourceLinkKind, sourceKind );
                    }
                }
            }

            // Import key kinds
            try
            {
                // Key kinds need the new link kind as their owner, so they are imported after
                // construction. A MinorUpdaterException deletes the kind before being rethrown.
                importKeyKinds( targetLinkKind, sourceLinkKind );
            }
            catch ( MinorUpdaterException )
            {
                // Clean-up the Kind
                ( (Kind)targetLinkKind ).Delete( targetTransaction );

                // Re-Throw the exception
                throw;
            }

            // Reached only when importKeyKinds returned without throwing, so the flag is never
            // written on a kind that was just deleted.
            targetLinkKind.LinkParentConstraints.SetIsImplementable( sourceLinkKind.LinkParentConstraints.GetIsImplementable( targetTransaction ), targetTransaction );

            return targetLinkKind;
        }

        // *********************************************************************
        // The code a source kind takes in the target: a renaming rule's new code, else its own
        // *********************************************************************
        private string targetKindCode( string code )
        {
            // Scans dictionary.Rules for a KindRenamingRule whose OldCode equals the code under
            // exact string comparison; the first such rule found wins. Example: with a rule
            // OldCode "A", NewCode "B", the code "A" becomes "B", while "C" has no rule and stays
            // "C".
            KindRenamingRule renaming = (KindRenamingRule) dictionary.Rules.Find( rule => rule is KindRenamingRule && ((KindRenamingRule) rule).OldCode == code );
            return renaming != null ? renaming.NewCode : code;
        }

        // *********************************************************************
        // Import Kind
        // *********************************************************************
        private Kind importKind( Kind sourceKind, TreeNode kindNode )
        {
            Kind targetKind;

            // The is tests run in this order, and the first match picks the importer, which
            // matters if one kind type derives from another. setKindAttributes runs only after the
            // chosen importer returns, so a failed import sets nothing.
            if ( sourceKind is TreeKind )
            {
                targetKind = importTreeKind( (TreeKind) sourceKind, kindNode );
            }
            else if ( sourceKind is OnlyKind )
            {
                targetKind = importOnlyKind( (OnlyKind) sourceKind, kindNode );
            }
            else if ( sourceKind is LinkKind )
            {
                targetKind = importLinkKind( (LinkKind) sourceKind, kindNode );
            }
            else if ( sourceKind is HeapKind )
            {
                targetKind = importHeapKind( (HeapKind) sourceKind, kindNode );
            }
            else
            {
                // Should never happen
                throw new NotImplementedException( "The type of the Kind " + sourceKind.GetCode( targetTransaction ) + " is unknown" );
            }

            // Set Kind attributes
            setKindAttributes( targetKind, sourceKind );

            return targetKind;
        }

        /// <summary>
        /// Copies the description, typed-constant generation, plural, lazy loading and
        /// reference-data flags from the source kind. Structural links such as parents, core kinds
        /// and keys are set by the per-type importers, not here.
        /// </summary>
        private void setKindAttributes(Kind targetKind, Kind sourceKind)
        {
            targetKind.SetDescription( sourceKind.GetDescription( sourceTransaction ), targetTransaction );
            targetKind.SetAreTypedConstantsGenerated( sourceKind.GetAreTypedConstantsGenerated( sourceTransaction ), targetTransaction );
            targetKind.SetPlural( sourceKind.GetPlural( sourceTransaction ), targetTransaction );
            targetKind.SetLazyLoading( sourceKind.GetLazyLoading( sourceTransaction ), targetTransaction );
            targetKind.SetIsReferenceData( sourceKind.GetIsReferenceData( sourceTransaction ), targetTransaction );
        }

        /// <summary>
        /// For each source contributor, dictionary supplies the matching target kind. A null result
        /// for a kind recorded as removed produces a warning and the link is skipped; any other
        /// null result throws. A target kind that is already linked is not added again.
        /// </summary>
        private void importContributorKinds(HeapKind targetHeapKind, HeapKind sourceHeapKind)
        {
            // The list is enumerated as it stands in sourceTransaction, so contributors added only
            // in the target are not visited.
            foreach (Kind sourceContributor in sourceHeapKind.GetContributorKinds(sourceTransaction)[sourceTransaction])
            {
                Kind targetContributor = dictionary.GetTargetKind(sourceContributor, sourceTransaction, targetTransaction);
                if (targetContributor == null)
                {
                    // A contributor deliberately removed from the target is only reported, and the
                    // heap kind is imported without that link.
                    if (dictionary.IsRemovedKind(sourceContributor, targetTransaction))
                    {
                        sendProgressionInformations(ProgressionInformationsEventArgs.Level.Warning, string.Format(Resources.MigrationImportingContributorKindFailed, sourceContributor.GetCode(sourceTransaction), ((Kind)targetHeapKind).GetCode(targetTransaction)));
                    }
                    else
                    {
                        // Any other unmapped contributor aborts the import of this heap kind. The
                        // exception goes to importHeapKind, which handles the cleanup.
                        throw new MissingOrBadParentKindException(sourceHeapKind, sourceContributor);
                    }
                }
                else
                if (!targetHeapKind.GetContributorKinds(targetTransaction).Contains(targetContributor, targetTransaction))
                {
                    // The Contains test keeps duplicates out of the contributor list when the same
                    // target kind is reached again, for example on a second pass over an already
                    // linked kind.
                    targetHeapKind.GetContributorKinds(targetTransaction).Add(targetContributor, targetTransaction);
                }                    
            }
        }

        // *********************************************************************
        // Import KeyKinds
        // *********************************************************************
        private void importKeyKinds( LinkKind targetLinkKind, LinkKind sourceLinkKind )
        {
            // For every source key kind, the steps are: confirm that its parenthood kind's source
            // code exists in the target, map that kind through dictionary, reuse or create the
            // target key kind, and then copy its key-kind constraint. Any miss throws and leaves
            // the cleanup to importLinkKind.
            foreach ( KeyKind sourceKeyKind in sourceLinkKind.KeyKinds[sourceTransaction] )
            {
                // Verify that the KeyKind exists in the target NodeSet
                if ( !targetNodeSet.ContainsKind( sourceKeyKind.ParenthoodKind.GetCode( sourceTransaction ), targetTransaction ) )
                {
                    // This shouldn't happen, as deletions are being processed first
                    throw new MissingOrBadParentKindException( sourceLinkKind, sourceKeyKind.ParenthoodKind );
                }

                // The code check above and this mapping must both pass. A code present in the
                // target but absent from the mapping gives MissingOrBadKeyKindException rather
                // than the parent-kind exception.
                Kind parenthoodKind = dictionary.GetTargetKind( sourceKeyKind.ParenthoodKind, sourceTransaction, targetTransaction );
                if ( parenthoodKind == null )
                {
                    // This shouldn't happen, as deletions are being processed first
                    throw new MissingOrBadKeyKindException( targetLinkKind, sourceKeyKind.ParenthoodKind, sourceKeyKind.GetVersion(targetTransaction) );
                }

                KeyKind targetKeyKind;
                // An existing key kind is matched by the mapped parenthood kind and the source
                // version. A match is reused as found, so setKeyKind does not recopy its
                // attributes; only a key kind created by importKeyKind gets them.
                if ( targetLinkKind.KeyKinds.Contains( parenthoodKind, sourceKeyKind.GetVersion(sourceTransaction), targetTransaction ) )
                {
                    // Find the target keykind
                    targetKeyKind = targetLinkKind.KeyKinds[parenthoodKind, sourceKeyKind.GetVersion(sourceTransaction), targetTransaction];
                }
                else
                {
                    // Import KeyKind
                    targetKeyKind = importKeyKind(sourceKeyKind, targetLinkKind);
                }

                // set Key kind constraints
                Data.ListsKind.KeyKindConstraints targetKeyKindConstraints = targetLinkKind.LinkParentConstraints.KeyKindConstraints;
                // The constraint kind is read from the source link kind's constraints for this key
                // kind and mapped through dictionary. Only a mapped target kind is written; no
                // mapping throws.
                Data.ListsKind.KeyKindConstraints sourceKeyKindConstraints = sourceLinkKind.LinkParentConstraints.KeyKindConstraints;
                // The mapping is looked up twice, once to test for null and once to pass the value
                // into SetKeyKindConstraint.
                if (dictionary.GetTargetKind(sourceKeyKindConstraints[sourceKeyKind, sourceTransaction], sourceTransaction, targetTransaction) != null)
                {
                    targetKeyKindConstraints.SetKeyKindConstraint(targetKeyKind, dictionary.GetTargetKind(sourceKeyKindConstraints[sourceKeyKind, sourceTransaction], sourceTransaction, targetTransaction), targetTransaction);
                }
                else
                {
                    // This shouldn't happen, as deletions are being processed first
                    throw new MissingOrBadParentKindException(sourceLinkKind, sourceKeyKindConstraints[sourceKeyKind, sourceTransaction]);
                }
            }
        }

        // *********************************************************************
        // Import KeyKind
        // *********************************************************************
        private KeyKind importKeyKind( KeyKind sourceKeyKind, Kind targetKind )
        {
            // Creates a key kind owned by targetKind, which is cast to LinkKind, pointing at the
            // mapped parenthood kind with the source version. setKeyKind then copies its
            // attributes. An ApplicationException from either step is turned into
            // MissingOrBadKeyKindException, so callers see the same exception type as for the
            // other key-kind failures.
            try
            {
                // Create the KeyKind
                KeyKind targetKeyKind = new KeyKind( (LinkKind) targetKind, 
                    dictionary.GetTargetKind( sourceKeyKind.ParenthoodKind, sourceTransaction, targetTransaction ), 
                    sourceKeyKind.GetVersion( targetTransaction ), targetTransaction );

                setKeyKind(targetKeyKind, sourceKeyKind);

                return targetKeyKind;
            }
            catch ( ApplicationException )
            {
                // Ugly but at least we won't break the whole migration
                throw new MissingOrBadKeyKindException(targetKind, sourceKeyKind.ParenthoodKind, sourceKeyKind.GetVersion(targetTransaction));
            }
        }


        // *********************************************************************
        // Import Fields and Triggers
        // *********************************************************************
        private void importFieldsAndTriggers( Kind targetKind, Kind sourceKind )
        {
            // Import fields
            foreach ( Field sourceField in sourceKind.Fields[sourceTransaction] )
            {
                // Is field already existing?
                if ( !targetKind.Fields.Contains( sourceField.GetCode( sourceTransaction ), targetTransaction ) )
                {
                    // Fields are matched by code only. An existing field with the same code is
                    // left untouched, even if its type or attributes differ from the source.
                    addField( sourceField, targetKind );
                }
            }

            // Import Triggers
            foreach ( Trigger sourceTrigger in sourceKind.Triggers[sourceTransaction] )
            {
                // Is the trigger already existing ?
                if ( !targetKind.Triggers.Contains( sourceTrigger.GetCode( sourceTransaction ), targetTransaction ) )
                {
                    // Triggers are matched by code in the same way, and an existing trigger is
                    // kept as it is.
                    addTrigger( sourceTrigger, targetKind );
                }
            }
        }

        // *********************************************************************
        // Import States
        // *********************************************************************
        private void importStates( Kind targetKind, Kind sourceKind )
        {
            // A state is added only when its state kind's source code exists in the target and no
            // state with the mapped kind and the same version exists yet. A missing state kind
            // produces a warning and no state is added.
            foreach ( State sourceState in sourceKind.States[sourceTransaction] )
            {
                // Existence is tested by the source code, while the duplicate check below uses the
                // dictionary mapping of the same state kind.
                if (targetNodeSet.ContainsKind(sourceState.GetStateKind(sourceTransaction).GetCode(sourceTransaction), targetTransaction))
                {
                    // Is State already existing ?
                    if (!targetKind.States.Contains(dictionary.GetTargetKind(sourceState.GetStateKind(sourceTransaction), sourceTransaction, targetTransaction), sourceState.GetVersion(sourceTransaction), targetTransaction))
                    {
                        // addState runs its own name-uniqueness check and its own mapping check,
                        // so it can still throw here.
                        addState(sourceState, targetKind);
                    }
                }
                else
                {
                    // if not state is not added, it will be removed
                    sendProgressionInformations(ProgressionInformationsEventArgs.Level.Warning, string.Format(Resources.MigrationStateKindIsMissing, sourceState.GetCode(sourceTransaction), targetKind.GetCode(targetTransaction), sourceState.GetStateKind(sourceTransaction).ToString(sourceTransaction)));
                }
            }
        }

        // *********************************************************************
        // Add Field
        // *********************************************************************
        private void addField( Field sourceField, Kind targetKind )
        {
            // Boolean
            if ( sourceField is BoolField )
            {
                // The is tests run in order, and the first matching type decides the branch. Each
                // branch creates a field of that type on targetKind with the source code, copies
                // the common attributes through setAttribute, and then copies the type-specific
                // settings.
                BoolField sourceBoolField = (BoolField) sourceField;
                BoolField targetBoolField = new BoolField( targetKind, targetTransaction, sourceField.GetCode(sourceTransaction) );
                
                setAttribute(targetBoolField, sourceBoolField);
            }

            // TreeRank
            else if ( sourceField is RankField )
            {
                RankField sourceRankField = (RankField) sourceField;
                RankField targetRankField = new RankField( targetKind, targetTransaction, sourceField.GetCode(sourceTransaction));

                setAttribute(targetRankField, sourceRankField);
            }

            // File
            else if ( sourceField is FileField )
            {
                FileField sourceFileField = (FileField) sourceField;
                FileField targetFileField = new FileField( targetKind, targetTransaction, sourceField.GetCode( sourceTransaction ) );

                setAttribute( targetFileField, sourceFileField );

                // The maximum size and the format are copied after the common attributes.
                targetFileField.SetMaxSize( sourceFileField.GetMaxSize( targetTransaction ), targetTransaction );
                targetFileField.SetFormat( sourceFileField.GetFormat( targetTransaction ), targetTransaction );
            }

            // Double
            else if ( sourceField is DoubleField )
            {
                DoubleField sourceDoubleField = (DoubleField) sourceField;
                DoubleField targetDoubleField = new DoubleField( targetKind, targetTransaction, sourceField.GetCode(sourceTransaction));

                setAttribute(targetDoubleField, sourceDoubleField);

                // The lower and upper bounds are copied after setAttribute, in the order minimum
                // then maximum.
                targetDoubleField.SetMinValue( sourceDoubleField.GetMinValue( 
                    targetTransaction), targetTransaction);
                targetDoubleField.SetMaxValue( sourceDoubleField.GetMaxValue( 
                    targetTransaction), targetTransaction);
            }

            else if ( sourceField is DecimalField )
            {
                DecimalField sourceDecimalField = (DecimalField) sourceField;
                DecimalField targetDecimalField = new DecimalField( targetKind, targetTransaction, sourceField.GetCode(sourceTransaction));

                setAttribute(targetDecimalField, sourceDecimalField);
                
                // Decimal fields copy their lower and upper bounds the same way as double fields.
                targetDecimalField.SetMinValue( sourceDecimalField.GetMinValue( 
                    targetTransaction), targetTransaction);
                targetDecimalField.SetMaxValue( sourceDecimalField.GetMaxValue( 
                    targetTransaction), targetTransaction);
            }

            // Integer
            else if ( sourceField is IntField )
            {
                IntField sourceIntField = (IntField) sourceField;
                IntField targetIntField = new IntField( targetKind, targetTransaction, sourceField.GetCode(sourceTransaction));

                setAttribute(targetIntField, sourceIntField);
                
                // Integer bounds are copied the same way, minimum first.
                targetIntField.SetMinValue( sourceIntField.GetMinValue( 
                    targetTransaction), targetTransaction);
                targetIntField.SetMaxValue( sourceIntField.GetMaxValue( 
                    targetTransaction), targetTransaction);
            }

            // String
            else if ( sourceField is StringField )
            {
                StringField sourceStringField = (StringField) sourceField;
                StringField targetStringField = new StringField( targetKind, targetTransaction, sourceField.GetCode(sourceTransaction));

                setAttribute(targetStringField, sourceStringField);

                // The minimum and maximum lengths are copied after the common attributes.
                targetStringField.SetMinLength( sourceStringField.GetMinLength( 
                    sourceTransaction), targetTransaction);
                targetStringField.SetMaxLength( sourceStringField.GetMaxLength( 
                    sourceTransaction), targetTransaction);
            }

            // DateTime
            else if ( sourceField is DateTimeField )
            {
                DateTimeField sourceDateTimeField = (DateTimeField) sourceField;
                // The new date-time field takes the same code as the source field, followed by the
                // common attributes.
                DateTimeField targetDateTimeField = new DateTimeField( targetKind, targetTransaction, sourceField.GetCode(targetTransaction));

                setAttribute(targetDateTimeField, sourceDateTimeField);

                targetDateTimeField.SetMinValue( sourceDateTimeField.GetMinValue( 
                    sourceTransaction), targetTransaction);
                targetDateTimeField.SetMaxValue( sourceDateTimeField.GetMaxValue( 
                    sourceTransaction), targetTransaction);
                // After the bounds, the date-only, hour-only, time-zone-invariant and format
                // settings are copied.
                targetDateTimeField.SetDateOnly( sourceDateTimeField.GetDateOnly( sourceTransaction ), targetTransaction );
                targetDateTimeField.SetHourOnly( sourceDateTimeField.GetHourOnly( sourceTransaction ), targetTransaction );
                targetDateTimeField.SetTimeZoneInvariant( sourceDateTimeField.GetTimeZoneInvariant( sourceTransaction ), targetTransaction );
                targetDateTimeField.SetFormat( sourceDateTimeField.GetFormat( sourceTransaction ), targetTransaction );
            }

            // Not implemented
            else
            {
                // Any field type not listed above stops the import with NotImplementedException,
                // naming the source data type.
                throw new NotImplementedException( "Type of Field '" + sourceField.GetDataType( sourceTransaction ) + "' is not handled" );
            }
        }

        // *********************************************************************
        // Add Trigger
        // *********************************************************************
        private void addTrigger( Trigger sourceTrigger, Kind targetKind )
        {
            // A non-null trigger is recreated on targetKind with the source code, and setProperty
            // then copies its code, description and rank.
            if ( sourceTrigger != null )
            {                
                Trigger targetTrigger = new Trigger( targetKind, targetTransaction, sourceTrigger.GetCode(sourceTransaction));
                setProperty(targetTrigger, sourceTrigger);
            }
            else
            {
                // Not implemented
                throw new NotImplementedException( "Type of Trigger '" + sourceTrigger.GetCode( sourceTransaction ) + "' is unknown" );
            }
        }

        /// <summary>
        /// The state code is checked against the property codes of the related mode kinds before
        /// anything is created. The state kind is then mapped through dictionary, and only a mapped
        /// kind leads to a new State with the source version.
        /// </summary>
        private void addState(State sourceState, Kind targetKind)
        {
            // setting the Check Property Code Uniqueness

            // check if the state's code doesn't conflict with
            // the field name of 'sub' kind of this state's kind
            //           B1
            //     GrandMother (B0)
            //         _/ \_
            //  Mother (B1)    Uncle (B1)
            //       |            |
            //  Daugther (B2)     Cousin (B2)

            // E.g when we want to create a state 'FromTargetKind' to 'Daughter' kind
            // we will also check if 'FromTargetKind' is not conflicting with fields
            // of B1, B2 kind

            if ( !checkPropertyCodeIsUniqueForAllModeKinds( targetKind, sourceState.GetCode( sourceTransaction ) ) )
            {
                // Thrown before any state object exists, so a name clash leaves targetKind
                // unchanged.
                throw new PropertyWithSameNameException( targetKind, sourceState );
            }

            // The variant kind is the target counterpart of the source state's kind. A null result
            // means there is no mapping, which the else branch reports.
            Kind variantKind = dictionary.GetTargetKind(sourceState.GetStateKind(sourceTransaction), sourceTransaction, targetTransaction);

            if (variantKind != null)
            {
                /* Add the state */
                State targetState = new State( targetKind, variantKind, sourceState.GetVersion( sourceTransaction ), targetTransaction );

                // The common attributes are copied first, then the state-only reverse version,
                // delete cascade and inheritance constraint.
                setAttribute( targetState, sourceState );

                targetState.SetReverseVersion( sourceState.GetReverseVersion( sourceTransaction ), targetTransaction );
                targetState.SetDeleteCascade( sourceState.GetDeleteCascade( sourceTransaction ), targetTransaction );
                targetState.SetConstrainedByInheritance(sourceState.GetConstrainedByInheritance(sourceTransaction), targetTransaction);
            }
            else
            {
                // This shouldn't happen, as deletions are being processed first
                throw new MissingOrBadStateKindException(targetKind, sourceState.GetStateKind(targetTransaction));
            }
        }


        // *********************************************************************
        // Set Property
        // *********************************************************************
        /// <summary>
        /// Set atributes of a property (either DataKind's Property or Flux's Communication)
        /// </summary>
        /// <param name="targetProperty"></param>
        /// <param name="sourceProperty"></param>
        private void setProperty(Property targetProperty, Property sourceProperty)
        {
            // Called from addTrigger and setAttribute. The code is written again even though the
            // constructors already received it, followed by the description and rank.
            targetProperty.SetCode( sourceProperty.GetCode( sourceTransaction ), targetTransaction );
            targetProperty.SetDescription( sourceProperty.GetDescription( sourceTransaction ), targetTransaction );
            targetProperty.SetRank( sourceProperty.GetRank( sourceTransaction ), targetTransaction );
        }

        // *********************************************************************
        // Set Attribute
        // *********************************************************************
        private void setAttribute( Norrizo.Ralvivia.Data.Attribute targetAttribute, Norrizo.Ralvivia.Data.Attribute sourceAttribute )
        {
            // Set properties
            setProperty( targetAttribute, sourceAttribute );

            // Set attributes
            targetAttribute.SetDescription( sourceAttribute.GetDescription( sourceTransaction ), targetTransaction );
            // The description was already set by setProperty and is written a second time from the
            // same source value. The null, uniqueness and default-value settings come after it.
            targetAttribute.SetAllowNull( sourceAttribute.GetAllowNull( sourceTransaction ), targetTransaction );
            targetAttribute.SetUniqueInKind( sourceAttribute.GetUniqueInKind( sourceTransaction ), targetTransaction );
            targetAttribute.SetUniqueInParent( sourceAttribute.GetUniqueInParent( sourceTransaction ), targetTransaction );
            targetAttribute.SetDefaultValue( sourceAttribute.GetDefaultValue( sourceTransaction ), targetTransaction );
        }

        // *********************************************************************
        // Set KeyKind
        // *********************************************************************
        private void setKeyKind( KeyKind targetKeyKind, KeyKind sourceKeyKind )
        {
            // Called only from importKeyKind, so key kinds reused in importKeyKinds keep their
            // existing reverse version, description and CanBeFrozen values.
            targetKeyKind.SetReverseVersion( sourceKeyKind.GetReverseVersion( sourceTransaction ), targetTransaction );
            targetKeyKind.SetDescription( sourceKeyKind.GetDescription( sourceTransaction ), targetTransaction );
            targetKeyKind.SetCanBeFrozen( sourceKeyKind.GetCanBeFrozen( sourceTransaction ), targetTransaction );
        }

        // *********************************************************************
        // Set Key
        // *********************************************************************
        private void setKey( Key targetKey, Key sourceKey )
        {
            // Copies the description first and then the code, both read from the source key.
            targetKey.SetDescription( sourceKey.GetDescription( sourceTransaction ), targetTransaction );
            targetKey.SetCode( sourceKey.GetCode( sourceTransaction ), targetTransaction );
        }

        #endregion

        #endregion
    }
}
