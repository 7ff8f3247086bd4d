namespace Norrizo.Ralvivia.RuleSetConstraints {
  using System;
  using Norrizo.Ralvivia.Multithreading;
  using Norrizo.Ralvivia.WritableNodeSet;
  using Data = Norrizo.Ralvivia.Data;
  using NodeSet = Norrizo.Ralvivia.Data.NodeSet;

  /// <summary>
  /// Typed, writable view of the core schema. Each public field wraps one built-in entity kind
  /// found by name in the given node set under one transaction. All of them share the same node
  /// set, writable node set and transaction. The view stays tied to that transaction.
  /// </summary>
  public class WritableRuleSet {
    #region Declaration des noeuds et attributs
    /// <summary>
    /// Sentinelle racine par dfaut du systme.<br />
    /// Elle doit avoir l'identifiant du systme (1).<br />
    /// Elle ne peut avoir aucun frre.<br />
    /// Elle sert de racine l'arbre de travail.
    /// </summary>
    public readonly Root_Kind_ Root;
    /// <summary>
    /// Singleton auquel la cl prive est attach.
    /// </summary>
    public readonly RootPrivate_Kind_ RootPrivate;
    /// <summary>
    /// Cl publique.
    /// </summary>
    public readonly RsaPublicKey_Kind_ RsaPublicKey;
    /// <summary>
    /// Configuration.
    /// </summary>
    public readonly Config_Kind_ Config;
    /// <summary>
    /// Prfixe associ aux modes d'administration.
    /// </summary>
    public readonly ModePrefix_Kind_ ModePrefix;
    /// <summary>
    /// Etat racine par dfaut du systme.<br />
    /// Le lien positif (Children.AddChild) est dconseill (utiliser la place Root).<br />
    /// Les liens ngatifs (Children.AddExistingChild et Children.StealChild) sont interdits.
    /// </summary>
    public readonly iRoot_Kind_ iRoot;
    /// <summary>
    /// Editeur.
    /// </summary>
    public readonly Editor_Kind_ Editor;
    /// <summary>
    /// Proprit.
    /// </summary>
    public readonly iProperty_1_Kind_ iProperty_1;
    /// <summary>
    /// Proprit.
    /// </summary>
    public readonly iProperty_2_Kind_ iProperty_2;
    /// <summary>
    /// Proprit.
    /// </summary>
    public readonly ItokProperty_Field_Kind_ ItokProperty_Field;
    /// <summary>
    /// Editeur d'un attribut.
    /// </summary>
    public readonly AttributeEditor_Kind_ AttributeEditor;
    /// <summary>
    /// Editeur d'un dclencheur.
    /// </summary>
    public readonly TriggerEditor_Kind_ TriggerEditor;
    /// <summary>
    /// Editeur d'un tat.
    /// </summary>
    public readonly StateEditor_Kind_ StateEditor;
    /// <summary>
    /// Editeur d'un champs.
    /// </summary>
    public readonly FieldEditor_Kind_ FieldEditor;
    /// <summary>
    /// Editeur d'un champ alphanumrique.
    /// </summary>
    public readonly StringFieldEditor_Kind_ StringFieldEditor;
    /// <summary>
    /// Editeur d'un champ logique.
    /// </summary>
    public readonly BoolFieldEditor_Kind_ BoolFieldEditor;
    /// <summary>
    /// Editeur d'un champ entier.
    /// </summary>
    public readonly IntFieldEditor_Kind_ IntFieldEditor;
    /// <summary>
    /// Editeur d'un champ nombre  virgule flottante.
    /// </summary>
    public readonly DoubleFieldEditor_Kind_ DoubleFieldEditor;
    /// <summary>
    /// Editeur d'un champ nombre  virgule fixe.
    /// </summary>
    public readonly DecimalFieldEditor_Kind_ DecimalFieldEditor;
    /// <summary>
    /// Editeur d'un champ de date et d'heure.
    /// </summary>
    public readonly DateTimeFieldEditor_Kind_ DateTimeFieldEditor;
    /// <summary>
    /// Editeur d'un champ de rang.
    /// </summary>
    public readonly RankFieldEditor_Kind_ RankFieldEditor;
    /// <summary>
    /// Editeur d'un champs d'icne.
    /// </summary>
    public readonly IconFieldEditor_Kind_ IconFieldEditor;
    /// <summary>
    /// Editeur d'un champs d'image.
    /// </summary>
    public readonly ImageFieldEditor_Kind_ ImageFieldEditor;
    /// <summary>
    /// Fitrage d'une adresse IP.
    /// </summary>
    public readonly IpFiltering_Kind_ IpFiltering;
    /// <summary>
    /// Une adresse IP.
    /// </summary>
    public readonly Ip_Kind_ Ip;
    /// <summary>
    /// Une adresse IP.
    /// </summary>
    public readonly iIp_1_Kind_ iIp_1;
    /// <summary>
    /// Une adresse IP.
    /// </summary>
    public readonly IpAddress_Kind_ IpAddress;
    /// <summary>
    /// Une IP comprise dans la plage comprise entre First et Last.
    /// </summary>
    public readonly IpRange_Kind_ IpRange;
    /// <summary>
    /// Les adresses ayant la forme Network + X.X.X.X / Mask.
    /// </summary>
    public readonly IpSubnet_Kind_ IpSubnet;
    /// <summary>
    /// Accs.
    /// </summary>
    public readonly Access_Kind_ Access;
    /// <summary>
    /// Alignement du texte.
    /// </summary>
    public readonly TextAlignment_Kind_ TextAlignment;
    /// <summary>
    /// Style d'une police de caractres.
    /// </summary>
    public readonly FontStyle_Kind_ FontStyle;
    /// <summary>
    /// Famille d'une police de caractres.
    /// </summary>
    public readonly FontFamily_Kind_ FontFamily;
    /// <summary>
    /// Couleur.
    /// </summary>
    public readonly Color_Kind_ Color;
    /// <summary>
    /// Style d'une image de fond.
    /// </summary>
    public readonly ImageLayout_Kind_ ImageLayout;
    /// <summary>
    /// Taille d'une icne.
    /// </summary>
    public readonly IconSize_Kind_ IconSize;
    /// <summary>
    /// Une icne.
    /// </summary>
    public readonly Icon_Kind_ Icon;
    /// <summary>
    /// Thme.
    /// </summary>
    public readonly Theme_Kind_ Theme;
    /// <summary>
    /// Rle d'un utilisateur.
    /// </summary>
    public readonly Role_Kind_ Role;
    /// <summary>
    /// Le rle des administrateurs.
    /// </summary>
    public readonly Administrator_Kind_ Administrator;
    /// <summary>
    /// Le rle des architectes d'application.
    /// </summary>
    public readonly AppliArchitect_Kind_ AppliArchitect;
    /// <summary>
    /// Le rle des super utilisateurs.
    /// </summary>
    public readonly DataSupervisor_Kind_ DataSupervisor;
    /// <summary>
    /// Priorit des configurations.
    /// </summary>
    public readonly ConfigPriority_Kind_ ConfigPriority;
    /// <summary>
    /// Lien entre l'accs et une de ses association avec un rle (Logged).
    /// </summary>
    public readonly LinkBetweenAccessAndRole_Kind_ LinkBetweenAccessAndRole;
    /// <summary>
    /// Style de texte.
    /// </summary>
    public readonly TextStyle_Kind_ TextStyle;
    /// <summary>
    /// Filtre associ  une icne.
    /// </summary>
    public readonly IconFilter_Kind_ IconFilter;
    /// <summary>
    /// Association d'une icne et d'un filtre d'icne.
    /// </summary>
    public readonly IconFiltering_Kind_ IconFiltering;
    /// <summary>
    /// Mode d'attentes.
    /// </summary>
    public readonly LazyLoading_Kind_ LazyLoading;
    /// <summary>
    /// Mode de stockage.
    /// </summary>
    public readonly StorageMode_Kind_ StorageMode;
    /// <summary>
    /// Mode de migration.
    /// </summary>
    public readonly MigrationBehaviour_Kind_ MigrationBehaviour;
    /// <summary>
    /// Prcision de la date d'un arbre de type date et heure.
    /// </summary>
    public readonly DateTimeTreeKindAccuracy_Kind_ DateTimeTreeKindAccuracy;
    /// <summary>
    /// Type d'entit.
    /// </summary>
    public readonly Kind_Kind_ Kind;
    /// <summary>
    /// Type d'entit.
    /// </summary>
    public readonly iKind_1_1_Kind_ iKind_1_1;
    /// <summary>
    /// Type d'entit.
    /// </summary>
    public readonly iKind_1_2_Kind_ iKind_1_2;
    /// <summary>
    /// Type d'entit.
    /// </summary>
    public readonly iKind_1_3_Kind_ iKind_1_3;
    /// <summary>
    /// Type d'entit.
    /// </summary>
    public readonly iKind_2_1_Kind_ iKind_2_1;
    /// <summary>
    /// Arbre  parent unique.
    /// </summary>
    public readonly MonoParentKind_Kind_ MonoParentKind;
    /// <summary>
    /// Entit de liaison.
    /// </summary>
    public readonly LinkKind_Kind_ LinkKind;
    /// <summary>
    /// Entit ordonne.
    /// </summary>
    public readonly HeapKind_Kind_ HeapKind;
    /// <summary>
    /// Entit hirarchise.
    /// </summary>
    public readonly TreeKind_Kind_ TreeKind;
    /// <summary>
    /// Entit unique.
    /// </summary>
    public readonly OnlyKind_Kind_ OnlyKind;
    /// <summary>
    /// Entit caractrise par une clef alphanumrique.
    /// </summary>
    public readonly StringTreeKind_Kind_ StringTreeKind;
    /// <summary>
    /// Entit caractrise par une clef entire.
    /// </summary>
    public readonly IntTreeKind_Kind_ IntTreeKind;
    /// <summary>
    /// Entit caractrise par une clef reprsentant un rang.
    /// </summary>
    public readonly RankTreeKind_Kind_ RankTreeKind;
    /// <summary>
    /// Entit caractrise par une clef autoincrmente.
    /// </summary>
    public readonly AutoIncrementTreeKind_Kind_ AutoIncrementTreeKind;
    /// <summary>
    /// Entit caractrise par une clef de nombre  virgule fixe.
    /// </summary>
    public readonly DecimalTreeKind_Kind_ DecimalTreeKind;
    /// <summary>
    /// Entit caractrise par une clef de date et d'heure.
    /// </summary>
    public readonly DateTimeTreeKind_Kind_ DateTimeTreeKind;
    /// <summary>
    /// Entit obligatoire.
    /// </summary>
    public readonly MandatoryOnlyKind_Kind_ MandatoryOnlyKind;
    /// <summary>
    /// Entit optionnelle.
    /// </summary>
    public readonly OptionalOnlyKind_Kind_ OptionalOnlyKind;
    /// <summary>
    /// Mode d'un type simple.
    /// </summary>
    public readonly BaseKind_Kind_ BaseKind;
    /// <summary>
    /// Mode d'un arbre  parent unique.
    /// </summary>
    public readonly ModeKind_Kind_ ModeKind;
    /// <summary>
    /// Arbre  parent unique.
    /// </summary>
    public readonly BaseMonoParentKind_Kind_ BaseMonoParentKind;
    /// <summary>
    /// Entit de liaison.
    /// </summary>
    public readonly BaseLinkKind_Kind_ BaseLinkKind;
    /// <summary>
    /// Entit ordonne.
    /// </summary>
    public readonly BaseHeapKind_Kind_ BaseHeapKind;
    /// <summary>
    /// Entit hirarchise.
    /// </summary>
    public readonly BaseTreeKind_Kind_ BaseTreeKind;
    /// <summary>
    /// Entit unique.
    /// </summary>
    public readonly BaseOnlyKind_Kind_ BaseOnlyKind;
    /// <summary>
    /// Entit caractrise par une clef alphanumrique.
    /// </summary>
    public readonly BaseStringTreeKind_Kind_ BaseStringTreeKind;
    /// <summary>
    /// Entit caractrise par une clef entire.
    /// </summary>
    public readonly BaseIntTreeKind_Kind_ BaseIntTreeKind;
    /// <summary>
    /// Entit caractrise par une clef reprsentant un rang.
    /// </summary>
    public readonly BaseRankTreeKind_Kind_ BaseRankTreeKind;
    /// <summary>
    /// Entit caractrise par une clef autoincrmente.
    /// </summary>
    public readonly BaseAutoIncrementTreeKind_Kind_ BaseAutoIncrementTreeKind;
    /// <summary>
    /// Entit caractrise par une clef de nombre  virgule fixe.
    /// </summary>
    public readonly BaseDecimalTreeKind_Kind_ BaseDecimalTreeKind;
    /// <summary>
    /// Entit caractrise par une clef de date et d'heure.
    /// </summary>
    public readonly BaseDateTimeTreeKind_Kind_ BaseDateTimeTreeKind;
    /// <summary>
    /// Entit obligatoire.
    /// </summary>
    public readonly BaseMandatoryOnlyKind_Kind_ BaseMandatoryOnlyKind;
    /// <summary>
    /// Entit optionnelle.
    /// </summary>
    public readonly BaseOptionalOnlyKind_Kind_ BaseOptionalOnlyKind;
    /// <summary>
    /// Entit  parent unique.
    /// </summary>
    public readonly ModeMonoParentKind_Kind_ ModeMonoParentKind;
    /// <summary>
    /// Entit de liaison.
    /// </summary>
    public readonly ModeLinkKind_Kind_ ModeLinkKind;
    /// <summary>
    /// Entit hirarchise.
    /// </summary>
    public readonly ModeTreeKind_Kind_ ModeTreeKind;
    /// <summary>
    /// Entit unique.
    /// </summary>
    public readonly ModeOnlyKind_Kind_ ModeOnlyKind;
    /// <summary>
    /// Entit obligatoire.
    /// </summary>
    public readonly ModeMandatoryOnlyKind_Kind_ ModeMandatoryOnlyKind;
    /// <summary>
    /// Entit optionnelle.
    /// </summary>
    public readonly ModeOptionalOnlyKind_Kind_ ModeOptionalOnlyKind;
    /// <summary>
    /// Proprits des cls autoincrmentes.
    /// </summary>
    public readonly AutoIncrementTreeKeyProperties_Kind_ AutoIncrementTreeKeyProperties;
    /// <summary>
    /// Couche d'hritage.
    /// </summary>
    public readonly InheritanceLayer_Kind_ InheritanceLayer;
    /// <summary>
    /// Classe de Dseta.
    /// </summary>
    public readonly DsetaClass_Kind_ DsetaClass;
    /// <summary>
    /// Filtre associ  une classe de Dseta.
    /// </summary>
    public readonly DsetaClassFilter_Kind_ DsetaClassFilter;
    /// <summary>
    /// Association entre une classe de Dseta et un filtre de classe de Dseta.
    /// </summary>
    public readonly DsetaClassFiltering_Kind_ DsetaClassFiltering;
    /// <summary>
    /// Contrainte du type de la cl indique de l'entit  la faon dont elle se comporte en tant que skelette.
    /// </summary>
    public readonly KeyKind_Kind_ KeyKind;
    /// <summary>
    /// Lien de contribution.
    /// </summary>
    public readonly ContributionLink_Kind_ ContributionLink;
    /// <summary>
    /// Lien entre un mode et une entit fondamentale.
    /// </summary>
    public readonly LinkBetweenModeAndCore_Kind_ LinkBetweenModeAndCore;
    /// <summary>
    /// Lien entre un mode et une entit fondamentale.
    /// </summary>
    public readonly LinkBetweenModeAndCore_Tree_Tree_Kind_ LinkBetweenModeAndCore_Tree_Tree;
    /// <summary>
    /// Lien entre un mode et une entit fondamentale.
    /// </summary>
    public readonly LinkBetweenModeAndCore_MandatoryOnly_MandatoryOnly_Kind_ LinkBetweenModeAndCore_MandatoryOnly_MandatoryOnly;
    /// <summary>
    /// Lien entre un mode et une entit fondamentale.
    /// </summary>
    public readonly LinkBetweenModeAndCore_OptionalOnly_OptionalOnly_Kind_ LinkBetweenModeAndCore_OptionalOnly_OptionalOnly;
    /// <summary>
    /// Lien entre un mode et une entit fondamentale.
    /// </summary>
    public readonly LinkBetweenModeAndCore_Link_Link_Kind_ LinkBetweenModeAndCore_Link_Link;
    /// <summary>
    /// Application d'un hritage.
    /// </summary>
    public readonly ApplyingOfInheritance_Kind_ ApplyingOfInheritance;
    /// <summary>
    /// Application d'un hritage.
    /// </summary>
    public readonly ApplyingOfInheritance_Tree_Kind_ ApplyingOfInheritance_Tree;
    /// <summary>
    /// Application d'un hritage.
    /// </summary>
    public readonly ApplyingOfInheritance_MandatoryOnly_Kind_ ApplyingOfInheritance_MandatoryOnly;
    /// <summary>
    /// Application d'un hritage.
    /// </summary>
    public readonly ApplyingOfInheritance_OptionalOnly_Kind_ ApplyingOfInheritance_OptionalOnly;
    /// <summary>
    /// Mode d'une entit  parent unique.
    /// </summary>
    public readonly ModeGenesis_Kind_ ModeGenesis;
    /// <summary>
    /// Mode d'une entit  parent unique.
    /// </summary>
    public readonly ModeGenesis_Tree_Tree_Kind_ ModeGenesis_Tree_Tree;
    /// <summary>
    /// Mode d'une entit  parent unique.
    /// </summary>
    public readonly ModeGenesis_MandatoryOnly_MandatoryOnly_Kind_ ModeGenesis_MandatoryOnly_MandatoryOnly;
    /// <summary>
    /// Mode d'une entit  parent unique.
    /// </summary>
    public readonly ModeGenesis_OptionalOnly_OptionalOnly_Kind_ ModeGenesis_OptionalOnly_OptionalOnly;
    /// <summary>
    /// Contrainte d'une liaison entre un mode et un type d'entit.
    /// </summary>
    public readonly KeyKindConstraint_Kind_ KeyKindConstraint;
    /// <summary>
    /// Groupe de proprit.
    /// </summary>
    public readonly PropertyGroup_Kind_ PropertyGroup;
    /// <summary>
    /// Une proprit d'un type d'entit.
    /// </summary>
    public readonly DataType_Kind_ DataType;
    /// <summary>
    /// Une proprit d'un type d'entit.
    /// </summary>
    public readonly Property_Kind_ Property;
    /// <summary>
    /// Une proprit d'un type d'entit.
    /// </summary>
    public readonly Attribute_Kind_ Attribute;
    /// <summary>
    /// Une proprit d'un type d'entit.
    /// </summary>
    public readonly Trigger_Kind_ Trigger;
    /// <summary>
    /// Une proprit d'un type d'entit.
    /// </summary>
    public readonly Field_Kind_ Field;
    /// <summary>
    /// Une proprit d'un type d'entit.
    /// </summary>
    public readonly State_Kind_ State;
    /// <summary>
    /// Champ alphanumrique.
    /// </summary>
    public readonly StringField_Kind_ StringField;
    /// <summary>
    /// Champ logique.
    /// </summary>
    public readonly BoolField_Kind_ BoolField;
    /// <summary>
    /// Champ entier.
    /// </summary>
    public readonly IntField_Kind_ IntField;
    /// <summary>
    /// Champ nombre  virgule flottante.
    /// </summary>
    public readonly DoubleField_Kind_ DoubleField;
    /// <summary>
    /// Champ nombre  virgule fixe.
    /// </summary>
    public readonly DecimalField_Kind_ DecimalField;
    /// <summary>
    /// Champ de date et d'heure.
    /// </summary>
    public readonly DateTimeField_Kind_ DateTimeField;
    /// <summary>
    /// Champ de rang.
    /// </summary>
    public readonly RankField_Kind_ RankField;
    /// <summary>
    /// Champ d'icne.
    /// </summary>
    public readonly IconField_Kind_ IconField;
    /// <summary>
    /// Champ d'image.
    /// </summary>
    public readonly ImageField_Kind_ ImageField;
    /// <summary>
    /// Expression d'obtention.
    /// </summary>
    public readonly GetterExpression_Kind_ GetterExpression;
    /// <summary>
    /// Expression d'obtention de noeuds.<br />
    ///  Toutes les branches de l'expression doivent renvoyer une normale d'un type avec lequel partage le mme type d'entit.
    /// </summary>
    public readonly NodeGetter_Kind_ NodeGetter;
    /// <summary>
    /// Expression d'obtention d'un type de donnes.<br />
    ///  Toutes les branches de l'expression doivent renvoyer un type de normale (pour la visibilit).
    /// </summary>
    public readonly DataTypeGetter_Kind_ DataTypeGetter;
    /// <summary>
    /// En bas de la hirarchie d'obtention des formules.<br />
    ///  Calcule une position dans la profondeur de la hirarchie d'un type d'entit.
    /// </summary>
    public readonly SingleNodeGetter_Kind_ SingleNodeGetter;
    /// <summary>
    /// En bas de la hirarchie d'obtention des formules.<br />
    ///  Calcule une position dans la largeur de la hirarchie d'un type d'entit.
    /// </summary>
    public readonly NodeListGetter_Kind_ NodeListGetter;
    /// <summary>
    /// Coordonnes d'une compagnie proposant des services.
    /// </summary>
    public readonly ServiceInformation_Kind_ ServiceInformation;
    /// <summary>
    /// Administrateur de module d'extension.
    /// </summary>
    public readonly AddOnManager_Kind_ AddOnManager;
    /// <summary>
    /// Module d'extension priv.
    /// </summary>
    public readonly ServerAddOn_Kind_ ServerAddOn;
    /// <summary>
    /// Module d'extension public.
    /// </summary>
    public readonly ClientAddOn_Kind_ ClientAddOn;
    /// <summary>
    /// Association entre un module d'extension public et un type d'entit de Dseta.
    /// </summary>
    public readonly ClientAddOnRoleKind_Kind_ ClientAddOnRoleKind;
    /// <summary>
    /// Extension de Dseta.
    /// </summary>
    public readonly PlugIn_Kind_ PlugIn;
    /// <summary>
    /// Association entre un module d'extension et un type d'entit.
    /// </summary>
    public readonly PlugInRoleKind_Kind_ PlugInRoleKind;
    /// <summary>
    /// Association entre une racine et un type d'entit.
    /// </summary>
    public readonly PublicRoleKind_Kind_ PublicRoleKind;
    /// <summary>
    /// Serveur Web.
    /// </summary>
    public readonly WebServer_Kind_ WebServer;
    #endregion

    #region Fonctions d'accs au schma
    /// <summary>
    /// Builds every kind wrapper in declaration order. A kind without a try block is required: any
    /// exception from its lookup, cast or key binding escapes, and no instance is returned. Only
    /// the kinds wrapped in a bare catch may be missing from the schema. Those fields stay null, so
    /// callers must test them before use.
    /// </summary>
    public WritableRuleSet(NodeSet nodeSet, WritableNodeSet writableNodeSet, BaseTransaction transaction) {
      Root = new Root_Kind_(nodeSet, writableNodeSet, transaction);
      RootPrivate = new RootPrivate_Kind_(nodeSet, writableNodeSet, transaction);
      RsaPublicKey = new RsaPublicKey_Kind_(nodeSet, writableNodeSet, transaction);
      Config = new Config_Kind_(nodeSet, writableNodeSet, transaction);
      ModePrefix = new ModePrefix_Kind_(nodeSet, writableNodeSet, transaction);
      iRoot = new iRoot_Kind_(nodeSet, writableNodeSet, transaction);
      Editor = new Editor_Kind_(nodeSet, writableNodeSet, transaction);
      iProperty_1 = new iProperty_1_Kind_(nodeSet, writableNodeSet, transaction);
      iProperty_2 = new iProperty_2_Kind_(nodeSet, writableNodeSet, transaction);
      ItokProperty_Field = new ItokProperty_Field_Kind_(nodeSet, writableNodeSet, transaction);
      AttributeEditor = new AttributeEditor_Kind_(nodeSet, writableNodeSet, transaction);
      TriggerEditor = new TriggerEditor_Kind_(nodeSet, writableNodeSet, transaction);
      StateEditor = new StateEditor_Kind_(nodeSet, writableNodeSet, transaction);
      FieldEditor = new FieldEditor_Kind_(nodeSet, writableNodeSet, transaction);
      StringFieldEditor = new StringFieldEditor_Kind_(nodeSet, writableNodeSet, transaction);
      BoolFieldEditor = new BoolFieldEditor_Kind_(nodeSet, writableNodeSet, transaction);
      IntFieldEditor = new IntFieldEditor_Kind_(nodeSet, writableNodeSet, transaction);
      DoubleFieldEditor = new DoubleFieldEditor_Kind_(nodeSet, writableNodeSet, transaction);
      DecimalFieldEditor = new DecimalFieldEditor_Kind_(nodeSet, writableNodeSet, transaction);
      DateTimeFieldEditor = new DateTimeFieldEditor_Kind_(nodeSet, writableNodeSet, transaction);
      RankFieldEditor = new RankFieldEditor_Kind_(nodeSet, writableNodeSet, transaction);
      IconFieldEditor = new IconFieldEditor_Kind_(nodeSet, writableNodeSet, transaction);
      ImageFieldEditor = new ImageFieldEditor_Kind_(nodeSet, writableNodeSet, transaction);
      IpFiltering = new IpFiltering_Kind_(nodeSet, writableNodeSet, transaction);
      Ip = new Ip_Kind_(nodeSet, writableNodeSet, transaction);
      iIp_1 = new iIp_1_Kind_(nodeSet, writableNodeSet, transaction);
      IpAddress = new IpAddress_Kind_(nodeSet, writableNodeSet, transaction);
      IpRange = new IpRange_Kind_(nodeSet, writableNodeSet, transaction);
      IpSubnet = new IpSubnet_Kind_(nodeSet, writableNodeSet, transaction);
      Access = new Access_Kind_(nodeSet, writableNodeSet, transaction);
      TextAlignment = new TextAlignment_Kind_(nodeSet, writableNodeSet, transaction);
      FontStyle = new FontStyle_Kind_(nodeSet, writableNodeSet, transaction);
      FontFamily = new FontFamily_Kind_(nodeSet, writableNodeSet, transaction);
      Color = new Color_Kind_(nodeSet, writableNodeSet, transaction);
      ImageLayout = new ImageLayout_Kind_(nodeSet, writableNodeSet, transaction);
      IconSize = new IconSize_Kind_(nodeSet, writableNodeSet, transaction);
      Icon = new Icon_Kind_(nodeSet, writableNodeSet, transaction);
      Theme = new Theme_Kind_(nodeSet, writableNodeSet, transaction);
      Role = new Role_Kind_(nodeSet, writableNodeSet, transaction);
      Administrator = new Administrator_Kind_(nodeSet, writableNodeSet, transaction);
      AppliArchitect = new AppliArchitect_Kind_(nodeSet, writableNodeSet, transaction);
      DataSupervisor = new DataSupervisor_Kind_(nodeSet, writableNodeSet, transaction);
      ConfigPriority = new ConfigPriority_Kind_(nodeSet, writableNodeSet, transaction);
      LinkBetweenAccessAndRole = new LinkBetweenAccessAndRole_Kind_(nodeSet, writableNodeSet, transaction);
      TextStyle = new TextStyle_Kind_(nodeSet, writableNodeSet, transaction);
      IconFilter = new IconFilter_Kind_(nodeSet, writableNodeSet, transaction);
      IconFiltering = new IconFiltering_Kind_(nodeSet, writableNodeSet, transaction);
      LazyLoading = new LazyLoading_Kind_(nodeSet, writableNodeSet, transaction);
      StorageMode = new StorageMode_Kind_(nodeSet, writableNodeSet, transaction);
      MigrationBehaviour = new MigrationBehaviour_Kind_(nodeSet, writableNodeSet, transaction);
      // Optional kind. The bare catch swallows every exception, not just a missing name. A failure
      // here leaves DateTimeTreeKindAccuracy null, and construction goes on.
      try {
        DateTimeTreeKindAccuracy = new DateTimeTreeKindAccuracy_Kind_(nodeSet, writableNodeSet, transaction);
      } catch {}
      // Kind is looked up again by name inside several later wrappers (MonoParentKind, KeyKind,
      // State, NodeGetter and the link kinds). Those later lookups do not depend on this field
      // having been built first.
      Kind = new Kind_Kind_(nodeSet, writableNodeSet, transaction);
      iKind_1_1 = new iKind_1_1_Kind_(nodeSet, writableNodeSet, transaction);
      iKind_1_2 = new iKind_1_2_Kind_(nodeSet, writableNodeSet, transaction);
      iKind_1_3 = new iKind_1_3_Kind_(nodeSet, writableNodeSet, transaction);
      iKind_2_1 = new iKind_2_1_Kind_(nodeSet, writableNodeSet, transaction);
      MonoParentKind = new MonoParentKind_Kind_(nodeSet, writableNodeSet, transaction);
      LinkKind = new LinkKind_Kind_(nodeSet, writableNodeSet, transaction);
      HeapKind = new HeapKind_Kind_(nodeSet, writableNodeSet, transaction);
      TreeKind = new TreeKind_Kind_(nodeSet, writableNodeSet, transaction);
      OnlyKind = new OnlyKind_Kind_(nodeSet, writableNodeSet, transaction);
      StringTreeKind = new StringTreeKind_Kind_(nodeSet, writableNodeSet, transaction);
      IntTreeKind = new IntTreeKind_Kind_(nodeSet, writableNodeSet, transaction);
      RankTreeKind = new RankTreeKind_Kind_(nodeSet, writableNodeSet, transaction);
      // AutoIncrementTreeKind, DecimalTreeKind and DateTimeTreeKind are optional. The bare catch
      // absorbs any exception and leaves the field null. Code reading these fields must handle
      // null.
      try {
        AutoIncrementTreeKind = new AutoIncrementTreeKind_Kind_(nodeSet, writableNodeSet, transaction);
      } catch {}
      try {
        DecimalTreeKind = new DecimalTreeKind_Kind_(nodeSet, writableNodeSet, transaction);
      } catch {}
      try {
        DateTimeTreeKind = new DateTimeTreeKind_Kind_(nodeSet, writableNodeSet, transaction);
      } catch {}
      MandatoryOnlyKind = new MandatoryOnlyKind_Kind_(nodeSet, writableNodeSet, transaction);
      OptionalOnlyKind = new OptionalOnlyKind_Kind_(nodeSet, writableNodeSet, transaction);
      BaseKind = new BaseKind_Kind_(nodeSet, writableNodeSet, transaction);
      ModeKind = new ModeKind_Kind_(nodeSet, writableNodeSet, transaction);
      BaseMonoParentKind = new BaseMonoParentKind_Kind_(nodeSet, writableNodeSet, transaction);
      BaseLinkKind = new BaseLinkKind_Kind_(nodeSet, writableNodeSet, transaction);
      BaseHeapKind = new BaseHeapKind_Kind_(nodeSet, writableNodeSet, transaction);
      BaseTreeKind = new BaseTreeKind_Kind_(nodeSet, writableNodeSet, transaction);
      BaseOnlyKind = new BaseOnlyKind_Kind_(nodeSet, writableNodeSet, transaction);
      BaseStringTreeKind = new BaseStringTreeKind_Kind_(nodeSet, writableNodeSet, transaction);
      BaseIntTreeKind = new BaseIntTreeKind_Kind_(nodeSet, writableNodeSet, transaction);
      BaseRankTreeKind = new BaseRankTreeKind_Kind_(nodeSet, writableNodeSet, transaction);
      // The base variants of the auto-increment, decimal and date-time key kinds are optional in
      // the same way. Any exception leaves them null instead of stopping construction.
      try {
        BaseAutoIncrementTreeKind = new BaseAutoIncrementTreeKind_Kind_(nodeSet, writableNodeSet, transaction);
      } catch {}
      try {
        BaseDecimalTreeKind = new BaseDecimalTreeKind_Kind_(nodeSet, writableNodeSet, transaction);
      } catch {}
      try {
        // BaseDateTimeTreeKind also binds a state toward DateTimeTreeKindAccuracy by name. That
        // binding is tried on its own, inside the wrapper, whether or not the outer
        // DateTimeTreeKindAccuracy field was built.
        BaseDateTimeTreeKind = new BaseDateTimeTreeKind_Kind_(nodeSet, writableNodeSet, transaction);
      } catch {}
      BaseMandatoryOnlyKind = new BaseMandatoryOnlyKind_Kind_(nodeSet, writableNodeSet, transaction);
      BaseOptionalOnlyKind = new BaseOptionalOnlyKind_Kind_(nodeSet, writableNodeSet, transaction);
      ModeMonoParentKind = new ModeMonoParentKind_Kind_(nodeSet, writableNodeSet, transaction);
      ModeLinkKind = new ModeLinkKind_Kind_(nodeSet, writableNodeSet, transaction);
      ModeTreeKind = new ModeTreeKind_Kind_(nodeSet, writableNodeSet, transaction);
      ModeOnlyKind = new ModeOnlyKind_Kind_(nodeSet, writableNodeSet, transaction);
      ModeMandatoryOnlyKind = new ModeMandatoryOnlyKind_Kind_(nodeSet, writableNodeSet, transaction);
      ModeOptionalOnlyKind = new ModeOptionalOnlyKind_Kind_(nodeSet, writableNodeSet, transaction);
      // AutoIncrementTreeKeyProperties is optional. Any exception leaves it null.
      try {
        AutoIncrementTreeKeyProperties = new AutoIncrementTreeKeyProperties_Kind_(nodeSet, writableNodeSet, transaction);
      } catch {}
      InheritanceLayer = new InheritanceLayer_Kind_(nodeSet, writableNodeSet, transaction);
      DsetaClass = new DsetaClass_Kind_(nodeSet, writableNodeSet, transaction);
      DsetaClassFilter = new DsetaClassFilter_Kind_(nodeSet, writableNodeSet, transaction);
      DsetaClassFiltering = new DsetaClassFiltering_Kind_(nodeSet, writableNodeSet, transaction);
      KeyKind = new KeyKind_Kind_(nodeSet, writableNodeSet, transaction);
      ContributionLink = new ContributionLink_Kind_(nodeSet, writableNodeSet, transaction);
      // The LinkBetweenModeAndCore and ApplyingOfInheritance wrappers bind their two key kinds
      // without a try block. If either end kind is missing or of another category, construction of
      // the whole rule set fails.
      LinkBetweenModeAndCore = new LinkBetweenModeAndCore_Kind_(nodeSet, writableNodeSet, transaction);
      LinkBetweenModeAndCore_Tree_Tree = new LinkBetweenModeAndCore_Tree_Tree_Kind_(nodeSet, writableNodeSet, transaction);
      LinkBetweenModeAndCore_MandatoryOnly_MandatoryOnly = new LinkBetweenModeAndCore_MandatoryOnly_MandatoryOnly_Kind_(nodeSet, writableNodeSet, transaction);
      LinkBetweenModeAndCore_OptionalOnly_OptionalOnly = new LinkBetweenModeAndCore_OptionalOnly_OptionalOnly_Kind_(nodeSet, writableNodeSet, transaction);
      LinkBetweenModeAndCore_Link_Link = new LinkBetweenModeAndCore_Link_Link_Kind_(nodeSet, writableNodeSet, transaction);
      ApplyingOfInheritance = new ApplyingOfInheritance_Kind_(nodeSet, writableNodeSet, transaction);
      ApplyingOfInheritance_Tree = new ApplyingOfInheritance_Tree_Kind_(nodeSet, writableNodeSet, transaction);
      ApplyingOfInheritance_MandatoryOnly = new ApplyingOfInheritance_MandatoryOnly_Kind_(nodeSet, writableNodeSet, transaction);
      ApplyingOfInheritance_OptionalOnly = new ApplyingOfInheritance_OptionalOnly_Kind_(nodeSet, writableNodeSet, transaction);
      ModeGenesis = new ModeGenesis_Kind_(nodeSet, writableNodeSet, transaction);
      ModeGenesis_Tree_Tree = new ModeGenesis_Tree_Tree_Kind_(nodeSet, writableNodeSet, transaction);
      ModeGenesis_MandatoryOnly_MandatoryOnly = new ModeGenesis_MandatoryOnly_MandatoryOnly_Kind_(nodeSet, writableNodeSet, transaction);
      ModeGenesis_OptionalOnly_OptionalOnly = new ModeGenesis_OptionalOnly_OptionalOnly_Kind_(nodeSet, writableNodeSet, transaction);
      KeyKindConstraint = new KeyKindConstraint_Kind_(nodeSet, writableNodeSet, transaction);
      PropertyGroup = new PropertyGroup_Kind_(nodeSet, writableNodeSet, transaction);
      DataType = new DataType_Kind_(nodeSet, writableNodeSet, transaction);
      Property = new Property_Kind_(nodeSet, writableNodeSet, transaction);
      Attribute = new Attribute_Kind_(nodeSet, writableNodeSet, transaction);
      Trigger = new Trigger_Kind_(nodeSet, writableNodeSet, transaction);
      Field = new Field_Kind_(nodeSet, writableNodeSet, transaction);
      State = new State_Kind_(nodeSet, writableNodeSet, transaction);
      StringField = new StringField_Kind_(nodeSet, writableNodeSet, transaction);
      BoolField = new BoolField_Kind_(nodeSet, writableNodeSet, transaction);
      IntField = new IntField_Kind_(nodeSet, writableNodeSet, transaction);
      DoubleField = new DoubleField_Kind_(nodeSet, writableNodeSet, transaction);
      DecimalField = new DecimalField_Kind_(nodeSet, writableNodeSet, transaction);
      DateTimeField = new DateTimeField_Kind_(nodeSet, writableNodeSet, transaction);
      RankField = new RankField_Kind_(nodeSet, writableNodeSet, transaction);
      IconField = new IconField_Kind_(nodeSet, writableNodeSet, transaction);
      ImageField = new ImageField_Kind_(nodeSet, writableNodeSet, transaction);
      GetterExpression = new GetterExpression_Kind_(nodeSet, writableNodeSet, transaction);
      NodeGetter = new NodeGetter_Kind_(nodeSet, writableNodeSet, transaction);
      DataTypeGetter = new DataTypeGetter_Kind_(nodeSet, writableNodeSet, transaction);
      SingleNodeGetter = new SingleNodeGetter_Kind_(nodeSet, writableNodeSet, transaction);
      NodeListGetter = new NodeListGetter_Kind_(nodeSet, writableNodeSet, transaction);
      ServiceInformation = new ServiceInformation_Kind_(nodeSet, writableNodeSet, transaction);
      AddOnManager = new AddOnManager_Kind_(nodeSet, writableNodeSet, transaction);
      ServerAddOn = new ServerAddOn_Kind_(nodeSet, writableNodeSet, transaction);
      ClientAddOn = new ClientAddOn_Kind_(nodeSet, writableNodeSet, transaction);
      ClientAddOnRoleKind = new ClientAddOnRoleKind_Kind_(nodeSet, writableNodeSet, transaction);
      PlugIn = new PlugIn_Kind_(nodeSet, writableNodeSet, transaction);
      PlugInRoleKind = new PlugInRoleKind_Kind_(nodeSet, writableNodeSet, transaction);
      PublicRoleKind = new PublicRoleKind_Kind_(nodeSet, writableNodeSet, transaction);
      WebServer = new WebServer_Kind_(nodeSet, writableNodeSet, transaction);
    }
    /// <summary>
    /// Sentinelle racine par dfaut du systme.<br />
    /// Elle doit avoir l'identifiant du systme (1).<br />
    /// Elle ne peut avoir aucun frre.<br />
    /// Elle sert de racine l'arbre de travail.<br />
    /// </summary>
    public class Root_Kind_: RootKind {
      /// <summary>
      /// The root wrapper passes the found kind to the base as is, with no cast. Every other
      /// wrapper casts to the expected Data category first.
      /// </summary>
      public Root_Kind_(NodeSet nodeSet, WritableNodeSet writableNodeSet, BaseTransaction transaction): base(nodeSet.FindKind("Root", transaction), writableNodeSet) {}
    }
    /// <summary>
    /// Singleton auquel la cl prive est attach.<br />
    /// </summary>
    public class RootPrivate_Kind_: OnlyKind {
      /// <summary>
      /// Cl prive.
      /// </summary>
      public StringField RsaPrivateKeyXml_Field;
      /// <summary>
      /// The cast to Data.OnlyKind throws InvalidCastException if the named kind exists but belongs
      /// to another category. That exception is not caught here.
      /// </summary>
      public RootPrivate_Kind_(NodeSet nodeSet, WritableNodeSet writableNodeSet, BaseTransaction transaction): base((Data.OnlyKind)nodeSet.FindKind("RootPrivate", transaction), writableNodeSet) {
        // Pattern used for every field below: an ArgumentException from the lookup means the field
        // is absent, and the member is set to null. Any other exception type still propagates.
        try {
          RsaPrivateKeyXml_Field = StringField("RsaPrivateKeyXml");
        } catch (ArgumentException) {
          RsaPrivateKeyXml_Field = null;
        }
      }
    }
    /// <summary>
    /// Cl publique.<br />
    /// </summary>
    public class RsaPublicKey_Kind_: OnlyKind {
      /// <summary>
      /// Cl publique.
      /// </summary>
      public StringField RsaPublicKeyXml_Field;
      /// <summary>
      /// Same pattern as RootPrivate: the cast may throw, and an absent field leaves
      /// RsaPublicKeyXml_Field null.
      /// </summary>
      public RsaPublicKey_Kind_(NodeSet nodeSet, WritableNodeSet writableNodeSet, BaseTransaction transaction): base((Data.OnlyKind)nodeSet.FindKind("RsaPublicKey", transaction), writableNodeSet) {
        try {
          RsaPublicKeyXml_Field = StringField("RsaPublicKeyXml");
        } catch (ArgumentException) {
          RsaPublicKeyXml_Field = null;
        }
      }
    }
    /// <summary>
    /// Configuration.<br />
    /// </summary>
    public class Config_Kind_: HeapKind {
      /// <summary>
      /// Nom.
      /// </summary>
      public StringField Name_Field;
      /// <summary>
      /// Config is a heap kind. Other kinds bind to it as TreeHeapState or HeapKeyKind rather than
      /// as a tree.
      /// </summary>
      public Config_Kind_(NodeSet nodeSet, WritableNodeSet writableNodeSet, BaseTransaction transaction): base((Data.HeapKind)nodeSet.FindKind("Config", transaction), writableNodeSet) {
        try {
          Name_Field = StringField("Name");
        } catch (ArgumentException) {
          Name_Field = null;
        }
      }
    }
    /// <summary>
    /// Prfixe associ aux modes d'administration.<br />
    /// </summary>
    public class ModePrefix_Kind_: HeapKind {
      /// <summary>
      /// Valeur du prfixe.
      /// </summary>
      public StringField Value_Field;
      /// <summary>
      /// ModePrefix is a heap kind. ModeGenesis binds to it as a LinkHeapState.
      /// </summary>
      public ModePrefix_Kind_(NodeSet nodeSet, WritableNodeSet writableNodeSet, BaseTransaction transaction): base((Data.HeapKind)nodeSet.FindKind("ModePrefix", transaction), writableNodeSet) {
        try {
          Value_Field = StringField("Value");
        } catch (ArgumentException) {
          Value_Field = null;
        }
      }
    }
    /// <summary>
    /// Etat racine par dfaut du systme.<br />
    /// Le lien positif (Children.AddChild) est dconseill (utiliser la place Root).<br />
    /// Les liens ngatifs (Children.AddExistingChild et Children.StealChild) sont interdits.<br />
    /// </summary>
    public class iRoot_Kind_: OnlyKind {
      /// <summary>
      /// No fields are bound, so construction fails only if the name is missing or the kind is not
      /// an only kind.
      /// </summary>
      public iRoot_Kind_(NodeSet nodeSet, WritableNodeSet writableNodeSet, BaseTransaction transaction): base((Data.OnlyKind)nodeSet.FindKind("iRoot", transaction), writableNodeSet) {}
    }
    /// <summary>
    /// Editeur.<br />
    /// </summary>
    public class Editor_Kind_: TreeKind {
      public Editor_Kind_(NodeSet nodeSet, WritableNodeSet writableNodeSet, BaseTransaction transaction): base((Data.TreeKind)nodeSet.FindKind("Editor", transaction), writableNodeSet) {}
    }
    /// <summary>
    /// Proprit.<br />
    /// </summary>
    public class iProperty_1_Kind_: TreeKind {
      public iProperty_1_Kind_(NodeSet nodeSet, WritableNodeSet writableNodeSet, BaseTransaction transaction): base((Data.TreeKind)nodeSet.FindKind("iProperty_1", transaction), writableNodeSet) {}
    }
    /// <summary>
    /// Proprit.<br />
    /// </summary>
    public class iProperty_2_Kind_: TreeKind {
      public iProperty_2_Kind_(NodeSet nodeSet, WritableNodeSet writableNodeSet, BaseTransaction transaction): base((Data.TreeKind)nodeSet.FindKind("iProperty_2", transaction), writableNodeSet) {}
    }
    /// <summary>
    /// Proprit.<br />
    /// </summary>
    public class ItokProperty_Field_Kind_: TreeKind {
      public ItokProperty_Field_Kind_(NodeSet nodeSet, WritableNodeSet writableNodeSet, BaseTransaction transaction): base((Data.TreeKind)nodeSet.FindKind("ItokProperty_Field", transaction), writableNodeSet) {}
    }
    /// <summary>
    /// Editeur d'un attribut.<br />
    /// </summary>
    public class AttributeEditor_Kind_: TreeKind {
      public AttributeEditor_Kind_(NodeSet nodeSet, WritableNodeSet writableNodeSet, BaseTransaction transaction): base((Data.TreeKind)nodeSet.FindKind("AttributeEditor", transaction), writableNodeSet) {}
    }
    /// <summary>
    /// Editeur d'un dclencheur.<br />
    /// </summary>
    public class TriggerEditor_Kind_: TreeKind {
      public TriggerEditor_Kind_(NodeSet nodeSet, WritableNodeSet writableNodeSet, BaseTransaction transaction): base((Data.TreeKind)nodeSet.FindKind("TriggerEditor", transaction), writableNodeSet) {}
    }
    /// <summary>
    /// Editeur d'un tat.<br />
    /// </summary>
    public class StateEditor_Kind_: TreeKind {
      public StateEditor_Kind_(NodeSet nodeSet, WritableNodeSet writableNodeSet, BaseTransaction transaction): base((Data.TreeKind)nodeSet.FindKind("StateEditor", transaction), writableNodeSet) {}
    }
    /// <summary>
    /// Editeur d'un champs.<br />
    /// </summary>
    public class FieldEditor_Kind_: TreeKind {
      public FieldEditor_Kind_(NodeSet nodeSet, WritableNodeSet writableNodeSet, BaseTransaction transaction): base((Data.TreeKind)nodeSet.FindKind("FieldEditor", transaction), writableNodeSet) {}
    }
    /// <summary>
    /// Editeur d'un champ alphanumrique.<br />
    /// </summary>
    public class StringFieldEditor_Kind_: TreeKind {
      public StringFieldEditor_Kind_(NodeSet nodeSet, WritableNodeSet writableNodeSet, BaseTransaction transaction): base((Data.TreeKind)nodeSet.FindKind("StringFieldEditor", transaction), writableNodeSet) {}
    }
    /// <summary>
    /// Editeur d'un champ logique.<br />
    /// </summary>
    public class BoolFieldEditor_Kind_: TreeKind {
      public BoolFieldEditor_Kind_(NodeSet nodeSet, WritableNodeSet writableNodeSet, BaseTransaction transaction): base((Data.TreeKind)nodeSet.FindKind("BoolFieldEditor", transaction), writableNodeSet) {}
    }
    /// <summary>
    /// Editeur d'un champ entier.<br />
    /// </summary>
    public class IntFieldEditor_Kind_: TreeKind {
      public IntFieldEditor_Kind_(NodeSet nodeSet, WritableNodeSet writableNodeSet, BaseTransaction transaction): base((Data.TreeKind)nodeSet.FindKind("IntFieldEditor", transaction), writableNodeSet) {}
    }
    /// <summary>
    /// Editeur d'un champ nombre  virgule flottante.<br />
    /// </summary>
    public class DoubleFieldEditor_Kind_: TreeKind {
      public DoubleFieldEditor_Kind_(NodeSet nodeSet, WritableNodeSet writableNodeSet, BaseTransaction transaction): base((Data.TreeKind)nodeSet.FindKind("DoubleFieldEditor", transaction), writableNodeSet) {}
    }
    /// <summary>
    /// Editeur d'un champ nombre  virgule fixe.<br />
    /// </summary>
    public class DecimalFieldEditor_Kind_: TreeKind {
      public DecimalFieldEditor_Kind_(NodeSet nodeSet, WritableNodeSet writableNodeSet, BaseTransaction transaction): base((Data.TreeKind)nodeSet.FindKind("DecimalFieldEditor", transaction), writableNodeSet) {}
    }
    /// <summary>
    /// Editeur d'un champ de date et d'heure.<br />
    /// </summary>
    public class DateTimeFieldEditor_Kind_: TreeKind {
      public DateTimeFieldEditor_Kind_(NodeSet nodeSet, WritableNodeSet writableNodeSet, BaseTransaction transaction): base((Data.TreeKind)nodeSet.FindKind("DateTimeFieldEditor", transaction), writableNodeSet) {}
    }
    /// <summary>
    /// Editeur d'un champ de rang.<br />
    /// </summary>
    public class RankFieldEditor_Kind_: TreeKind {
      public RankFieldEditor_Kind_(NodeSet nodeSet, WritableNodeSet writableNodeSet, BaseTransaction transaction): base((Data.TreeKind)nodeSet.FindKind("RankFieldEditor", transaction), writableNodeSet) {}
    }
    /// <summary>
    /// Editeur d'un champs d'icne.<br />
    /// </summary>
    public class IconFieldEditor_Kind_: TreeKind {
      public IconFieldEditor_Kind_(NodeSet nodeSet, WritableNodeSet writableNodeSet, BaseTransaction transaction): base((Data.TreeKind)nodeSet.FindKind("IconFieldEditor", transaction), writableNodeSet) {}
    }
    /// <summary>
    /// Editeur d'un champs d'image.<br />
    /// </summary>
    public class ImageFieldEditor_Kind_: TreeKind {
      public ImageFieldEditor_Kind_(NodeSet nodeSet, WritableNodeSet writableNodeSet, BaseTransaction transaction): base((Data.TreeKind)nodeSet.FindKind("ImageFieldEditor", transaction), writableNodeSet) {}
    }
    /// <summary>
    /// Fitrage d'une adresse IP.<br />
    /// </summary>
    public class IpFiltering_Kind_: TreeKind {
      public IpFiltering_Kind_(NodeSet nodeSet, WritableNodeSet writableNodeSet, BaseTransaction transaction): base((Data.TreeKind)nodeSet.FindKind("IpFiltering", transaction), writableNodeSet) {}
    }
    /// <summary>
    /// Une adresse IP.<br />
    /// </summary>
    public class Ip_Kind_: TreeKind {
      /// <summary>
      /// Indique si l'adresse est autorise ou interdite.
      /// </summary>
      public BoolField Authorized_Field;
      /// <summary>
      /// An absent Authorized field leaves Authorized_Field null rather than defaulting to any
      /// value. Callers must treat null separately from false.
      /// </summary>
      public Ip_Kind_(NodeSet nodeSet, WritableNodeSet writableNodeSet, BaseTransaction transaction): base((Data.TreeKind)nodeSet.FindKind("Ip", transaction), writableNodeSet) {
        try {
          Authorized_Field = BoolField("Authorized");
        } catch (ArgumentException) {
          Authorized_Field = null;
        }
      }
    }
    /// <summary>
    /// Une adresse IP.<br />
    /// </summary>
    public class iIp_1_Kind_: TreeKind {
      public iIp_1_Kind_(NodeSet nodeSet, WritableNodeSet writableNodeSet, BaseTransaction transaction): base((Data.TreeKind)nodeSet.FindKind("iIp_1", transaction), writableNodeSet) {}
    }
    /// <summary>
    /// Une adresse IP.<br />
    /// </summary>
    public class IpAddress_Kind_: TreeKind {
      /// <summary>
      /// Valeur.
      /// </summary>
      public StringField Value_Field;
      public IpAddress_Kind_(NodeSet nodeSet, WritableNodeSet writableNodeSet, BaseTransaction transaction): base((Data.TreeKind)nodeSet.FindKind("IpAddress", transaction), writableNodeSet) {
        try {
          Value_Field = StringField("Value");
        } catch (ArgumentException) {
          Value_Field = null;
        }
      }
    }
    /// <summary>
    /// Une IP comprise dans la plage comprise entre First et Last.<br />
    /// </summary>
    public class IpRange_Kind_: TreeKind {
      /// <summary>
      /// Valeur de la plage la plus basse.
      /// </summary>
      public StringField First_Field;
      /// <summary>
      /// Valeur de la plage la plus haute.
      /// </summary>
      public StringField Last_Field;
      /// <summary>
      /// First and Last are bound independently, so either one may be null while the other is set.
      /// </summary>
      public IpRange_Kind_(NodeSet nodeSet, WritableNodeSet writableNodeSet, BaseTransaction transaction): base((Data.TreeKind)nodeSet.FindKind("IpRange", transaction), writableNodeSet) {
        try {
          First_Field = StringField("First");
        } catch (ArgumentException) {
          First_Field = null;
        }
        try {
          Last_Field = StringField("Last");
        } catch (ArgumentException) {
          Last_Field = null;
        }
      }
    }
    /// <summary>
    /// Les adresses ayant la forme Network + X.X.X.X / Mask.<br />
    /// </summary>
    public class IpSubnet_Kind_: TreeKind {
      /// <summary>
      /// Adresse du rseau.
      /// </summary>
      public StringField Network_Field;
      /// <summary>
      /// Valeur du masque.
      /// </summary>
      public StringField Mask_Field;
      /// <summary>
      /// Network and Mask are bound independently, so either one may be null while the other is
      /// set.
      /// </summary>
      public IpSubnet_Kind_(NodeSet nodeSet, WritableNodeSet writableNodeSet, BaseTransaction transaction): base((Data.TreeKind)nodeSet.FindKind("IpSubnet", transaction), writableNodeSet) {
        try {
          Network_Field = StringField("Network");
        } catch (ArgumentException) {
          Network_Field = null;
        }
        try {
          Mask_Field = StringField("Mask");
        } catch (ArgumentException) {
          Mask_Field = null;
        }
      }
    }
    /// <summary>
    /// Accs.<br />
    /// </summary>
    public class Access_Kind_: TreeKind {
      /// <summary>
      /// Mot de passe.
      /// </summary>
      public StringField Password_Field;
      /// <summary>
      /// Version capitalise du login (pour comparaison sans distinction de casse).
      /// </summary>
      public StringField UpperCaseLogin_Field;
      /// <summary>
      /// Dernier mot de passe impossible  obtenir.
      /// </summary>
      public BoolField InvalidPassword_Field;
      /// <summary>
      /// Indique que l'utilisateur s'est lgitimement connect l'architecture.
      /// </summary>
      public BoolField Logged_Field;
      /// <summary>
      /// Indique que l'utilisateur pourra tablir une nouvelle session.
      /// </summary>
      public BoolField Authorized_Field;
      /// <summary>
      /// Raison pour laquelle la demande de connexion a t rejete (vide si les informations de connexion sont bonnes).
      /// </summary>
      public StringField DenyingReason_Field;
      /// <summary>
      /// Dernier jour o l'utilisateur s'est lgitimement connect l'architecture.
      /// </summary>
      public NullableDateTimeField GrantedOn_Field;
      /// <summary>
      /// Version de l'interface graphique utilise lors de la dernire tentative de connexion.
      /// </summary>
      public StringField GuiVersion_Field;
      /// <summary>
      /// IP utilise lors de la dernire tentative de connexion.
      /// </summary>
      public StringField LastUsedIP_Field;
      /// <summary>
      /// Port utilis lors de la dernire tentative de connexion.
      /// </summary>
      public NullableIntField LastUsedPort_Field;
      /// <summary>
      /// Dernire connexion.
      /// </summary>
      public NullableDateTimeField LastSessionIn_Field;
      /// <summary>
      /// Dernire dconnexion.
      /// </summary>
      public NullableDateTimeField LastSessionOut_Field;
      /// <summary>
      /// Date de cration.
      /// </summary>
      public NullableDateTimeField CreationDate_Field;
      /// <summary>
      /// Indique que ce noeud fait rfrence  des associations du noeud courant mais sur d'autres rles (ce qui n'est pas le cas du Administrator pour lequel les Logged signifie les associations du noeud courant sur tous les rles).
      /// </summary>
      public BoolField AccessAllAppliRoles_Field;
      /// <summary>
      /// Filtrage IP
      /// </summary>
      public TreeTreeState IpFiltering_State;
      /// <summary>
      /// Indique si la connexion est anonyme (donc sans login).
      /// </summary>
      public BoolField Anonymous_Field;
      /// <summary>
      /// Each of the fifteen field and state bindings below is tried separately. Any subset can be
      /// null without affecting the others. The order of the blocks does not matter.
      /// </summary>
      public Access_Kind_(NodeSet nodeSet, WritableNodeSet writableNodeSet, BaseTransaction transaction): base((Data.TreeKind)nodeSet.FindKind("Access", transaction), writableNodeSet) {
        try {
          Password_Field = StringField("Password");
        } catch (ArgumentException) {
          Password_Field = null;
        }
        try {
          UpperCaseLogin_Field = StringField("UpperCaseLogin");
        } catch (ArgumentException) {
          UpperCaseLogin_Field = null;
        }
        try {
          InvalidPassword_Field = BoolField("InvalidPassword");
        } catch (ArgumentException) {
          InvalidPassword_Field = null;
        }
        try {
          Logged_Field = BoolField("Logged");
        } catch (ArgumentException) {
          Logged_Field = null;
        }
        try {
          Authorized_Field = BoolField("Authorized");
        } catch (ArgumentException) {
          Authorized_Field = null;
        }
        try {
          DenyingReason_Field = StringField("DenyingReason");
        } catch (ArgumentException) {
          DenyingReason_Field = null;
        }
        try {
          GrantedOn_Field = NullableDateTimeField("GrantedOn");
        } catch (ArgumentException) {
          GrantedOn_Field = null;
        }
        try {
          GuiVersion_Field = StringField("GuiVersion");
        } catch (ArgumentException) {
          GuiVersion_Field = null;
        }
        try {
          LastUsedIP_Field = StringField("LastUsedIP");
        } catch (ArgumentException) {
          LastUsedIP_Field = null;
        }
        try {
          LastUsedPort_Field = NullableIntField("LastUsedPort");
        } catch (ArgumentException) {
          LastUsedPort_Field = null;
        }
        try {
          LastSessionIn_Field = NullableDateTimeField("LastSessionIn");
        } catch (ArgumentException) {
          LastSessionIn_Field = null;
        }
        try {
          LastSessionOut_Field = NullableDateTimeField("LastSessionOut");
        } catch (ArgumentException) {
          LastSessionOut_Field = null;
        }
        try {
          CreationDate_Field = NullableDateTimeField("CreationDate");
        } catch (ArgumentException) {
          CreationDate_Field = null;
        }
        try {
          AccessAllAppliRoles_Field = BoolField("AccessAllAppliRoles");
        } catch (ArgumentException) {
          AccessAllAppliRoles_Field = null;
        }
        // The state role is the empty string, so this binds the unnamed state from Access to
        // IpFiltering. The target kind is looked up again by name here. Only an ArgumentException
        // is absorbed; an InvalidCastException from the cast is not.
        try {
          IpFiltering_State = State((Data.TreeKind)nodeSet.FindKind("IpFiltering", transaction), "");
        } catch (ArgumentException) {
          IpFiltering_State = null;
        }
        try {
          Anonymous_Field = BoolField("Anonymous");
        } catch (ArgumentException) {
          Anonymous_Field = null;
        }
      }
    }
    /// <summary>
    /// Alignement du texte.<br />
    /// </summary>
    public class TextAlignment_Kind_: TreeKind {
      public TextAlignment_Kind_(NodeSet nodeSet, WritableNodeSet writableNodeSet, BaseTransaction transaction): base((Data.TreeKind)nodeSet.FindKind("TextAlignment", transaction), writableNodeSet) {}
    }
    /// <summary>
    /// Style d'une police de caractres.<br />
    /// </summary>
    public class FontStyle_Kind_: TreeKind {
      public FontStyle_Kind_(NodeSet nodeSet, WritableNodeSet writableNodeSet, BaseTransaction transaction): base((Data.TreeKind)nodeSet.FindKind("FontStyle", transaction), writableNodeSet) {}
    }
    /// <summary>
    /// Famille d'une police de caractres.<br />
    /// </summary>
    public class FontFamily_Kind_: TreeKind {
      public FontFamily_Kind_(NodeSet nodeSet, WritableNodeSet writableNodeSet, BaseTransaction transaction): base((Data.TreeKind)nodeSet.FindKind("FontFamily", transaction), writableNodeSet) {}
    }
    /// <summary>
    /// Couleur.<br />
    /// </summary>
    public class Color_Kind_: TreeKind {
      /// <summary>
      /// Valeur de la cryptage de la couleur de la composante rouge.
      /// </summary>
      public IntField Red_Field;
      /// <summary>
      /// Valeur de la cryptage de la couleur de la composante verte.
      /// </summary>
      public IntField Green_Field;
      /// <summary>
      /// Valeur de la cryptage de la couleur de la composante bleue.
      /// </summary>
      public IntField Blue_Field;
      /// <summary>
      /// Icne associe  une couleur.
      /// </summary>
      public FileField Icon_Field;
      /// <summary>
      /// Indique que la valeur n'est pas protge par l'application et qu'elle peut par consquent tre supprime.
      /// </summary>
      public BoolField CanBeDeleted_Field;
      /// <summary>
      /// The three colour components, the icon and CanBeDeleted are bound independently. A missing
      /// component leaves only that member null.
      /// </summary>
      public Color_Kind_(NodeSet nodeSet, WritableNodeSet writableNodeSet, BaseTransaction transaction): base((Data.TreeKind)nodeSet.FindKind("Color", transaction), writableNodeSet) {
        try {
          Red_Field = IntField("Red");
        } catch (ArgumentException) {
          Red_Field = null;
        }
        try {
          Green_Field = IntField("Green");
        } catch (ArgumentException) {
          Green_Field = null;
        }
        try {
          Blue_Field = IntField("Blue");
        } catch (ArgumentException) {
          Blue_Field = null;
        }
        try {
          Icon_Field = FileField("Icon");
        } catch (ArgumentException) {
          Icon_Field = null;
        }
        try {
          CanBeDeleted_Field = BoolField("CanBeDeleted");
        } catch (ArgumentException) {
          CanBeDeleted_Field = null;
        }
      }
    }
    /// <summary>
    /// Style d'une image de fond.<br />
    /// </summary>
    public class ImageLayout_Kind_: TreeKind {
      public ImageLayout_Kind_(NodeSet nodeSet, WritableNodeSet writableNodeSet, BaseTransaction transaction): base((Data.TreeKind)nodeSet.FindKind("ImageLayout", transaction), writableNodeSet) {}
    }
    /// <summary>
    /// Taille d'une icne.<br />
    /// </summary>
    public class IconSize_Kind_: TreeKind {
      /// <summary>
      /// Taille.
      /// </summary>
      public IntField Size_Field;
      public IconSize_Kind_(NodeSet nodeSet, WritableNodeSet writableNodeSet, BaseTransaction transaction): base((Data.TreeKind)nodeSet.FindKind("IconSize", transaction), writableNodeSet) {
        try {
          Size_Field = IntField("Size");
        } catch (ArgumentException) {
          Size_Field = null;
        }
      }
    }
    /// <summary>
    /// Une icne.<br />
    /// </summary>
    public class Icon_Kind_: TreeKind {
      /// <summary>
      /// Image.
      /// </summary>
      public FileField Image_Field;
      public Icon_Kind_(NodeSet nodeSet, WritableNodeSet writableNodeSet, BaseTransaction transaction): base((Data.TreeKind)nodeSet.FindKind("Icon", transaction), writableNodeSet) {
        try {
          Image_Field = FileField("Image");
        } catch (ArgumentException) {
          Image_Field = null;
        }
      }
    }
    /// <summary>
    /// Thme.<br />
    /// </summary>
    public class Theme_Kind_: TreeKind {
      /// <summary>
      /// Rang pour les comparaisons.
      /// </summary>
      public RankField Rank_Field;
      /// <summary>
      /// Titre de la fentre de l'application.
      /// </summary>
      public StringField WindowTitle_Field;
      /// <summary>
      /// Icne de la fentre de l'application.
      /// </summary>
      public TreeTreeState WindowIcon_State;
      /// <summary>
      /// Titre de la page.
      /// </summary>
      public StringField TabPageTitle_Field;
      /// <summary>
      /// Taille des icnes dans l'arborescence.
      /// </summary>
      public TreeTreeState TreeViewIconSize_State;
      /// <summary>
      /// Taille de la police de caractres dans l'arborescence.
      /// </summary>
      public NullableIntField TreeViewFontSize_Field;
      /// <summary>
      /// Nom de la police de caractres dans l'arborescence.
      /// </summary>
      public TreeTreeState TreeViewFontFamily_State;
      /// <summary>
      /// Couleur de fond de l'arborescence.
      /// </summary>
      public TreeTreeState TreeViewBackgroundColor_State;
      /// <summary>
      /// Couleur de premier plan de l'arborescence.
      /// </summary>
      public TreeTreeState TreeViewDefaultForegroundColor_State;
      /// <summary>
      /// Style de la police de caractres de l'arborescence.
      /// </summary>
      public TreeTreeState TreeViewDefaultFontStyle_State;
      /// <summary>
      /// Image de fonds des pages listes.
      /// </summary>
      public FileField GridBackgroundImage_Field;
      /// <summary>
      /// Disposition de l'image de fonds des pages listes.
      /// </summary>
      public TreeTreeState GridBackgroundImageLayout_State;
      /// <summary>
      /// Taille des icnes dans la grille.
      /// </summary>
      public TreeTreeState PropertyGridIconSize_State;
      /// <summary>
      /// Taille de la police de caractres dans la grille.
      /// </summary>
      public NullableIntField PropertyGridFontSize_Field;
      /// <summary>
      /// Nom de la police de caractres dans la grille.
      /// </summary>
      public TreeTreeState PropertyGridFontFamily_State;
      /// <summary>
      /// Couleur de fond de la grille de proprits.
      /// </summary>
      public TreeTreeState PropertyGridBackgroundColor_State;
      /// <summary>
      /// Couleur de premier plan de la grille de proprits.
      /// </summary>
      public TreeTreeState PropertyGridDefaultForegroundColor_State;
      /// <summary>
      /// Style de police de caractres de mise en forme de la grille.
      /// </summary>
      public TreeTreeState PropertyGridDefaultFontStyle_State;
      /// <summary>
      /// Several states here point to the same target kind (Color, IconSize, FontFamily,
      /// FontStyle). They are told apart only by the role string, for example "TreeViewBackground"
      /// versus "PropertyGridBackground". Renaming a role breaks only that binding, which then
      /// becomes null if an ArgumentException is raised.
      /// </summary>
      public Theme_Kind_(NodeSet nodeSet, WritableNodeSet writableNodeSet, BaseTransaction transaction): base((Data.TreeKind)nodeSet.FindKind("Theme", transaction), writableNodeSet) {
        try {
          Rank_Field = RankField("Rank");
        } catch (ArgumentException) {
          Rank_Field = null;
        }
        try {
          WindowTitle_Field = StringField("WindowTitle");
        } catch (ArgumentException) {
          WindowTitle_Field = null;
        }
        try {
          // Role "Window" selects which Icon state of Theme is bound.
          WindowIcon_State = State((Data.TreeKind)nodeSet.FindKind("Icon", transaction), "Window");
        } catch (ArgumentException) {
          WindowIcon_State = null;
        }
        try {
          TabPageTitle_Field = StringField("TabPageTitle");
        } catch (ArgumentException) {
          TabPageTitle_Field = null;
        }
        try {
          TreeViewIconSize_State = State((Data.TreeKind)nodeSet.FindKind("IconSize", transaction), "TreeView");
        } catch (ArgumentException) {
          TreeViewIconSize_State = null;
        }
        try {
          TreeViewFontSize_Field = NullableIntField("TreeViewFontSize");
        } catch (ArgumentException) {
          TreeViewFontSize_Field = null;
        }
        try {
          TreeViewFontFamily_State = State((Data.TreeKind)nodeSet.FindKind("FontFamily", transaction), "TreeView");
        } catch (ArgumentException) {
          TreeViewFontFamily_State = null;
        }
        try {
          TreeViewBackgroundColor_State = State((Data.TreeKind)nodeSet.FindKind("Color", transaction), "TreeViewBackground");
        } catch (ArgumentException) {
          TreeViewBackgroundColor_State = null;
        }
        try {
          TreeViewDefaultForegroundColor_State = State((Data.TreeKind)nodeSet.FindKind("Color", transaction), "TreeViewDefaultForeground");
        } catch (ArgumentException) {
          TreeViewDefaultForegroundColor_State = null;
        }
        try {
          TreeViewDefaultFontStyle_State = State((Data.TreeKind)nodeSet.FindKind("FontStyle", transaction), "TreeViewDefault");
        } catch (ArgumentException) {
          TreeViewDefaultFontStyle_State = null;
        }
        try {
          GridBackgroundImage_Field = FileField("GridBackgroundImage");
        } catch (ArgumentException) {
          GridBackgroundImage_Field = null;
        }
        try {
          GridBackgroundImageLayout_State = State((Data.TreeKind)nodeSet.FindKind("ImageLayout", transaction), "GridBackground");
        } catch (ArgumentException) {
          GridBackgroundImageLayout_State = null;
        }
        try {
          PropertyGridIconSize_State = State((Data.TreeKind)nodeSet.FindKind("IconSize", transaction), "PropertyGrid");
        } catch (ArgumentException) {
          PropertyGridIconSize_State = null;
        }
        try {
          PropertyGridFontSize_Field = NullableIntField("PropertyGridFontSize");
        } catch (ArgumentException) {
          PropertyGridFontSize_Field = null;
        }
        try {
          PropertyGridFontFamily_State = State((Data.TreeKind)nodeSet.FindKind("FontFamily", transaction), "PropertyGrid");
        } catch (ArgumentException) {
          PropertyGridFontFamily_State = null;
        }
        try {
          PropertyGridBackgroundColor_State = State((Data.TreeKind)nodeSet.FindKind("Color", transaction), "PropertyGridBackground");
        } catch (ArgumentException) {
          PropertyGridBackgroundColor_State = null;
        }
        try {
          PropertyGridDefaultForegroundColor_State = State((Data.TreeKind)nodeSet.FindKind("Color", transaction), "PropertyGridDefaultForeground");
        } catch (ArgumentException) {
          PropertyGridDefaultForegroundColor_State = null;
        }
        try {
          PropertyGridDefaultFontStyle_State = State((Data.TreeKind)nodeSet.FindKind("FontStyle", transaction), "PropertyGridDefault");
        } catch (ArgumentException) {
          PropertyGridDefaultFontStyle_State = null;
        }
      }
    }
    /// <summary>
    /// Rle d'un utilisateur.<br />
    /// </summary>
    public class Role_Kind_: HeapKind {
      /// <summary>
      /// Nom.
      /// </summary>
      public StringField Name_Field;
      /// <summary>
      /// Indique que les actions de modification sur les associations avec l'accs sont nouveau autorises.
      /// </summary>
      public BoolField Logged_Field;
      /// <summary>
      /// Thme de l'architecture pour un utilisateur associ  ce rle.
      /// </summary>
      public HeapTreeState Theme_State;
      /// <summary>
      /// Role is a heap kind, but its theme state targets Theme as a tree kind. Hence the
      /// HeapTreeState type.
      /// </summary>
      public Role_Kind_(NodeSet nodeSet, WritableNodeSet writableNodeSet, BaseTransaction transaction): base((Data.HeapKind)nodeSet.FindKind("Role", transaction), writableNodeSet) {
        try {
          Name_Field = StringField("Name");
        } catch (ArgumentException) {
          Name_Field = null;
        }
        try {
          Logged_Field = BoolField("Logged");
        } catch (ArgumentException) {
          Logged_Field = null;
        }
        try {
          // Empty role: this is the unnamed Theme state of Role.
          Theme_State = State((Data.TreeKind)nodeSet.FindKind("Theme", transaction), "");
        } catch (ArgumentException) {
          Theme_State = null;
        }
      }
    }
    /// <summary>
    /// Le rle des administrateurs.<br />
    /// </summary>
    public class Administrator_Kind_: TreeKind {
      public Administrator_Kind_(NodeSet nodeSet, WritableNodeSet writableNodeSet, BaseTransaction transaction): base((Data.TreeKind)nodeSet.FindKind("Administrator", transaction), writableNodeSet) {}
    }
    /// <summary>
    /// Le rle des architectes d'application.<br />
    /// </summary>
    public class AppliArchitect_Kind_: TreeKind {
      /// <summary>
      /// Association des utilisateurs ayant ce rle avec les configurations associes.
      /// </summary>
      public TreeHeapState Config_State;
      public AppliArchitect_Kind_(NodeSet nodeSet, WritableNodeSet writableNodeSet, BaseTransaction transaction): base((Data.TreeKind)nodeSet.FindKind("AppliArchitect", transaction), writableNodeSet) {
        try {
          // AppliArchitect targets the heap kind Config, hence the TreeHeapState type and the
          // Data.HeapKind cast.
          Config_State = State((Data.HeapKind)nodeSet.FindKind("Config", transaction), "");
        } catch (ArgumentException) {
          Config_State = null;
        }
      }
    }
    /// <summary>
    /// Le rle des super utilisateurs.<br />
    /// </summary>
    public class DataSupervisor_Kind_: TreeKind {
      public DataSupervisor_Kind_(NodeSet nodeSet, WritableNodeSet writableNodeSet, BaseTransaction transaction): base((Data.TreeKind)nodeSet.FindKind("DataSupervisor", transaction), writableNodeSet) {}
    }
    /// <summary>
    /// Priorit des configurations.<br />
    /// </summary>
    public class ConfigPriority_Kind_: TreeKind {
      /// <summary>
      /// Configuration pour laquelle on dfini ce paramtrage  priorit.
      /// </summary>
      public TreeHeapState Config_State;
      /// <summary>
      /// Persister ou non le paramtrage courant  supprimer.
      /// </summary>
      public BoolField AllowUpdate_Field;
      /// <summary>
      /// ConfigPriority binds the unnamed Config state and the AllowUpdate flag independently.
      /// </summary>
      public ConfigPriority_Kind_(NodeSet nodeSet, WritableNodeSet writableNodeSet, BaseTransaction transaction): base((Data.TreeKind)nodeSet.FindKind("ConfigPriority", transaction), writableNodeSet) {
        try {
          Config_State = State((Data.HeapKind)nodeSet.FindKind("Config", transaction), "");
        } catch (ArgumentException) {
          Config_State = null;
        }
        try {
          AllowUpdate_Field = BoolField("AllowUpdate");
        } catch (ArgumentException) {
          AllowUpdate_Field = null;
        }
      }
    }
    /// <summary>
    /// Lien entre l'accs et une de ses association avec un rle (Logged).<br />
    /// </summary>
    public class LinkBetweenAccessAndRole_Kind_: LinkKind {
      /// <summary>
      /// Cl de l'accs 'impliqu' dans une association avec un rle.
      /// </summary>
      public TreeKeyKind LinkBetweenAccessAndRole_Access;
      /// <summary>
      /// Cl de l'entit 'implique' dans une association avec un accs.
      /// </summary>
      public HeapKeyKind LinkBetweenAccessAndRole_Role;
      /// <summary>
      /// Indique que l'accs est autoris  se connecter ce rle.
      /// </summary>
      public BoolField Logged_Field;
      /// <summary>
      /// Both key bindings are outside any try block. A missing or mis-typed Access or Role kind
      /// makes this constructor throw, and so the whole WritableRuleSet. Only Logged is optional.
      /// </summary>
      public LinkBetweenAccessAndRole_Kind_(NodeSet nodeSet, WritableNodeSet writableNodeSet, BaseTransaction transaction): base((Data.LinkKind)nodeSet.FindKind("LinkBetweenAccessAndRole", transaction), writableNodeSet) {
        // Access is cast to a tree kind and Role to a heap kind, matching the TreeKeyKind and
        // HeapKeyKind member types. Swapping the casts would not compile against those members.
        LinkBetweenAccessAndRole_Access = KeyKind((Data.TreeKind)nodeSet.FindKind("Access", transaction), "");
        LinkBetweenAccessAndRole_Role = KeyKind((Data.HeapKind)nodeSet.FindKind("Role", transaction), "");
        try {
          Logged_Field = BoolField("Logged");
        } catch (ArgumentException) {
          Logged_Field = null;
        }
      }
    }
    /// <summary>
    /// Style de texte.<br />
    /// </summary>
    public class TextStyle_Kind_: TreeKind {
      /// <summary>
      /// Couleur du premier plan.
      /// </summary>
      public TreeTreeState ForegroundColor_State;
      /// <summary>
      /// Couleur de fond.
      /// </summary>
      public TreeTreeState BackgroundColor_State;
      /// <summary>
      /// Style de la police de caractres.
      /// </summary>
      public TreeTreeState FontStyle_State;
      /// <summary>
      /// Famille de la police de caractres.
      /// </summary>
      public TreeTreeState FontFamily_State;
      /// <summary>
      /// The two Color states are told apart by the roles "Foreground" and "Background". FontStyle
      /// and FontFamily use the empty role.
      /// </summary>
      public TextStyle_Kind_(NodeSet nodeSet, WritableNodeSet writableNodeSet, BaseTransaction transaction): base((Data.TreeKind)nodeSet.FindKind("TextStyle", transaction), writableNodeSet) {
        try {
          ForegroundColor_State = State((Data.TreeKind)nodeSet.FindKind("Color", transaction), "Foreground");
        } catch (ArgumentException) {
          ForegroundColor_State = null;
        }
        try {
          BackgroundColor_State = State((Data.TreeKind)nodeSet.FindKind("Color", transaction), "Background");
        } catch (ArgumentException) {
          BackgroundColor_State = null;
        }
        try {
          FontStyle_State = State((Data.TreeKind)nodeSet.FindKind("FontStyle", transaction), "");
        } catch (ArgumentException) {
          FontStyle_State = null;
        }
        try {
          FontFamily_State = State((Data.TreeKind)nodeSet.FindKind("FontFamily", transaction), "");
        } catch (ArgumentException) {
          FontFamily_State = null;
        }
      }
    }
    /// <summary>
    /// Filtre associ  une icne.<br />
    /// </summary>
    public class IconFilter_Kind_: TreeKind {
      /// <summary>
      /// Description de l'objectif du filtre.
      /// </summary>
      public StringField Description_Field;
      public IconFilter_Kind_(NodeSet nodeSet, WritableNodeSet writableNodeSet, BaseTransaction transaction): base((Data.TreeKind)nodeSet.FindKind("IconFilter", transaction), writableNodeSet) {
        try {
          Description_Field = StringField("Description");
        } catch (ArgumentException) {
          Description_Field = null;
        }
      }
    }
    /// <summary>
    /// Association d'une icne et d'un filtre d'icne.<br />
    /// </summary>
    public class IconFiltering_Kind_: LinkKind {
      /// <summary>
      /// Icne visible avec l'application de ce filtre.
      /// </summary>
      public TreeKeyKind IconFiltering_Icon;
      /// <summary>
      /// Filtre donnant la permission d'utilisation d'une icne.
      /// </summary>
      public TreeKeyKind IconFiltering_IconFilter;
      /// <summary>
      /// Both keys are required: there is no try block, so a failure here stops construction of the
      /// rule set.
      /// </summary>
      public IconFiltering_Kind_(NodeSet nodeSet, WritableNodeSet writableNodeSet, BaseTransaction transaction): base((Data.LinkKind)nodeSet.FindKind("IconFiltering", transaction), writableNodeSet) {
        IconFiltering_Icon = KeyKind((Data.TreeKind)nodeSet.FindKind("Icon", transaction), "");
        IconFiltering_IconFilter = KeyKind((Data.TreeKind)nodeSet.FindKind("IconFilter", transaction), "");
      }
    }
    /// <summary>
    /// Mode d'attentes.<br />
    /// </summary>
    public class LazyLoading_Kind_: TreeKind {
      /// <summary>
      /// Description de l'objectif du mode d'attentes.
      /// </summary>
      public StringField Description_Field;
      public LazyLoading_Kind_(NodeSet nodeSet, WritableNodeSet writableNodeSet, BaseTransaction transaction): base((Data.TreeKind)nodeSet.FindKind("LazyLoading", transaction), writableNodeSet) {
        try {
          Description_Field = StringField("Description");
        } catch (ArgumentException) {
          Description_Field = null;
        }
      }
    }
    /// <summary>
    /// Mode de stockage.<br />
    /// </summary>
    public class StorageMode_Kind_: TreeKind {
      /// <summary>
      /// Description de l'objectif du mode de stockage.
      /// </summary>
      public StringField Description_Field;
      public StorageMode_Kind_(NodeSet nodeSet, WritableNodeSet writableNodeSet, BaseTransaction transaction): base((Data.TreeKind)nodeSet.FindKind("StorageMode", transaction), writableNodeSet) {
        try {
          Description_Field = StringField("Description");
        } catch (ArgumentException) {
          Description_Field = null;
        }
      }
    }
    /// <summary>
    /// Mode de migration.<br />
    /// </summary>
    public class MigrationBehaviour_Kind_: TreeKind {
      /// <summary>
      /// Description de l'objectif du mode de migration.
      /// </summary>
      public StringField Description_Field;
      public MigrationBehaviour_Kind_(NodeSet nodeSet, WritableNodeSet writableNodeSet, BaseTransaction transaction): base((Data.TreeKind)nodeSet.FindKind("MigrationBehaviour", transaction), writableNodeSet) {
        try {
          Description_Field = StringField("Description");
        } catch (ArgumentException) {
          Description_Field = null;
        }
      }
    }
    /// <summary>
    /// Prcision de la date d'un arbre de type date et heure.<br />
    /// </summary>
    public class DateTimeTreeKindAccuracy_Kind_: TreeKind {
      /// <summary>
      /// Description.
      /// </summary>
      public StringField Description_Field;
      /// <summary>
      /// Rang pour les comparaisons.
      /// </summary>
      public RankField Rank_Field;
      /// <summary>
      /// This wrapper itself is optional at the outer level (see the bare catch in the rule set
      /// constructor). Its two fields are also optional on their own.
      /// </summary>
      public DateTimeTreeKindAccuracy_Kind_(NodeSet nodeSet, WritableNodeSet writableNodeSet, BaseTransaction transaction): base((Data.TreeKind)nodeSet.FindKind("DateTimeTreeKindAccuracy", transaction), writableNodeSet) {
        try {
          Description_Field = StringField("Description");
        } catch (ArgumentException) {
          Description_Field = null;
        }
        try {
          Rank_Field = RankField("Rank");
        } catch (ArgumentException) {
          Rank_Field = null;
        }
      }
    }
    /// <summary>
    /// Type d'entit.<br />
    /// </summary>
    public class Kind_Kind_: TreeKind {
      /// <summary>
      /// Indique si les constantes du type d'entit ont bien t gnres depuis la structure de donnes de Dseta.
      /// </summary>
      public BoolField AreTypedConstantsGenerated_Field;
      /// <summary>
      /// Nom du type d'entit.
      /// </summary>
      public StringField Name_Field;
      /// <summary>
      /// Formule d'obtention du libell d'une entit de ce type.
      /// </summary>
      public StringField NodeNameFormula_Field;
      /// <summary>
      /// Entte d'une entit de ce type destine  l'utilisateur.
      /// </summary>
      public StringField Header_Field;
      /// <summary>
      /// Description du rle de ce type d'entit.
      /// </summary>
      public StringField Description_Field;
      /// <summary>
      /// Icne associe  une entit de ce type.
      /// </summary>
      public TreeTreeState NodeIcon_State;
      /// <summary>
      /// Formule d'obtention du libell associ  une entit de ce type.
      /// </summary>
      public StringField NodeLabelFormula_Field;
      /// <summary>
      /// Style du libell associ  une entit de ce type.
      /// </summary>
      public TreeTreeState NodeLabelTextStyle_State;
      /// <summary>
      /// Formule d'obtention de la description associe  une entit de ce type.
      /// </summary>
      public StringField NodeTooltip_Field;
      /// <summary>
      /// Formule d'obtention du libell associ  un noeud de regroupement associ  une entit de ce type.
      /// </summary>
      public StringField GroupingNodeCode_Field;
      /// <summary>
      /// Libell associ  un noeud de regroupement associ  une entit de ce type.
      /// </summary>
      public StringField GroupingNodeLabel_Field;
      /// <summary>
      /// Icne associe  un noeud de regroupement associ  une entit de ce type.
      /// </summary>
      public TreeTreeState GroupingNodeIcon_State;
      /// <summary>
      /// Style du libell associ  un noeud de regroupement associ  une entit de ce type.
      /// </summary>
      public TreeTreeState GroupingNodeLabelTextStyle_State;
      /// <summary>
      /// Ressource de stockage pour les instances de ce type d'entit.
      /// </summary>
      public TreeTreeState StorageMode_State;
      /// <summary>
      /// Indique si les instances du type sont des donnes de rfrence pouvant tre charges dans des caches.
      /// </summary>
      public BoolField IsReferenceData_Field;
      /// <summary>
      /// Kind binds fields and states whose absence is tolerated one by one. A schema lacking, say,
      /// IsReferenceData still yields a usable wrapper, with only that member null.
      /// </summary>
      public Kind_Kind_(NodeSet nodeSet, WritableNodeSet writableNodeSet, BaseTransaction transaction): base((Data.TreeKind)nodeSet.FindKind("Kind", transaction), writableNodeSet) {
        try {
          AreTypedConstantsGenerated_Field = BoolField("AreTypedConstantsGenerated");
        } catch (ArgumentException) {
          AreTypedConstantsGenerated_Field = null;
        }
        try {
          Name_Field = StringField("Name");
        } catch (ArgumentException) {
          Name_Field = null;
        }
        try {
          NodeNameFormula_Field = StringField("NodeNameFormula");
        } catch (ArgumentException) {
          NodeNameFormula_Field = null;
        }
        try {
          Header_Field = StringField("Header");
        } catch (ArgumentException) {
          Header_Field = null;
        }
        try {
          Description_Field = StringField("Description");
        } catch (ArgumentException) {
          Description_Field = null;
        }
        try {
          // The two Icon states on Kind are distinguished by the roles "Node" and "GroupingNode".
          NodeIcon_State = State((Data.TreeKind)nodeSet.FindKind("Icon", transaction), "Node");
        } catch (ArgumentException) {
          NodeIcon_State = null;
        }
        try {
          NodeLabelFormula_Field = StringField("NodeLabelFormula");
        } catch (ArgumentException) {
          NodeLabelFormula_Field = null;
        }
        try {
          // The two TextStyle states on Kind are distinguished by the roles "NodeLabel" and
          // "GroupingNodeLabel".
          NodeLabelTextStyle_State = State((Data.TreeKind)nodeSet.FindKind("TextStyle", transaction), "NodeLabel");
        } catch (ArgumentException) {
          NodeLabelTextStyle_State = null;
        }
        try {
          NodeTooltip_Field = StringField("NodeTooltip");
        } catch (ArgumentException) {
          NodeTooltip_Field = null;
        }
        try {
          GroupingNodeCode_Field = StringField("GroupingNodeCode");
        } catch (ArgumentException) {
          GroupingNodeCode_Field = null;
        }
        try {
          GroupingNodeLabel_Field = StringField("GroupingNodeLabel");
        } catch (ArgumentException) {
          GroupingNodeLabel_Field = null;
        }
        try {
          GroupingNodeIcon_State = State((Data.TreeKind)nodeSet.FindKind("Icon", transaction), "GroupingNode");
        } catch (ArgumentException) {
          GroupingNodeIcon_State = null;
        }
        try {
          GroupingNodeLabelTextStyle_State = State((Data.TreeKind)nodeSet.FindKind("TextStyle", transaction), "GroupingNodeLabel");
        } catch (ArgumentException) {
          GroupingNodeLabelTextStyle_State = null;
        }
        try {
          StorageMode_State = State((Data.TreeKind)nodeSet.FindKind("StorageMode", transaction), "");
        } catch (ArgumentException) {
          StorageMode_State = null;
        }
        try {
          IsReferenceData_Field = BoolField("IsReferenceData");
        } catch (ArgumentException) {
          IsReferenceData_Field = null;
        }
      }
    }
    /// <summary>
    /// Type d'entit.<br />
    /// </summary>
    public class iKind_1_1_Kind_: TreeKind {
      public iKind_1_1_Kind_(NodeSet nodeSet, WritableNodeSet writableNodeSet, BaseTransaction transaction): base((Data.TreeKind)nodeSet.FindKind("iKind_1_1", transaction), writableNodeSet) {}
    }
    /// <summary>
    /// Type d'entit.<br />
    /// </summary>
    public class iKind_1_2_Kind_: TreeKind {
      public iKind_1_2_Kind_(NodeSet nodeSet, WritableNodeSet writableNodeSet, BaseTransaction transaction): base((Data.TreeKind)nodeSet.FindKind("iKind_1_2", transaction), writableNodeSet) {}
    }
    /// <summary>
    /// Type d'entit.<br />
    /// </summary>
    public class iKind_1_3_Kind_: TreeKind {
      public iKind_1_3_Kind_(NodeSet nodeSet, WritableNodeSet writableNodeSet, BaseTransaction transaction): base((Data.TreeKind)nodeSet.FindKind("iKind_1_3", transaction), writableNodeSet) {}
    }
    /// <summary>
    /// Type d'entit.<br />
    /// </summary>
    public class iKind_2_1_Kind_: TreeKind {
      public iKind_2_1_Kind_(NodeSet nodeSet, WritableNodeSet writableNodeSet, BaseTransaction transaction): base((Data.TreeKind)nodeSet.FindKind("iKind_2_1", transaction), writableNodeSet) {}
    }
    /// <summary>
    /// Arbre  parent unique.<br />
    /// </summary>
    public class MonoParentKind_Kind_: TreeKind {
      /// <summary>
      /// Type d'entit parent unique.
      /// </summary>
      public TreeTreeState ParentKind_State;
      /// <summary>
      /// The role "Parent" selects which state of MonoParentKind toward Kind is bound.
      /// </summary>
      public MonoParentKind_Kind_(NodeSet nodeSet, WritableNodeSet writableNodeSet, BaseTransaction transaction): base((Data.TreeKind)nodeSet.FindKind("MonoParentKind", transaction), writableNodeSet) {
        try {
          ParentKind_State = State((Data.TreeKind)nodeSet.FindKind("Kind", transaction), "Parent");
        } catch (ArgumentException) {
          ParentKind_State = null;
        }
      }
    }
    /// <summary>
    /// Entit de liaison.<br />
    /// </summary>
    public class LinkKind_Kind_: TreeKind {
      /// <summary>
      /// Indique que lors du calcul de l'existence d'une combinaison de lien, le resolver va s'arrter et considrer que le lien est non valide ds qu'il aura trouv une combinaison existante pour ce lien.
      /// </summary>
      public BoolField BreaksOnSuccessfulCombinationChecking_Field;
      public LinkKind_Kind_(NodeSet nodeSet, WritableNodeSet writableNodeSet, BaseTransaction transaction): base((Data.TreeKind)nodeSet.FindKind("LinkKind", transaction), writableNodeSet) {
        try {
          BreaksOnSuccessfulCombinationChecking_Field = BoolField("BreaksOnSuccessfulCombinationChecking");
        } catch (ArgumentException) {
          BreaksOnSuccessfulCombinationChecking_Field = null;
        }
      }
    }
    /// <summary>
    /// Entit ordonne.<br />
    /// </summary>
    public class HeapKind_Kind_: TreeKind {
      public HeapKind_Kind_(NodeSet nodeSet, WritableNodeSet writableNodeSet, BaseTransaction transaction): base((Data.TreeKind)nodeSet.FindKind("HeapKind", transaction), writableNodeSet) {}
    }
    /// <summary>
    /// Entit hirarchise.<br />
    /// </summary>
    public class TreeKind_Kind_: TreeKind {
      public TreeKind_Kind_(NodeSet nodeSet, WritableNodeSet writableNodeSet, BaseTransaction transaction): base((Data.TreeKind)nodeSet.FindKind("TreeKind", transaction), writableNodeSet) {}
    }
    /// <summary>
    /// Entit unique.<br />
    /// </summary>
    public class OnlyKind_Kind_: TreeKind {
      public OnlyKind_Kind_(NodeSet nodeSet, WritableNodeSet writableNodeSet, BaseTransaction transaction): base((Data.TreeKind)nodeSet.FindKind("OnlyKind", transaction), writableNodeSet) {}
    }
    /// <summary>
    /// Entit caractrise par une clef alphanumrique.<br />
    /// </summary>
    public class StringTreeKind_Kind_: TreeKind {
      public StringTreeKind_Kind_(NodeSet nodeSet, WritableNodeSet writableNodeSet, BaseTransaction transaction): base((Data.TreeKind)nodeSet.FindKind("StringTreeKind", transaction), writableNodeSet) {}
    }
    /// <summary>
    /// Entit caractrise par une clef entire.<br />
    /// </summary>
    public class IntTreeKind_Kind_: TreeKind {
      public IntTreeKind_Kind_(NodeSet nodeSet, WritableNodeSet writableNodeSet, BaseTransaction transaction): base((Data.TreeKind)nodeSet.FindKind("IntTreeKind", transaction), writableNodeSet) {}
    }
    /// <summary>
    /// Entit caractrise par une clef reprsentant un rang.<br />
    /// </summary>
    public class RankTreeKind_Kind_: TreeKind {
      public RankTreeKind_Kind_(NodeSet nodeSet, WritableNodeSet writableNodeSet, BaseTransaction transaction): base((Data.TreeKind)nodeSet.FindKind("RankTreeKind", transaction), writableNodeSet) {}
    }
    /// <summary>
    /// Entit caractrise par une clef autoincrmente.<br />
    /// </summary>
    public class AutoIncrementTreeKind_Kind_: TreeKind {
      public AutoIncrementTreeKind_Kind_(NodeSet nodeSet, WritableNodeSet writableNodeSet, BaseTransaction transaction): base((Data.TreeKind)nodeSet.FindKind("AutoIncrementTreeKind", transaction), writableNodeSet) {}
    }
    /// <summary>
    /// Entit caractrise par une clef de nombre  virgule fixe.<br />
    /// </summary>
    public class DecimalTreeKind_Kind_: TreeKind {
      public DecimalTreeKind_Kind_(NodeSet nodeSet, WritableNodeSet writableNodeSet, BaseTransaction transaction): base((Data.TreeKind)nodeSet.FindKind("DecimalTreeKind", transaction), writableNodeSet) {}
    }
    /// <summary>
    /// Entit caractrise par une clef de date et d'heure.<br />
    /// </summary>
    public class DateTimeTreeKind_Kind_: TreeKind {
      public DateTimeTreeKind_Kind_(NodeSet nodeSet, WritableNodeSet writableNodeSet, BaseTransaction transaction): base((Data.TreeKind)nodeSet.FindKind("DateTimeTreeKind", transaction), writableNodeSet) {}
    }
    /// <summary>
    /// Entit obligatoire.<br />
    /// </summary>
    public class MandatoryOnlyKind_Kind_: TreeKind {
      public MandatoryOnlyKind_Kind_(NodeSet nodeSet, WritableNodeSet writableNodeSet, BaseTransaction transaction): base((Data.TreeKind)nodeSet.FindKind("MandatoryOnlyKind", transaction), writableNodeSet) {}
    }
    /// <summary>
    /// Entit optionnelle.<br />
    /// </summary>
    public class OptionalOnlyKind_Kind_: TreeKind {
      /// <summary>
      /// Message d'information lors de l'insertion d'une entit.
      /// </summary>
      public StringField NodeInsertingDescription_Field;
      /// <summary>
      /// Message d'information lors de la suppression d'une entit.
      /// </summary>
      public StringField NodeDeletingDescription_Field;
      public OptionalOnlyKind_Kind_(NodeSet nodeSet, WritableNodeSet writableNodeSet, BaseTransaction transaction): base((Data.TreeKind)nodeSet.FindKind("OptionalOnlyKind", transaction), writableNodeSet) {
        try {
          NodeInsertingDescription_Field = StringField("NodeInsertingDescription");
        } catch (ArgumentException) {
          NodeInsertingDescription_Field = null;
        }
        try {
          NodeDeletingDescription_Field = StringField("NodeDeletingDescription");
        } catch (ArgumentException) {
          NodeDeletingDescription_Field = null;
        }
      }
    }
    /// <summary>
    /// Mode d'un type simple.<br />
    /// </summary>
    public class BaseKind_Kind_: TreeKind {
      /// <summary>
      /// Mode d'attentes.
      /// </summary>
      public TreeTreeState LazyLoading_State;
      /// <summary>
      /// Mode de migration.
      /// </summary>
      public TreeTreeState MigrationBehaviour_State;
      /// <summary>
      /// LazyLoading and MigrationBehaviour are bound through their unnamed states, each optional.
      /// </summary>
      public BaseKind_Kind_(NodeSet nodeSet, WritableNodeSet writableNodeSet, BaseTransaction transaction): base((Data.TreeKind)nodeSet.FindKind("BaseKind", transaction), writableNodeSet) {
        try {
          LazyLoading_State = State((Data.TreeKind)nodeSet.FindKind("LazyLoading", transaction), "");
        } catch (ArgumentException) {
          LazyLoading_State = null;
        }
        try {
          MigrationBehaviour_State = State((Data.TreeKind)nodeSet.FindKind("MigrationBehaviour", transaction), "");
        } catch (ArgumentException) {
          MigrationBehaviour_State = null;
        }
      }
    }
    /// <summary>
    /// Mode d'un arbre  parent unique.<br />
    /// </summary>
    public class ModeKind_Kind_: TreeKind {
      /// <summary>
      /// Indique si l'entit est active.
      /// </summary>
      public BoolField Implemented_Field;
      public ModeKind_Kind_(NodeSet nodeSet, WritableNodeSet writableNodeSet, BaseTransaction transaction): base((Data.TreeKind)nodeSet.FindKind("ModeKind", transaction), writableNodeSet) {
        try {
          Implemented_Field = BoolField("Implemented");
        } catch (ArgumentException) {
          Implemented_Field = null;
        }
      }
    }
    /// <summary>
    /// Arbre  parent unique.<br />
    /// </summary>
    public class BaseMonoParentKind_Kind_: TreeKind {
      /// <summary>
      /// Indique si les instances de ce type d'entit peuvent tre geles pour ne plus tre modifiables.
      /// </summary>
      public BoolField CanBeFrozen_Field;
      public BaseMonoParentKind_Kind_(NodeSet nodeSet, WritableNodeSet writableNodeSet, BaseTransaction transaction): base((Data.TreeKind)nodeSet.FindKind("BaseMonoParentKind", transaction), writableNodeSet) {
        try {
          CanBeFrozen_Field = BoolField("CanBeFrozen");
        } catch (ArgumentException) {
          CanBeFrozen_Field = null;
        }
      }
    }
    /// <summary>
    /// Entit de liaison.<br />
    /// </summary>
    public class BaseLinkKind_Kind_: TreeKind {
      public BaseLinkKind_Kind_(NodeSet nodeSet, WritableNodeSet writableNodeSet, BaseTransaction transaction): base((Data.TreeKind)nodeSet.FindKind("BaseLinkKind", transaction), writableNodeSet) {}
    }
    /// <summary>
    /// Entit ordonne.<br />
    /// </summary>
    public class BaseHeapKind_Kind_: TreeKind {
      public BaseHeapKind_Kind_(NodeSet nodeSet, WritableNodeSet writableNodeSet, BaseTransaction transaction): base((Data.TreeKind)nodeSet.FindKind("BaseHeapKind", transaction), writableNodeSet) {}
    }
    /// <summary>
    /// Entit hirarchise.<br />
    /// </summary>
    public class BaseTreeKind_Kind_: TreeKind {
      /// <summary>
      /// Nom au pluriel d'une entit de ce type.
      /// </summary>
      public StringField KeyCode_Field;
      /// <summary>
      /// Nom d'une entit de ce type.
      /// </summary>
      public StringField KeyName_Field;
      /// <summary>
      /// Entte d'une entit de ce type destine  l'utilisateur.
      /// </summary>
      public StringField KeyHeader_Field;
      /// <summary>
      /// Description du rle de ce type d'entit.
      /// </summary>
      public StringField KeyDescription_Field;
      /// <summary>
      /// Style des donnes calcules associes  une entit de ce type.
      /// </summary>
      public TreeTreeState NodeKeyTextStyle_State;
      /// <summary>
      /// Alignement des donnes calcules associs  une entit de ce type.
      /// </summary>
      public TreeTreeState NodeKeyTextAlignment_State;
      /// <summary>
      /// TextStyle and TextAlignment are both bound under the same role "NodeKey". They do not
      /// clash because the target kinds differ.
      /// </summary>
      public BaseTreeKind_Kind_(NodeSet nodeSet, WritableNodeSet writableNodeSet, BaseTransaction transaction): base((Data.TreeKind)nodeSet.FindKind("BaseTreeKind", transaction), writableNodeSet) {
        try {
          KeyCode_Field = StringField("KeyCode");
        } catch (ArgumentException) {
          KeyCode_Field = null;
        }
        try {
          KeyName_Field = StringField("KeyName");
        } catch (ArgumentException) {
          KeyName_Field = null;
        }
        try {
          KeyHeader_Field = StringField("KeyHeader");
        } catch (ArgumentException) {
          KeyHeader_Field = null;
        }
        try {
          KeyDescription_Field = StringField("KeyDescription");
        } catch (ArgumentException) {
          KeyDescription_Field = null;
        }
        try {
          NodeKeyTextStyle_State = State((Data.TreeKind)nodeSet.FindKind("TextStyle", transaction), "NodeKey");
        } catch (ArgumentException) {
          NodeKeyTextStyle_State = null;
        }
        try {
          NodeKeyTextAlignment_State = State((Data.TreeKind)nodeSet.FindKind("TextAlignment", transaction), "NodeKey");
        } catch (ArgumentException) {
          NodeKeyTextAlignment_State = null;
        }
      }
    }
    /// <summary>
    /// Entit unique.<br />
    /// </summary>
    public class BaseOnlyKind_Kind_: TreeKind {
      public BaseOnlyKind_Kind_(NodeSet nodeSet, WritableNodeSet writableNodeSet, BaseTransaction transaction): base((Data.TreeKind)nodeSet.FindKind("BaseOnlyKind", transaction), writableNodeSet) {}
    }
    /// <summary>
    /// Entit caractrise par une clef alphanumrique.<br />
    /// </summary>
    public class BaseStringTreeKind_Kind_: TreeKind {
      /// <summary>
      /// Longueur minimale de la cl.
      /// </summary>
      public IntField KeyMinLength_Field;
      /// <summary>
      /// Longueur maximale de la cl.
      /// </summary>
      public IntField KeyMaxLength_Field;
      /// <summary>
      /// Masque de saisie de la cl.
      /// </summary>
      public StringField Mask_Field;
      public BaseStringTreeKind_Kind_(NodeSet nodeSet, WritableNodeSet writableNodeSet, BaseTransaction transaction): base((Data.TreeKind)nodeSet.FindKind("BaseStringTreeKind", transaction), writableNodeSet) {
        try {
          KeyMinLength_Field = IntField("KeyMinLength");
        } catch (ArgumentException) {
          KeyMinLength_Field = null;
        }
        try {
          KeyMaxLength_Field = IntField("KeyMaxLength");
        } catch (ArgumentException) {
          KeyMaxLength_Field = null;
        }
        try {
          Mask_Field = StringField("Mask");
        } catch (ArgumentException) {
          Mask_Field = null;
        }
      }
    }
    /// <summary>
    /// Entit caractrise par une clef entire.<br />
    /// </summary>
    public class BaseIntTreeKind_Kind_: TreeKind {
      /// <summary>
      /// Plage basse de valeurs autorises pour la cl.
      /// </summary>
      public IntField KeyMinValue_Field;
      /// <summary>
      /// Plage haute de valeurs autorises pour la cl.
      /// </summary>
      public IntField KeyMaxValue_Field;
      /// <summary>
      /// Format d'criture du la cl.
      /// </summary>
      public StringField KeyFormat_Field;
      public BaseIntTreeKind_Kind_(NodeSet nodeSet, WritableNodeSet writableNodeSet, BaseTransaction transaction): base((Data.TreeKind)nodeSet.FindKind("BaseIntTreeKind", transaction), writableNodeSet) {
        try {
          KeyMinValue_Field = IntField("KeyMinValue");
        } catch (ArgumentException) {
          KeyMinValue_Field = null;
        }
        try {
          KeyMaxValue_Field = IntField("KeyMaxValue");
        } catch (ArgumentException) {
          KeyMaxValue_Field = null;
        }
        try {
          KeyFormat_Field = StringField("KeyFormat");
        } catch (ArgumentException) {
          KeyFormat_Field = null;
        }
      }
    }
    /// <summary>
    /// Entit caractrise par une clef reprsentant un rang.<br />
    /// </summary>
    public class BaseRankTreeKind_Kind_: TreeKind {
      /// <summary>
      /// Format d'criture du la cl.
      /// </summary>
      public StringField KeyFormat_Field;
      public BaseRankTreeKind_Kind_(NodeSet nodeSet, WritableNodeSet writableNodeSet, BaseTransaction transaction): base((Data.TreeKind)nodeSet.FindKind("BaseRankTreeKind", transaction), writableNodeSet) {
        try {
          KeyFormat_Field = StringField("KeyFormat");
        } catch (ArgumentException) {
          KeyFormat_Field = null;
        }
      }
    }
    /// <summary>
    /// Entit caractrise par une clef autoincrmente.<br />
    /// </summary>
    public class BaseAutoIncrementTreeKind_Kind_: TreeKind {
      /// <summary>
      /// Format d'criture du la cl.
      /// </summary>
      public StringField KeyFormat_Field;
      public BaseAutoIncrementTreeKind_Kind_(NodeSet nodeSet, WritableNodeSet writableNodeSet, BaseTransaction transaction): base((Data.TreeKind)nodeSet.FindKind("BaseAutoIncrementTreeKind", transaction), writableNodeSet) {
        try {
          KeyFormat_Field = StringField("KeyFormat");
        } catch (ArgumentException) {
          KeyFormat_Field = null;
        }
      }
    }
    /// <summary>
    /// Entit caractrise par une clef de nombre  virgule fixe.<br />
    /// </summary>
    public class BaseDecimalTreeKind_Kind_: TreeKind {
      /// <summary>
      /// Plage basse de valeurs autorises pour la cl.
      /// </summary>
      public DecimalField KeyMinValue_Field;
      /// <summary>
      /// Plage haute de valeurs autorises pour la cl.
      /// </summary>
      public DecimalField KeyMaxValue_Field;
      /// <summary>
      /// Format d'criture du la cl.
      /// </summary>
      public StringField KeyFormat_Field;
      public BaseDecimalTreeKind_Kind_(NodeSet nodeSet, WritableNodeSet writableNodeSet, BaseTransaction transaction): base((Data.TreeKind)nodeSet.FindKind("BaseDecimalTreeKind", transaction), writableNodeSet) {
        try {
          KeyMinValue_Field = DecimalField("KeyMinValue");
        } catch (ArgumentException) {
          KeyMinValue_Field = null;
        }
        try {
          KeyMaxValue_Field = DecimalField("KeyMaxValue");
        } catch (ArgumentException) {
          KeyMaxValue_Field = null;
        }
        try {
          KeyFormat_Field = StringField("KeyFormat");
        } catch (ArgumentException) {
          KeyFormat_Field = null;
        }
      }
    }
    /// <summary>
    /// Entit caractrise par une clef de date et d'heure.<br />
    /// </summary>
    public class BaseDateTimeTreeKind_Kind_: TreeKind {
      /// <summary>
      /// Prcision de la date des cls.
      /// </summary>
      public TreeTreeState DateTimeTreeKindAccuracy_State;
      /// <summary>
      /// Plage basse de valeurs autorises pour la cl.
      /// </summary>
      public DateTimeField KeyMinValue_Field;
      /// <summary>
      /// Plage haute de valeurs autorises pour la cl.
      /// </summary>
      public DateTimeField KeyMaxValue_Field;
      /// <summary>
      /// Indique que le datetime est exprim en heure UTC, sans Timezone associ, c'est  dire agnostique de l'habitat temporel.
      /// </summary>
      public BoolField TimeZoneInvariant_Field;
      /// <summary>
      /// Format d'criture du la cl.
      /// </summary>
      public StringField KeyFormat_Field;
      /// <summary>
      /// The state toward DateTimeTreeKindAccuracy is bound here even when the outer
      /// DateTimeTreeKindAccuracy field ended up null. The two lookups are independent.
      /// </summary>
      public BaseDateTimeTreeKind_Kind_(NodeSet nodeSet, WritableNodeSet writableNodeSet, BaseTransaction transaction): base((Data.TreeKind)nodeSet.FindKind("BaseDateTimeTreeKind", transaction), writableNodeSet) {
        try {
          DateTimeTreeKindAccuracy_State = State((Data.TreeKind)nodeSet.FindKind("DateTimeTreeKindAccuracy", transaction), "");
        } catch (ArgumentException) {
          DateTimeTreeKindAccuracy_State = null;
        }
        try {
          KeyMinValue_Field = DateTimeField("KeyMinValue");
        } catch (ArgumentException) {
          KeyMinValue_Field = null;
        }
        try {
          KeyMaxValue_Field = DateTimeField("KeyMaxValue");
        } catch (ArgumentException) {
          KeyMaxValue_Field = null;
        }
        try {
          TimeZoneInvariant_Field = BoolField("TimeZoneInvariant");
        } catch (ArgumentException) {
          TimeZoneInvariant_Field = null;
        }
        try {
          KeyFormat_Field = StringField("KeyFormat");
        } catch (ArgumentException) {
          KeyFormat_Field = null;
        }
      }
    }
    /// <summary>
    /// Entit obligatoire.<br />
    /// </summary>
    public class BaseMandatoryOnlyKind_Kind_: TreeKind {
      public BaseMandatoryOnlyKind_Kind_(NodeSet nodeSet, WritableNodeSet writableNodeSet, BaseTransaction transaction): base((Data.TreeKind)nodeSet.FindKind("BaseMandatoryOnlyKind", transaction), writableNodeSet) {}
    }
    /// <summary>
    /// Entit optionnelle.<br />
    /// </summary>
    public class BaseOptionalOnlyKind_Kind_: TreeKind {
      /// <summary>
      /// Indique que lors de l'insertion, le nud doit exister par avance (cration/slection).
      /// </summary>
      public BoolField Modal_Field;
      public BaseOptionalOnlyKind_Kind_(NodeSet nodeSet, WritableNodeSet writableNodeSet, BaseTransaction transaction): base((Data.TreeKind)nodeSet.FindKind("BaseOptionalOnlyKind", transaction), writableNodeSet) {
        try {
          Modal_Field = BoolField("Modal");
        } catch (ArgumentException) {
          Modal_Field = null;
        }
      }
    }
    /// <summary>
    /// Entit  parent unique.<br />
    /// </summary>
    public class ModeMonoParentKind_Kind_: TreeKind {
      /// <summary>
      /// Mode d'un arbre  parent unique.
      /// </summary>
      public TreeTreeState BaseMonoParentKind_State;
      public ModeMonoParentKind_Kind_(NodeSet nodeSet, WritableNodeSet writableNodeSet, BaseTransaction transaction): base((Data.TreeKind)nodeSet.FindKind("ModeMonoParentKind", transaction), writableNodeSet) {
        try {
          BaseMonoParentKind_State = State((Data.TreeKind)nodeSet.FindKind("BaseMonoParentKind", transaction), "");
        } catch (ArgumentException) {
          BaseMonoParentKind_State = null;
        }
      }
    }
    /// <summary>
    /// Entit de liaison.<br />
    /// </summary>
    public class ModeLinkKind_Kind_: TreeKind {
      /// <summary>
      /// Mode d'une entit de liaison.
      /// </summary>
      public TreeTreeState BaseLinkKind_State;
      public ModeLinkKind_Kind_(NodeSet nodeSet, WritableNodeSet writableNodeSet, BaseTransaction transaction): base((Data.TreeKind)nodeSet.FindKind("ModeLinkKind", transaction), writableNodeSet) {
        try {
          BaseLinkKind_State = State((Data.TreeKind)nodeSet.FindKind("BaseLinkKind", transaction), "");
        } catch (ArgumentException) {
          BaseLinkKind_State = null;
        }
      }
    }
    /// <summary>
    /// Entit hirarchise.<br />
    /// </summary>
    public class ModeTreeKind_Kind_: TreeKind {
      public ModeTreeKind_Kind_(NodeSet nodeSet, WritableNodeSet writableNodeSet, BaseTransaction transaction): base((Data.TreeKind)nodeSet.FindKind("ModeTreeKind", transaction), writableNodeSet) {}
    }
    /// <summary>
    /// Entit unique.<br />
    /// </summary>
    public class ModeOnlyKind_Kind_: TreeKind {
      public ModeOnlyKind_Kind_(NodeSet nodeSet, WritableNodeSet writableNodeSet, BaseTransaction transaction): base((Data.TreeKind)nodeSet.FindKind("ModeOnlyKind", transaction), writableNodeSet) {}
    }
    /// <summary>
    /// Entit obligatoire.<br />
    /// </summary>
    public class ModeMandatoryOnlyKind_Kind_: TreeKind {
      public ModeMandatoryOnlyKind_Kind_(NodeSet nodeSet, WritableNodeSet writableNodeSet, BaseTransaction transaction): base((Data.TreeKind)nodeSet.FindKind("ModeMandatoryOnlyKind", transaction), writableNodeSet) {}
    }
    /// <summary>
    /// Entit optionnelle.<br />
    /// </summary>
    public class ModeOptionalOnlyKind_Kind_: TreeKind {
      public ModeOptionalOnlyKind_Kind_(NodeSet nodeSet, WritableNodeSet writableNodeSet, BaseTransaction transaction): base((Data.TreeKind)nodeSet.FindKind("ModeOptionalOnlyKind", transaction), writableNodeSet) {}
    }
    /// <summary>
    /// Proprits des cls autoincrmentes.<br />
    /// </summary>
    public class AutoIncrementTreeKeyProperties_Kind_: OnlyKind {
      /// <summary>
      /// Dernire valeur affecte  une cl autoincrmente de type d'entit.
      /// </summary>
      public IntField KeyLastValue_Field;
      /// <summary>
      /// OnlyKind wrapper: a cast failure is not caught here. The bare catch in the rule set
      /// constructor absorbs it.
      /// </summary>
      public AutoIncrementTreeKeyProperties_Kind_(NodeSet nodeSet, WritableNodeSet writableNodeSet, BaseTransaction transaction): base((Data.OnlyKind)nodeSet.FindKind("AutoIncrementTreeKeyProperties", transaction), writableNodeSet) {
        try {
          KeyLastValue_Field = IntField("KeyLastValue");
        } catch (ArgumentException) {
          KeyLastValue_Field = null;
        }
      }
    }
    /// <summary>
    /// Couche d'hritage.<br />
    /// </summary>
    public class InheritanceLayer_Kind_: TreeKind {
      /// <summary>
      /// Couche parente.
      /// </summary>
      public TreeTreeState ParentInheritanceLayer_State;
      /// <summary>
      /// This is a self-referencing state: InheritanceLayer points to InheritanceLayer under the
      /// role "Parent".
      /// </summary>
      public InheritanceLayer_Kind_(NodeSet nodeSet, WritableNodeSet writableNodeSet, BaseTransaction transaction): base((Data.TreeKind)nodeSet.FindKind("InheritanceLayer", transaction), writableNodeSet) {
        try {
          ParentInheritanceLayer_State = State((Data.TreeKind)nodeSet.FindKind("InheritanceLayer", transaction), "Parent");
        } catch (ArgumentException) {
          ParentInheritanceLayer_State = null;
        }
      }
    }
    /// <summary>
    /// Classe de Dseta.<br />
    /// </summary>
    public class DsetaClass_Kind_: HeapKind {
      public DsetaClass_Kind_(NodeSet nodeSet, WritableNodeSet writableNodeSet, BaseTransaction transaction): base((Data.HeapKind)nodeSet.FindKind("DsetaClass", transaction), writableNodeSet) {}
    }
    /// <summary>
    /// Filtre associ  une classe de Dseta.<br />
    /// </summary>
    public class DsetaClassFilter_Kind_: TreeKind {
      /// <summary>
      /// Description de l'objectif du filtre.
      /// </summary>
      public StringField Description_Field;
      public DsetaClassFilter_Kind_(NodeSet nodeSet, WritableNodeSet writableNodeSet, BaseTransaction transaction): base((Data.TreeKind)nodeSet.FindKind("DsetaClassFilter", transaction), writableNodeSet) {
        try {
          Description_Field = StringField("Description");
        } catch (ArgumentException) {
          Description_Field = null;
        }
      }
    }
    /// <summary>
    /// Association entre une classe de Dseta et un filtre de classe de Dseta.<br />
    /// </summary>
    public class DsetaClassFiltering_Kind_: LinkKind {
      /// <summary>
      /// Classe de Dseta visible avec l'application de ce filtre.
      /// </summary>
      public HeapKeyKind DsetaClassFiltering_DsetaClass;
      /// <summary>
      /// Filtre donnant la permission d'utilisation d'une classe de Dseta.
      /// </summary>
      public TreeKeyKind DsetaClassFiltering_DsetaClassFilter;
      /// <summary>
      /// DsetaClass is a heap key and DsetaClassFilter a tree key. Both are required.
      /// </summary>
      public DsetaClassFiltering_Kind_(NodeSet nodeSet, WritableNodeSet writableNodeSet, BaseTransaction transaction): base((Data.LinkKind)nodeSet.FindKind("DsetaClassFiltering", transaction), writableNodeSet) {
        DsetaClassFiltering_DsetaClass = KeyKind((Data.HeapKind)nodeSet.FindKind("DsetaClass", transaction), "");
        DsetaClassFiltering_DsetaClassFilter = KeyKind((Data.TreeKind)nodeSet.FindKind("DsetaClassFilter", transaction), "");
      }
    }
    /// <summary>
    /// Contrainte du type de la cl indique de l'entit  la faon dont elle se comporte en tant que skelette.<br />
    /// </summary>
    public class KeyKind_Kind_: TreeKind {
      /// <summary>
      /// Rang.
      /// </summary>
      public RankField Rank_Field;
      /// <summary>
      /// Type d'entit exploit par ce type d'entit en tant qu'arbre.
      /// </summary>
      public TreeTreeState KeyParentKind_State;
      /// <summary>
      /// Version courante.
      /// </summary>
      public StringField Version_Field;
      /// <summary>
      /// Nom.
      /// </summary>
      public StringField Name_Field;
      /// <summary>
      /// Entte destine  l'utilisateur.
      /// </summary>
      public StringField Header_Field;
      /// <summary>
      /// Description du lien.
      /// </summary>
      public StringField Description_Field;
      /// <summary>
      /// Style du libell associ  une entit.
      /// </summary>
      public TreeTreeState NodeTextStyle_State;
      /// <summary>
      /// Alignement du libell associ  une entit.
      /// </summary>
      public TreeTreeState NodeTextAlignment_State;
      /// <summary>
      /// Version de la relation vers la source.
      /// </summary>
      public StringField ReverseVersion_Field;
      /// <summary>
      /// Formule d'obtention du libell associ  un noeud de regroupement associ  une entit.
      /// </summary>
      public StringField ReverseGroupingNodeLabel_Field;
      /// <summary>
      /// Indique si les instances de cette relation peuvent tre geles pour ne plus tre modifiables.
      /// </summary>
      public BoolField CanBeFrozen_Field;
      /// <summary>
      /// KeyKind binds eleven optional members. Role "KeyParent" selects the Kind state, and role
      /// "Node" selects the TextStyle and TextAlignment states.
      /// </summary>
      public KeyKind_Kind_(NodeSet nodeSet, WritableNodeSet writableNodeSet, BaseTransaction transaction): base((Data.TreeKind)nodeSet.FindKind("KeyKind", transaction), writableNodeSet) {
        try {
          Rank_Field = RankField("Rank");
        } catch (ArgumentException) {
          Rank_Field = null;
        }
        try {
          KeyParentKind_State = State((Data.TreeKind)nodeSet.FindKind("Kind", transaction), "KeyParent");
        } catch (ArgumentException) {
          KeyParentKind_State = null;
        }
        try {
          Version_Field = StringField("Version");
        } catch (ArgumentException) {
          Version_Field = null;
        }
        try {
          Name_Field = StringField("Name");
        } catch (ArgumentException) {
          Name_Field = null;
        }
        try {
          Header_Field = StringField("Header");
        } catch (ArgumentException) {
          Header_Field = null;
        }
        try {
          Description_Field = StringField("Description");
        } catch (ArgumentException) {
          Description_Field = null;
        }
        try {
          NodeTextStyle_State = State((Data.TreeKind)nodeSet.FindKind("TextStyle", transaction), "Node");
        } catch (ArgumentException) {
          NodeTextStyle_State = null;
        }
        try {
          NodeTextAlignment_State = State((Data.TreeKind)nodeSet.FindKind("TextAlignment", transaction), "Node");
        } catch (ArgumentException) {
          NodeTextAlignment_State = null;
        }
        try {
          ReverseVersion_Field = StringField("ReverseVersion");
        } catch (ArgumentException) {
          ReverseVersion_Field = null;
        }
        try {
          ReverseGroupingNodeLabel_Field = StringField("ReverseGroupingNodeLabel");
        } catch (ArgumentException) {
          ReverseGroupingNodeLabel_Field = null;
        }
        try {
          CanBeFrozen_Field = BoolField("CanBeFrozen");
        } catch (ArgumentException) {
          CanBeFrozen_Field = null;
        }
      }
    }
    /// <summary>
    /// Lien de contribution.<br />
    /// </summary>
    public class ContributionLink_Kind_: LinkKind {
      /// <summary>
      /// Cl du type d'entit hirarchis.
      /// </summary>
      public TreeKeyKind ContributionLink_BaseHeapKind;
      /// <summary>
      /// Cl de l'entit contributice du type d'entit hirarchis.
      /// </summary>
      public HeapKeyKind ContributionLink_ContributorDsetaClass;
      /// <summary>
      /// Style du libell associ  une entit.
      /// </summary>
      public LinkTreeState NodeTextStyle_State;
      /// <summary>
      /// Alignement du libell associ  une entit.
      /// </summary>
      public LinkTreeState NodeTextAlignment_State;
      /// <summary>
      /// ContributionLink binds its DsetaClass key under the role "Contributor", not the empty
      /// role. Both keys are required. The two style states are optional and typed LinkTreeState
      /// because the owner is a link kind.
      /// </summary>
      public ContributionLink_Kind_(NodeSet nodeSet, WritableNodeSet writableNodeSet, BaseTransaction transaction): base((Data.LinkKind)nodeSet.FindKind("ContributionLink", transaction), writableNodeSet) {
        ContributionLink_BaseHeapKind = KeyKind((Data.TreeKind)nodeSet.FindKind("BaseHeapKind", transaction), "");
        ContributionLink_ContributorDsetaClass = KeyKind((Data.HeapKind)nodeSet.FindKind("DsetaClass", transaction), "Contributor");
        try {
          NodeTextStyle_State = State((Data.TreeKind)nodeSet.FindKind("TextStyle", transaction), "Node");
        } catch (ArgumentException) {
          NodeTextStyle_State = null;
        }
        try {
          NodeTextAlignment_State = State((Data.TreeKind)nodeSet.FindKind("TextAlignment", transaction), "Node");
        } catch (ArgumentException) {
          NodeTextAlignment_State = null;
        }
      }
    }
    /// <summary>
    /// Lien entre un mode et une entit fondamentale.<br />
    /// </summary>
    public class LinkBetweenModeAndCore_Kind_: LinkKind {
      /// <summary>
      /// Cl d'un type d'entit dit succdant.
      /// </summary>
      public TreeKeyKind LinkBetweenModeAndCore_ModeKind;
      /// <summary>
      /// Cl d'un type d'entit dit prcdent.
      /// </summary>
      public TreeKeyKind LinkBetweenModeAndCore_CoreKind;
      /// <summary>
      /// Rang au sein des contributions l'entit anctre.
      /// </summary>
      public RankField Rank_Field;
      /// <summary>
      /// The core end uses the role "Core" on Kind, while the mode end uses the empty role on
      /// ModeKind. Both keys are required, and Rank is optional.
      /// </summary>
      public LinkBetweenModeAndCore_Kind_(NodeSet nodeSet, WritableNodeSet writableNodeSet, BaseTransaction transaction): base((Data.LinkKind)nodeSet.FindKind("LinkBetweenModeAndCore", transaction), writableNodeSet) {
        LinkBetweenModeAndCore_ModeKind = KeyKind((Data.TreeKind)nodeSet.FindKind("ModeKind", transaction), "");
        LinkBetweenModeAndCore_CoreKind = KeyKind((Data.TreeKind)nodeSet.FindKind("Kind", transaction), "Core");
        try {
          Rank_Field = RankField("Rank");
        } catch (ArgumentException) {
          Rank_Field = null;
        }
      }
    }
    /// <summary>
    /// Lien entre un mode et une entit fondamentale.<br />
    /// </summary>
    public class LinkBetweenModeAndCore_Tree_Tree_Kind_: LinkKind {
      /// <summary>
      /// Cl d'un type d'entit dit succdant.
      /// </summary>
      public TreeKeyKind LinkBetweenModeAndCore_Tree_Tree_ModeKind;
      /// <summary>
      /// Cl d'un type d'entit dit prcdent.
      /// </summary>
      public TreeKeyKind LinkBetweenModeAndCore_Tree_Tree_CoreKind;
      /// <summary>
      /// Same key pair and roles as LinkBetweenModeAndCore, without the Rank field. Both keys are
      /// required.
      /// </summary>
      public LinkBetweenModeAndCore_Tree_Tree_Kind_(NodeSet nodeSet, WritableNodeSet writableNodeSet, BaseTransaction transaction): base((Data.LinkKind)nodeSet.FindKind("LinkBetweenModeAndCore_Tree_Tree", transaction), writableNodeSet) {
        LinkBetweenModeAndCore_Tree_Tree_ModeKind = KeyKind((Data.TreeKind)nodeSet.FindKind("ModeKind", transaction), "");
        LinkBetweenModeAndCore_Tree_Tree_CoreKind = KeyKind((Data.TreeKind)nodeSet.FindKind("Kind", transaction), "Core");
      }
    }
    /// <summary>
    /// Lien entre un mode et une entit fondamentale.<br />
    /// </summary>
    public class LinkBetweenModeAndCore_MandatoryOnly_MandatoryOnly_Kind_: LinkKind {
      /// <summary>
      /// Cl d'un type d'entit dit succdant.
      /// </summary>
      public TreeKeyKind LinkBetweenModeAndCore_MandatoryOnly_MandatoryOnly_ModeKind;
      /// <summary>
      /// Cl d'un type d'entit dit prcdent.
      /// </summary>
      public TreeKeyKind LinkBetweenModeAndCore_MandatoryOnly_MandatoryOnly_CoreKind;
      /// <summary>
      /// Same key pair and roles as LinkBetweenModeAndCore. Both keys are required.
      /// </summary>
      public LinkBetweenModeAndCore_MandatoryOnly_MandatoryOnly_Kind_(NodeSet nodeSet, WritableNodeSet writableNodeSet, BaseTransaction transaction): base((Data.LinkKind)nodeSet.FindKind("LinkBetweenModeAndCore_MandatoryOnly_MandatoryOnly", transaction), writableNodeSet) {
        LinkBetweenModeAndCore_MandatoryOnly_MandatoryOnly_ModeKind = KeyKind((Data.TreeKind)nodeSet.FindKind("ModeKind", transaction), "");
        LinkBetweenModeAndCore_MandatoryOnly_MandatoryOnly_CoreKind = KeyKind((Data.TreeKind)nodeSet.FindKind("Kind", transaction), "Core");
      }
    }
    /// <summary>
    /// Lien entre un mode et une entit fondamentale.<br />
    /// </summary>
    public class LinkBetweenModeAndCore_OptionalOnly_OptionalOnly_Kind_: LinkKind {
      /// <summary>
      /// Cl d'un type d'entit dit succdant.
      /// </summary>
      public TreeKeyKind LinkBetweenModeAndCore_OptionalOnly_OptionalOnly_ModeKind;
      /// <summary>
      /// Cl d'un type d'entit dit prcdent.
      /// </summary>
      public TreeKeyKind LinkBetweenModeAndCore_OptionalOnly_OptionalOnly_CoreKind;
      /// <summary>
      /// Same key pair and roles as LinkBetweenModeAndCore. Both keys are required.
      /// </summary>
      public LinkBetweenModeAndCore_OptionalOnly_OptionalOnly_Kind_(NodeSet nodeSet, WritableNodeSet writableNodeSet, BaseTransaction transaction): base((Data.LinkKind)nodeSet.FindKind("LinkBetweenModeAndCore_OptionalOnly_OptionalOnly", transaction), writableNodeSet) {
        LinkBetweenModeAndCore_OptionalOnly_OptionalOnly_ModeKind = KeyKind((Data.TreeKind)nodeSet.FindKind("ModeKind", transaction), "");
        LinkBetweenModeAndCore_OptionalOnly_OptionalOnly_CoreKind = KeyKind((Data.TreeKind)nodeSet.FindKind("Kind", transaction), "Core");
      }
    }
    /// <summary>
    /// Lien entre un mode et une entit fondamentale.<br />
    /// </summary>
    public class LinkBetweenModeAndCore_Link_Link_Kind_: LinkKind {
      /// <summary>
      /// Cl d'un type d'entit dit succdant.
      /// </summary>
      public TreeKeyKind LinkBetweenModeAndCore_Link_Link_ModeKind;
      /// <summary>
      /// Cl d'un type d'entit dit prcdent.
      /// </summary>
      public TreeKeyKind LinkBetweenModeAndCore_Link_Link_CoreKind;
      /// <summary>
      /// Same key pair and roles as LinkBetweenModeAndCore. Both keys are required.
      /// </summary>
      public LinkBetweenModeAndCore_Link_Link_Kind_(NodeSet nodeSet, WritableNodeSet writableNodeSet, BaseTransaction transaction): base((Data.LinkKind)nodeSet.FindKind("LinkBetweenModeAndCore_Link_Link", transaction), writableNodeSet) {
        LinkBetweenModeAndCore_Link_Link_ModeKind = KeyKind((Data.TreeKind)nodeSet.FindKind("ModeKind", transaction), "");
        LinkBetweenModeAndCore_Link_Link_CoreKind = KeyKind((Data.TreeKind)nodeSet.FindKind("Kind", transaction), "Core");
      }
    }
    /// <summary>
    /// Application d'un hritage.<br />
    /// </summary>
    public class ApplyingOfInheritance_Kind_: LinkKind {
      /// <summary>
      /// Cl d'un arbre  parent unique.
      /// </summary>
      public TreeKeyKind ApplyingOfInheritance_BaseMonoParentKind;
      /// <summary>
      /// Cl d'une couche d'hritage.
      /// </summary>
      public TreeKeyKind ApplyingOfInheritance_InheritanceLayer;
      /// <summary>
      /// Rang pour indiquer l'ordre d'application  l'intrieur d'une mme entit.
      /// </summary>
      public RankField Rank_Field;
      /// <summary>
      /// Both keys are required. Rank is optional.
      /// </summary>
      public ApplyingOfInheritance_Kind_(NodeSet nodeSet, WritableNodeSet writableNodeSet, BaseTransaction transaction): base((Data.LinkKind)nodeSet.FindKind("ApplyingOfInheritance", transaction), writableNodeSet) {
        ApplyingOfInheritance_BaseMonoParentKind = KeyKind((Data.TreeKind)nodeSet.FindKind("BaseMonoParentKind", transaction), "");
        ApplyingOfInheritance_InheritanceLayer = KeyKind((Data.TreeKind)nodeSet.FindKind("InheritanceLayer", transaction), "");
        try {
          Rank_Field = RankField("Rank");
        } catch (ArgumentException) {
          Rank_Field = null;
        }
      }
    }
    /// <summary>
    /// Application d'un hritage.<br />
    /// </summary>
    public class ApplyingOfInheritance_Tree_Kind_: LinkKind {
      /// <summary>
      /// Cl d'un arbre  parent unique.
      /// </summary>
      public TreeKeyKind ApplyingOfInheritance_Tree_BaseMonoParentKind;
      /// <summary>
      /// Cl d'une couche d'hritage.
      /// </summary>
      public TreeKeyKind ApplyingOfInheritance_Tree_InheritanceLayer;
      public ApplyingOfInheritance_Tree_Kind_(NodeSet nodeSet, WritableNodeSet writableNodeSet, BaseTransaction transaction): base((Data.LinkKind)nodeSet.FindKind("ApplyingOfInheritance_Tree", transaction), writableNodeSet) {
        ApplyingOfInheritance_Tree_BaseMonoParentKind = KeyKind((Data.TreeKind)nodeSet.FindKind("BaseMonoParentKind", transaction), "");
        ApplyingOfInheritance_Tree_InheritanceLayer = KeyKind((Data.TreeKind)nodeSet.FindKind("InheritanceLayer", transaction), "");
      }
    }
    /// <summary>
    /// Application d'un hritage.<br />
    /// </summary>
    public class ApplyingOfInheritance_MandatoryOnly_Kind_: LinkKind {
      /// <summary>
      /// Cl d'un arbre  parent unique.
      /// </summary>
      public TreeKeyKind ApplyingOfInheritance_MandatoryOnly_BaseMonoParentKind;
      /// <summary>
      /// Cl d'une couche d'hritage.
      /// </summary>
      public TreeKeyKind ApplyingOfInheritance_MandatoryOnly_InheritanceLayer;
      public ApplyingOfInheritance_MandatoryOnly_Kind_(NodeSet nodeSet, WritableNodeSet writableNodeSet, BaseTransaction transaction): base((Data.LinkKind)nodeSet.FindKind("ApplyingOfInheritance_MandatoryOnly", transaction), writableNodeSet) {
        ApplyingOfInheritance_MandatoryOnly_BaseMonoParentKind = KeyKind((Data.TreeKind)nodeSet.FindKind("BaseMonoParentKind", transaction), "");
        ApplyingOfInheritance_MandatoryOnly_InheritanceLayer = KeyKind((Data.TreeKind)nodeSet.FindKind("InheritanceLayer", transaction), "");
      }
    }
    /// <summary>
    /// Application d'un hritage.<br />
    /// </summary>
    public class ApplyingOfInheritance_OptionalOnly_Kind_: LinkKind {
      /// <summary>
      /// Cl d'un arbre  parent unique.
      /// </summary>
      public TreeKeyKind ApplyingOfInheritance_OptionalOnly_BaseMonoParentKind;
      /// <summary>
      /// Cl d'une couche d'hritage.
      /// </summary>
      public TreeKeyKind ApplyingOfInheritance_OptionalOnly_InheritanceLayer;
      public ApplyingOfInheritance_OptionalOnly_Kind_(NodeSet nodeSet, WritableNodeSet writableNodeSet, BaseTransaction transaction): base((Data.LinkKind)nodeSet.FindKind("ApplyingOfInheritance_OptionalOnly", transaction), writableNodeSet) {
        ApplyingOfInheritance_OptionalOnly_BaseMonoParentKind = KeyKind((Data.TreeKind)nodeSet.FindKind("BaseMonoParentKind", transaction), "");
        ApplyingOfInheritance_OptionalOnly_InheritanceLayer = KeyKind((Data.TreeKind)nodeSet.FindKind("InheritanceLayer", transaction), "");
      }
    }
    /// <summary>
    /// Mode d'une entit  parent unique.<br />
    /// </summary>
    public class ModeGenesis_Kind_: LinkKind {
      /// <summary>
      /// Cl d'une entit  parent unique.
      /// </summary>
      public TreeKeyKind ModeGenesis_ModeMonoParentKind;
      /// <summary>
      /// Cl d'une contribution  l'entit courante.
      /// </summary>
      public LinkKeyKind ModeGenesis_ApplyingOfInheritance;
      /// <summary>
      /// Prfixe associ au mode d'administration demand pour l'application des hritages.
      /// </summary>
      public LinkHeapState ModePrefix_State;
      /// <summary>
      /// The second key points to a link kind (ApplyingOfInheritance), hence the LinkKeyKind type
      /// and the Data.LinkKind cast. The ModePrefix state is optional.
      /// </summary>
      public ModeGenesis_Kind_(NodeSet nodeSet, WritableNodeSet writableNodeSet, BaseTransaction transaction): base((Data.LinkKind)nodeSet.FindKind("ModeGenesis", transaction), writableNodeSet) {
        ModeGenesis_ModeMonoParentKind = KeyKind((Data.TreeKind)nodeSet.FindKind("ModeMonoParentKind", transaction), "");
        ModeGenesis_ApplyingOfInheritance = KeyKind((Data.LinkKind)nodeSet.FindKind("ApplyingOfInheritance", transaction), "");
        try {
          ModePrefix_State = State((Data.HeapKind)nodeSet.FindKind("ModePrefix", transaction), "");
        } catch (ArgumentException) {
          ModePrefix_State = null;
        }
      }
    }
    /// <summary>
    /// Mode d'une entit  parent unique.<br />
    /// </summary>
    public class ModeGenesis_Tree_Tree_Kind_: LinkKind {
      /// <summary>
      /// Cl d'une entit  parent unique.
      /// </summary>
      public TreeKeyKind ModeGenesis_Tree_Tree_ModeMonoParentKind;
      /// <summary>
      /// Cl d'une contribution  l'entit courante.
      /// </summary>
      public LinkKeyKind ModeGenesis_Tree_Tree_ApplyingOfInheritance;
      /// <summary>
      /// The key toward ApplyingOfInheritance is a link key. Both keys are required.
      /// </summary>
      public ModeGenesis_Tree_Tree_Kind_(NodeSet nodeSet, WritableNodeSet writableNodeSet, BaseTransaction transaction): base((Data.LinkKind)nodeSet.FindKind("ModeGenesis_Tree_Tree", transaction), writableNodeSet) {
        ModeGenesis_Tree_Tree_ModeMonoParentKind = KeyKind((Data.TreeKind)nodeSet.FindKind("ModeMonoParentKind", transaction), "");
        ModeGenesis_Tree_Tree_ApplyingOfInheritance = KeyKind((Data.LinkKind)nodeSet.FindKind("ApplyingOfInheritance", transaction), "");
      }
    }
    /// <summary>
    /// Mode d'une entit  parent unique.<br />
    /// </summary>
    public class ModeGenesis_MandatoryOnly_MandatoryOnly_Kind_: LinkKind {
      /// <summary>
      /// Cl d'une entit  parent unique.
      /// </summary>
      public TreeKeyKind ModeGenesis_MandatoryOnly_MandatoryOnly_ModeMonoParentKind;
      /// <summary>
      /// Cl d'une contribution  l'entit courante.
      /// </summary>
      public LinkKeyKind ModeGenesis_MandatoryOnly_MandatoryOnly_ApplyingOfInheritance;
      public ModeGenesis_MandatoryOnly_MandatoryOnly_Kind_(NodeSet nodeSet, WritableNodeSet writableNodeSet, BaseTransaction transaction): base((Data.LinkKind)nodeSet.FindKind("ModeGenesis_MandatoryOnly_MandatoryOnly", transaction), writableNodeSet) {
        ModeGenesis_MandatoryOnly_MandatoryOnly_ModeMonoParentKind = KeyKind((Data.TreeKind)nodeSet.FindKind("ModeMonoParentKind", transaction), "");
        ModeGenesis_MandatoryOnly_MandatoryOnly_ApplyingOfInheritance = KeyKind((Data.LinkKind)nodeSet.FindKind("ApplyingOfInheritance", transaction), "");
      }
    }
    /// <summary>
    /// Mode d'une entit  parent unique.<br />
    /// </summary>
    public class ModeGenesis_OptionalOnly_OptionalOnly_Kind_: LinkKind {
      /// <summary>
      /// Cl d'une entit  parent unique.
      /// </summary>
      public TreeKeyKind ModeGenesis_OptionalOnly_OptionalOnly_ModeMonoParentKind;
      /// <summary>
      /// Cl d'une contribution  l'entit courante.
      /// </summary>
      public LinkKeyKind ModeGenesis_OptionalOnly_OptionalOnly_ApplyingOfInheritance;
      public ModeGenesis_OptionalOnly_OptionalOnly_Kind_(NodeSet nodeSet, WritableNodeSet writableNodeSet, BaseTransaction transaction): base((Data.LinkKind)nodeSet.FindKind("ModeGenesis_OptionalOnly_OptionalOnly", transaction), writableNodeSet) {
        ModeGenesis_OptionalOnly_OptionalOnly_ModeMonoParentKind = KeyKind((Data.TreeKind)nodeSet.FindKind("ModeMonoParentKind", transaction), "");
        ModeGenesis_OptionalOnly_OptionalOnly_ApplyingOfInheritance = KeyKind((Data.LinkKind)nodeSet.FindKind("ApplyingOfInheritance", transaction), "");
      }
    }
    /// <summary>
    /// Contrainte d'une liaison entre un mode et un type d'entit.<br />
    /// </summary>
    public class KeyKindConstraint_Kind_: LinkKind {
      /// <summary>
      /// Cl d'un type d'entit de liaison.
      /// </summary>
      public TreeKeyKind KeyKindConstraint_ModeLinkKind;
      /// <summary>
      /// Cl d'une contrainte associe  une entit de liaison.
      /// </summary>
      public TreeKeyKind KeyKindConstraint_KeyKind;
      /// <summary>
      /// Type d'entit sur lequel s'applique cette contrainte.
      /// </summary>
      public LinkTreeState KeyParentKind_State;
      /// <summary>
      /// KeyParentKind is bound as a LinkTreeState with the role "KeyParent". This is the same role
      /// KeyKind uses on its own tree state.
      /// </summary>
      public KeyKindConstraint_Kind_(NodeSet nodeSet, WritableNodeSet writableNodeSet, BaseTransaction transaction): base((Data.LinkKind)nodeSet.FindKind("KeyKindConstraint", transaction), writableNodeSet) {
        KeyKindConstraint_ModeLinkKind = KeyKind((Data.TreeKind)nodeSet.FindKind("ModeLinkKind", transaction), "");
        KeyKindConstraint_KeyKind = KeyKind((Data.TreeKind)nodeSet.FindKind("KeyKind", transaction), "");
        try {
          KeyParentKind_State = State((Data.TreeKind)nodeSet.FindKind("Kind", transaction), "KeyParent");
        } catch (ArgumentException) {
          KeyParentKind_State = null;
        }
      }
    }
    /// <summary>
    /// Groupe de proprit.<br />
    /// </summary>
    public class PropertyGroup_Kind_: LinkKind {
      /// <summary>
      /// Cl d'un type d'entit.
      /// </summary>
      public TreeKeyKind PropertyGroup_Kind;
      /// <summary>
      /// Cl d'une configuration.
      /// </summary>
      public HeapKeyKind PropertyGroup_Config;
      /// <summary>
      /// Kind is bound as a tree key and Config as a heap key. Both are required.
      /// </summary>
      public PropertyGroup_Kind_(NodeSet nodeSet, WritableNodeSet writableNodeSet, BaseTransaction transaction): base((Data.LinkKind)nodeSet.FindKind("PropertyGroup", transaction), writableNodeSet) {
        PropertyGroup_Kind = KeyKind((Data.TreeKind)nodeSet.FindKind("Kind", transaction), "");
        PropertyGroup_Config = KeyKind((Data.HeapKind)nodeSet.FindKind("Config", transaction), "");
      }
    }
    /// <summary>
    /// Une proprit d'un type d'entit.<br />
    /// </summary>
    public class DataType_Kind_: TreeKind {
      public DataType_Kind_(NodeSet nodeSet, WritableNodeSet writableNodeSet, BaseTransaction transaction): base((Data.TreeKind)nodeSet.FindKind("DataType", transaction), writableNodeSet) {}
    }
    /// <summary>
    /// Une proprit d'un type d'entit.<br />
    /// </summary>
    public class Property_Kind_: TreeKind {
      /// <summary>
      /// Nom de la proprit.
      /// </summary>
      public StringField Name_Field;
      /// <summary>
      /// Entte de la proprit destine  l'utilisateur.
      /// </summary>
      public StringField Header_Field;
      /// <summary>
      /// Description de la proprit.
      /// </summary>
      public StringField Description_Field;
      /// <summary>
      /// Editeur associ  une entit ayant cette proprit.
      /// </summary>
      public TreeTreeState NodeEditor_State;
      /// <summary>
      /// Rang pour indiquer l'ordre d'affichage  l'intrieur d'une mme entit.
      /// </summary>
      public RankField Rank_Field;
      /// <summary>
      /// Style du libell associ  une entit ayant cette proprit.
      /// </summary>
      public TreeTreeState NodeTextStyle_State;
      /// <summary>
      /// Alignement du libell associ  une entit ayant cette proprit.
      /// </summary>
      public TreeTreeState NodeTextAlignment_State;
      /// <summary>
      /// Indique que le libell associ  une entit ayant cette proprit sera affich avec le style indiqu par l'association avec le style du type d'entit.
      /// </summary>
      public BoolField UseTextStyleForNameAndHeader_Field;
      /// <summary>
      /// Indique que la proprit est dclenche lors de l'insertion.
      /// </summary>
      public BoolField TriggeredOnInsert_Field;
      /// <summary>
      /// Editor is bound under the role "Node". TextStyle and TextAlignment are bound under "Node"
      /// as well. Every member is optional.
      /// </summary>
      public Property_Kind_(NodeSet nodeSet, WritableNodeSet writableNodeSet, BaseTransaction transaction): base((Data.TreeKind)nodeSet.FindKind("Property", transaction), writableNodeSet) {
        try {
          Name_Field = StringField("Name");
        } catch (ArgumentException) {
          Name_Field = null;
        }
        try {
          Header_Field = StringField("Header");
        } catch (ArgumentException) {
          Header_Field = null;
        }
        try {
          Description_Field = StringField("Description");
        } catch (ArgumentException) {
          Description_Field = null;
        }
        try {
          NodeEditor_State = State((Data.TreeKind)nodeSet.FindKind("Editor", transaction), "Node");
        } catch (ArgumentException) {
          NodeEditor_State = null;
        }
        try {
          Rank_Field = RankField("Rank");
        } catch (ArgumentException) {
          Rank_Field = null;
        }
        try {
          NodeTextStyle_State = State((Data.TreeKind)nodeSet.FindKind("TextStyle", transaction), "Node");
        } catch (ArgumentException) {
          NodeTextStyle_State = null;
        }
        try {
          NodeTextAlignment_State = State((Data.TreeKind)nodeSet.FindKind("TextAlignment", transaction), "Node");
        } catch (ArgumentException) {
          NodeTextAlignment_State = null;
        }
        try {
          UseTextStyleForNameAndHeader_Field = BoolField("UseTextStyleForNameAndHeader");
        } catch (ArgumentException) {
          UseTextStyleForNameAndHeader_Field = null;
        }
        try {
          TriggeredOnInsert_Field = BoolField("TriggeredOnInsert");
        } catch (ArgumentException) {
          TriggeredOnInsert_Field = null;
        }
      }
    }
    /// <summary>
    /// Une proprit d'un type d'entit.<br />
    /// </summary>
    public class Attribute_Kind_: TreeKind {
      /// <summary>
      /// Valeur nulle autorise.
      /// </summary>
      public BoolField AllowNull_Field;
      /// <summary>
      /// Valeur par dfaut.
      /// </summary>
      public StringField DefaultValue_Field;
      /// <summary>
      /// Unicit requise.
      /// </summary>
      public BoolField UniqueInParent_Field;
      public Attribute_Kind_(NodeSet nodeSet, WritableNodeSet writableNodeSet, BaseTransaction transaction): base((Data.TreeKind)nodeSet.FindKind("Attribute", transaction), writableNodeSet) {
        try {
          AllowNull_Field = BoolField("AllowNull");
        } catch (ArgumentException) {
          AllowNull_Field = null;
        }
        try {
          DefaultValue_Field = StringField("DefaultValue");
        } catch (ArgumentException) {
          DefaultValue_Field = null;
        }
        try {
          UniqueInParent_Field = BoolField("UniqueInParent");
        } catch (ArgumentException) {
          UniqueInParent_Field = null;
        }
      }
    }
    /// <summary>
    /// Une proprit d'un type d'entit.<br />
    /// </summary>
    public class Trigger_Kind_: TreeKind {
      /// <summary>
      /// Icne du dclencheur.
      /// </summary>
      public TreeTreeState Icon_State;
      /// <summary>
      /// Confirmation  demander lors de l'excution du dclencheur.
      /// </summary>
      public StringField Confirmation_Field;
      /// <summary>
      /// Indique que l'instance crite de ce dclencheur doit tre disponible dans les vues du type d'entit associ.
      /// </summary>
      public BoolField ShowInViews_Field;
      public Trigger_Kind_(NodeSet nodeSet, WritableNodeSet writableNodeSet, BaseTransaction transaction): base((Data.TreeKind)nodeSet.FindKind("Trigger", transaction), writableNodeSet) {
        try {
          // Empty role: this is the unnamed Icon state of Trigger, unlike the role-named Icon
          // states on Theme and Kind.
          Icon_State = State((Data.TreeKind)nodeSet.FindKind("Icon", transaction), "");
        } catch (ArgumentException) {
          Icon_State = null;
        }
        try {
          Confirmation_Field = StringField("Confirmation");
        } catch (ArgumentException) {
          Confirmation_Field = null;
        }
        try {
          ShowInViews_Field = BoolField("ShowInViews");
        } catch (ArgumentException) {
          ShowInViews_Field = null;
        }
      }
    }
    /// <summary>
    /// Une proprit d'un type d'entit.<br />
    /// </summary>
    public class Field_Kind_: TreeKind {
      /// <summary>
      /// Unicit requise.
      /// </summary>
      public BoolField UniqueInKind_Field;
      public Field_Kind_(NodeSet nodeSet, WritableNodeSet writableNodeSet, BaseTransaction transaction): base((Data.TreeKind)nodeSet.FindKind("Field", transaction), writableNodeSet) {
        try {
          UniqueInKind_Field = BoolField("UniqueInKind");
        } catch (ArgumentException) {
          UniqueInKind_Field = null;
        }
      }
    }
    /// <summary>
    /// Une proprit d'un type d'entit.<br />
    /// </summary>
    public class State_Kind_: TreeKind {
      /// <summary>
      /// Type d'entit exploit par ce type d'entit en tant que valeur d'une proprit.
      /// </summary>
      public TreeTreeState StateParentKind_State;
      /// <summary>
      /// Version courante.
      /// </summary>
      public StringField Version_Field;
      /// <summary>
      /// Version de la relation vers la source.
      /// </summary>
      public StringField ReverseVersion_Field;
      /// <summary>
      /// Indique que l'entit source perdra son unicit dans le cas de la perte de l'tat (et par effet de bord de l'entit cible).
      /// </summary>
      public BoolField DeleteCascade_Field;
      /// <summary>
      /// Indique que l'entit source perdra son unicit dans le cas de la perte de l'tat (mais que l'entit cible ne sera pas affecte).
      /// </summary>
      public BoolField OneToOne_Field;
      /// <summary>
      /// Indique que l'tat est obligatoirement dtermin par l'hritage 'Cible'->'Source' et qu'il n'est par consquent pas possible de lier individuellement une Source  une Cible (restriction3).
      /// </summary>
      public BoolField ConstrainedByInheritance_Field;
      /// <summary>
      /// Nom de la proprit  la racine pour accder  l'tat partir de la source.
      /// </summary>
      public StringField ReverseName_Field;
      /// <summary>
      /// Formule d'obtention du libell associ  un noeud de regroupement associ  l'tat vers la source.
      /// </summary>
      public StringField ReverseGroupingNodeLabel_Field;
      /// <summary>
      /// The role "StateParent" selects which state of State toward Kind is bound. All eight
      /// members are optional.
      /// </summary>
      public State_Kind_(NodeSet nodeSet, WritableNodeSet writableNodeSet, BaseTransaction transaction): base((Data.TreeKind)nodeSet.FindKind("State", transaction), writableNodeSet) {
        try {
          StateParentKind_State = State((Data.TreeKind)nodeSet.FindKind("Kind", transaction), "StateParent");
        } catch (ArgumentException) {
          StateParentKind_State = null;
        }
        try {
          Version_Field = StringField("Version");
        } catch (ArgumentException) {
          Version_Field = null;
        }
        try {
          ReverseVersion_Field = StringField("ReverseVersion");
        } catch (ArgumentException) {
          ReverseVersion_Field = null;
        }
        try {
          DeleteCascade_Field = BoolField("DeleteCascade");
        } catch (ArgumentException) {
          DeleteCascade_Field = null;
        }
        try {
          OneToOne_Field = BoolField("OneToOne");
        } catch (ArgumentException) {
          OneToOne_Field = null;
        }
        try {
          ConstrainedByInheritance_Field = BoolField("ConstrainedByInheritance");
        } catch (ArgumentException) {
          ConstrainedByInheritance_Field = null;
        }
        try {
          ReverseName_Field = StringField("ReverseName");
        } catch (ArgumentException) {
          ReverseName_Field = null;
        }
        try {
          ReverseGroupingNodeLabel_Field = StringField("ReverseGroupingNodeLabel");
        } catch (ArgumentException) {
          ReverseGroupingNodeLabel_Field = null;
        }
      }
    }
    /// <summary>
    /// Champ alphanumrique.<br />
    /// </summary>
    public class StringField_Kind_: TreeKind {
      /// <summary>
      /// Longueur minimale.
      /// </summary>
      public IntField MinLength_Field;
      /// <summary>
      /// Longueur maximale.
      /// </summary>
      public IntField MaxLength_Field;
      /// <summary>
      /// Masque de saisie.
      /// </summary>
      public StringField Mask_Field;
      /// <summary>
      /// Nombre de lignes contenues par la zone de saisie.
      /// </summary>
      public IntField TextBoxLinesCount_Field;
      /// <summary>
      /// The length limits and the mask are bound independently. A null MinLength_Field says
      /// nothing about MaxLength_Field.
      /// </summary>
      public StringField_Kind_(NodeSet nodeSet, WritableNodeSet writableNodeSet, BaseTransaction transaction): base((Data.TreeKind)nodeSet.FindKind("StringField", transaction), writableNodeSet) {
        try {
          MinLength_Field = IntField("MinLength");
        } catch (ArgumentException) {
          MinLength_Field = null;
        }
        try {
          MaxLength_Field = IntField("MaxLength");
        } catch (ArgumentException) {
          MaxLength_Field = null;
        }
        try {
          Mask_Field = StringField("Mask");
        } catch (ArgumentException) {
          Mask_Field = null;
        }
        try {
          TextBoxLinesCount_Field = IntField("TextBoxLinesCount");
        } catch (ArgumentException) {
          TextBoxLinesCount_Field = null;
        }
      }
    }
    /// <summary>
    /// Champ logique.<br />
    /// </summary>
    public class BoolField_Kind_: TreeKind {
      public BoolField_Kind_(NodeSet nodeSet, WritableNodeSet writableNodeSet, BaseTransaction transaction): base((Data.TreeKind)nodeSet.FindKind("BoolField", transaction), writableNodeSet) {}
    }
    /// <summary>
    /// Champ entier.<br />
    /// </summary>
    public class IntField_Kind_: TreeKind {
      /// <summary>
      /// Plage basse de valeurs autorises.
      /// </summary>
      public NullableIntField MinValue_Field;
      /// <summary>
      /// Plage haute de valeurs autorises.
      /// </summary>
      public NullableIntField MaxValue_Field;
      /// <summary>
      /// Format d'criture du la cl.
      /// </summary>
      public StringField Format_Field;
      /// <summary>
      /// The bounds use nullable field types, while the key bounds on BaseIntTreeKind use plain
      /// IntField.
      /// </summary>
      public IntField_Kind_(NodeSet nodeSet, WritableNodeSet writableNodeSet, BaseTransaction transaction): base((Data.TreeKind)nodeSet.FindKind("IntField", transaction), writableNodeSet) {
        try {
          MinValue_Field = NullableIntField("MinValue");
        } catch (ArgumentException) {
          MinValue_Field = null;
        }
        try {
          MaxValue_Field = NullableIntField("MaxValue");
        } catch (ArgumentException) {
          MaxValue_Field = null;
        }
        try {
          Format_Field = StringField("Format");
        } catch (ArgumentException) {
          Format_Field = null;
        }
      }
    }
    /// <summary>
    /// Champ nombre  virgule flottante.<br />
    /// </summary>
    public class DoubleField_Kind_: TreeKind {
      /// <summary>
      /// Plage basse de valeurs autorises.
      /// </summary>
      public NullableDoubleField MinValue_Field;
      /// <summary>
      /// Plage haute de valeurs autorises.
      /// </summary>
      public NullableDoubleField MaxValue_Field;
      /// <summary>
      /// Format d'criture du la cl.
      /// </summary>
      public StringField Format_Field;
      public DoubleField_Kind_(NodeSet nodeSet, WritableNodeSet writableNodeSet, BaseTransaction transaction): base((Data.TreeKind)nodeSet.FindKind("DoubleField", transaction), writableNodeSet) {
        try {
          MinValue_Field = NullableDoubleField("MinValue");
        } catch (ArgumentException) {
          MinValue_Field = null;
        }
        try {
          MaxValue_Field = NullableDoubleField("MaxValue");
        } catch (ArgumentException) {
          MaxValue_Field = null;
        }
        try {
          Format_Field = StringField("Format");
        } catch (ArgumentException) {
          Format_Field = null;
        }
      }
    }
    /// <summary>
    /// Champ nombre  virgule fixe.<br />
    /// </summary>
    public class DecimalField_Kind_: TreeKind {
      /// <summary>
      /// Plage basse de valeurs autorises.
      /// </summary>
      public NullableDecimalField MinValue_Field;
      /// <summary>
      /// Plage haute de valeurs autorises.
      /// </summary>
      public NullableDecimalField MaxValue_Field;
      /// <summary>
      /// Format d'criture du la cl.
      /// </summary>
      public StringField Format_Field;
      public DecimalField_Kind_(NodeSet nodeSet, WritableNodeSet writableNodeSet, BaseTransaction transaction): base((Data.TreeKind)nodeSet.FindKind("DecimalField", transaction), writableNodeSet) {
        try {
          MinValue_Field = NullableDecimalField("MinValue");
        } catch (ArgumentException) {
          MinValue_Field = null;
        }
        try {
          MaxValue_Field = NullableDecimalField("MaxValue");
        } catch (ArgumentException) {
          MaxValue_Field = null;
        }
        try {
          Format_Field = StringField("Format");
        } catch (ArgumentException) {
          Format_Field = null;
        }
      }
    }
    /// <summary>
    /// Champ de date et d'heure.<br />
    /// </summary>
    public class DateTimeField_Kind_: TreeKind {
      /// <summary>
      /// Plage basse de valeurs autorises.
      /// </summary>
      public NullableDateTimeField MinValue_Field;
      /// <summary>
      /// Plage haute de valeurs autorises.
      /// </summary>
      public NullableDateTimeField MaxValue_Field;
      /// <summary>
      /// Indique que seule la date est saisissable.
      /// </summary>
      public BoolField DateOnly_Field;
      /// <summary>
      /// Indique que seule l'heure est saisissable.
      /// </summary>
      public BoolField HourOnly_Field;
      /// <summary>
      /// Indique que le datetime est exprim en heure UTC, sans Timezone associ, c'est  dire agnostique de l'habitat temporel.
      /// </summary>
      public BoolField TimeZoneInvariant_Field;
      /// <summary>
      /// Format d'affichage.
      /// </summary>
      public StringField Format_Field;
      /// <summary>
      /// DateOnly and HourOnly are separate flags bound independently. Nothing here checks that
      /// they are not both set.
      /// </summary>
      public DateTimeField_Kind_(NodeSet nodeSet, WritableNodeSet writableNodeSet, BaseTransaction transaction): base((Data.TreeKind)nodeSet.FindKind("DateTimeField", transaction), writableNodeSet) {
        try {
          MinValue_Field = NullableDateTimeField("MinValue");
        } catch (ArgumentException) {
          MinValue_Field = null;
        }
        try {
          MaxValue_Field = NullableDateTimeField("MaxValue");
        } catch (ArgumentException) {
          MaxValue_Field = null;
        }
        try {
          DateOnly_Field = BoolField("DateOnly");
        } catch (ArgumentException) {
          DateOnly_Field = null;
        }
        try {
          HourOnly_Field = BoolField("HourOnly");
        } catch (ArgumentException) {
          HourOnly_Field = null;
        }
        try {
          TimeZoneInvariant_Field = BoolField("TimeZoneInvariant");
        } catch (ArgumentException) {
          TimeZoneInvariant_Field = null;
        }
        try {
          Format_Field = StringField("Format");
        } catch (ArgumentException) {
          Format_Field = null;
        }
      }
    }
    /// <summary>
    /// Champ de rang.<br />
    /// </summary>
    public class RankField_Kind_: TreeKind {
      /// <summary>
      /// Format d'criture du la cl.
      /// </summary>
      public StringField Format_Field;
      public RankField_Kind_(NodeSet nodeSet, WritableNodeSet writableNodeSet, BaseTransaction transaction): base((Data.TreeKind)nodeSet.FindKind("RankField", transaction), writableNodeSet) {
        try {
          Format_Field = StringField("Format");
        } catch (ArgumentException) {
          Format_Field = null;
        }
      }
    }
    /// <summary>
    /// Champ d'icne.<br />
    /// </summary>
    public class IconField_Kind_: TreeKind {
      /// <summary>
      /// Indique que l'icne permet de reprsenter les entits pour lequel elle est dfinie (en lieu et place de l'icne par dfaut).
      /// </summary>
      public BoolField UseAsNodeIcon_Field;
      public IconField_Kind_(NodeSet nodeSet, WritableNodeSet writableNodeSet, BaseTransaction transaction): base((Data.TreeKind)nodeSet.FindKind("IconField", transaction), writableNodeSet) {
        try {
          UseAsNodeIcon_Field = BoolField("UseAsNodeIcon");
        } catch (ArgumentException) {
          UseAsNodeIcon_Field = null;
        }
      }
    }
    /// <summary>
    /// Champ d'image.<br />
    /// </summary>
    public class ImageField_Kind_: TreeKind {
      /// <summary>
      /// Taille maximum d'un fichier dans le contexte d'une application autre qu'une application de dveloppement (en octets).
      /// </summary>
      public NullableIntField MaxSize_Field;
      public ImageField_Kind_(NodeSet nodeSet, WritableNodeSet writableNodeSet, BaseTransaction transaction): base((Data.TreeKind)nodeSet.FindKind("ImageField", transaction), writableNodeSet) {
        try {
          MaxSize_Field = NullableIntField("MaxSize");
        } catch (ArgumentException) {
          MaxSize_Field = null;
        }
      }
    }
    /// <summary>
    /// Expression d'obtention.<br />
    /// </summary>
    public class GetterExpression_Kind_: TreeKind {
      /// <summary>
      /// Formule.
      /// </summary>
      public StringField Formula_Field;
      /// <summary>
      /// Indique que l'expression doit tre disponible dans les vues.
      /// </summary>
      public BoolField ShowInViews_Field;
      public GetterExpression_Kind_(NodeSet nodeSet, WritableNodeSet writableNodeSet, BaseTransaction transaction): base((Data.TreeKind)nodeSet.FindKind("GetterExpression", transaction), writableNodeSet) {
        try {
          Formula_Field = StringField("Formula");
        } catch (ArgumentException) {
          Formula_Field = null;
        }
        try {
          ShowInViews_Field = BoolField("ShowInViews");
        } catch (ArgumentException) {
          ShowInViews_Field = null;
        }
      }
    }
    /// <summary>
    /// Expression d'obtention de noeuds.<br />
    ///  Toutes les branches de l'expression doivent renvoyer une normale d'un type avec lequel partage le mme type d'entit.<br />
    /// </summary>
    public class NodeGetter_Kind_: TreeKind {
      /// <summary>
      /// Type d'entit renvoy.
      /// </summary>
      public TreeTreeState ReturnedKind_State;
      public NodeGetter_Kind_(NodeSet nodeSet, WritableNodeSet writableNodeSet, BaseTransaction transaction): base((Data.TreeKind)nodeSet.FindKind("NodeGetter", transaction), writableNodeSet) {
        try {
          // Role "Returned" on Kind.
          ReturnedKind_State = State((Data.TreeKind)nodeSet.FindKind("Kind", transaction), "Returned");
        } catch (ArgumentException) {
          ReturnedKind_State = null;
        }
      }
    }
    /// <summary>
    /// Expression d'obtention d'un type de donnes.<br />
    ///  Toutes les branches de l'expression doivent renvoyer un type de normale (pour la visibilit).<br />
    /// </summary>
    public class DataTypeGetter_Kind_: TreeKind {
      /// <summary>
      /// Type renvoy.
      /// </summary>
      public TreeTreeState ReturnedDataType_State;
      /// <summary>
      /// Format d'criture du la cl.
      /// </summary>
      public StringField Format_Field;
      public DataTypeGetter_Kind_(NodeSet nodeSet, WritableNodeSet writableNodeSet, BaseTransaction transaction): base((Data.TreeKind)nodeSet.FindKind("DataTypeGetter", transaction), writableNodeSet) {
        try {
          // Role "Returned" on DataType.
          ReturnedDataType_State = State((Data.TreeKind)nodeSet.FindKind("DataType", transaction), "Returned");
        } catch (ArgumentException) {
          ReturnedDataType_State = null;
        }
        try {
          Format_Field = StringField("Format");
        } catch (ArgumentException) {
          Format_Field = null;
        }
      }
    }
    /// <summary>
    /// En bas de la hirarchie d'obtention des formules.<br />
    ///  Calcule une position dans la profondeur de la hirarchie d'un type d'entit.<br />
    /// </summary>
    public class SingleNodeGetter_Kind_: TreeKind {
      /// <summary>
      /// Mot clef au pluriel pour dsigner le type renvoy.
      /// </summary>
      public StringField Plural_Field;
      public SingleNodeGetter_Kind_(NodeSet nodeSet, WritableNodeSet writableNodeSet, BaseTransaction transaction): base((Data.TreeKind)nodeSet.FindKind("SingleNodeGetter", transaction), writableNodeSet) {
        try {
          Plural_Field = StringField("Plural");
        } catch (ArgumentException) {
          Plural_Field = null;
        }
      }
    }
    /// <summary>
    /// En bas de la hirarchie d'obtention des formules.<br />
    ///  Calcule une position dans la largeur de la hirarchie d'un type d'entit.<br />
    /// </summary>
    public class NodeListGetter_Kind_: TreeKind {
      public NodeListGetter_Kind_(NodeSet nodeSet, WritableNodeSet writableNodeSet, BaseTransaction transaction): base((Data.TreeKind)nodeSet.FindKind("NodeListGetter", transaction), writableNodeSet) {}
    }
    /// <summary>
    /// Coordonnes d'une compagnie proposant des services.<br />
    /// </summary>
    public class ServiceInformation_Kind_: OnlyKind {
      /// <summary>
      /// Nom de la compagnie.
      /// </summary>
      public StringField Company_Field;
      /// <summary>
      /// Standard.
      /// </summary>
      public StringField Phone_Field;
      /// <summary>
      /// Courier lectronique.
      /// </summary>
      public StringField Mail_Field;
      /// <summary>
      /// Adresse postale.
      /// </summary>
      public StringField Address_Field;
      /// <summary>
      /// Site Web.
      /// </summary>
      public StringField URL_Field;
      /// <summary>
      /// Prsentation de la compagnie.
      /// </summary>
      public StringField Description_Field;
      /// <summary>
      /// Logo.
      /// </summary>
      public FileField Icon_Field;
      /// <summary>
      /// Each contact field is optional and bound independently.
      /// </summary>
      public ServiceInformation_Kind_(NodeSet nodeSet, WritableNodeSet writableNodeSet, BaseTransaction transaction): base((Data.OnlyKind)nodeSet.FindKind("ServiceInformation", transaction), writableNodeSet) {
        try {
          Company_Field = StringField("Company");
        } catch (ArgumentException) {
          Company_Field = null;
        }
        try {
          Phone_Field = StringField("Phone");
        } catch (ArgumentException) {
          Phone_Field = null;
        }
        try {
          Mail_Field = StringField("Mail");
        } catch (ArgumentException) {
          Mail_Field = null;
        }
        try {
          Address_Field = StringField("Address");
        } catch (ArgumentException) {
          Address_Field = null;
        }
        try {
          URL_Field = StringField("URL");
        } catch (ArgumentException) {
          URL_Field = null;
        }
        try {
          Description_Field = StringField("Description");
        } catch (ArgumentException) {
          Description_Field = null;
        }
        try {
          Icon_Field = FileField("Icon");
        } catch (ArgumentException) {
          Icon_Field = null;
        }
      }
    }
    /// <summary>
    /// Administrateur de module d'extension.<br />
    /// </summary>
    public class AddOnManager_Kind_: OnlyKind {
      /// <summary>
      /// Base url of the central add-on manager.
      /// </summary>
      public StringField URL_Field;
      /// <summary>
      /// Clef publique du gestionnaire central de modules d'extension.
      /// </summary>
      public StringField PublicKey_Field;
      /// <summary>
      /// URL and PublicKey are bound independently, so either one may be null.
      /// </summary>
      public AddOnManager_Kind_(NodeSet nodeSet, WritableNodeSet writableNodeSet, BaseTransaction transaction): base((Data.OnlyKind)nodeSet.FindKind("AddOnManager", transaction), writableNodeSet) {
        try {
          URL_Field = StringField("URL");
        } catch (ArgumentException) {
          URL_Field = null;
        }
        try {
          PublicKey_Field = StringField("PublicKey");
        } catch (ArgumentException) {
          PublicKey_Field = null;
        }
      }
    }
    /// <summary>
    /// Module d'extension priv.<br />
    /// </summary>
    public class ServerAddOn_Kind_: TreeKind {
      /// <summary>
      /// Libelle.
      /// </summary>
      public StringField Name_Field;
      /// <summary>
      /// Nom du fichier stock dans le rpertoire AddOns.
      /// </summary>
      public StringField FileName_Field;
      /// <summary>
      /// Description.
      /// </summary>
      public StringField Description_Field;
      /// <summary>
      /// Indique que ce module d'extension doit se voir attribuer tous les rles.
      /// </summary>
      public BoolField Mandatory_Field;
      public ServerAddOn_Kind_(NodeSet nodeSet, WritableNodeSet writableNodeSet, BaseTransaction transaction): base((Data.TreeKind)nodeSet.FindKind("ServerAddOn", transaction), writableNodeSet) {
        try {
          Name_Field = StringField("Name");
        } catch (ArgumentException) {
          Name_Field = null;
        }
        try {
          FileName_Field = StringField("FileName");
        } catch (ArgumentException) {
          FileName_Field = null;
        }
        try {
          Description_Field = StringField("Description");
        } catch (ArgumentException) {
          Description_Field = null;
        }
        try {
          Mandatory_Field = BoolField("Mandatory");
        } catch (ArgumentException) {
          Mandatory_Field = null;
        }
      }
    }
    /// <summary>
    /// Module d'extension public.<br />
    /// </summary>
    public class ClientAddOn_Kind_: TreeKind {
      /// <summary>
      /// Libelle.
      /// </summary>
      public StringField Name_Field;
      /// <summary>
      /// Nom du fichier.
      /// </summary>
      public StringField FileName_Field;
      /// <summary>
      /// Description.
      /// </summary>
      public StringField Description_Field;
      /// <summary>
      /// Indique que ce module d'extension doit se voir attribuer tous les rles.
      /// </summary>
      public BoolField Mandatory_Field;
      public ClientAddOn_Kind_(NodeSet nodeSet, WritableNodeSet writableNodeSet, BaseTransaction transaction): base((Data.TreeKind)nodeSet.FindKind("ClientAddOn", transaction), writableNodeSet) {
        try {
          Name_Field = StringField("Name");
        } catch (ArgumentException) {
          Name_Field = null;
        }
        try {
          FileName_Field = StringField("FileName");
        } catch (ArgumentException) {
          FileName_Field = null;
        }
        try {
          Description_Field = StringField("Description");
        } catch (ArgumentException) {
          Description_Field = null;
        }
        try {
          Mandatory_Field = BoolField("Mandatory");
        } catch (ArgumentException) {
          Mandatory_Field = null;
        }
      }
    }
    /// <summary>
    /// Association entre un module d'extension public et un type d'entit de Dseta.<br />
    /// </summary>
    public class ClientAddOnRoleKind_Kind_: LinkKind {
      /// <summary>
      /// Cl d'une entit de la base de donnes.
      /// </summary>
      public TreeKeyKind ClientAddOnRoleKind_ClientAddOn;
      /// <summary>
      /// Cl d'une type d'entit de la base de donnes.
      /// </summary>
      public TreeKeyKind ClientAddOnRoleKind_Kind;
      /// <summary>
      /// Both keys are required.
      /// </summary>
      public ClientAddOnRoleKind_Kind_(NodeSet nodeSet, WritableNodeSet writableNodeSet, BaseTransaction transaction): base((Data.LinkKind)nodeSet.FindKind("ClientAddOnRoleKind", transaction), writableNodeSet) {
        ClientAddOnRoleKind_ClientAddOn = KeyKind((Data.TreeKind)nodeSet.FindKind("ClientAddOn", transaction), "");
        ClientAddOnRoleKind_Kind = KeyKind((Data.TreeKind)nodeSet.FindKind("Kind", transaction), "");
      }
    }
    /// <summary>
    /// Extension de Dseta.<br />
    /// </summary>
    public class PlugIn_Kind_: TreeKind {
      /// <summary>
      /// Description.
      /// </summary>
      public StringField Description_Field;
      public PlugIn_Kind_(NodeSet nodeSet, WritableNodeSet writableNodeSet, BaseTransaction transaction): base((Data.TreeKind)nodeSet.FindKind("PlugIn", transaction), writableNodeSet) {
        try {
          Description_Field = StringField("Description");
        } catch (ArgumentException) {
          Description_Field = null;
        }
      }
    }
    /// <summary>
    /// Association entre un module d'extension et un type d'entit.<br />
    /// </summary>
    public class PlugInRoleKind_Kind_: LinkKind {
      /// <summary>
      /// Cl d'une entit de la base de donnes.
      /// </summary>
      public TreeKeyKind PlugInRoleKind_PlugIn;
      /// <summary>
      /// Cl d'une type d'entit de la base de donnes.
      /// </summary>
      public TreeKeyKind PlugInRoleKind_Kind;
      /// <summary>
      /// Both keys are required.
      /// </summary>
      public PlugInRoleKind_Kind_(NodeSet nodeSet, WritableNodeSet writableNodeSet, BaseTransaction transaction): base((Data.LinkKind)nodeSet.FindKind("PlugInRoleKind", transaction), writableNodeSet) {
        PlugInRoleKind_PlugIn = KeyKind((Data.TreeKind)nodeSet.FindKind("PlugIn", transaction), "");
        PlugInRoleKind_Kind = KeyKind((Data.TreeKind)nodeSet.FindKind("Kind", transaction), "");
      }
    }
    /// <summary>
    /// Association entre une racine et un type d'entit.<br />
    /// </summary>
    public class PublicRoleKind_Kind_: LinkKind {
      /// <summary>
      /// Cl d'une entit racine.
      /// </summary>
      public TreeKeyKind PublicRoleKind_Root;
      /// <summary>
      /// Cl d'une type d'entit de la base de donnes.
      /// </summary>
      public TreeKeyKind PublicRoleKind_Kind;
      public PublicRoleKind_Kind_(NodeSet nodeSet, WritableNodeSet writableNodeSet, BaseTransaction transaction): base((Data.LinkKind)nodeSet.FindKind("PublicRoleKind", transaction), writableNodeSet) {
        // The Root kind is cast to Data.TreeKind here, while the Root wrapper passes it to its
        // base uncast. If Root is not a tree kind, this cast throws and the rule set fails.
        PublicRoleKind_Root = KeyKind((Data.TreeKind)nodeSet.FindKind("Root", transaction), "");
        PublicRoleKind_Kind = KeyKind((Data.TreeKind)nodeSet.FindKind("Kind", transaction), "");
      }
    }
    /// <summary>
    /// Serveur Web.<br />
    /// </summary>
    public class WebServer_Kind_: OnlyKind {
      /// <summary>
      /// This wrapper binds no fields.
      /// </summary>
      public WebServer_Kind_(NodeSet nodeSet, WritableNodeSet writableNodeSet, BaseTransaction transaction): base((Data.OnlyKind)nodeSet.FindKind("WebServer", transaction), writableNodeSet) {}
    }
  #endregion
  }
}
