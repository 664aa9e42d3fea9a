using Ditty.Common;
using Ditty.Common.Model;
using GalaSoft.MvvmLight;

namespace Ditty.ViewModel
{
    // Base of the screens' view models: the page title and the wrappers that the screens call
    // from their lifecycle (create, enter = resume, leave = pause, destroy), and the purchase
    // events of the store for the view models that subscribe to them.
    public class GenericViewModel : ViewModelBase
    {
        private string title;

        public string Title
        {
            get { return title; }
            set { Set(ref title, value); }
        }

        public virtual void CreateWrapper()
        {
        }

        public virtual void EnterWrapper()
        {
        }

        public virtual void ResumeWrapper()
        {
        }

        public virtual void LeaveWrapper()
        {
        }

        public virtual void DestroyWrapper()
        {
        }

        #region purchase

        protected void SubscribePurchaseCallBack()
        {
            var purchaseHandler = Locator.PurchaseHandler;
            purchaseHandler.PurchaseSuccess += HandlePurchaseSuccess;
            purchaseHandler.PurchaseFailed += HandlePurchaseFailed;
            purchaseHandler.PurchaseCanceled += HandlePurchaseCancelled;
            purchaseHandler.PurchaseRestored += HandlePurchaseRestored;
        }

        protected virtual void HandlePurchaseSuccess(AppProduct product, string message)
        {
        }

        protected virtual void HandlePurchaseFailed(AppProduct product, string message)
        {
        }

        protected virtual void HandlePurchaseCancelled(AppProduct product, string message)
        {
        }

        protected virtual void HandlePurchaseRestored(AppProduct product, string message)
        {
        }

        #endregion
    }
}
