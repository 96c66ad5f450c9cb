using DevExpress.XtraBars.Ribbon;

namespace Mailmerge4Act.Plugin
{
    public partial class SettingsForm : RibbonForm
    {
#region designer

        /// <summary>
        /// Builds the whole settings dialog: seven outer tabs, nested tab controls on the first
        /// tab, and a ribbon used only as a title bar. Every SuspendLayout and BeginInit near the
        /// top has a matching ResumeLayout or EndInit near the bottom. Adding a control with a
        /// Properties object means adding both calls in the same relative order.
        /// </summary>
        private void InitializeComponent ()
        {
            // Components created with this container are disposed together with the form. The
            // rich-edit bar controller further down is passed this container for that reason.
            this.crm = new System.ComponentModel.Container();
            // The resource manager is keyed to this form's type. Strings and the icon read through
            // it must exist in the form's own resource file under the exact keys used below, or
            // loading the form fails.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsForm));
            this.crn = new DevExpress.XtraBars.FormAssistant();
            this.cro = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.crp = new DevExpress.XtraEditors.SimpleButton();
            this.crq = new DevExpress.XtraEditors.SimpleButton();
            this.crr = new System.Windows.Forms.TabControl();
            this.crt = new System.Windows.Forms.TabPage();
            this.cwx = new DevExpress.XtraEditors.SimpleButton();
            this.cwy = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cwz = new DevExpress.XtraEditors.LabelControl();
            this.cvc = new DevExpress.XtraTab.XtraTabControl();
            this.cvd = new DevExpress.XtraTab.XtraTabPage();
            this.cru = new DevExpress.XtraTab.XtraTabControl();
            this.crw = new DevExpress.XtraTab.XtraTabPage();
            this.cuo = new DevExpress.XtraEditors.SimpleButton();
            this.cth = new DevExpress.XtraEditors.HyperlinkLabelControl();
            this.ctc = new DevExpress.XtraEditors.SimpleButton();
            this.csn = new DevExpress.XtraEditors.LabelControl();
            this.cso = new DevExpress.XtraEditors.CheckEdit();
            this.csp = new DevExpress.XtraEditors.CheckEdit();
            this.csq = new DevExpress.XtraEditors.CheckEdit();
            this.cti = new DevExpress.XtraEditors.SpinEdit();
            this.csr = new DevExpress.XtraEditors.SpinEdit();
            this.css = new DevExpress.XtraEditors.TextEdit();
            this.ctj = new DevExpress.XtraEditors.LabelControl();
            this.cst = new DevExpress.XtraEditors.LabelControl();
            this.csu = new DevExpress.XtraEditors.LabelControl();
            this.csv = new DevExpress.XtraEditors.TextEdit();
            this.csw = new DevExpress.XtraEditors.LabelControl();
            this.csx = new DevExpress.XtraEditors.TextEdit();
            this.csy = new DevExpress.XtraEditors.LabelControl();
            this.crv = new DevExpress.XtraTab.XtraTabPage();
            this.ctk = new DevExpress.XtraEditors.HyperlinkLabelControl();
            this.ctb = new DevExpress.XtraEditors.SimpleButton();
            this.csz = new DevExpress.XtraEditors.LabelControl();
            this.csi = new DevExpress.XtraEditors.CheckEdit();
            this.csj = new DevExpress.XtraEditors.CheckEdit();
            this.cta = new DevExpress.XtraEditors.CheckEdit();
            this.csk = new DevExpress.XtraEditors.CheckEdit();
            this.csh = new DevExpress.XtraEditors.SpinEdit();
            this.crz = new DevExpress.XtraEditors.TextEdit();
            this.csl = new DevExpress.XtraEditors.LabelControl();
            this.csm = new DevExpress.XtraEditors.LabelControl();
            this.csa = new DevExpress.XtraEditors.LabelControl();
            this.csb = new DevExpress.XtraEditors.TextEdit();
            this.csc = new DevExpress.XtraEditors.LabelControl();
            this.crx = new DevExpress.XtraEditors.TextEdit();
            this.cry = new DevExpress.XtraEditors.LabelControl();
            this.cte = new DevExpress.XtraEditors.ComboBoxEdit();
            this.ctf = new DevExpress.XtraEditors.LabelControl();
            this.ctd = new DevExpress.XtraEditors.SimpleButton();
            this.ctg = new DevExpress.XtraEditors.SimpleButton();
            this.cve = new DevExpress.XtraTab.XtraTabPage();
            this.cvf = new DevExpress.XtraEditors.SimpleButton();
            this.cvg = new System.Windows.Forms.Button();
            this.cvh = new DevExpress.XtraEditors.SimpleButton();
            this.cvi = new DevExpress.XtraWaitForm.ProgressPanel();
            this.cvj = new DevExpress.XtraTab.XtraTabPage();
            this.cvk = new DevExpress.XtraEditors.SimpleButton();
            this.cvl = new System.Windows.Forms.Button();
            this.cvm = new DevExpress.XtraEditors.SimpleButton();
            this.cvn = new DevExpress.XtraWaitForm.ProgressPanel();
            this.cvo = new System.Windows.Forms.Label();
            this.cvp = new System.Windows.Forms.RadioButton();
            this.cvq = new System.Windows.Forms.RadioButton();
            this.cvr = new System.Windows.Forms.RadioButton();
            this.csd = new DevExpress.XtraEditors.TextEdit();
            this.cse = new DevExpress.XtraEditors.LabelControl();
            this.csf = new DevExpress.XtraEditors.TextEdit();
            this.csg = new DevExpress.XtraEditors.LabelControl();
            this.ctl = new System.Windows.Forms.TabPage();
            this.cuy = new DevExpress.XtraEditors.SimpleButton();
            this.cuz = new DevExpress.XtraEditors.SimpleButton();
            this.cva = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cvb = new DevExpress.XtraEditors.LabelControl();
            this.cuh = new DevExpress.XtraEditors.CheckEdit();
            this.ctm = new DevExpress.XtraEditors.MemoEdit();
            this.ctn = new DevExpress.XtraEditors.LabelControl();
            this.cto = new DevExpress.XtraEditors.LabelControl();
            this.ctp = new DevExpress.XtraEditors.LabelControl();
            this.ctq = new DevExpress.XtraEditors.LabelControl();
            this.ctr = new DevExpress.XtraEditors.TextEdit();
            this.cts = new DevExpress.XtraEditors.TextEdit();
            this.ctt = new DevExpress.XtraEditors.TextEdit();
            this.ctu = new DevExpress.XtraEditors.LabelControl();
            this.crs = new System.Windows.Forms.TabPage();
            this.cwp = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.cwm = new System.Windows.Forms.RadioButton();
            this.cwn = new System.Windows.Forms.RadioButton();
            this.cwo = new System.Windows.Forms.RadioButton();
            this.cxa = new System.Windows.Forms.TabPage();
            this.cxf = new DevExpress.XtraEditors.LabelControl();
            this.cxb = new DevExpress.XtraEditors.SimpleButton();
            this.cxc = new DevExpress.XtraEditors.SimpleButton();
            this.cxd = new DevExpress.XtraEditors.ListBoxControl();
            this.cxe = new DevExpress.XtraEditors.LabelControl();
            this.ctv = new System.Windows.Forms.TabPage();
            this.cum = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cui = new DevExpress.XtraEditors.HyperlinkLabelControl();
            this.cuj = new DevExpress.XtraEditors.HyperlinkLabelControl();
            this.cuk = new DevExpress.XtraEditors.PictureEdit();
            this.cun = new DevExpress.XtraEditors.LabelControl();
            this.cul = new DevExpress.XtraEditors.LabelControl();
            this.cub = new System.Windows.Forms.Panel();
            this.cuc = new DevExpress.XtraEditors.SpinEdit();
            this.cud = new DevExpress.XtraEditors.LabelControl();
            this.cue = new DevExpress.XtraEditors.LabelControl();
            this.cuf = new DevExpress.XtraEditors.CheckEdit();
            this.cua = new DevExpress.XtraRichEdit.RichEditControl();
            this.cty = new DevExpress.XtraEditors.TextEdit();
            this.ctz = new DevExpress.XtraEditors.LabelControl();
            this.cug = new DevExpress.XtraEditors.LabelControl();
            this.ctw = new DevExpress.XtraEditors.LabelControl();
            this.ctx = new DevExpress.XtraEditors.SimpleButton();
            this.cuq = new System.Windows.Forms.TabPage();
            this.cux = new System.Windows.Forms.Label();
            this.cur = new System.Windows.Forms.GroupBox();
            this.cuw = new System.Windows.Forms.NumericUpDown();
            this.cus = new System.Windows.Forms.Label();
            this.cut = new System.Windows.Forms.Label();
            this.cuu = new DevExpress.XtraEditors.CheckEdit();
            this.cuv = new DevExpress.XtraEditors.CheckEdit();
            this.cup = new System.Windows.Forms.TabPage();
            this.cwq = new DevExpress.XtraEditors.GroupControl();
            this.cwr = new DevExpress.XtraEditors.SimpleButton();
            this.cws = new DevExpress.XtraEditors.TextEdit();
            this.cwt = new DevExpress.XtraEditors.LabelControl();
            this.cwu = new DevExpress.XtraEditors.LabelControl();
            this.cwv = new DevExpress.XtraEditors.LabelControl();
            this.cww = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cvs = new DevExpress.XtraEditors.GroupControl();
            this.cvt = new DevExpress.XtraEditors.LabelControl();
            this.cvu = new DevExpress.XtraEditors.LabelControl();
            this.cvv = new DevExpress.XtraEditors.TextEdit();
            this.cvw = new DevExpress.XtraEditors.TextEdit();
            this.cvx = new System.Windows.Forms.Label();
            this.cvy = new System.Windows.Forms.Label();
            this.cvz = new System.Windows.Forms.LinkLabel();
            this.cwa = new System.Windows.Forms.LinkLabel();
            this.cwb = new System.Windows.Forms.LinkLabel();
            this.cwc = new System.Windows.Forms.TextBox();
            this.cwd = new System.Windows.Forms.Label();
            this.cwe = new DevExpress.XtraEditors.GroupControl();
            this.cwf = new System.Windows.Forms.Label();
            this.cwg = new System.Windows.Forms.TextBox();
            this.cwh = new System.Windows.Forms.Label();
            this.cwi = new System.Windows.Forms.Label();
            this.cwj = new System.Windows.Forms.TextBox();
            this.cwk = new DevExpress.XtraEditors.SimpleButton();
            this.cwl = new DevExpress.XtraEditors.LabelControl();
            // Taking the container lets the controller be disposed with the form. Its Control is
            // assigned later, once the rich-edit control has been configured.
            this.cxg = new DevExpress.XtraRichEdit.UI.RichEditBarController(this.crm);
            // The ribbon is created before the rich-edit control is configured, because that
            // control's MenuManager points at it.
            this.cxh = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.cxi = new DevExpress.XtraBars.BarStaticItem();
            this.cxj = new DevExpress.XtraEditors.SimpleButton();
            // Layout is suspended on every container before children are added and positioned.
            // Otherwise each Add and each Location change would trigger its own layout pass.
            this.crr.SuspendLayout();
            this.crt.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cwy.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cvc)).BeginInit();
            this.cvc.SuspendLayout();
            this.cvd.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cru)).BeginInit();
            this.cru.SuspendLayout();
            this.crw.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cso.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.csp.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.csq.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cti.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.csr.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.css.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.csv.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.csx.Properties)).BeginInit();
            this.crv.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.csi.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.csj.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cta.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.csk.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.csh.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.crz.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.csb.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.crx.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cte.Properties)).BeginInit();
            this.cve.SuspendLayout();
            this.cvj.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.csd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.csf.Properties)).BeginInit();
            this.ctl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cva.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cuh.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctm.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cts.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctt.Properties)).BeginInit();
            this.crs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cwp)).BeginInit();
            this.cxa.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cxd)).BeginInit();
            this.ctv.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cum.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cuk.Properties)).BeginInit();
            this.cub.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cuc.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cuf.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cty.Properties)).BeginInit();
            this.cuq.SuspendLayout();
            this.cur.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cuw)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cuu.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cuv.Properties)).BeginInit();
            this.cup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cwq)).BeginInit();
            this.cwq.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cws.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cww.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cvs)).BeginInit();
            this.cvs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cvv.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cvw.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cwe)).BeginInit();
            this.cwe.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cxg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cxh)).BeginInit();
            // The form's own layout is suspended last and resumed last, after every child
            // container has been resumed.
            this.SuspendLayout();
            // 
            // cro
            // 
            this.cro.Name = "cro";
            // The page caption equals its name. The page is never added to the ribbon's Pages
            // collection here, so it is not shown.
            this.cro.Text = "cro";
            // 
            // crp
            // 
            this.crp.Location = new System.Drawing.Point(522, 666);
            this.crp.Name = "crp";
            this.crp.Size = new System.Drawing.Size(75, 23);
            this.crp.TabIndex = 9;
            // The caption is left empty here, so the button shows no text unless it is set at run
            // time.
            this.crp.Text = "";
            // The click handler is wired here. Renaming the handler method requires changing this
            // line as well.
            this.crp.Click += new System.EventHandler(this.cxt);
            // 
            // crq
            // 
            this.crq.Location = new System.Drawing.Point(603, 666);
            this.crq.Name = "crq";
            this.crq.Size = new System.Drawing.Size(75, 23);
            this.crq.TabIndex = 10;
            this.crq.Text = "";
            this.crq.Click += new System.EventHandler(this.cxw);
            // 
            // crr
            // 
            this.crr.Controls.Add(this.crt);
            this.crr.Controls.Add(this.ctl);
            this.crr.Controls.Add(this.crs);
            this.crr.Controls.Add(this.cxa);
            this.crr.Controls.Add(this.ctv);
            this.crr.Controls.Add(this.cuq);
            this.crr.Controls.Add(this.cup);
            this.crr.Location = new System.Drawing.Point(12, 76);
            this.crr.Name = "crr";
            // Index 0 is the first page added, so the dialog opens on that page.
            this.crr.SelectedIndex = 0;
            this.crr.Size = new System.Drawing.Size(670, 584);
            this.crr.TabIndex = 5;
            // 
            // crt
            // 
            this.crt.BackColor = System.Drawing.Color.White;
            // The three radio buttons added to this page form one mutually exclusive group,
            // because Windows Forms groups radio buttons by their parent container.
            this.crt.Controls.Add(this.cwx);
            this.crt.Controls.Add(this.cwy);
            this.crt.Controls.Add(this.cwz);
            this.crt.Controls.Add(this.cvc);
            this.crt.Controls.Add(this.cvo);
            this.crt.Controls.Add(this.cvp);
            this.crt.Controls.Add(this.cvq);
            this.crt.Controls.Add(this.cvr);
            this.crt.Controls.Add(this.csd);
            this.crt.Controls.Add(this.cse);
            this.crt.Controls.Add(this.csf);
            this.crt.Controls.Add(this.csg);
            this.crt.Location = new System.Drawing.Point(4, 22);
            this.crt.Name = "crt";
            this.crt.Padding = new System.Windows.Forms.Padding(3);
            this.crt.Size = new System.Drawing.Size(662, 558);
            this.crt.TabIndex = 2;
            this.crt.Text = "Settings";
            // 
            // cwx
            // 
            this.cwx.Location = new System.Drawing.Point(440, 27);
            this.cwx.Name = "cwx";
            this.cwx.Size = new System.Drawing.Size(150, 23);
            this.cwx.TabIndex = 47;
            this.cwx.Text = "Test";
            // Wires the "Test" button to its handler. The button sits on the same row as the combo
            // box beside it.
            this.cwx.Click += new System.EventHandler(this.cyh);
            // 
            // cwy
            // 
            this.cwy.Location = new System.Drawing.Point(144, 29);
            this.cwy.Name = "cwy";
            this.cwy.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            // With ImmediatePopup and the text editor disabled, the user can only choose from the
            // list and cannot type free text. No items are added in this method.
            this.cwy.Properties.ImmediatePopup = true;
            this.cwy.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cwy.Size = new System.Drawing.Size(290, 20);
            this.cwy.TabIndex = 46;
            // 
            // cwz
            // 
            this.cwz.Location = new System.Drawing.Point(23, 32);
            this.cwz.Name = "cwz";
            this.cwz.Size = new System.Drawing.Size(61, 13);
            this.cwz.TabIndex = 45;
            this.cwz.Text = "";
            // 
            // cvc
            // 
            this.cvc.Appearance.BackColor = System.Drawing.Color.White;
            this.cvc.Appearance.Options.UseBackColor = true;
            this.cvc.Location = new System.Drawing.Point(22, 147);
            this.cvc.Name = "cvc";
            // SelectedTabPage is assigned before the pages are added. This only works because
            // BeginInit on the tab control defers the check until EndInit.
            this.cvc.SelectedTabPage = this.cvd;
            this.cvc.Size = new System.Drawing.Size(634, 351);
            this.cvc.TabIndex = 44;
            // The pages show in array order: "Sample", "Legal", "Custom". The three radio buttons
            // on the parent page carry the same three captions and share one handler.
            this.cvc.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.cvd,
            this.cve,
            this.cvj});
            // 
            // cvd
            // 
            this.cvd.Appearance.PageClient.BackColor = System.Drawing.Color.White;
            this.cvd.Appearance.PageClient.Options.UseBackColor = true;
            this.cvd.Controls.Add(this.cru);
            this.cvd.Controls.Add(this.cte);
            this.cvd.Controls.Add(this.ctf);
            this.cvd.Controls.Add(this.ctd);
            this.cvd.Controls.Add(this.ctg);
            this.cvd.Name = "cvd";
            // All three nested pages share the size 632×326. This fits inside the 634×351 tab
            // control once the header strip is taken off.
            this.cvd.Size = new System.Drawing.Size(632, 326);
            this.cvd.Text = "Sample";
            // 
            // cru
            // 
            this.cru.Location = new System.Drawing.Point(3, 43);
            this.cru.Name = "cru";
            // SelectedTabPage is set before the pages are added, relying on the deferred
            // initialisation started by BeginInit.
            this.cru.SelectedTabPage = this.crw;
            this.cru.Size = new System.Drawing.Size(626, 280);
            this.cru.TabIndex = 0;
            this.cru.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.crw,
            this.crv});
            // 
            // crw
            // 
            this.crw.Appearance.PageClient.BackColor = System.Drawing.SystemColors.Window;
            this.crw.Appearance.PageClient.Options.UseBackColor = true;
            this.crw.Controls.Add(this.cuo);
            this.crw.Controls.Add(this.cth);
            this.crw.Controls.Add(this.ctc);
            this.crw.Controls.Add(this.csn);
            this.crw.Controls.Add(this.cso);
            this.crw.Controls.Add(this.csp);
            this.crw.Controls.Add(this.csq);
            this.crw.Controls.Add(this.cti);
            this.crw.Controls.Add(this.csr);
            this.crw.Controls.Add(this.css);
            this.crw.Controls.Add(this.ctj);
            this.crw.Controls.Add(this.cst);
            this.crw.Controls.Add(this.csu);
            this.crw.Controls.Add(this.csv);
            this.crw.Controls.Add(this.csw);
            this.crw.Controls.Add(this.csx);
            this.crw.Controls.Add(this.csy);
            this.crw.Name = "crw";
            this.crw.Size = new System.Drawing.Size(624, 255);
            this.crw.Text = "General";
            // 
            // cuo
            // 
            this.cuo.Location = new System.Drawing.Point(376, 41);
            this.cuo.Name = "cuo";
            this.cuo.Size = new System.Drawing.Size(152, 23);
            this.cuo.TabIndex = 18;
            this.cuo.Text = "";
            this.cuo.Click += new System.EventHandler(this.cym);
            // 
            // cth
            // 
            this.cth.AllowHtmlString = DevExpress.Utils.DefaultBoolean.True;
            this.cth.Location = new System.Drawing.Point(243, 202);
            this.cth.Name = "cth";
            // The size 5×13 fits only a very short caption. The label is expected to act as a
            // small hover target for its information tooltip.
            this.cth.Size = new System.Drawing.Size(5, 13);
            this.cth.TabIndex = 17;
            this.cth.Text = "";
            // The tooltip text is loaded from the form's resources, so the resource key
            // "cth.ToolTip" must stay in sync with this line.
            this.cth.ToolTip = resources.GetString("cth.ToolTip");
            this.cth.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Information;
            // 
            // ctc
            // 
            this.ctc.Location = new System.Drawing.Point(376, 13);
            this.ctc.Name = "ctc";
            this.ctc.Size = new System.Drawing.Size(153, 23);
            this.ctc.TabIndex = 16;
            this.ctc.Text = "Check for updates";
            // This "Check for updates" button and the identically captioned ones on other pages
            // each have their own handler, so changing the behaviour of one does not change the
            // others.
            this.ctc.Click += new System.EventHandler(this.cxz);
            // 
            // csn
            // 
            this.csn.Location = new System.Drawing.Point(19, 96);
            this.csn.Name = "csn";
            this.csn.Size = new System.Drawing.Size(20, 13);
            this.csn.TabIndex = 15;
            this.csn.Text = "Data";
            // 
            // cso
            // 
            this.cso.Location = new System.Drawing.Point(137, 169);
            this.cso.Name = "cso";
            // The 75-pixel width is narrower than this caption. The control's size determines the
            // clickable area, so the text may be clipped.
            this.cso.Properties.Caption = "Include signature";
            this.cso.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Standard;
            this.cso.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.cso.Size = new System.Drawing.Size(75, 20);
            this.cso.TabIndex = 8;
            // TabStop is false, so keyboard Tab navigation skips this check box. It can only be
            // toggled with the mouse or by code.
            this.cso.TabStop = false;
            // 
            // csp
            // 
            this.csp.Location = new System.Drawing.Point(137, 144);
            this.csp.Name = "csp";
            this.csp.Properties.Caption = "Display office and company salutation";
            this.csp.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Standard;
            this.csp.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.csp.Size = new System.Drawing.Size(75, 20);
            this.csp.TabIndex = 7;
            this.csp.TabStop = false;
            // 
            // csq
            // 
            this.csq.EditValue = true;
            this.csq.Location = new System.Drawing.Point(137, 119);
            this.csq.Name = "csq";
            this.csq.Properties.Caption = "Gelten für";
            this.csq.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Standard;
            this.csq.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.csq.Size = new System.Drawing.Size(54, 20);
            this.csq.TabIndex = 6;
            // 
            // cti
            // 
            this.cti.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.cti.Location = new System.Drawing.Point(137, 199);
            this.cti.Name = "cti";
            this.cti.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            // IsFloatValue false restricts input to whole numbers, so the range below is the
            // integers 1 to 65535.
            this.cti.Properties.IsFloatValue = false;
            // An empty EditMask means no display mask overrides the integer-only setting above.
            this.cti.Properties.Mask.EditMask = "";
            // The maximum is 65535, the largest unsigned 16-bit value. Code that reads this value
            // into a smaller type must allow for it.
            this.cti.Properties.MaxValue = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            // The minimum of 1 means this editor never yields zero or a negative value through
            // user input. The initial value of 1 already satisfies this bound.
            this.cti.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // This spin edit and the one below share identical bounds. If one range changes, check
            // whether the other should change with it.
            this.cti.Size = new System.Drawing.Size(100, 20);
            this.cti.TabIndex = 9;
            // 
            // csr
            // 
            this.csr.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // Same configuration as the spin edit above: whole numbers from 1 to 65535, starting
            // at 1.
            this.csr.Location = new System.Drawing.Point(137, 93);
            this.csr.Name = "csr";
            this.csr.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.csr.Properties.IsFloatValue = false;
            this.csr.Properties.Mask.EditMask = "";
            this.csr.Properties.MaxValue = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.csr.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.csr.Size = new System.Drawing.Size(100, 20);
            this.csr.TabIndex = 5;
            // 
            // css
            // 
            this.css.Location = new System.Drawing.Point(137, 67);
            this.css.Name = "css";
            // ReadOnly still lets the user select and copy the text but not change it. The value
            // is expected to be set from code.
            this.css.Properties.ReadOnly = true;
            this.css.Size = new System.Drawing.Size(233, 20);
            this.css.TabIndex = 4;
            // 
            // ctj
            // 
            this.ctj.Location = new System.Drawing.Point(16, 202);
            this.ctj.Name = "ctj";
            this.ctj.Size = new System.Drawing.Size(83, 13);
            // Several labels on this page share TabIndex 4. For non-focusable labels this has no
            // effect on keyboard navigation.
            this.ctj.TabIndex = 4;
            this.ctj.Text = "";
            // 
            // cst
            // 
            this.cst.Location = new System.Drawing.Point(19, 122);
            this.cst.Name = "cst";
            this.cst.Size = new System.Drawing.Size(51, 13);
            this.cst.TabIndex = 4;
            this.cst.Text = "Reference";
            // 
            // csu
            // 
            this.csu.Location = new System.Drawing.Point(19, 70);
            this.csu.Name = "csu";
            this.csu.Size = new System.Drawing.Size(46, 13);
            this.csu.TabIndex = 5;
            this.csu.Text = "Distances";
            // 
            // csv
            // 
            this.csv.Location = new System.Drawing.Point(137, 41);
            this.csv.Name = "csv";
            this.csv.Size = new System.Drawing.Size(233, 20);
            this.csv.TabIndex = 3;
            // 
            // csw
            // 
            this.csw.Location = new System.Drawing.Point(19, 44);
            this.csw.Name = "csw";
            this.csw.Size = new System.Drawing.Size(48, 13);
            this.csw.TabIndex = 6;
            this.csw.Text = "Dates";
            // 
            // csx
            // 
            this.csx.Location = new System.Drawing.Point(137, 15);
            this.csx.Name = "csx";
            this.csx.Size = new System.Drawing.Size(233, 20);
            this.csx.TabIndex = 2;
            // 
            // csy
            // 
            this.csy.Location = new System.Drawing.Point(19, 18);
            this.csy.Name = "csy";
            this.csy.Size = new System.Drawing.Size(74, 13);
            this.csy.TabIndex = 7;
            this.csy.Text = "";
            // 
            // crv
            // 
            this.crv.Controls.Add(this.ctk);
            this.crv.Controls.Add(this.ctb);
            this.crv.Controls.Add(this.csz);
            this.crv.Controls.Add(this.csi);
            this.crv.Controls.Add(this.csj);
            this.crv.Controls.Add(this.cta);
            this.crv.Controls.Add(this.csk);
            this.crv.Controls.Add(this.csh);
            this.crv.Controls.Add(this.crz);
            this.crv.Controls.Add(this.csl);
            this.crv.Controls.Add(this.csm);
            this.crv.Controls.Add(this.csa);
            this.crv.Controls.Add(this.csb);
            this.crv.Controls.Add(this.csc);
            this.crv.Controls.Add(this.crx);
            this.crv.Controls.Add(this.cry);
            this.crv.Name = "crv";
            this.crv.Size = new System.Drawing.Size(624, 255);
            this.crv.Text = "";
            // 
            // ctk
            // 
            this.ctk.AllowHtmlString = DevExpress.Utils.DefaultBoolean.True;
            this.ctk.Location = new System.Drawing.Point(130, 12);
            this.ctk.Name = "ctk";
            this.ctk.Size = new System.Drawing.Size(5, 13);
            this.ctk.TabIndex = 17;
            this.ctk.Text = "";
            this.ctk.ToolTip = "";
            this.ctk.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Information;
            // 
            // ctb
            // 
            this.ctb.Location = new System.Drawing.Point(376, 34);
            this.ctb.Name = "ctb";
            this.ctb.Size = new System.Drawing.Size(153, 23);
            // The tab indexes on this page (2, 22, 32, 42, 52, 62, 72, 82, 92) leave gaps.
            // Controls added between them keep a predictable Tab order.
            this.ctb.TabIndex = 92;
            this.ctb.Text = "Check for updates";
            this.ctb.Click += new System.EventHandler(this.cxy);
            // 
            // csz
            // 
            this.csz.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.csz.Location = new System.Drawing.Point(3, 215);
            this.csz.Name = "csz";
            this.csz.Size = new System.Drawing.Size(526, 13);
            this.csz.TabIndex = 4;
            this.csz.Text = "";
            // 
            // csi
            // 
            this.csi.Location = new System.Drawing.Point(137, 190);
            this.csi.Name = "csi";
            this.csi.Properties.Caption = "Include signature";
            this.csi.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Standard;
            this.csi.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.csi.Size = new System.Drawing.Size(75, 20);
            this.csi.TabIndex = 82;
            // Excluded from Tab navigation, matching the same check box on the "General" page.
            this.csi.TabStop = false;
            // 
            // csj
            // 
            this.csj.Location = new System.Drawing.Point(137, 165);
            this.csj.Name = "csj";
            this.csj.Properties.Caption = "Display office and company salutation";
            this.csj.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Standard;
            this.csj.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.csj.Size = new System.Drawing.Size(75, 20);
            this.csj.TabIndex = 72;
            this.csj.TabStop = false;
            // 
            // cta
            // 
            this.cta.Location = new System.Drawing.Point(141, 10);
            this.cta.Name = "cta";
            this.cta.Properties.Caption = "";
            this.cta.Size = new System.Drawing.Size(392, 20);
            this.cta.TabIndex = 2;
            // This is the only check box on this page with a change handler. The handler runs on
            // every toggle, including toggles made from code, because CheckedChanged fires for
            // both directions.
            this.cta.CheckedChanged += new System.EventHandler(this.cxx);
            // 
            // csk
            // 
            this.csk.EditValue = true;
            this.csk.Location = new System.Drawing.Point(137, 140);
            this.csk.Name = "csk";
            this.csk.Properties.Caption = "Gelten für";
            this.csk.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Standard;
            this.csk.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.csk.Size = new System.Drawing.Size(54, 20);
            this.csk.TabIndex = 62;
            // 
            // csh
            // 
            this.csh.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.csh.Location = new System.Drawing.Point(137, 114);
            this.csh.Name = "csh";
            this.csh.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.csh.Properties.IsFloatValue = false;
            this.csh.Properties.Mask.EditMask = "";
            this.csh.Properties.MaxValue = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.csh.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.csh.Size = new System.Drawing.Size(100, 20);
            this.csh.TabIndex = 52;
            // 
            // crz
            // 
            this.crz.Location = new System.Drawing.Point(137, 88);
            this.crz.Name = "crz";
            // Read-only, matching the field at the same relative position on the "General" page.
            this.crz.Properties.ReadOnly = true;
            this.crz.Size = new System.Drawing.Size(233, 20);
            this.crz.TabIndex = 42;
            // 
            // csl
            // 
            this.csl.Location = new System.Drawing.Point(19, 143);
            this.csl.Name = "csl";
            this.csl.Size = new System.Drawing.Size(51, 13);
            this.csl.TabIndex = 0;
            this.csl.Text = "Reference";
            // 
            // csm
            // 
            this.csm.Location = new System.Drawing.Point(19, 117);
            this.csm.Name = "csm";
            this.csm.Size = new System.Drawing.Size(20, 13);
            this.csm.TabIndex = 0;
            this.csm.Text = "Data";
            // 
            // csa
            // 
            this.csa.Location = new System.Drawing.Point(19, 91);
            this.csa.Name = "csa";
            this.csa.Size = new System.Drawing.Size(46, 13);
            this.csa.TabIndex = 0;
            this.csa.Text = "Distances";
            // 
            // csb
            // 
            this.csb.Location = new System.Drawing.Point(137, 62);
            this.csb.Name = "csb";
            this.csb.Size = new System.Drawing.Size(233, 20);
            this.csb.TabIndex = 32;
            // 
            // csc
            // 
            this.csc.Location = new System.Drawing.Point(19, 65);
            this.csc.Name = "csc";
            this.csc.Size = new System.Drawing.Size(48, 13);
            this.csc.TabIndex = 0;
            this.csc.Text = "Dates";
            // 
            // crx
            // 
            this.crx.Location = new System.Drawing.Point(137, 36);
            this.crx.Name = "crx";
            this.crx.Size = new System.Drawing.Size(233, 20);
            this.crx.TabIndex = 22;
            // 
            // cry
            // 
            this.cry.Location = new System.Drawing.Point(19, 39);
            this.cry.Name = "cry";
            this.cry.Size = new System.Drawing.Size(74, 13);
            this.cry.TabIndex = 0;
            this.cry.Text = "";
            // 
            // cte
            // 
            this.cte.Location = new System.Drawing.Point(121, 17);
            this.cte.Name = "cte";
            this.cte.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            // Disabling the text editor limits the user to picking list items. Because
            // SelectedIndexChanged is wired below, any programmatic change of the selected index
            // also runs the handler.
            this.cte.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cte.Size = new System.Drawing.Size(241, 20);
            this.cte.TabIndex = 17;
            // The handler runs whenever the selected index changes, including when items are
            // filled or the selection is set during loading.
            this.cte.SelectedIndexChanged += new System.EventHandler(this.cyd);
            // 
            // ctf
            // 
            this.ctf.Location = new System.Drawing.Point(3, 19);
            this.ctf.Name = "ctf";
            this.ctf.Size = new System.Drawing.Size(100, 13);
            this.ctf.TabIndex = 7;
            this.ctf.Text = "";
            // 
            // ctd
            // 
            this.ctd.Location = new System.Drawing.Point(368, 14);
            this.ctd.Name = "ctd";
            this.ctd.Size = new System.Drawing.Size(75, 23);
            this.ctd.TabIndex = 18;
            this.ctd.Text = "";
            this.ctd.Click += new System.EventHandler(this.cye);
            // 
            // ctg
            // 
            this.ctg.Location = new System.Drawing.Point(446, 14);
            this.ctg.Name = "ctg";
            this.ctg.Size = new System.Drawing.Size(75, 23);
            this.ctg.TabIndex = 19;
            this.ctg.Text = "Donate...";
            // Opens the donation handler. Similar "Donate..." buttons on other tabs are wired to
            // separate handlers.
            this.ctg.Click += new System.EventHandler(this.cyg);
            // 
            // cve
            // 
            this.cve.Appearance.PageClient.BackColor = System.Drawing.Color.White;
            this.cve.Appearance.PageClient.Options.UseBackColor = true;
            this.cve.Controls.Add(this.cvf);
            // A plain Windows Forms button mixed in with DevExpress buttons. It starts hidden, so
            // it only appears if code sets Visible to true.
            this.cve.Controls.Add(this.cvg);
            this.cve.Controls.Add(this.cvh);
            // The progress panel is added last on this page and overlaps both buttons above it, so
            // while visible it covers them.
            this.cve.Controls.Add(this.cvi);
            this.cve.Name = "cve";
            this.cve.Size = new System.Drawing.Size(632, 326);
            this.cve.Text = "Legal";
            // 
            // cvf
            // 
            this.cvf.Location = new System.Drawing.Point(49, 46);
            this.cvf.Name = "cvf";
            this.cvf.Size = new System.Drawing.Size(265, 23);
            this.cvf.TabIndex = 22;
            this.cvf.Text = "Check for updates";
            this.cvf.Click += new System.EventHandler(this.cyz);
            // 
            // cvg
            // 
            this.cvg.Location = new System.Drawing.Point(138, 105);
            this.cvg.Name = "cvg";
            this.cvg.Size = new System.Drawing.Size(75, 23);
            this.cvg.TabIndex = 21;
            this.cvg.Text = "";
            this.cvg.UseVisualStyleBackColor = true;
            // Hidden at start. Its Click handler is still wired, so clicking it from code with
            // PerformClick works even while hidden.
            this.cvg.Visible = false;
            this.cvg.Click += new System.EventHandler(this.cyx);
            // 
            // cvh
            // 
            this.cvh.Location = new System.Drawing.Point(49, 17);
            this.cvh.Name = "cvh";
            this.cvh.Size = new System.Drawing.Size(265, 23);
            this.cvh.TabIndex = 17;
            this.cvh.Text = "";
            this.cvh.Click += new System.EventHandler(this.cys);
            // 
            // cvi
            // 
            this.cvi.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.cvi.Appearance.Options.UseBackColor = true;
            this.cvi.ContentAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.cvi.Description = "";
            // Placed at (6, 5) with size 465×94, the panel covers the two buttons at x 49, y 17
            // and y 46.
            this.cvi.Location = new System.Drawing.Point(6, 5);
            this.cvi.Name = "cvi";
            this.cvi.Size = new System.Drawing.Size(465, 94);
            this.cvi.TabIndex = 20;
            this.cvi.Text = "";
            // Hidden at start. It is expected to be shown while a long-running action is in
            // progress.
            this.cvi.Visible = false;
            this.cvi.WaitAnimationType = DevExpress.Utils.Animation.WaitingAnimatorType.Ring;
            // A Click handler is attached to this progress panel. The matching panel on the
            // "Custom" page has none.
            this.cvi.Click += new System.EventHandler(this.cza);
            // 
            // cvj
            // 
            this.cvj.Controls.Add(this.cvk);
            this.cvj.Controls.Add(this.cvl);
            this.cvj.Controls.Add(this.cvm);
            this.cvj.Controls.Add(this.cvn);
            this.cvj.Name = "cvj";
            this.cvj.Size = new System.Drawing.Size(632, 326);
            this.cvj.Text = "Custom";
            // 
            // cvk
            // 
            this.cvk.Location = new System.Drawing.Point(50, 47);
            this.cvk.Name = "cvk";
            this.cvk.Size = new System.Drawing.Size(265, 23);
            this.cvk.TabIndex = 23;
            this.cvk.Text = "Check for updates";
            this.cvk.Click += new System.EventHandler(this.czd);
            // 
            // cvl
            // 
            this.cvl.Location = new System.Drawing.Point(138, 117);
            this.cvl.Name = "cvl";
            this.cvl.Size = new System.Drawing.Size(75, 23);
            this.cvl.TabIndex = 22;
            this.cvl.Text = "";
            this.cvl.UseVisualStyleBackColor = true;
            // Hidden at start, like its counterpart on the "Legal" page.
            this.cvl.Visible = false;
            this.cvl.Click += new System.EventHandler(this.czc);
            // 
            // cvm
            // 
            this.cvm.Location = new System.Drawing.Point(50, 18);
            this.cvm.Name = "cvm";
            this.cvm.Size = new System.Drawing.Size(265, 23);
            this.cvm.TabIndex = 18;
            this.cvm.Text = "";
            this.cvm.Click += new System.EventHandler(this.czb);
            // 
            // cvn
            // 
            this.cvn.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.cvn.Appearance.Options.UseBackColor = true;
            this.cvn.ContentAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.cvn.Description = "";
            // Size 465×108 covers both buttons on this page, including the one at y 47, while the
            // panel is visible.
            this.cvn.Location = new System.Drawing.Point(5, 3);
            this.cvn.Name = "cvn";
            this.cvn.Size = new System.Drawing.Size(465, 108);
            this.cvn.TabIndex = 21;
            this.cvn.Text = "";
            // Hidden at start. No Click handler is wired, unlike the matching panel on the "Legal"
            // page.
            this.cvn.Visible = false;
            this.cvn.WaitAnimationType = DevExpress.Utils.Animation.WaitingAnimatorType.Ring;
            // 
            // cvo
            // 
            this.cvo.AutoSize = true;
            this.cvo.Location = new System.Drawing.Point(24, 105);
            this.cvo.Name = "cvo";
            this.cvo.Size = new System.Drawing.Size(227, 13);
            this.cvo.TabIndex = 43;
            this.cvo.Text = "Wait for X merges before requesting opt-in status";
            // 
            // cvp
            // 
            this.cvp.AutoSize = true;
            // All three radio buttons share one CheckedChanged handler. A single click raises it
            // twice: once for the button being unchecked and once for the one being checked. The
            // handler must check which sender is now Checked.
            this.cvp.Location = new System.Drawing.Point(161, 124);
            this.cvp.Name = "cvp";
            this.cvp.Size = new System.Drawing.Size(58, 17);
            this.cvp.TabIndex = 42;
            this.cvp.Text = "Custom";
            this.cvp.UseVisualStyleBackColor = true;
            this.cvp.CheckedChanged += new System.EventHandler(this.cze);
            // 
            // cvq
            // 
            this.cvq.AutoSize = true;
            this.cvq.Location = new System.Drawing.Point(83, 124);
            this.cvq.Name = "cvq";
            this.cvq.Size = new System.Drawing.Size(69, 17);
            this.cvq.TabIndex = 41;
            this.cvq.Text = "Legal";
            this.cvq.UseVisualStyleBackColor = true;
            this.cvq.CheckedChanged += new System.EventHandler(this.cze);
            // 
            // cvr
            // 
            this.cvr.AutoSize = true;
            // "Sample" is the default choice. Its TabStop is true, so keyboard focus enters the
            // radio group on this button.
            this.cvr.Checked = true;
            this.cvr.Location = new System.Drawing.Point(24, 124);
            this.cvr.Name = "cvr";
            this.cvr.Size = new System.Drawing.Size(51, 17);
            this.cvr.TabIndex = 40;
            this.cvr.TabStop = true;
            this.cvr.Text = "Sample";
            this.cvr.UseVisualStyleBackColor = true;
            this.cvr.CheckedChanged += new System.EventHandler(this.cze);
            // 
            // csd
            // 
            this.csd.Location = new System.Drawing.Point(144, 57);
            this.csd.Name = "csd";
            this.csd.Size = new System.Drawing.Size(233, 20);
            this.csd.TabIndex = 0;
            // 
            // cse
            // 
            this.cse.Location = new System.Drawing.Point(26, 60);
            this.cse.Name = "cse";
            this.cse.Size = new System.Drawing.Size(64, 13);
            this.cse.TabIndex = 0;
            this.cse.Text = "Phrases";
            // 
            // csf
            // 
            this.csf.Location = new System.Drawing.Point(144, 82);
            this.csf.Name = "csf";
            this.csf.Size = new System.Drawing.Size(233, 20);
            this.csf.TabIndex = 1;
            // 
            // csg
            // 
            this.csg.Location = new System.Drawing.Point(26, 85);
            this.csg.Name = "csg";
            this.csg.Size = new System.Drawing.Size(66, 13);
            this.csg.TabIndex = 0;
            this.csg.Text = "";
            // 
            // ctl
            // 
            this.ctl.BackColor = System.Drawing.Color.White;
            this.ctl.Controls.Add(this.cuy);
            this.ctl.Controls.Add(this.cuz);
            this.ctl.Controls.Add(this.cva);
            this.ctl.Controls.Add(this.cvb);
            this.ctl.Controls.Add(this.cuh);
            this.ctl.Controls.Add(this.ctm);
            this.ctl.Controls.Add(this.ctn);
            this.ctl.Controls.Add(this.cto);
            this.ctl.Controls.Add(this.ctp);
            this.ctl.Controls.Add(this.ctq);
            this.ctl.Controls.Add(this.ctr);
            this.ctl.Controls.Add(this.cts);
            this.ctl.Controls.Add(this.ctt);
            this.ctl.Controls.Add(this.ctu);
            this.ctl.Location = new System.Drawing.Point(4, 22);
            this.ctl.Name = "ctl";
            this.ctl.Padding = new System.Windows.Forms.Padding(3);
            this.ctl.Size = new System.Drawing.Size(662, 558);
            this.ctl.TabIndex = 3;
            this.ctl.Text = "";
            // A Click handler on the tab page itself fires only when the empty page area is
            // clicked, not when a child control is clicked.
            this.ctl.Click += new System.EventHandler(this.cyr);
            // 
            // cuy
            // 
            this.cuy.Location = new System.Drawing.Point(430, 33);
            this.cuy.Name = "cuy";
            this.cuy.Size = new System.Drawing.Size(75, 23);
            this.cuy.TabIndex = 23;
            this.cuy.Text = "Donate...";
            // Another "Donate..." button with its own handler, separate from the ones on the other
            // tabs.
            this.cuy.Click += new System.EventHandler(this.cyq);
            // 
            // cuz
            // 
            this.cuz.Location = new System.Drawing.Point(352, 33);
            this.cuz.Name = "cuz";
            this.cuz.Size = new System.Drawing.Size(75, 23);
            this.cuz.TabIndex = 22;
            this.cuz.Text = "";
            this.cuz.Click += new System.EventHandler(this.cyn);
            // 
            // cva
            // 
            this.cva.Location = new System.Drawing.Point(105, 36);
            this.cva.Name = "cva";
            this.cva.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            // Typing is disabled, so only listed items can be chosen. Selection changes go to the
            // handler wired below.
            this.cva.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cva.Size = new System.Drawing.Size(241, 20);
            this.cva.TabIndex = 21;
            this.cva.SelectedIndexChanged += new System.EventHandler(this.cyp);
            // 
            // cvb
            // 
            this.cvb.Location = new System.Drawing.Point(8, 38);
            this.cvb.Name = "cvb";
            this.cvb.Size = new System.Drawing.Size(66, 13);
            this.cvb.TabIndex = 20;
            this.cvb.Text = "";
            // 
            // cuh
            // 
            this.cuh.Location = new System.Drawing.Point(7, 6);
            this.cuh.Name = "cuh";
            // Unlike most check boxes on the sub-pages, this one keeps the default check style and
            // TabStop.
            this.cuh.Properties.Caption = "Lock sample";
            this.cuh.Size = new System.Drawing.Size(225, 20);
            this.cuh.TabIndex = 5;
            // 
            // ctm
            // 
            this.ctm.Location = new System.Drawing.Point(105, 177);
            this.ctm.Name = "ctm";
            this.ctm.Size = new System.Drawing.Size(454, 96);
            this.ctm.TabIndex = 4;
            // 
            // ctn
            // 
            this.ctn.Location = new System.Drawing.Point(8, 179);
            this.ctn.Name = "ctn";
            this.ctn.Size = new System.Drawing.Size(39, 13);
            this.ctn.TabIndex = 2;
            this.ctn.Text = "";
            // 
            // cto
            // 
            this.cto.Location = new System.Drawing.Point(8, 153);
            this.cto.Name = "cto";
            this.cto.Size = new System.Drawing.Size(30, 13);
            this.cto.TabIndex = 2;
            this.cto.Text = "";
            // 
            // ctp
            // 
            this.ctp.Location = new System.Drawing.Point(8, 127);
            this.ctp.Name = "ctp";
            this.ctp.Size = new System.Drawing.Size(45, 13);
            this.ctp.TabIndex = 2;
            this.ctp.Text = "";
            // 
            // ctq
            // 
            this.ctq.Location = new System.Drawing.Point(8, 102);
            this.ctq.Name = "ctq";
            this.ctq.Size = new System.Drawing.Size(27, 13);
            this.ctq.TabIndex = 2;
            this.ctq.Text = "";
            // 
            // ctr
            // 
            this.ctr.Location = new System.Drawing.Point(105, 151);
            this.ctr.Name = "ctr";
            this.ctr.Size = new System.Drawing.Size(216, 20);
            this.ctr.TabIndex = 3;
            // 
            // cts
            // 
            this.cts.Location = new System.Drawing.Point(105, 125);
            this.cts.Name = "cts";
            this.cts.Size = new System.Drawing.Size(216, 20);
            this.cts.TabIndex = 2;
            // 
            // ctt
            // 
            this.ctt.Location = new System.Drawing.Point(105, 99);
            this.ctt.Name = "ctt";
            this.ctt.Size = new System.Drawing.Size(216, 20);
            this.ctt.TabIndex = 1;
            // 
            // ctu
            // 
            this.ctu.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.ctu.Location = new System.Drawing.Point(7, 68);
            this.ctu.Name = "ctu";
            this.ctu.Size = new System.Drawing.Size(552, 26);
            this.ctu.TabIndex = 0;
            this.ctu.Text = "";
            // 
            // crs
            // 
            this.crs.BackColor = System.Drawing.Color.White;
            this.crs.Controls.Add(this.cwp);
            this.crs.Controls.Add(this.cwm);
            this.crs.Controls.Add(this.cwn);
            this.crs.Controls.Add(this.cwo);
            this.crs.Location = new System.Drawing.Point(4, 22);
            this.crs.Name = "crs";
            this.crs.Padding = new System.Windows.Forms.Padding(3);
            this.crs.Size = new System.Drawing.Size(662, 558);
            this.crs.TabIndex = 1;
            this.crs.Text = "";
            // 
            // cwp
            // 
            this.cwp.CheckOnClick = true;
            this.cwp.Location = new System.Drawing.Point(11, 84);
            this.cwp.Name = "cwp";
            this.cwp.Size = new System.Drawing.Size(319, 221);
            this.cwp.TabIndex = 5;
            // 
            // cwm
            // 
            this.cwm.AutoSize = true;
            this.cwm.Location = new System.Drawing.Point(11, 61);
            this.cwm.Name = "cwm";
            this.cwm.Size = new System.Drawing.Size(136, 17);
            this.cwm.TabIndex = 3;
            this.cwm.Text = "Custom path and options";
            this.cwm.UseVisualStyleBackColor = true;
            // Only this one of the three radio buttons has a handler. CheckedChanged fires both
            // when it becomes checked and when another button in the group takes over, so the
            // handler sees both transitions.
            this.cwm.CheckedChanged += new System.EventHandler(this.czg);
            // 
            // cwn
            // 
            this.cwn.AutoSize = true;
            this.cwn.Location = new System.Drawing.Point(11, 38);
            this.cwn.Name = "cwn";
            this.cwn.Size = new System.Drawing.Size(152, 17);
            this.cwn.TabIndex = 2;
            this.cwn.Text = "";
            this.cwn.UseVisualStyleBackColor = true;
            // 
            // cwo
            // 
            this.cwo.AutoSize = true;
            // "Default path and options" is the initial choice. The other two radio buttons start
            // unchecked.
            this.cwo.Checked = true;
            this.cwo.Location = new System.Drawing.Point(11, 15);
            this.cwo.Name = "cwo";
            this.cwo.Size = new System.Drawing.Size(189, 17);
            this.cwo.TabIndex = 1;
            this.cwo.TabStop = true;
            this.cwo.Text = "Default path and options";
            this.cwo.UseVisualStyleBackColor = true;
            // 
            // cxa
            // 
            this.cxa.BackColor = System.Drawing.Color.White;
            this.cxa.Controls.Add(this.cxf);
            this.cxa.Controls.Add(this.cxb);
            this.cxa.Controls.Add(this.cxc);
            this.cxa.Controls.Add(this.cxd);
            this.cxa.Controls.Add(this.cxe);
            this.cxa.Location = new System.Drawing.Point(4, 22);
            this.cxa.Name = "cxa";
            this.cxa.Padding = new System.Windows.Forms.Padding(3);
            this.cxa.Size = new System.Drawing.Size(662, 558);
            this.cxa.TabIndex = 8;
            this.cxa.Text = "Licensing";
            // 
            // cxf
            // 
            this.cxf.Location = new System.Drawing.Point(13, 31);
            this.cxf.Name = "cxf";
            this.cxf.Size = new System.Drawing.Size(396, 13);
            this.cxf.TabIndex = 4;
            // The same caption is used on the "Sample" tab. Changing one does not change the
            // other.
            this.cxf.Text = "When using Mailmerge4Act manually, don\'t use HTML when...";
            // 
            // cxb
            // 
            this.cxb.Location = new System.Drawing.Point(94, 75);
            this.cxb.Name = "cxb";
            this.cxb.Size = new System.Drawing.Size(75, 23);
            this.cxb.TabIndex = 3;
            this.cxb.Text = "Donate...";
            // The "Donate..." and "Unlock..." buttons on this tab have separate handlers from
            // similar buttons elsewhere.
            this.cxb.Click += new System.EventHandler(this.czi);
            // 
            // cxc
            // 
            this.cxc.Location = new System.Drawing.Point(13, 75);
            this.cxc.Name = "cxc";
            this.cxc.Size = new System.Drawing.Size(75, 23);
            this.cxc.TabIndex = 2;
            this.cxc.Text = "Unlock...";
            this.cxc.Click += new System.EventHandler(this.czh);
            // 
            // cxd
            // 
            this.cxd.Location = new System.Drawing.Point(13, 104);
            this.cxd.Name = "cxd";
            // The list box reaches y 104 + 448 = 552, just inside the page's 558-pixel height.
            this.cxd.Size = new System.Drawing.Size(643, 448);
            this.cxd.TabIndex = 1;
            // 
            // cxe
            // 
            this.cxe.Location = new System.Drawing.Point(13, 12);
            this.cxe.Name = "cxe";
            this.cxe.Size = new System.Drawing.Size(450, 13);
            this.cxe.TabIndex = 0;
            this.cxe.Text = "Status";
            // 
            // ctv
            // 
            this.ctv.BackColor = System.Drawing.Color.White;
            this.ctv.Controls.Add(this.cxj);
            this.ctv.Controls.Add(this.cum);
            this.ctv.Controls.Add(this.cui);
            this.ctv.Controls.Add(this.cuj);
            this.ctv.Controls.Add(this.cuk);
            this.ctv.Controls.Add(this.cun);
            this.ctv.Controls.Add(this.cul);
            this.ctv.Controls.Add(this.cub);
            this.ctv.Controls.Add(this.cuf);
            this.ctv.Controls.Add(this.cua);
            this.ctv.Controls.Add(this.cty);
            this.ctv.Controls.Add(this.ctz);
            this.ctv.Controls.Add(this.cug);
            this.ctv.Controls.Add(this.ctw);
            this.ctv.Controls.Add(this.ctx);
            this.ctv.Location = new System.Drawing.Point(4, 22);
            this.ctv.Name = "ctv";
            this.ctv.Size = new System.Drawing.Size(662, 558);
            this.ctv.TabIndex = 5;
            this.ctv.Text = "Content";
            // 
            // cum
            // 
            this.cum.EditValue = "";
            this.cum.Location = new System.Drawing.Point(490, 69);
            this.cum.Name = "cum";
            this.cum.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cum.Properties.Items.AddRange(new object[] {
            "",
            "",
            ""});
            this.cum.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cum.Size = new System.Drawing.Size(121, 20);
            this.cum.TabIndex = 13;
            // 
            // cui
            // 
            this.cui.Location = new System.Drawing.Point(359, 72);
            this.cui.Name = "cui";
            this.cui.Size = new System.Drawing.Size(25, 13);
            this.cui.TabIndex = 12;
            this.cui.Text = "Mode";
            // A hyperlink label reacts to clicks through the Click handler wired here.
            this.cui.Click += new System.EventHandler(this.cyl);
            // 
            // cuj
            // 
            this.cuj.Location = new System.Drawing.Point(318, 72);
            this.cuj.Name = "cuj";
            this.cuj.Size = new System.Drawing.Size(35, 13);
            this.cuj.TabIndex = 11;
            this.cuj.Text = "Browse";
            this.cuj.Click += new System.EventHandler(this.cyk);
            // 
            // cuk
            // 
            this.cuk.Location = new System.Drawing.Point(84, 69);
            this.cuk.Name = "cuk";
            // Auto camera menu visibility lets DevExpress decide whether a "take picture" item
            // appears in the context menu, depending on whether a camera is present.
            this.cuk.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            // Stretch scales the image to the full 228×116 box, ignoring its aspect ratio.
            this.cuk.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            this.cuk.Size = new System.Drawing.Size(228, 116);
            this.cuk.TabIndex = 10;
            // 
            // cun
            // 
            this.cun.Location = new System.Drawing.Point(411, 72);
            this.cun.Name = "cun";
            this.cun.Size = new System.Drawing.Size(73, 13);
            this.cun.TabIndex = 9;
            this.cun.Text = "Rich text editor";
            // 
            // cul
            // 
            this.cul.Location = new System.Drawing.Point(6, 69);
            this.cul.Name = "cul";
            this.cul.Size = new System.Drawing.Size(23, 13);
            this.cul.TabIndex = 9;
            this.cul.Text = "Text";
            // 
            // cub
            // 
            this.cub.Controls.Add(this.cuc);
            this.cub.Controls.Add(this.cud);
            this.cub.Controls.Add(this.cue);
            // Disabling the panel disables every child: the spin edit and both labels. They stay
            // disabled until code sets Enabled to true on the panel.
            this.cub.Enabled = false;
            this.cub.Location = new System.Drawing.Point(3, 34);
            this.cub.Name = "cub";
            this.cub.Size = new System.Drawing.Size(608, 29);
            this.cub.TabIndex = 8;
            // 
            // cuc
            // 
            this.cuc.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.cuc.Location = new System.Drawing.Point(81, 3);
            this.cuc.Name = "cuc";
            this.cuc.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            // This spin edit allows 1 to 100 and does not set IsFloatValue, so it may accept
            // fractional values, unlike the integer-only spin edits on the sample pages.
            this.cuc.Properties.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.cuc.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.cuc.Size = new System.Drawing.Size(100, 20);
            this.cuc.TabIndex = 0;
            // 
            // cud
            // 
            this.cud.Location = new System.Drawing.Point(187, 6);
            this.cud.Name = "cud";
            this.cud.Size = new System.Drawing.Size(30, 13);
            this.cud.TabIndex = 2;
            this.cud.Text = "";
            // 
            // cue
            // 
            this.cue.Location = new System.Drawing.Point(3, 7);
            this.cue.Name = "cue";
            this.cue.Size = new System.Drawing.Size(28, 13);
            this.cue.TabIndex = 2;
            this.cue.Text = "";
            // 
            // cuf
            // 
            this.cuf.Location = new System.Drawing.Point(161, 9);
            this.cuf.Name = "cuf";
            this.cuf.Properties.Caption = "";
            this.cuf.Size = new System.Drawing.Size(30, 20);
            this.cuf.TabIndex = 7;
            // Runs on every toggle of this check box. It sits just above the disabled panel at y
            // 34.
            this.cuf.CheckedChanged += new System.EventHandler(this.cyj);
            // 
            // cua
            // 
            this.cua.ActiveViewType = DevExpress.XtraRichEdit.RichEditViewType.Simple;
            // Pixel layout units make document measurements line up with screen pixels, not with
            // document units.
            this.cua.LayoutUnit = DevExpress.XtraRichEdit.DocumentLayoutUnit.Pixel;
            this.cua.Location = new System.Drawing.Point(84, 221);
            // The ribbon acts as menu manager, so the editor's context menus come from the
            // ribbon's bar manager. The ribbon must already exist at this point.
            this.cua.MenuManager = this.cxh;
            this.cua.Name = "cua";
            this.cua.Options.HorizontalRuler.Visibility = DevExpress.XtraRichEdit.RichEditRulerVisibility.Hidden;
            this.cua.Options.VerticalRuler.Visibility = DevExpress.XtraRichEdit.RichEditRulerVisibility.Hidden;
            // Read-only: the document can be viewed and selected but not edited by the user.
            // Content is expected to be loaded from code.
            this.cua.ReadOnly = true;
            this.cua.Size = new System.Drawing.Size(400, 210);
            this.cua.TabIndex = 6;
            // 
            // cty
            // 
            this.cty.Location = new System.Drawing.Point(84, 191);
            this.cty.Name = "cty";
            this.cty.Size = new System.Drawing.Size(400, 20);
            this.cty.TabIndex = 4;
            // 
            // ctz
            // 
            this.ctz.Location = new System.Drawing.Point(3, 221);
            this.ctz.Name = "ctz";
            this.ctz.Size = new System.Drawing.Size(59, 13);
            this.ctz.TabIndex = 2;
            this.ctz.Text = "";
            // 
            // cug
            // 
            this.cug.Location = new System.Drawing.Point(3, 12);
            this.cug.Name = "cug";
            this.cug.Size = new System.Drawing.Size(152, 13);
            this.cug.TabIndex = 2;
            this.cug.Text = "";
            // 
            // ctw
            // 
            this.ctw.Location = new System.Drawing.Point(3, 194);
            this.ctw.Name = "ctw";
            this.ctw.Size = new System.Drawing.Size(66, 13);
            this.ctw.TabIndex = 2;
            this.ctw.Text = "Anonymity get\'s you less?";
            // 
            // ctx
            // 
            this.ctx.Location = new System.Drawing.Point(490, 190);
            this.ctx.Name = "ctx";
            this.ctx.Size = new System.Drawing.Size(121, 23);
            this.ctx.TabIndex = 1;
            this.ctx.Text = "";
            // This button sits on the same row as the text field at y 191. Its handler reads or
            // uses that field.
            this.ctx.Click += new System.EventHandler(this.cyi);
            // 
            // cuq
            // 
            this.cuq.BackColor = System.Drawing.Color.White;
            this.cuq.Controls.Add(this.cux);
            this.cuq.Controls.Add(this.cur);
            this.cuq.Controls.Add(this.cuu);
            this.cuq.Controls.Add(this.cuv);
            this.cuq.Location = new System.Drawing.Point(4, 22);
            this.cuq.Name = "cuq";
            this.cuq.Padding = new System.Windows.Forms.Padding(3);
            this.cuq.Size = new System.Drawing.Size(662, 558);
            this.cuq.TabIndex = 7;
            this.cuq.Text = "Sample";
            // 
            // cux
            // 
            this.cux.AutoSize = true;
            this.cux.Location = new System.Drawing.Point(20, 11);
            this.cux.Name = "cux";
            this.cux.Size = new System.Drawing.Size(299, 13);
            this.cux.TabIndex = 3;
            this.cux.Text = "When using Mailmerge4Act manually, don\'t use HTML when...";
            // 
            // cur
            // 
            this.cur.Controls.Add(this.cuw);
            this.cur.Controls.Add(this.cus);
            this.cur.Controls.Add(this.cut);
            this.cur.Location = new System.Drawing.Point(6, 96);
            this.cur.Name = "cur";
            this.cur.Size = new System.Drawing.Size(637, 60);
            this.cur.TabIndex = 2;
            this.cur.TabStop = false;
            // The group box contains the number box and its two labels. Moving the group box moves
            // them together.
            this.cur.Text = "Forename and surname";
            // 
            // cuw
            // 
            this.cuw.DecimalPlaces = 2;
            this.cuw.Location = new System.Drawing.Point(77, 21);
            // The maximum of 3 is set before Value. Outside deferred initialisation, a Value above
            // Maximum would throw ArgumentOutOfRangeException.
            this.cuw.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.cuw.Name = "cuw";
            this.cuw.Size = new System.Drawing.Size(100, 21);
            this.cuw.TabIndex = 3;
            this.cuw.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // The initial value equals the maximum of 3.
            this.cuw.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // cus
            // 
            this.cus.AutoSize = true;
            this.cus.Location = new System.Drawing.Point(183, 23);
            this.cus.Name = "cus";
            this.cus.Size = new System.Drawing.Size(34, 13);
            this.cus.TabIndex = 2;
            this.cus.Text = "";
            // 
            // cut
            // 
            this.cut.AutoSize = true;
            this.cut.Location = new System.Drawing.Point(14, 23);
            this.cut.Name = "cut";
            this.cut.Size = new System.Drawing.Size(57, 13);
            this.cut.TabIndex = 1;
            this.cut.Text = "";
            // 
            // cuu
            // 
            this.cuu.Location = new System.Drawing.Point(6, 61);
            this.cuu.Name = "cuu";
            // This check box and the one above keep the default check style and TabStop, unlike
            // the check boxes on the sample sub-pages.
            this.cuu.Properties.Caption = "Create sample data when no active p/o is selected";
            this.cuu.Size = new System.Drawing.Size(333, 20);
            this.cuu.TabIndex = 1;
            // 
            // cuv
            // 
            this.cuv.Location = new System.Drawing.Point(6, 36);
            this.cuv.Name = "cuv";
            this.cuv.Properties.Caption = "";
            this.cuv.Size = new System.Drawing.Size(333, 20);
            this.cuv.TabIndex = 0;
            // 
            // cup
            // 
            this.cup.BackColor = System.Drawing.Color.White;
            this.cup.Controls.Add(this.cwq);
            this.cup.Controls.Add(this.cvs);
            this.cup.Controls.Add(this.cwe);
            this.cup.Location = new System.Drawing.Point(4, 22);
            this.cup.Name = "cup";
            this.cup.Padding = new System.Windows.Forms.Padding(3);
            this.cup.Size = new System.Drawing.Size(662, 558);
            this.cup.TabIndex = 6;
            this.cup.Text = "Working Mode";
            // 
            // cwq
            // 
            this.cwq.Controls.Add(this.cwr);
            this.cwq.Controls.Add(this.cws);
            this.cwq.Controls.Add(this.cwt);
            this.cwq.Controls.Add(this.cwu);
            this.cwq.Controls.Add(this.cwv);
            this.cwq.Controls.Add(this.cww);
            // The three group controls stack at y 6, 205 and 343 with heights 193, 133 and 182.
            // Each ends before the next begins, and the last ends at 525, inside the 558-pixel
            // page.
            this.cwq.Location = new System.Drawing.Point(6, 343);
            this.cwq.Name = "cwq";
            this.cwq.Size = new System.Drawing.Size(650, 182);
            this.cwq.TabIndex = 5;
            this.cwq.Text = "";
            // 
            // cwr
            // 
            this.cwr.Location = new System.Drawing.Point(268, 97);
            this.cwr.Name = "cwr";
            this.cwr.Size = new System.Drawing.Size(151, 23);
            this.cwr.TabIndex = 11;
            this.cwr.Text = "";
            // Wires the button in the working-mode group. It sits on the same row as the
            // program-mode combo box.
            this.cwr.Click += new System.EventHandler(this.cxs);
            // 
            // cws
            // 
            this.cws.Location = new System.Drawing.Point(8, 149);
            this.cws.Name = "cws";
            this.cws.Size = new System.Drawing.Size(254, 20);
            this.cws.TabIndex = 10;
            // 
            // cwt
            // 
            this.cwt.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.cwt.Location = new System.Drawing.Point(8, 32);
            this.cwt.Name = "cwt";
            this.cwt.Size = new System.Drawing.Size(574, 39);
            this.cwt.TabIndex = 9;
            // The text comes from the form's resources under "cwt.Text". Renaming the control
            // without updating the resource key loses the text.
            this.cwt.Text = resources.GetString("cwt.Text");
            // 
            // cwu
            // 
            this.cwu.Location = new System.Drawing.Point(8, 130);
            this.cwu.Name = "cwu";
            this.cwu.Size = new System.Drawing.Size(26, 13);
            this.cwu.TabIndex = 7;
            this.cwu.Text = "";
            // 
            // cwv
            // 
            this.cwv.Location = new System.Drawing.Point(8, 82);
            this.cwv.Name = "cwv";
            this.cwv.Size = new System.Drawing.Size(52, 13);
            this.cwv.TabIndex = 8;
            this.cwv.Text = "Program Mode";
            // 
            // cww
            // 
            this.cww.Location = new System.Drawing.Point(8, 99);
            this.cww.Name = "cww";
            this.cww.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            // Popup opens as soon as the editor is clicked. With the text editor disabled, only
            // list items can be chosen, and none are added here.
            this.cww.Properties.ImmediatePopup = true;
            this.cww.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cww.Size = new System.Drawing.Size(254, 20);
            this.cww.TabIndex = 6;
            // 
            // cvs
            // 
            this.cvs.Controls.Add(this.cvt);
            this.cvs.Controls.Add(this.cvu);
            this.cvs.Controls.Add(this.cvv);
            this.cvs.Controls.Add(this.cvw);
            this.cvs.Controls.Add(this.cvx);
            this.cvs.Controls.Add(this.cvy);
            this.cvs.Controls.Add(this.cvz);
            this.cvs.Controls.Add(this.cwa);
            this.cvs.Controls.Add(this.cwb);
            this.cvs.Controls.Add(this.cwc);
            this.cvs.Controls.Add(this.cwd);
            this.cvs.Location = new System.Drawing.Point(6, 6);
            this.cvs.Name = "cvs";
            this.cvs.Size = new System.Drawing.Size(650, 193);
            this.cvs.TabIndex = 3;
            this.cvs.Text = "";
            // 
            // cvt
            // 
            this.cvt.Location = new System.Drawing.Point(10, 54);
            this.cvt.Name = "cvt";
            this.cvt.Size = new System.Drawing.Size(46, 13);
            this.cvt.TabIndex = 18;
            this.cvt.Text = "Distances";
            // 
            // cvu
            // 
            this.cvu.Location = new System.Drawing.Point(10, 28);
            this.cvu.Name = "cvu";
            this.cvu.Size = new System.Drawing.Size(48, 13);
            this.cvu.TabIndex = 17;
            this.cvu.Text = "Dates";
            // 
            // cvv
            // 
            this.cvv.Location = new System.Drawing.Point(97, 51);
            this.cvv.Name = "cvv";
            // Read-only, like the matching distance fields on the sample sub-pages.
            this.cvv.Properties.ReadOnly = true;
            this.cvv.Size = new System.Drawing.Size(380, 20);
            this.cvv.TabIndex = 16;
            // 
            // cvw
            // 
            this.cvw.Location = new System.Drawing.Point(97, 25);
            this.cvw.Name = "cvw";
            this.cvw.Size = new System.Drawing.Size(380, 20);
            this.cvw.TabIndex = 15;
            // 
            // cvx
            // 
            this.cvx.Location = new System.Drawing.Point(5, 150);
            this.cvx.Name = "cvx";
            this.cvx.Size = new System.Drawing.Size(625, 29);
            this.cvx.TabIndex = 13;
            this.cvx.Text = "Update";
            // 
            // cvy
            // 
            this.cvy.Location = new System.Drawing.Point(5, 121);
            this.cvy.Name = "cvy";
            this.cvy.Size = new System.Drawing.Size(625, 29);
            this.cvy.TabIndex = 14;
            this.cvy.Text = "Send license billing email";
            // 
            // cvz
            // 
            this.cvz.AutoSize = true;
            this.cvz.Location = new System.Drawing.Point(190, 100);
            this.cvz.Name = "cvz";
            this.cvz.Size = new System.Drawing.Size(118, 13);
            this.cvz.TabIndex = 12;
            this.cvz.TabStop = true;
            this.cvz.Text = "https://shop.vendor.example/addons/plugin";
            // Clicking the link runs the handler. LinkLabel does not open its text as a link by
            // itself.
            this.cvz.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.cyc);
            // 
            // cwa
            // 
            this.cwa.AutoSize = true;
            this.cwa.Location = new System.Drawing.Point(480, 28);
            this.cwa.Name = "cwa";
            this.cwa.Size = new System.Drawing.Size(45, 13);
            this.cwa.TabIndex = 11;
            this.cwa.TabStop = true;
            this.cwa.Text = "Edit sample texts";
            // Clicking the link runs the handler wired here.
            this.cwa.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.cya);
            // 
            // cwb
            // 
            this.cwb.AutoSize = true;
            this.cwb.Location = new System.Drawing.Point(94, 100);
            this.cwb.Name = "cwb";
            this.cwb.Size = new System.Drawing.Size(82, 13);
            this.cwb.TabIndex = 10;
            this.cwb.TabStop = true;
            this.cwb.Text = "Lorem ipsum but";
            // Clicking the link runs the handler wired here, separate from the other two links in
            // this group.
            this.cwb.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.cyb);
            // 
            // cwc
            // 
            this.cwc.Location = new System.Drawing.Point(97, 77);
            this.cwc.Name = "cwc";
            this.cwc.Size = new System.Drawing.Size(380, 21);
            this.cwc.TabIndex = 9;
            // 
            // cwd
            // 
            this.cwd.AutoSize = true;
            this.cwd.Location = new System.Drawing.Point(7, 80);
            this.cwd.Name = "cwd";
            this.cwd.Size = new System.Drawing.Size(64, 13);
            this.cwd.TabIndex = 8;
            this.cwd.Text = "Autoformat?";
            // 
            // cwe
            // 
            this.cwe.Controls.Add(this.cwf);
            this.cwe.Controls.Add(this.cwg);
            this.cwe.Controls.Add(this.cwh);
            this.cwe.Controls.Add(this.cwi);
            this.cwe.Controls.Add(this.cwj);
            this.cwe.Location = new System.Drawing.Point(6, 205);
            this.cwe.Name = "cwe";
            this.cwe.Size = new System.Drawing.Size(650, 133);
            this.cwe.TabIndex = 4;
            this.cwe.Text = "";
            // 
            // cwf
            // 
            this.cwf.Location = new System.Drawing.Point(5, 29);
            this.cwf.Name = "cwf";
            this.cwf.Size = new System.Drawing.Size(517, 33);
            // Without AutoSize, the fixed 517×33 box wraps and clips the text.
            this.cwf.TabIndex = 4;
            this.cwf.Text = "Settings";
            // 
            // cwg
            // 
            this.cwg.Location = new System.Drawing.Point(122, 94);
            this.cwg.Name = "cwg";
            this.cwg.Size = new System.Drawing.Size(273, 21);
            this.cwg.TabIndex = 8;
            // 
            // cwh
            // 
            this.cwh.AutoSize = true;
            this.cwh.Location = new System.Drawing.Point(8, 70);
            this.cwh.Name = "cwh";
            this.cwh.Size = new System.Drawing.Size(107, 13);
            this.cwh.TabIndex = 6;
            this.cwh.Text = "";
            // 
            // cwi
            // 
            this.cwi.AutoSize = true;
            this.cwi.Location = new System.Drawing.Point(8, 97);
            this.cwi.Name = "cwi";
            this.cwi.Size = new System.Drawing.Size(115, 13);
            this.cwi.TabIndex = 5;
            this.cwi.Text = "Applicable to";
            // 
            // cwj
            // 
            this.cwj.Location = new System.Drawing.Point(122, 67);
            this.cwj.Name = "cwj";
            this.cwj.Size = new System.Drawing.Size(273, 21);
            this.cwj.TabIndex = 7;
            // 
            // cwk
            // 
            this.cwk.Appearance.BackColor = System.Drawing.Color.LightGreen;
            this.cwk.Appearance.Options.UseBackColor = true;
            this.cwk.Location = new System.Drawing.Point(468, 47);
            this.cwk.Name = "cwk";
            this.cwk.Size = new System.Drawing.Size(75, 23);
            this.cwk.TabIndex = 3;
            this.cwk.Text = "Save and Close...";
            // This button sits on the form, outside the tab control, so it stays visible whichever
            // tab is selected.
            this.cwk.Click += new System.EventHandler(this.czf);
            // 
            // cwl
            // 
            this.cwl.Location = new System.Drawing.Point(15, 52);
            this.cwl.Name = "cwl";
            this.cwl.Size = new System.Drawing.Size(444, 13);
            this.cwl.TabIndex = 2;
            this.cwl.Text = "Pathing";
            // 
            // cxg
            // 
            this.cxg.Control = this.cua;
            // 
            // cxh
            // 
            this.cxh.ExpandCollapseItem.Id = 0;
            this.cxh.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.cxh.ExpandCollapseItem,
            this.cxh.SearchEditItem,
            this.cxi});
            this.cxh.Location = new System.Drawing.Point(0, 0);
            // MaxItemId must be higher than every item Id. With Ids 0 and 1 it is 2. A new bar
            // item needs the next Id, and this value must then be raised.
            this.cxh.MaxItemId = 2;
            this.cxh.Name = "cxh";
            // Page headers, the application button, display options, the expand/collapse button
            // and customisation are all hidden. The ribbon is reduced to a 32-pixel strip at the
            // top of the form.
            this.cxh.OptionsPageCategories.ShowCaptions = false;
            this.cxh.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2013;
            this.cxh.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.cxh.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
            this.cxh.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            this.cxh.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Hide;
            this.cxh.ShowQatLocationSelector = false;
            this.cxh.ShowToolbarCustomizeItem = false;
            this.cxh.Size = new System.Drawing.Size(694, 32);
            this.cxh.Toolbar.ShowCustomizeItem = false;
            // 
            // cxi
            // 
            this.cxi.Caption = "cxi";
            this.cxi.Id = 1;
            this.cxi.Name = "cxi";
            // 
            // cxj
            // 
            this.cxj.Location = new System.Drawing.Point(490, 221);
            this.cxj.Name = "cxj";
            this.cxj.Size = new System.Drawing.Size(121, 23);
            this.cxj.TabIndex = 14;
            this.cxj.Text = "Send for evaluation";
            this.cxj.Click += new System.EventHandler(this.czj);
            // 
            // SettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(694, 701);
            this.Controls.Add(this.cwk);
            this.Controls.Add(this.cwl);
            this.Controls.Add(this.crr);
            this.Controls.Add(this.crq);
            this.Controls.Add(this.crp);
            this.Controls.Add(this.cxh);
            // The fixed border and the disabled maximize and minimize boxes keep the window at
            // 694×701. The absolute layout above does not adapt to resizing.
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            // The icon is read from resources under this key. A missing key makes form
            // construction fail.
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("SettingsForm.IconOptions.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SettingsForm";
            // Assigning the ribbon to the form makes it draw the form's title area. It must match
            // the ribbon added to Controls above.
            this.Ribbon = this.cxh;
            // CenterParent centres the dialog on its owner only when it is shown with an owner, as
            // ShowDialog does.
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "SettingsForm";
            // The Load handler runs after this method has finished and before the form first
            // appears. Values filled there overwrite the defaults set here.
            this.Load += new System.EventHandler(this.cxl);
            // ResumeLayout(false) defers the layout pass. The PerformLayout calls that follow run
            // it once per container, after all children are in place.
            this.crr.ResumeLayout(false);
            this.crt.ResumeLayout(false);
            this.crt.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cwy.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cvc)).EndInit();
            this.cvc.ResumeLayout(false);
            this.cvd.ResumeLayout(false);
            this.cvd.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cru)).EndInit();
            this.cru.ResumeLayout(false);
            this.crw.ResumeLayout(false);
            this.crw.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cso.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.csp.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.csq.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cti.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.csr.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.css.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.csv.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.csx.Properties)).EndInit();
            this.crv.ResumeLayout(false);
            this.crv.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.csi.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.csj.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cta.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.csk.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.csh.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.crz.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.csb.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.crx.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cte.Properties)).EndInit();
            this.cve.ResumeLayout(false);
            this.cvj.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.csd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.csf.Properties)).EndInit();
            this.ctl.ResumeLayout(false);
            this.ctl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cva.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cuh.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctm.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cts.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctt.Properties)).EndInit();
            this.crs.ResumeLayout(false);
            this.crs.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cwp)).EndInit();
            this.cxa.ResumeLayout(false);
            this.cxa.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cxd)).EndInit();
            this.ctv.ResumeLayout(false);
            this.ctv.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cum.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cuk.Properties)).EndInit();
            this.cub.ResumeLayout(false);
            this.cub.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cuc.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cuf.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cty.Properties)).EndInit();
            this.cuq.ResumeLayout(false);
            this.cuq.PerformLayout();
            this.cur.ResumeLayout(false);
            this.cur.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cuw)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cuu.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cuv.Properties)).EndInit();
            this.cup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cwq)).EndInit();
            this.cwq.ResumeLayout(false);
            this.cwq.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cws.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cww.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cvs)).EndInit();
            this.cvs.ResumeLayout(false);
            this.cvs.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cvv.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cvw.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cwe)).EndInit();
            this.cwe.ResumeLayout(false);
            this.cwe.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cxg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cxh)).EndInit();
            // The form's own layout is resumed last, after every nested container has been laid
            // out.
            this.ResumeLayout(false);
            this.PerformLayout();

        }

#endregion

    }
}
