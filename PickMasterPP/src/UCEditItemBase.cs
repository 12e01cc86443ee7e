/*
 * Common base for item editor panels: it supplies the ItemData property that concrete editors
 * override to bind their model object, plus designer setup and disposal of the components
 * container.
 */
using PickMasterPP.DataLayer;

namespace PickMasterPP.UI
{
    public partial class UCEditItemBase : UCBase
    {
        public UCEditItemBase()
            : base()
        {
            InitializeComponent();
        }

        //-----------
        // ItemData (Prperty: Item)
        //-----------
        public virtual BaseObject ItemData
        {
            // The base holds no object: the getter returns null and the setter discards the value,
            // so a derived editor must override ItemData to keep one.
            get { return null; }
            set { }
        }

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            //
            // UCEditItemBase
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;

        }

        #endregion

    }
}
