/*
 * Static wrappers let the form's setup code work on values typed as object. Each wrapper casts its
 * arguments to a concrete WinForms or DevExpress type and does a single property set, collection
 * add, event subscription or layout call. A wrong argument type shows up as an
 * InvalidCastException at run time, not as a compile error.
 */
using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Mailmerge4Act.Plugin
{
    public partial class MailMergeForm : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        internal static object GetControlCollection(object control ) => ( (Control) control ).Controls ;
        
        internal static void AddControl( object  controls ,  object  control ) => ( ( Control.ControlCollection ) controls ).Add ( (Control ) control ) ;

        /// <summary>
        /// This needs an XtraForm. A plain Form fails the cast even though Form has an Icon
        /// property.
        /// </summary>
        internal static void SetFormIcon( object  form ,  object  icon ) => ( (XtraForm) form ).Icon  = (Icon ) icon ;

        internal static void SetControlName( object  control ,  object  name ) => ( ( Control ) control ).Name  = (string) name ;

        internal static void SetRibbonControl( object  form ,  object  ribbon ) => ( (DevExpress.XtraBars.Ribbon.RibbonForm ) form ).Ribbon  = ( DevExpress.XtraBars.Ribbon.RibbonControl ) ribbon ;

        internal static void SetStartPosition( object  form ,  FormStartPosition position ) => ( ( Form ) form ).StartPosition  = position ;

        internal static void SetControlText( object  control ,  object  text ) => ( ( Control ) control ).Text  = ( string ) text ;

        /// <summary>
        /// Because this uses +=, calling it twice subscribes the handler twice, and it then runs
        /// once per subscription.
        /// </summary>
        internal static void AttachFormClosing( object  form ,  object  handler ) => ( (Form ) form ).FormClosing +=  ( FormClosingEventHandler ) handler ;

        internal static void AttachLoad(object form, object handler) => ((Form) form).Load += (EventHandler) handler ;

        internal static void AttachShown(object form, object handler) => ((Form) form).Shown += (EventHandler) handler ;

        internal static void EndInitialization(object component) => ((ISupportInitialize) component).EndInit() ;

        /// <summary>
        /// Passing true applies pending layout requests at once; passing false only lifts the
        /// suspension.
        /// </summary>
        internal static void ResumeFormLayout(object form, bool performLayout) => ((XtraForm) form).ResumeLayout(performLayout) ;

        internal static void PerformControlLayout(object control) => ((Control) control).PerformLayout();
    }
}
