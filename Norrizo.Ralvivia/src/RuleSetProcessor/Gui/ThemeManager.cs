/*
 * Resolves a role's display settings (window and tab titles, window icon, and tree view, property
 * grid and grid background appearance) from the role's current theme, using static defaults for
 * any value the theme leaves unset. The two title expressions are parsed once by init into
 * StringRoleExpression fields. Theme and role update events only set the invalidated flag, and the
 * next transaction commit runs init again, so reparsing waits until the change is committed. The
 * title getters evaluate the parsed expressions against the role's heap node inside a read
 * transaction that they open and dispose themselves. Dispose releases the event registrations made
 * in the constructor.
 */
using System;
using System.Text;
using Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.WritableNodeSet;
using System.Drawing;
using System.Windows.Forms;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.TypedRuleSet.Global;
using Norrizo.Ralvivia.Internationalization.Properties;
using Color = System.Drawing.Color;
using FontFamily = System.Drawing.FontFamily;
using FontStyle = System.Drawing.FontStyle;
using Icon = System.Drawing.Icon;
using ImageLayout = System.Windows.Forms.ImageLayout;

namespace Norrizo.Ralvivia.RuleSetProcessor.Gui
{
    public class ThemeManager : IDisposable
    {
        // constructor
        public ThemeManager(Role role, Icon defaultWindowIcon)
        {
            this.role = role;
            // A null icon argument falls back to the built-in resource icon, so WindowIcon never
            // needs to handle a missing default.
            this.defaultWindowIcon = defaultWindowIcon != null ? defaultWindowIcon : Resource.Dseta;

            // The four handlers below stay registered until Dispose disposes this events manager.
            eventsManager = new EventsManager();
            eventsManager.Register(role.TypedRuleSet.Global.Theme, "AfterUpdateWindowTitle", new ThemeGlobal.EventDelegate(Theme_AfterUpdateWindowTitle));
            eventsManager.Register(role.TypedRuleSet.Global.Theme, "AfterUpdateTabPageTitle", new ThemeGlobal.EventDelegate(Theme_AfterUpdateTabPageTitle));
            eventsManager.Register(role.TypedRuleSet.Global.Role, "AfterUpdateTheme", new RoleGlobal.EventDelegate(Role_AfterUpdateTheme));
            eventsManager.Register(role.TypedRuleSet.WritableNodeSet.NodeChangeEvents, "AfterTransactionCommit", new AfterTransactionCommitDelegate(NodeChangeEvents_AfterTransactionCommit));

            // init runs last so that the parsed titles exist before any getter is called.
            init();
        }

        /// <summary>
        /// Parses the current theme's WindowTitle and TabPageTitle against the "Role" kind. A
        /// missing theme or title leaves the matching field null, which makes the getters use their
        /// fallback.
        /// </summary>
        private void init()
        {
            // theme reads role.Theme on every access, so init always parses the theme assigned at
            // the time it runs.
            if (theme != null && theme.WindowTitle != null)
            {
                parsedWindowTitle = new StringRoleExpression(role.TypedRuleSet.ExpressionParser, theme.WindowTitle, role.TypedRuleSet.WritableNodeSet.Structure.Kind("Role"));
            }
            else
            {
                parsedWindowTitle = null;
            }
            if (theme != null && theme.TabPageTitle != null)
            {
                parsedTabPageTitle = new StringRoleExpression(role.TypedRuleSet.ExpressionParser, theme.TabPageTitle, role.TypedRuleSet.WritableNodeSet.Structure.Kind("Role"));
            }
            else
            {
                parsedTabPageTitle = null;
            }

            // Cleared only here, so several invalidating events before one commit lead to a single
            // reparse.
            invalidated = false;
        }

        #region Event callbacks
        /// <summary>
        /// Only edits to the theme this role uses trigger a reparse, and edits to other themes are
        /// ignored.
        /// </summary>
        private void Theme_AfterUpdateWindowTitle(Theme theme, EventContextArgs advancedDetails)
        {
            if (theme == this.theme)
            {
                invalidated = true;
            }
        }
        private void Theme_AfterUpdateTabPageTitle(Theme theme, EventContextArgs advancedDetails)
        {
            if (theme == this.theme)
            {
                invalidated = true;
            }
        }
        /// <summary>
        /// The role argument is not compared, so a theme change on any role marks this manager as
        /// invalidated.
        /// </summary>
        private void Role_AfterUpdateTheme(Role role, EventContextArgs advancedDetails)
        {
            invalidated = true;
        }
        /// <summary>
        /// Reparsing is deferred to the commit, so init sees the committed title and theme values.
        /// </summary>
        private void NodeChangeEvents_AfterTransactionCommit(TransactionCommitEventArgs args)
        {
            if (invalidated)
            {
                init();
            }
        }
        #endregion

        #region Properties
        /// <summary>
        /// Not cached: each property re-reads role.Theme, so a change of theme takes effect on the
        /// next read.
        /// </summary>
        private Theme theme 
        { 
            get 
            { 
                return role.Theme; 
            } 
        }
        
        /// <summary>
        /// The name of the service which hosts this role.
        /// </summary>
        public string ServiceName
        {
            get
            {
                // Both null and empty are treated as unset and shown as the localized placeholder
                // wrapped in angle brackets.
                if (role.TypedRuleSet.Root.ServiceName == null || role.TypedRuleSet.Root.ServiceName == "")
                {
                    return "<" + Norrizo.Ralvivia.Internationalization.Properties.Resources.ServiceNameNotSet + ">";
                }
                else
                {
                    return role.TypedRuleSet.Root.ServiceName;
                }
            }
        }
        
        /// <summary>
        /// The title of the window (root form).
        /// </summary>
        public string WindowTitle
        {
            get
            {
                // The transaction is opened even when no expression is parsed, and the using block
                // disposes it on both return paths.
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(role.TypedRuleSet.WritableNodeSet.NodeSet))
                {
                    if (parsedWindowTitle != null)
                    {
                        // Normal case: the theme explicitly defines the window title.
                        return parsedWindowTitle.Evaluate(role.HeapNode, transaction);
                    }
                    else
                    {
                        // No theme has been specified, use the default naming
                        // convention; use the contributor and the service name.
                        string winTitle = role.Contributor.ToString();
                        // For example, a contributor that prints as "C" on a service named "S"
                        // gives the title "C@S"; with no service name set, the bracketed
                        // placeholder follows the "@".
                        winTitle += "@" + ServiceName;
                        return winTitle;
                    }
                }
            }
        }

        /// <summary>
        /// The icon of the window (root form).
        /// </summary>
        public Icon WindowIcon
        {
            get
            {
                if (theme != null && theme.WindowIcon != null)
                {
                    // The theme stores the icon as image bytes. They are decoded into a Bitmap,
                    // and an Icon is made from the bitmap's HICON handle, so every read builds a
                    // new icon.
                    Bitmap bitmap = new Bitmap(new System.IO.MemoryStream(theme.WindowIcon.Image));
                    return Icon.FromHandle(bitmap.GetHicon());
                }
                else
                {
                    return defaultWindowIcon;
                }
            }
        }

        /// <summary>
        /// The title of tabs (child forms).
        /// </summary>
        public string TabPageTitle
        {
            get
            {
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(role.TypedRuleSet.WritableNodeSet.NodeSet))
                {
                    // The tab title falls back in order: the theme's parsed expression, then the
                    // node baptizer's label, then the contributor's text.
                    if (parsedTabPageTitle != null)
                    {
                        // normal case
                        return parsedTabPageTitle.Evaluate(role.HeapNode, transaction);
                    }
                    else
                    {
                        // no theme tabTitle, check nodeLabels
                        if (role.TypedRuleSet.WritableNodeSet.NodeSet.NodeBaptizer != null)
                        {
                            // Asks the node set's baptizer for a label of the role's node, passing
                            // the contributor's node and the open transaction.
                            return role.TypedRuleSet.WritableNodeSet.NodeSet.NodeBaptizer.GetNodeLabel((Data.HeapNode)role.Node.Node_, role.Contributor.Node.Node_, transaction);
                        }

                        // no theme tabTitle and no nodeLabels, use the contributor
                        return role.Contributor.ToString();
                    }
                }
            }
        }

        /// <summary>
        /// The size of icons in the trees.
        /// </summary>
        public int TreeViewIconSize
        {
            get
            {
                // An unset theme or an unset size entry both fall back to the Large-based default
                // size.
                if (theme == null || theme.TreeViewIconSize == null)
                {
                    return defaultTreeViewIconSize;
                }
                else
                {
                    return theme.TreeViewIconSize.Size;
                }
            }
        }

        /// <summary>
        /// The background color of the trees.
        /// </summary>
        public Color TreeViewBackgroundColor
        {
            get
            {
                if (theme == null || theme.TreeViewBackgroundColor == null)
                {
                    return defaultTreeViewBackgroundColor;
                }
                else
                {
                    // RuleSetTools.Convert turns the theme's color entry into a
                    // System.Drawing.Color.
                    return RuleSetTools.Convert(theme.TreeViewBackgroundColor);
                }
            }
        }

        /// <summary>
        /// The default foreground color of the trees.
        /// </summary>
        public Color TreeViewDefaultForegroundColor
        {
            get
            {
                if (theme == null || theme.TreeViewDefaultForegroundColor == null)
                {
                    return defaultTreeViewDefaultForegroundColor;
                }
                else
                {
                    return RuleSetTools.Convert(theme.TreeViewDefaultForegroundColor);
                }
            }
        }

        /// <summary>
        /// The family of the font used to display trees.
        /// </summary>
        public FontFamily TreeViewFontFamily
        {
            get
            {
                if (theme == null || theme.TreeViewFontFamily == null)
                {
                    return defaultTreeViewFontFamily;
                }
                else
                {
                    // The family is looked up by the entry's Code on each read, and the FontFamily
                    // constructor throws ArgumentException when no font of that name is installed.
                    return new FontFamily(theme.TreeViewFontFamily.Code);
                }
            }
        }

        /// <summary>
        /// The size of the font used to display trees.
        /// </summary>
        public int TreeViewFontSize
        {
            get
            {
                if (theme == null || theme.TreeViewFontSize == null)
                {
                    return defaultTreeViewFontSize;
                }
                else
                {
                    // The cast to int drops any fractional part of the stored size, so a value of
                    // 9.5 gives 9.
                    return (int) theme.TreeViewFontSize.Value;
                }
            }
        }

        /// <summary>
        /// The style of the font used to display trees.
        /// </summary>
        public FontStyle TreeViewFontStyle
        {
            get
            {
                if (theme == null || theme.TreeViewDefaultFontStyle == null)
                {
                    return defaultTreeViewFontStyle;
                }
                else
                {
                    // The theme's style entry is converted to a System.Drawing.FontStyle by
                    // RuleSetTools.Convert.
                    return RuleSetTools.Convert(theme.TreeViewDefaultFontStyle);
                }
            }
        }

        /// <summary>
        /// The image to be used as background of grids. Can be null.
        /// </summary>
        public Image GridBackgroundImage
        {
            get
            {
                if (theme != null && theme.GridBackgroundImage != null)
                {
                    // Decodes the stored image bytes into a new Image on every read. Unlike the
                    // default, this Image is not shared between callers.
                    return Image.FromStream(new System.IO.MemoryStream(theme.GridBackgroundImage));
                }
                else
                {
                    // The default is one static image shared by all callers.
                    return defaultGridBackgroundImage;
                }
            }
        }

        /// <summary>
        /// The image layout of the background of grids.
        /// </summary>
        public ImageLayout GridBackgroundImageLayout
        {
            get
            {
                if (theme != null && theme.GridBackgroundImageLayout != null)
                {
                    // Names are matched exactly and case-sensitively; any other name falls back to
                    // the default layout, as does an unset GridBackgroundImageLayout.
                    if (theme.GridBackgroundImageLayout.Name == "Center")
                    {
                        return ImageLayout.Center;
                    }
                    else if (theme.GridBackgroundImageLayout.Name == "None")
                    {
                        return ImageLayout.None;
                    }
                    else if (theme.GridBackgroundImageLayout.Name == "Stretch")
                    {
                        return ImageLayout.Stretch;
                    }
                    else if (theme.GridBackgroundImageLayout.Name == "Tile")
                    {
                        return ImageLayout.Tile;
                    }
                    else if (theme.GridBackgroundImageLayout.Name == "Zoom")
                    {
                        return ImageLayout.Zoom;
                    }
                    else
                    {
                        return defaultGridBackgroundImageLayout;
                    }
                }
                else
                {
                    return defaultGridBackgroundImageLayout;
                }
            }
        }

        /// <summary>
        /// The size of icons in propertyGrids
        /// </summary>
        public int PropertyGridIconSize
        {
            get
            {
                // Mirrors TreeViewIconSize but reads the property-grid entry and default.
                if (theme == null || theme.PropertyGridIconSize == null)
                {
                    return defaultPropertyGridIconSize;
                }
                else
                {
                    return theme.PropertyGridIconSize.Size;
                }
            }
        }

        /// <summary>
        /// The background color of the rows in PropertyGrids.
        /// </summary>
        public Color PropertyGridBackgroundColor
        {
            get
            {
                if (theme == null || theme.PropertyGridBackgroundColor == null)
                {
                    return defaultPropertyGridBackgroundColor;
                }
                else
                {
                    return RuleSetTools.Convert(theme.PropertyGridBackgroundColor);
                }
            }
        }

        /// <summary>
        /// The default foreground color of the rows in PropertyGrids.
        /// </summary>
        public Color PropertyGridDefaultForegroundColor
        {
            get
            {
                if (theme == null || theme.PropertyGridDefaultForegroundColor == null)
                {
                    return defaultPropertyGridDefaultForegroundColor;
                }
                else
                {
                    return RuleSetTools.Convert(theme.PropertyGridDefaultForegroundColor);
                }
            }
        }

        /// <summary>
        /// The family of the font used to display PropertyGrids.
        /// </summary>
        public FontFamily PropertyGridFontFamily
        {
            get
            {
                if (theme == null || theme.PropertyGridFontFamily == null)
                {
                    return defaultPropertyGridFontFamily;
                }
                else
                {
                    return new FontFamily(theme.PropertyGridFontFamily.Code);
                }
            }
        }

        /// <summary>
        /// The style of the font used to display PropertyGrids.
        /// </summary>
        public FontStyle PropertyGridDefaultFontStyle
        {
            get
            {
                if (theme == null || theme.PropertyGridDefaultFontStyle == null)
                {
                    return defaultPropertyGridDefaultFontStyle;
                }
                else
                {
                    return RuleSetTools.Convert(theme.PropertyGridDefaultFontStyle);
                }
            }
        }

        /// <summary>
        /// The size of the font used to display PropertyGrids.
        /// </summary>
        public int PropertyGridFontSize
        {
            get
            {
                if (theme == null || theme.PropertyGridFontSize == null)
                {
                    return defaultPropertyGridFontSize;
                }
                else
                {
                    // As with the tree view font size, the cast drops any fractional part.
                    return (int)theme.PropertyGridFontSize.Value;
                }
            }
        }
        #endregion

        #region Dispose Pattern
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only the event registrations are released, and only when called with true, which is what
        /// the public Dispose passes.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                eventsManager.Dispose();
            }
        }
        #endregion

        #region Fields
        /// <summary>
        /// Both default sizes drive the icon and font size defaults below through DrawingTools.
        /// </summary>
        private static GuiSize defaultTreeViewSize = GuiSize.Large;
        private static GuiSize defaultPropertyGridSize = GuiSize.Large;

        /// <summary>
        /// Static initializers run in textual order, so the size fields above must stay declared
        /// first; otherwise these lines would read the enum's default value instead of Large.
        /// </summary>
        private static int defaultTreeViewIconSize = DrawingTools.GetIconSize(defaultTreeViewSize);
        private static int defaultTreeViewFontSize = DrawingTools.GetFontSize(defaultTreeViewSize);
        private static FontFamily defaultTreeViewFontFamily = new FontFamily("Arial");
        private static Color defaultTreeViewBackgroundColor = Color.White;
        private static Color defaultTreeViewDefaultForegroundColor = Color.Black;
        private static FontStyle defaultTreeViewFontStyle = FontStyle.Regular;

        private static int defaultPropertyGridIconSize = DrawingTools.GetIconSize(defaultPropertyGridSize);
        private static int defaultPropertyGridFontSize = DrawingTools.GetFontSize(defaultPropertyGridSize);
        private static FontFamily defaultPropertyGridFontFamily = new FontFamily("Arial");
        private static FontStyle defaultPropertyGridDefaultFontStyle = FontStyle.Regular;
        /// <summary>
        /// The property grid background follows the system's ControlLight color rather than a fixed
        /// color.
        /// </summary>
        private static Color defaultPropertyGridBackgroundColor = SystemColors.ControlLight;
        private static Color defaultPropertyGridDefaultForegroundColor = Color.Black;

        /// <summary>
        /// One shared static instance taken from the resources and returned by GridBackgroundImage
        /// when the theme has no image.
        /// </summary>
        private static Image defaultGridBackgroundImage = Resource.DsetaTiled;
        private static ImageLayout defaultGridBackgroundImageLayout = ImageLayout.Tile;
        private Icon defaultWindowIcon;
        private Role role;
        /// <summary>
        /// Null when the theme has no window title, which makes WindowTitle use the
        /// contributor@service form.
        /// </summary>
        private StringRoleExpression parsedWindowTitle;
        private StringRoleExpression parsedTabPageTitle;
        /// <summary>
        /// Set by the event handlers and cleared by init; only while it is true does the commit
        /// handler reparse.
        /// </summary>
        private bool invalidated;
        private EventsManager eventsManager;
        #endregion
    }
}
