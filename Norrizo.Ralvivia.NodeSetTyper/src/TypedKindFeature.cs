/*
 * Abstract base for one feature of a TypedKind, producing its interface member text. Subclasses
 * supply Suffix, the getter and setter needs, and the implementation writer. From these the base
 * builds the description, the structure name, and an interface signature that is a read-only
 * property, a read-write property or a method.
 */
using System;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.NodeSetTyper
{
    abstract class TypedKindFeature
    {
        /// <summary>
        /// When set, NameInSignature switches to AlternativeName, which is Name plus "__" plus
        /// Suffix.
        /// </summary>
        public bool UseSuffix = false;
        public readonly string DataType;
        public readonly string Name;
        public readonly string Plural;
        public readonly string Description;
        public readonly TypedKind Kind;
        public readonly TypedKind Parent;

        public string AlternativeName
        {
            get
            {
                return Name + "__" + Suffix;
            }
        }

        public virtual string NameInSignature
        {
            get
            {
                if (UseSuffix)
                {
                    return AlternativeName;
                }
                return Name;
            }
        }

        public string NameInStructure
        {
            get
            {
                return Kind.Code + "__" + Name;
            }
        }

        public abstract bool NeedsGetter { get; }
        public abstract bool NeedsSetter { get; }
        public abstract string Suffix { get; }
        public abstract void WriteFeatureImplementation(FileWriter writer, string namespacePlusDot);

        protected TypedKindFeature(TypedKind kind, TypedKind parentKind, string dataType, string name, string plural, string description)
        {
            Kind = kind;
            Parent = parentKind;
            DataType = dataType;
            Name = name;
            Plural = plural;
            // Suffix is abstract and is called here, so the subclass override runs before the
            // subclass constructor body and must not depend on fields set there. For example,
            // Suffix "Field", Name "Price" and kind code "Order" give "The Field Price of Order".
            Description = "The " + Suffix + " " + Name + " of " + kind.Code;
            if (!string.IsNullOrEmpty(description))
            {
                Description += System.Environment.NewLine + description;
            }
        }

        public void WriteInInterface(FileWriter writer)
        {
            writer.WriteComment(this.Description);
            writer.WriteLine(getInterfaceSignature());
        }

        protected virtual string getInterfaceSignature()
        {
            string structure;
            // Any other combination, including a setter without a getter, becomes a parameterless
            // method such as "string Price();".
            if (NeedsGetter && !NeedsSetter)
            {
                structure = " { get;}";
            }
            else if (NeedsGetter && NeedsSetter)
            {
                structure = " { get; set;}";
            }
            else
            {
                structure = "();";
            }
            return DataType + " " + NameInSignature + structure;
        }

        /// <summary>
        /// The base throws NotImplementedException, so callers must invoke the constrained writers
        /// only on features whose subclass overrides them.
        /// </summary>
        public virtual void WriteConstrainedImplementation(FileWriter writer, TypedKind constrainedKind, string namespacePlusDot)
        {
            throw new NotImplementedException("Exclusively applicable on relations.");
        }

        public virtual void WriteConstrainedInInterface(FileWriter writer, TypedKind constrainedKind, string namespacePlusDot)
        {
            throw new NotImplementedException("Exclusively applicable on relations.");
        }

        public override string ToString()
        {
            return "Typed" + Suffix + " " + Name;
        }
    }
}
