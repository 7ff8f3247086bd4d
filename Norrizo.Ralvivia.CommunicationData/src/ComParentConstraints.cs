/*
 * Converts a kind's parent constraints to a transportable form, applies that form back to a kind,
 * and reads or writes it as XML. ToCom dispatches on the concrete constraint type: tree and
 * only-parent constraints give ParenthoodKinds codes, link constraints give KeyKindConstraints,
 * heap constraints add nothing of their own, and each supported type then gets StateConstraints
 * from the child kind's states. SetKind works the other way, clearing the kind's constraints and
 * resolving codes through the kind's NodeSet. The XML element stores counts and a comma-joined
 * code list as attributes, followed by state then key-kind child elements.
 */
using System;
using System.Collections.Generic;
using System.Xml.Schema;
using System.Xml;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.CommunicationData
{
    [Serializable()]
    public class ComParentConstraints
    {
        #region HAS properties
        public ComStateKindConstraint[] StateConstraints;
        public string[] ParenthoodKinds;
        public ComKeyKindConstraint[] KeyKindConstraints;
        #endregion



        #region CONSTRUCTORS
        public ComParentConstraints() { }

        internal ComParentConstraints(XmlReader reader)
        {
            this.ReadXml(reader);
        }

        public static ComParentConstraints ToCom(
            Kind kind, 
            BaseTransaction transaction)
        {
            // A kind with no parent constraints converts to null rather than to an empty object.
            if (kind.ParentConstraints == null)
                return null;

            ComParentConstraints comConstraints = new ComParentConstraints();

            if (kind.ParentConstraints is TreeParentConstraints)
                SetComTreeKind(comConstraints, (TreeParentConstraints)kind.ParentConstraints, transaction);
            else if (kind.ParentConstraints is OnlyParentConstraints)
                SetComOnlyKind(comConstraints, (OnlyParentConstraints)kind.ParentConstraints, transaction);
            else if (kind.ParentConstraints is HeapParentConstraints)
            {
            }
            else if (kind.ParentConstraints is LinkParentConstraints)
                SetComLinkKind(comConstraints, (LinkParentConstraints)kind.ParentConstraints, transaction);
            else
                throw new NotImplementedException(kind.ParentConstraints.GetType().ToString());

            // Runs after the type-specific step for every handled type, heap included, so
            // StateConstraints is always set on a returned object.
            SetComState(comConstraints, kind.ParentConstraints, transaction);

            return comConstraints;
        }

        private static void SetComTreeKind(
            ComParentConstraints comConstraints, 
            TreeParentConstraints parentConstraints, 
            BaseTransaction transaction)
        {
            List<string> parentKindCodes = new List<string>();
            foreach (Kind parentKind in parentConstraints.GetParentKinds(transaction))
            {
                // A single incomplete parent kind aborts the whole conversion with
                // ConstraintException; no partial code list is produced.
                if(!parentKind.GetIsComplete(transaction))
                    throw new ConstraintException("ComNodeSetBadParentConstraints");

                parentKindCodes.Add(parentKind.GetCode(transaction));
            }

            comConstraints.ParenthoodKinds = parentKindCodes.ToArray();
        }

        private static void SetComOnlyKind(
            ComParentConstraints comConstraints,
            OnlyParentConstraints parentConstraints,
            BaseTransaction transaction)
        {
            List<string> parentKindCodes = new List<string>();
            foreach (Kind parentKind in parentConstraints.GetParentKinds(transaction))
            {
                // Same rule as for tree constraints: every parent kind must be complete before its
                // code is sent.
                if (!parentKind.GetIsComplete(transaction))
                    throw new ConstraintException("ComNodeSetBadParentConstraints");

                parentKindCodes.Add(parentKind.GetCode(transaction));
            }

            comConstraints.ParenthoodKinds = parentKindCodes.ToArray();
        }

        private static void SetComLinkKind(
                ComParentConstraints comConstraints, 
                LinkParentConstraints parentConstraints, 
                BaseTransaction transaction)
        {
            List<ComKeyKindConstraint> keyKindConstraintsList = new List<ComKeyKindConstraint>();

            // Key constraints are collected only when the child link kind is a base kind or has
            // core kinds; otherwise KeyKindConstraints becomes an empty array.
            if (parentConstraints.ChildLinkKind.IsBaseKind || parentConstraints.ChildLinkKind.GetCoreKinds(transaction).Count != 0)
            {
                ComKeyKindConstraint comKeyKindConstraint;

                foreach (KeyKind keyKind in parentConstraints.ChildLinkKind.KeyKinds[transaction])
                {
                    comKeyKindConstraint = ComKeyKindConstraint.ToCom(keyKind, parentConstraints.KeyKindConstraints[keyKind, transaction], parentConstraints, transaction);

                    // ToCom may return null for a key kind; such entries are dropped, so the array
                    // can be shorter than the key kind list.
                    if (comKeyKindConstraint != null)
                        keyKindConstraintsList.Add(comKeyKindConstraint);
                }
            }

            comConstraints.KeyKindConstraints = keyKindConstraintsList.ToArray();
        }

        private static void SetComState(ComParentConstraints comConstraints, ParentConstraints parentConstraints, BaseTransaction transaction)
        {
            List<ComStateKindConstraint> stateKindConstraintsList = new List<ComStateKindConstraint>();
            ComStateKindConstraint comStateKindConstraint;

            foreach (State state in parentConstraints.ChildKind.States[transaction])
            {
                comStateKindConstraint = ComStateKindConstraint.ToCom(state, parentConstraints.GetStateParentKinds(state, transaction), transaction);

                // States whose ToCom result is null are left out, so StateConstraints may hold
                // fewer entries than the child kind has states.
                if (comStateKindConstraint != null)
                    stateKindConstraintsList.Add(comStateKindConstraint);
            }

            comConstraints.StateConstraints = stateKindConstraintsList.ToArray();
        }

        /// <summary>
        /// Applique ces contraintes de parenté au kind
        /// </summary>
        public void SetKind(Kind kind, BaseTransaction transaction)
        {
            NodeSet nodeSet = kind.NodeSet;

            // Clearing happens before the type check, so a heap kind, a null array below or an
            // unsupported type all leave the kind with its constraints cleared.
            kind.ParentConstraints.Clear(transaction);

            if (kind.ParentConstraints is TreeParentConstraints)
                SetTreeKind((TreeParentConstraints)kind.ParentConstraints, nodeSet, transaction);
            else if (kind.ParentConstraints is OnlyParentConstraints)
                SetOnlyKind((OnlyParentConstraints)kind.ParentConstraints, nodeSet, transaction);
            else if (kind.ParentConstraints is HeapParentConstraints)
            {
            }
            else if (kind.ParentConstraints is LinkParentConstraints)
                SetLinkKind((LinkKind)kind, (LinkParentConstraints)kind.ParentConstraints, nodeSet, transaction);
            else
                throw new NotImplementedException(kind.ParentConstraints.GetType().ToString());

            // Applied after the type-specific step for every supported constraint type.
            SetStateKind(kind, kind.ParentConstraints, nodeSet, transaction);
        }

        private void SetTreeKind(
                TreeParentConstraints parentConstraints, 
                NodeSet nodeSet, 
                BaseTransaction transaction)
        {
            // A null array leaves the parent kinds as cleared; an empty array still calls
            // SetParentKinds with an empty list.
            if (ParenthoodKinds == null)
                return ;

            List<Kind> parentKinds = new List<Kind>();
            // Codes are resolved in array order through the kind's own NodeSet, so the list passed
            // on keeps that order.
            foreach (string parentKindCode in ParenthoodKinds)
                parentKinds.Add(nodeSet.FindKind(parentKindCode, transaction));

            parentConstraints.SetParentKinds(parentKinds, transaction);
        }

        private void SetOnlyKind(
            OnlyParentConstraints parentConstraints,
            NodeSet nodeSet,
            BaseTransaction transaction)
        {
            if (ParenthoodKinds == null)
                return;

            List<Kind> parentKinds = new List<Kind>();
            foreach (string parentKindCode in ParenthoodKinds)
                parentKinds.Add(nodeSet.FindKind(parentKindCode, transaction));

            parentConstraints.SetParentKinds(parentKinds, transaction);
        }

        private void SetLinkKind(
            LinkKind kind, 
            LinkParentConstraints parentConstraints,
            NodeSet nodeSet,
            BaseTransaction transaction)
        {
            if (KeyKindConstraints == null)
                return ;

            foreach (ComKeyKindConstraint keyConstraints in KeyKindConstraints)
            {
                // The key kind is found in the link kind by the kind resolved from its code
                // together with its version.
                KeyKind keyKind = kind.KeyKinds[nodeSet.FindKind(keyConstraints.KeyKindKindCode, transaction), keyConstraints.KeyKindVersion, transaction];
                Kind parentKind = nodeSet.FindKind(keyConstraints.ParentKind, transaction);

                parentConstraints.KeyKindConstraints.SetKeyKindConstraint(keyKind, parentKind, transaction);
                // Called once per entry on the same constraints object, so with entries marked
                // true then false the value left is false: the last entry decides.
                parentConstraints.SetIsImplementable(keyConstraints.IsImplementable, transaction);
            }
        }

        private void SetStateKind(
            Kind kind,
            ParentConstraints parentConstraints,
            NodeSet nodeSet,
            BaseTransaction transaction)
        {
            if (this.StateConstraints == null)
                return;

            foreach (ComStateKindConstraint stateConstraints in this.StateConstraints)
            {
                List<Kind> parentKinds = new List<Kind>();

                // Codes are resolved to kinds in order for each state before that state's parents
                // are set.
                foreach (var parentKindCode in stateConstraints.ParentKinds)
                    parentKinds.Add(nodeSet.FindKind(parentKindCode, transaction));

                // The state is located in the kind by its state kind code and version, then given
                // the resolved parent kinds.
                parentConstraints.SetStateParents(kind.States[nodeSet.FindKind(stateConstraints.StateKindCode, transaction), stateConstraints.StateVersion, transaction], parentKinds, transaction);
            }
        }
        #endregion



        #region IXMLSERIALIZABLE
        public System.Xml.Schema.XmlSchema GetSchema() { return null; }

        public void ReadXml(XmlReader reader)
        {
            if (reader.MoveToContent() == XmlNodeType.Element && reader.LocalName == "ParentConstraints")
            {
                // int.Parse throws if either count attribute is missing or not a number, so both
                // must be present.
                int statesLength = int.Parse(reader["StateConstraintsLength"]);
                int keysLength = int.Parse(reader["KeyKindConstraintsLength"]);

                // A missing or empty attribute becomes an empty array, not null; "A,B" becomes
                // ["A","B"].
                ParenthoodKinds = string.IsNullOrEmpty(reader["ParenthoodKinds"])
                    ? new string[0]
                    : reader["ParenthoodKinds"].Split(',');

                // Consumes the start tag so the child readers below begin on the first child
                // element.
                reader.ReadStartElement("ParentConstraints");

                StateConstraints = new ComStateKindConstraint[statesLength];
                // Children are read strictly in written order, all state constraints first and
                // then all key kind constraints, with the attribute counts deciding how many of
                // each.
                for (int i = 0; i < statesLength; i++)
                    StateConstraints[i] = new ComStateKindConstraint(reader);

                KeyKindConstraints = new ComKeyKindConstraint[keysLength];
                for (int i = 0; i < keysLength; i++)
                    KeyKindConstraints[i] = new ComKeyKindConstraint(reader);

                reader.MoveToContent();
                // The end tag is consumed only when present, which also covers an element written
                // with no children.
                if (reader.NodeType == XmlNodeType.EndElement && reader.LocalName == "ParentConstraints")
                    reader.Read();
            }
        }

        public void WriteXml(XmlWriter writer)
        {
            writer.WriteStartElement("ParentConstraints");

            // A null array is written as count 0 and is read back as an empty array.
            writer.WriteAttributeString("StateConstraintsLength", StateConstraints == null ? "0" : StateConstraints.Length.ToString());
            writer.WriteAttributeString("KeyKindConstraintsLength", KeyKindConstraints == null ? "0" : KeyKindConstraints.Length.ToString());

            string parenthoodKindCodesList = "";
            if (ParenthoodKinds != null)
            {
                foreach (string parenthoodKindCode in ParenthoodKinds)
                {
                    // A separator is added before each code once the string is non-empty;
                    // ["A","B","C"] gives "A,B,C".
                    if (!string.IsNullOrEmpty(parenthoodKindCodesList))
                        parenthoodKindCodesList += ",";
                    parenthoodKindCodesList += parenthoodKindCode;
                }
            }
            writer.WriteAttributeString("ParenthoodKinds", parenthoodKindCodesList);

            // State constraints are written before key kind constraints, the order ReadXml
            // expects.
            if (StateConstraints != null)
                foreach (var stateConstraints in StateConstraints)
                    stateConstraints.WriteXml(writer);

            if (KeyKindConstraints != null)
                foreach (var keyKindConstraints in KeyKindConstraints)
                    keyKindConstraints.WriteXml(writer);

            writer.WriteEndElement();
        }
        #endregion
    }
}
