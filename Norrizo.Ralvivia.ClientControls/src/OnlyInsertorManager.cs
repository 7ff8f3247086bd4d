/*
 * Binds an OnlyInsertor to its control. The constructor initialises the control with the insertor
 * under the caller's transaction. Refresh reuses a caller's transaction, while Reinit opens its
 * own on the node set reached through the insertor's OnlyKind. Both skip the refresh when no
 * control is set. CanSelectAnotherOnlyMode is answered by the control.
 */
namespace Norrizo.Ralvivia.ClientControls
{
    using Norrizo.Tools.Common;
    using Norrizo.Ralvivia.Data;
    using Norrizo.Ralvivia.Multithreading;
    using Norrizo.Ralvivia.WritableNodeSet;

    public class OnlyInsertorManager
    {
        private OnlyInsertor onlyInsertor;
        private IOnlyInsertorControl onlyInsertorControl;

        public bool CanSelectAnotherOnlyMode
        {
            get { return onlyInsertorControl.CanSelectAnotherOnlyMode; }
        }

        public OnlyInsertorManager(OnlyInsertor onlyInsertor, IOnlyInsertorControl onlyInsertorControl, BaseTransaction transaction)
        {
            this.onlyInsertor = onlyInsertor;
            this.onlyInsertorControl = onlyInsertorControl;
            initOnlyInsertorControl(transaction);
        }

        public void Reinit()
        {
            if (onlyInsertorControl != null)
            {
                // OnlyKind is cast to the writable Kind to reach its node set. The transaction
                // lasts only for this refresh.
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(((Norrizo.Ralvivia.WritableNodeSet.Kind)onlyInsertor.OnlyKind).WritableNodeSet.NodeSet))
                {
                    onlyInsertorControl.RefreshOnlySelector(transaction);
                }                
            }
        }

        public void Refresh(BaseTransaction transaction)
        {
            if (onlyInsertorControl != null)
            {
                onlyInsertorControl.RefreshOnlySelector(transaction);
            }
        }

        public bool IsDataGridOnlyInsertor
        {
            // True for a DataGridOnlyInsertorControl or any subclass of it.
            get { return onlyInsertorControl is DataGridOnlyInsertorControl; }
        }

        private void initOnlyInsertorControl(BaseTransaction transaction)
        {
            onlyInsertorControl.Init(onlyInsertor, transaction);
        }       
    }
}
