/*
 * One page of UCWizard. The wizard opens, validates, applies, closes, cancels and removes its pages
 * through these virtual methods and shows the page title and help description above the page.
 * The base page does nothing and always validates, so a page overrides what it needs.
 */
using System.Windows.Forms;

namespace PickMasterPP.UI
{
    public partial class WizardPageControl : UserControl
    {
        public WizardPageControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Called when the page is shown, to fill its controls.
        /// </summary>
        public virtual void OpenPage()
        { }

        /// <summary>
        /// Called when the wizard leaves the page.
        /// </summary>
        public virtual void ClosePage()
        { }

        /// <summary>
        /// Called on Next and Finish after the page validated, to keep its entries.
        /// </summary>
        public virtual void ApplyPage()
        { }

        /// <summary>
        /// Called for every page when the wizard is cancelled.
        /// </summary>
        public virtual void CancelPage()
        { }

        /// <summary>
        /// Called when the page is taken out of the wizard.
        /// </summary>
        public virtual void RemovePage()
        { }

        /// <summary>
        /// No blocks the move with the error text, Cancel blocks it silently, anything else lets
        /// the wizard go on.
        /// </summary>
        public virtual DialogResult ValidatePage(out string errorText)
        {
            errorText = string.Empty;
            return DialogResult.OK;
        }

        /// <summary>
        /// Title shown above the page; the page's Text unless overridden.
        /// </summary>
        public virtual string GetPageTitle()
        {
            return Text;
        }

        /// <summary>
        /// Help text shown under the title; empty unless overridden.
        /// </summary>
        public virtual string GetHelpDescription()
        {
            return string.Empty;
        }
    }
}
