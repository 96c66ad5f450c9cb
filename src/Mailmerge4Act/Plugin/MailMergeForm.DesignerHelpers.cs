using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Mailmerge4Act.Plugin
{
    public partial class MailMergeForm : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// Returns the collection typed as object, so callers must cast back to
        /// Control.ControlCollection, as AddControl does.
        /// </summary>
        internal static object GetControlCollection(object c ) => (object) ( (Control) c ).Controls ;
        
        /// <summary>
        /// Every cast here throws InvalidCastException if the argument is not the expected WinForms
        /// or DevExpress type.
        /// </summary>
        internal static void AddControl( object  c ,  object  f ) => ( ( Control.ControlCollection ) c ).Add ( (Control ) f ) ;

        internal static void SetFormIcon( object  c ,  object  f ) => ( (XtraForm) c ).Icon  = (Icon ) f ;

        internal static void SetControlName( object  c ,  object  f ) => ( ( Control ) c ).Name  = (string) f ;

        internal static void SetRibbonControl( object  c ,  object  f ) => ( (DevExpress.XtraBars.Ribbon.RibbonForm ) c ).Ribbon  = ( DevExpress.XtraBars.Ribbon.RibbonControl ) f ;

        internal static void SetStartPosition( object  c ,  FormStartPosition f ) => ( ( Form ) c ).StartPosition  = f ;

        internal static void SetControlText( object  c ,  object  f ) => ( ( Control ) c ).Text  = ( string ) f ;

        /// <summary>
        /// Each call adds one more subscription, so attaching the same handler twice runs it twice
        /// on closing.
        /// </summary>
        internal static void AttachFormClosing( object  c ,  object  f ) => ( (Form ) c ).FormClosing +=  ( FormClosingEventHandler ) f ;

        internal static void AttachLoad(object c, object f) => ((Form) c).Load += (EventHandler) f ;

        internal static void AttachShown(object c, object f) => ((Form) c).Shown += (EventHandler) f ;

        internal static void EndInitialization(object c) => ((ISupportInitialize) c).EndInit() ;

        /// <summary>
        /// Passing true also runs any layout that was held back while layout was suspended.
        /// </summary>
        internal static void ResumeFormLayout(object c, bool f) => ((XtraForm) c).ResumeLayout(f) ;

        internal static void PerformControlLayout(object c) => ((Control) c).PerformLayout();
    }
}
