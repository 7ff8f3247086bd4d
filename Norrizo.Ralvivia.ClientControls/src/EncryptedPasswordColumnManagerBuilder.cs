/*
 * Builds the column manager for columns whose editor code is "EncryptedPassword". CreateManager
 * checks that the column holds a StringField, picks a password control for either the property
 * grid or the data grid, and hands that control, the field and the RSA key XML given to the
 * constructor to a new EncryptedPasswordColumnManager. The OnlyInsertor overload always throws.
 */
using System;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Tools.Gui;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Ralvivia.ClientControls.DataGrid.Controls;
using Norrizo.Ralvivia.Data;

namespace Norrizo.Ralvivia.ClientControls
{
    public class EncryptedPasswordColumnManagerBuilder : IColumnManagerBuilder
    {
        #region IColumnManagerBuilder Membres

        public string EditorCode { get {return "EncryptedPassword";}}


        public ColumnManager CreateManager(Column column,
                                            ColumnFactory.FactoryType factoryType,
                                            MessageManager messageManager,
                                            IViewDisplayerIconManager viewDisplayerIconManager,
                                            BaseTransaction transaction)
          {
            // Precondition: the column's KindFeature must be a StringField, otherwise
            // ArgumentException is thrown; the same cast is repeated when the manager is built.
            if (!(column.KindFeature is StringField))
            {
                throw new ArgumentException("An encrypted password column manager applies on a StringField.");
            }
            
            IPasswordControl passwordControl = null;
            // Only PropertyGrid and DataGrid are handled; any other factory type throws
            // NotImplementedException naming the type, and both branches receive the same
            // rsaKeyXml.
            if (factoryType == ColumnFactory.FactoryType.PropertyGrid)
            {
                passwordControl = new PasswordControl(messageManager, ColumnNumericType.None, true, rsaKeyXml);
            }
            else if (factoryType == ColumnFactory.FactoryType.DataGrid)
            {
                passwordControl = new DataGridPasswordControl(messageManager, false, true, rsaKeyXml);
            }
            else
            {
                throw new NotImplementedException("this factoryType '" + factoryType + "' is not implemented.");
            }

            return new EncryptedPasswordColumnManager(column, (StringField)column.KindFeature, rsaKeyXml, passwordControl, transaction);
        }

        /// <summary>
        /// Exception est renvoyée, l'utilisation d'un autre colummanagerBuilder est forcément erroné
        /// </summary>
        public OnlyInsertorManager CreateManager(OnlyInsertor onlyInsertor,
                                            ColumnFactory.FactoryType factoryType,
                                            MessageManager messageManager,
                                            IViewDisplayerIconManager viewDisplayerIconManager,
                                            BaseTransaction transaction)
        {
            throw new ArgumentException("OnlyInsertorManager can't be created for an EncryptedPasswordColumnManagerBuilder");
        }


        #endregion IColumnManagerBuilder Membres

        /// <summary>
        /// Set once by the constructor and shared by every control and manager this builder
        /// creates.
        /// </summary>
        string rsaKeyXml;
        /// <summary>
        /// constructeur
        /// </summary>
        /// <param name="rsaKeyXml">peut être nul, cela disable alors le mécanisme de chiffrement</param>
        public EncryptedPasswordColumnManagerBuilder(string rsaKeyXml)
        {
            this.rsaKeyXml = rsaKeyXml;
        }
    }
}
