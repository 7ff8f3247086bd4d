/*
 * Generates a trigger member for a typed kind: a void method named after the trigger plus "Click"
 * that takes params string arguments. The method forwards those arguments, together with the
 * trigger's structure entry and the service's role node, to Click on the kind's writable node
 * class. The interface signature has the same shape, and no getter or setter is generated.
 */
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.NodeSetTyper
{
    class TypedTrigger : TypedKindFeature
    {
        public TypedTrigger(TypedKind kind, string name, string plural, string description)
            : base(kind, null,"void", name, plural, description)
        {

        }

        public override string NameInSignature
        {
            get
            {
                // For a trigger named "Save" this yields "SaveClick".
                return Name+"Click";
            }
        }

        public override void WriteFeatureImplementation(FileWriter writer, string namespacePlusDot)
        {
            writer.WriteComment(Description);
            using (new MethodBlock(writer,"public",DataType,NameInSignature,"params string[] parameters"))
            {
                // NameInStructure selects the trigger entry on the service's Structure object.
                writer.WriteLine("this." + Kind.GetWritableNodeClass(false) + ".Click(this." + Kind.ServiceVariable + ".Structure." + NameInStructure + ", parameters, this." + Kind.ServiceVariable + ".RoleNode);");
            }
        }

        protected override string getInterfaceSignature()
        {
            string res = "";
            res += DataType + " " + NameInSignature + "(params string[] parameters);";
            return res;
        }
        
        public override bool NeedsGetter
        {
            get { return false; }
        }

        public override bool NeedsSetter
        {
            get { return false; }
        }

        public override string Suffix
        {
            get
            {
                return "Trigger";
            }
        }

    }
}
