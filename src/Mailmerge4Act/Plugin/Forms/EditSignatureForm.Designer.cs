namespace Mailmerge4Act.Plugin.Forms
{
    partial class EditSignatureForm
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraRichEdit.RichEditControl _signaturetext;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl1;
        private DevExpress.XtraRichEdit.UI.PasteItem barButtonItem1;
        private DevExpress.XtraRichEdit.UI.CutItem barButtonItem2;
        private DevExpress.XtraRichEdit.UI.CopyItem barButtonItem3;
        private DevExpress.XtraRichEdit.UI.PasteSpecialItem barButtonItem4;
        private DevExpress.XtraBars.BarButtonGroup barButtonGroup1;
        private DevExpress.XtraRichEdit.UI.ChangeFontNameItem barEditItem1;
        private DevExpress.XtraEditors.Repository.RepositoryItemFontEdit repositoryItemFontEdit1;
        private DevExpress.XtraRichEdit.UI.ChangeFontSizeItem barEditItem2;
        private DevExpress.XtraRichEdit.Design.RepositoryItemRichEditFontSizeEdit repositoryItemRichEditFontSizeEdit1;
        private DevExpress.XtraRichEdit.UI.FontSizeIncreaseItem fontSizeIncreaseItem1;
        private DevExpress.XtraRichEdit.UI.FontSizeDecreaseItem fontSizeDecreaseItem1;
        private DevExpress.XtraBars.BarButtonGroup barButtonGroup3;
        private DevExpress.XtraRichEdit.UI.ToggleFontBoldItem barButtonItem7;
        private DevExpress.XtraRichEdit.UI.ToggleFontItalicItem barButtonItem8;
        private DevExpress.XtraRichEdit.UI.ToggleFontUnderlineItem barButtonItem9;
        private DevExpress.XtraRichEdit.UI.ToggleFontDoubleUnderlineItem barButtonItem10;
        private DevExpress.XtraRichEdit.UI.ToggleFontStrikeoutItem barButtonItem11;
        private DevExpress.XtraRichEdit.UI.ToggleFontDoubleStrikeoutItem barButtonItem12;
        private DevExpress.XtraRichEdit.UI.ToggleFontSuperscriptItem barButtonItem13;
        private DevExpress.XtraRichEdit.UI.ToggleFontSubscriptItem barButtonItem14;
        private DevExpress.XtraBars.BarButtonGroup barButtonGroup2;
        private DevExpress.XtraRichEdit.UI.ChangeFontColorItem barEditItem3;
        private DevExpress.XtraRichEdit.UI.ChangeFontHighlightColorItem barEditItem4;
        private DevExpress.XtraRichEdit.UI.ChangeTextCaseItem barEditItem5;
        private DevExpress.XtraRichEdit.UI.MakeTextUpperCaseItem barButtonItem16;
        private DevExpress.XtraRichEdit.UI.MakeTextLowerCaseItem barButtonItem17;
        private DevExpress.XtraRichEdit.UI.CapitalizeEachWordCaseItem barButtonItem18;
        private DevExpress.XtraRichEdit.UI.ToggleTextCaseItem barButtonItem19;
        private DevExpress.XtraRichEdit.UI.ClearFormattingItem clearFormattingItem1;
        private DevExpress.XtraBars.BarButtonGroup barButtonGroup4;
        private DevExpress.XtraRichEdit.UI.ToggleBulletedListItem barButtonItem21;
        private DevExpress.XtraRichEdit.UI.ToggleNumberingListItem barButtonItem22;
        private DevExpress.XtraRichEdit.UI.ToggleMultiLevelListItem barButtonItem23;
        private DevExpress.XtraRichEdit.UI.RtlToggleBulletedListItem rtlToggleBulletedListItem1;
        private DevExpress.XtraRichEdit.UI.RtlToggleNumberingListItem rtlToggleNumberingListItem1;
        private DevExpress.XtraRichEdit.UI.RtlToggleMultiLevelListItem rtlToggleMultiLevelListItem1;
        private DevExpress.XtraBars.BarButtonGroup barButtonGroup5;
        private DevExpress.XtraRichEdit.UI.DecreaseIndentItem decreaseIndentItem1;
        private DevExpress.XtraRichEdit.UI.IncreaseIndentItem increaseIndentItem1;
        private DevExpress.XtraRichEdit.UI.RtlDecreaseIndentItem rtlDecreaseIndentItem1;
        private DevExpress.XtraRichEdit.UI.RtlIncreaseIndentItem rtlIncreaseIndentItem1;
        private DevExpress.XtraRichEdit.UI.ToggleParagraphLeftToRightItem toggleParagraphLeftToRightItem1;
        private DevExpress.XtraRichEdit.UI.ToggleParagraphRightToLeftItem toggleParagraphRightToLeftItem1;
        private DevExpress.XtraRichEdit.UI.ToggleShowWhitespaceItem toggleShowWhitespaceItem1;
        private DevExpress.XtraBars.BarButtonGroup barButtonGroup6;
        private DevExpress.XtraRichEdit.UI.ToggleParagraphAlignmentLeftItem toggleParagraphAlignmentLeftItem1;
        private DevExpress.XtraRichEdit.UI.ToggleParagraphAlignmentCenterItem toggleParagraphAlignmentCenterItem1;
        private DevExpress.XtraRichEdit.UI.ToggleParagraphAlignmentRightItem toggleParagraphAlignmentRightItem1;
        private DevExpress.XtraRichEdit.UI.ToggleParagraphAlignmentJustifyItem toggleParagraphAlignmentJustifyItem1;
        private DevExpress.XtraRichEdit.UI.ToggleParagraphAlignmentArabicJustifyGroupItem toggleParagraphAlignmentArabicJustifyGroupItem1;
        private DevExpress.XtraRichEdit.UI.ToggleParagraphAlignmentArabicJustifyItem barButtonItem38;
        private DevExpress.XtraRichEdit.UI.ToggleParagraphAlignmentJustifyLowItem barButtonItem39;
        private DevExpress.XtraRichEdit.UI.ToggleParagraphAlignmentJustifyMediumItem barButtonItem40;
        private DevExpress.XtraRichEdit.UI.ToggleParagraphAlignmentJustifyHighItem barButtonItem41;
        private DevExpress.XtraRichEdit.UI.ToggleParagraphAlignmentDistributeItem toggleParagraphAlignmentDistributeItem1;
        private DevExpress.XtraRichEdit.UI.ToggleParagraphAlignmentThaiDistributeItem toggleParagraphAlignmentThaiDistributeItem1;
        private DevExpress.XtraBars.BarButtonGroup barButtonGroup7;
        private DevExpress.XtraRichEdit.UI.ChangeParagraphLineSpacingItem barEditItem6;
        private DevExpress.XtraRichEdit.UI.SetSingleParagraphSpacingItem setSingleParagraphSpacingItem1;
        private DevExpress.XtraRichEdit.UI.SetSesquialteralParagraphSpacingItem setSesquialteralParagraphSpacingItem1;
        private DevExpress.XtraRichEdit.UI.SetDoubleParagraphSpacingItem setDoubleParagraphSpacingItem1;
        private DevExpress.XtraRichEdit.UI.ShowLineSpacingFormItem showLineSpacingFormItem1;
        private DevExpress.XtraRichEdit.UI.AddSpacingBeforeParagraphItem barButtonItem47;
        private DevExpress.XtraRichEdit.UI.RemoveSpacingBeforeParagraphItem removeSpacingBeforeParagraphItem1;
        private DevExpress.XtraRichEdit.UI.AddSpacingAfterParagraphItem addSpacingAfterParagraphItem1;
        private DevExpress.XtraRichEdit.UI.RemoveSpacingAfterParagraphItem removeSpacingAfterParagraphItem1;
        private DevExpress.XtraRichEdit.UI.ChangeParagraphBackColorItem changeParagraphBackColorItem1;
        private DevExpress.XtraRichEdit.UI.GalleryChangeStyleItem galleryChangeStyleItem1;
        private DevExpress.XtraRichEdit.UI.FindItem findItem1;
        private DevExpress.XtraRichEdit.UI.ReplaceItem replaceItem1;
        private DevExpress.XtraRichEdit.UI.InsertPageBreakItem2 insertPageBreakItem1;
        private DevExpress.XtraRichEdit.UI.InsertTableItem insertTableItem1;
        private DevExpress.XtraRichEdit.UI.InsertFloatingPictureItem insertFloatingPictureItem1;
        private DevExpress.XtraRichEdit.UI.InsertBookmarkItem insertBookmarkItem1;
        private DevExpress.XtraRichEdit.UI.InsertHyperlinkItem insertHyperlinkItem1;
        private DevExpress.XtraRichEdit.UI.EditPageHeaderItem editPageHeaderItem1;
        private DevExpress.XtraRichEdit.UI.EditPageFooterItem editPageFooterItem1;
        private DevExpress.XtraRichEdit.UI.InsertPageNumberItem insertPageNumberItem1;
        private DevExpress.XtraRichEdit.UI.InsertPageCountItem insertPageCountItem1;
        private DevExpress.XtraRichEdit.UI.InsertTextBoxItem insertTextBoxItem1;
        private DevExpress.XtraRichEdit.UI.InsertObjectItem insertObjectItem1;
        private DevExpress.XtraRichEdit.UI.InsertSymbolItem insertSymbolItem1;
        private DevExpress.XtraRichEdit.UI.SwitchToSimpleViewItem switchToSimpleViewItem1;
        private DevExpress.XtraRichEdit.UI.SwitchToDraftViewItem switchToDraftViewItem1;
        private DevExpress.XtraRichEdit.UI.SwitchToPrintLayoutViewItem switchToPrintLayoutViewItem1;
        private DevExpress.XtraRichEdit.UI.ToggleShowHorizontalRulerItem toggleShowHorizontalRulerItem1;
        private DevExpress.XtraRichEdit.UI.ToggleShowVerticalRulerItem toggleShowVerticalRulerItem1;
        private DevExpress.XtraRichEdit.UI.ZoomOutItem zoomOutItem1;
        private DevExpress.XtraRichEdit.UI.ZoomInItem zoomInItem1;
        private DevExpress.XtraRichEdit.UI.HomeRibbonPage richEditHomeTabPage;
        private DevExpress.XtraRichEdit.UI.ClipboardRibbonPageGroup richEditClipboardRibbonPageGroup;
        private DevExpress.XtraRichEdit.UI.FontRibbonPageGroup richEditFontRibbonPageGroup;
        private DevExpress.XtraRichEdit.UI.ParagraphRibbonPageGroup richEditParagraphRibbonPageGroup;
        private DevExpress.XtraRichEdit.UI.StylesRibbonPageGroup richEditStylesRibbonPageGroup;
        private DevExpress.XtraRichEdit.UI.EditingRibbonPageGroup richEditEditingRibbonPageGroup;
        private DevExpress.XtraRichEdit.UI.InsertRibbonPage richEditInsertTabPage;
        private DevExpress.XtraRichEdit.UI.PagesRibbonPageGroup richEditPagesRibbonPageGroup;
        private DevExpress.XtraRichEdit.UI.TablesRibbonPageGroup richEditTablesRibbonPageGroup;
        private DevExpress.XtraRichEdit.UI.IllustrationsRibbonPageGroup richEditIllustrationsRibbonPageGroup;
        private DevExpress.XtraRichEdit.UI.LinksRibbonPageGroup richEditLinksRibbonPageGroup;
        private DevExpress.XtraRichEdit.UI.HeaderFooterRibbonPageGroup richEditHeaderAndFooterRibbonPageGroup;
        private DevExpress.XtraRichEdit.UI.TextRibbonPageGroup richEditTextRibbonPageGroup;
        private DevExpress.XtraRichEdit.UI.SymbolsRibbonPageGroup richEditSymbolsRibbonPageGroup;
        private DevExpress.XtraRichEdit.UI.ViewRibbonPage richEditViewTabPage;
        private DevExpress.XtraRichEdit.UI.DocumentViewsRibbonPageGroup richEditDocumentViewsRibbonPageGroup;
        private DevExpress.XtraRichEdit.UI.ShowRibbonPageGroup richEditShowRibbonPageGroup;
        private DevExpress.XtraRichEdit.UI.ZoomRibbonPageGroup richEditZoomRibbonPageGroup;
        private DevExpress.XtraRichEdit.UI.RichEditBarController richEditBarController1;
        private DevExpress.XtraEditors.SimpleButton btnok;
        private DevExpress.XtraEditors.SimpleButton btnCancel;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            DevExpress.XtraBars.Ribbon.ReduceOperation reduceOperation1 = new DevExpress.XtraBars.Ribbon.ReduceOperation();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditSignatureForm));
            DevExpress.XtraBars.Ribbon.GalleryItemGroup galleryItemGroup1 = new DevExpress.XtraBars.Ribbon.GalleryItemGroup();

            // Initialize Buttons
            btnok = new DevExpress.XtraEditors.SimpleButton();
            btnCancel = new DevExpress.XtraEditors.SimpleButton();
            
            // Initialize Ribbon
            _signaturetext = new DevExpress.XtraRichEdit.RichEditControl();
            ribbonControl1 = new DevExpress.XtraBars.Ribbon.RibbonControl();
            barButtonItem1 = new DevExpress.XtraRichEdit.UI.PasteItem();
            barButtonItem2 = new DevExpress.XtraRichEdit.UI.CutItem();
            barButtonItem3 = new DevExpress.XtraRichEdit.UI.CopyItem();
            barButtonItem4 = new DevExpress.XtraRichEdit.UI.PasteSpecialItem();
            barButtonGroup1 = new DevExpress.XtraBars.BarButtonGroup();
            barEditItem1 = new DevExpress.XtraRichEdit.UI.ChangeFontNameItem();
            repositoryItemFontEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemFontEdit();
            barEditItem2 = new DevExpress.XtraRichEdit.UI.ChangeFontSizeItem();
            repositoryItemRichEditFontSizeEdit1 = new DevExpress.XtraRichEdit.Design.RepositoryItemRichEditFontSizeEdit();
            fontSizeIncreaseItem1 = new DevExpress.XtraRichEdit.UI.FontSizeIncreaseItem();
            fontSizeDecreaseItem1 = new DevExpress.XtraRichEdit.UI.FontSizeDecreaseItem();
            barButtonGroup3 = new DevExpress.XtraBars.BarButtonGroup();
            barButtonItem7 = new DevExpress.XtraRichEdit.UI.ToggleFontBoldItem();
            barButtonItem8 = new DevExpress.XtraRichEdit.UI.ToggleFontItalicItem();
            barButtonItem9 = new DevExpress.XtraRichEdit.UI.ToggleFontUnderlineItem();
            barButtonItem10 = new DevExpress.XtraRichEdit.UI.ToggleFontDoubleUnderlineItem();
            barButtonItem11 = new DevExpress.XtraRichEdit.UI.ToggleFontStrikeoutItem();
            barButtonItem12 = new DevExpress.XtraRichEdit.UI.ToggleFontDoubleStrikeoutItem();
            barButtonItem13 = new DevExpress.XtraRichEdit.UI.ToggleFontSuperscriptItem();
            barButtonItem14 = new DevExpress.XtraRichEdit.UI.ToggleFontSubscriptItem();
            barButtonGroup2 = new DevExpress.XtraBars.BarButtonGroup();
            barEditItem3 = new DevExpress.XtraRichEdit.UI.ChangeFontColorItem();
            barEditItem4 = new DevExpress.XtraRichEdit.UI.ChangeFontHighlightColorItem();
            barEditItem5 = new DevExpress.XtraRichEdit.UI.ChangeTextCaseItem();
            barButtonItem16 = new DevExpress.XtraRichEdit.UI.MakeTextUpperCaseItem();
            barButtonItem17 = new DevExpress.XtraRichEdit.UI.MakeTextLowerCaseItem();
            barButtonItem18 = new DevExpress.XtraRichEdit.UI.CapitalizeEachWordCaseItem();
            barButtonItem19 = new DevExpress.XtraRichEdit.UI.ToggleTextCaseItem();
            clearFormattingItem1 = new DevExpress.XtraRichEdit.UI.ClearFormattingItem();
            barButtonGroup4 = new DevExpress.XtraBars.BarButtonGroup();
            barButtonItem21 = new DevExpress.XtraRichEdit.UI.ToggleBulletedListItem();
            barButtonItem22 = new DevExpress.XtraRichEdit.UI.ToggleNumberingListItem();
            barButtonItem23 = new DevExpress.XtraRichEdit.UI.ToggleMultiLevelListItem();
            rtlToggleBulletedListItem1 = new DevExpress.XtraRichEdit.UI.RtlToggleBulletedListItem();
            rtlToggleNumberingListItem1 = new DevExpress.XtraRichEdit.UI.RtlToggleNumberingListItem();
            rtlToggleMultiLevelListItem1 = new DevExpress.XtraRichEdit.UI.RtlToggleMultiLevelListItem();
            barButtonGroup5 = new DevExpress.XtraBars.BarButtonGroup();
            decreaseIndentItem1 = new DevExpress.XtraRichEdit.UI.DecreaseIndentItem();
            increaseIndentItem1 = new DevExpress.XtraRichEdit.UI.IncreaseIndentItem();
            rtlDecreaseIndentItem1 = new DevExpress.XtraRichEdit.UI.RtlDecreaseIndentItem();
            rtlIncreaseIndentItem1 = new DevExpress.XtraRichEdit.UI.RtlIncreaseIndentItem();
            toggleParagraphLeftToRightItem1 = new DevExpress.XtraRichEdit.UI.ToggleParagraphLeftToRightItem();
            toggleParagraphRightToLeftItem1 = new DevExpress.XtraRichEdit.UI.ToggleParagraphRightToLeftItem();
            toggleShowWhitespaceItem1 = new DevExpress.XtraRichEdit.UI.ToggleShowWhitespaceItem();
            barButtonGroup6 = new DevExpress.XtraBars.BarButtonGroup();
            toggleParagraphAlignmentLeftItem1 = new DevExpress.XtraRichEdit.UI.ToggleParagraphAlignmentLeftItem();
            toggleParagraphAlignmentCenterItem1 = new DevExpress.XtraRichEdit.UI.ToggleParagraphAlignmentCenterItem();
            toggleParagraphAlignmentRightItem1 = new DevExpress.XtraRichEdit.UI.ToggleParagraphAlignmentRightItem();
            toggleParagraphAlignmentJustifyItem1 = new DevExpress.XtraRichEdit.UI.ToggleParagraphAlignmentJustifyItem();
            toggleParagraphAlignmentArabicJustifyGroupItem1 = new DevExpress.XtraRichEdit.UI.ToggleParagraphAlignmentArabicJustifyGroupItem();
            barButtonItem38 = new DevExpress.XtraRichEdit.UI.ToggleParagraphAlignmentArabicJustifyItem();
            barButtonItem39 = new DevExpress.XtraRichEdit.UI.ToggleParagraphAlignmentJustifyLowItem();
            barButtonItem40 = new DevExpress.XtraRichEdit.UI.ToggleParagraphAlignmentJustifyMediumItem();
            barButtonItem41 = new DevExpress.XtraRichEdit.UI.ToggleParagraphAlignmentJustifyHighItem();
            toggleParagraphAlignmentDistributeItem1 = new DevExpress.XtraRichEdit.UI.ToggleParagraphAlignmentDistributeItem();
            toggleParagraphAlignmentThaiDistributeItem1 = new DevExpress.XtraRichEdit.UI.ToggleParagraphAlignmentThaiDistributeItem();
            barButtonGroup7 = new DevExpress.XtraBars.BarButtonGroup();
            barEditItem6 = new DevExpress.XtraRichEdit.UI.ChangeParagraphLineSpacingItem();
            setSingleParagraphSpacingItem1 = new DevExpress.XtraRichEdit.UI.SetSingleParagraphSpacingItem();
            setSesquialteralParagraphSpacingItem1 = new DevExpress.XtraRichEdit.UI.SetSesquialteralParagraphSpacingItem();
            setDoubleParagraphSpacingItem1 = new DevExpress.XtraRichEdit.UI.SetDoubleParagraphSpacingItem();
            showLineSpacingFormItem1 = new DevExpress.XtraRichEdit.UI.ShowLineSpacingFormItem();
            barButtonItem47 = new DevExpress.XtraRichEdit.UI.AddSpacingBeforeParagraphItem();
            removeSpacingBeforeParagraphItem1 = new DevExpress.XtraRichEdit.UI.RemoveSpacingBeforeParagraphItem();
            addSpacingAfterParagraphItem1 = new DevExpress.XtraRichEdit.UI.AddSpacingAfterParagraphItem();
            removeSpacingAfterParagraphItem1 = new DevExpress.XtraRichEdit.UI.RemoveSpacingAfterParagraphItem();
            changeParagraphBackColorItem1 = new DevExpress.XtraRichEdit.UI.ChangeParagraphBackColorItem();
            galleryChangeStyleItem1 = new DevExpress.XtraRichEdit.UI.GalleryChangeStyleItem();
            findItem1 = new DevExpress.XtraRichEdit.UI.FindItem();
            replaceItem1 = new DevExpress.XtraRichEdit.UI.ReplaceItem();
            insertPageBreakItem1 = new DevExpress.XtraRichEdit.UI.InsertPageBreakItem2();
            insertTableItem1 = new DevExpress.XtraRichEdit.UI.InsertTableItem();
            insertFloatingPictureItem1 = new DevExpress.XtraRichEdit.UI.InsertFloatingPictureItem();
            insertBookmarkItem1 = new DevExpress.XtraRichEdit.UI.InsertBookmarkItem();
            insertHyperlinkItem1 = new DevExpress.XtraRichEdit.UI.InsertHyperlinkItem();
            editPageHeaderItem1 = new DevExpress.XtraRichEdit.UI.EditPageHeaderItem();
            editPageFooterItem1 = new DevExpress.XtraRichEdit.UI.EditPageFooterItem();
            insertPageNumberItem1 = new DevExpress.XtraRichEdit.UI.InsertPageNumberItem();
            insertPageCountItem1 = new DevExpress.XtraRichEdit.UI.InsertPageCountItem();
            insertTextBoxItem1 = new DevExpress.XtraRichEdit.UI.InsertTextBoxItem();
            insertObjectItem1 = new DevExpress.XtraRichEdit.UI.InsertObjectItem();
            insertSymbolItem1 = new DevExpress.XtraRichEdit.UI.InsertSymbolItem();
            switchToSimpleViewItem1 = new DevExpress.XtraRichEdit.UI.SwitchToSimpleViewItem();
            switchToDraftViewItem1 = new DevExpress.XtraRichEdit.UI.SwitchToDraftViewItem();
            switchToPrintLayoutViewItem1 = new DevExpress.XtraRichEdit.UI.SwitchToPrintLayoutViewItem();
            toggleShowHorizontalRulerItem1 = new DevExpress.XtraRichEdit.UI.ToggleShowHorizontalRulerItem();
            toggleShowVerticalRulerItem1 = new DevExpress.XtraRichEdit.UI.ToggleShowVerticalRulerItem();
            zoomOutItem1 = new DevExpress.XtraRichEdit.UI.ZoomOutItem();
            zoomInItem1 = new DevExpress.XtraRichEdit.UI.ZoomInItem();
            richEditHomeTabPage = new DevExpress.XtraRichEdit.UI.HomeRibbonPage();
            richEditClipboardRibbonPageGroup = new DevExpress.XtraRichEdit.UI.ClipboardRibbonPageGroup();
            richEditFontRibbonPageGroup = new DevExpress.XtraRichEdit.UI.FontRibbonPageGroup();
            richEditParagraphRibbonPageGroup = new DevExpress.XtraRichEdit.UI.ParagraphRibbonPageGroup();
            richEditStylesRibbonPageGroup = new DevExpress.XtraRichEdit.UI.StylesRibbonPageGroup();
            richEditEditingRibbonPageGroup = new DevExpress.XtraRichEdit.UI.EditingRibbonPageGroup();
            richEditInsertTabPage = new DevExpress.XtraRichEdit.UI.InsertRibbonPage();
            richEditPagesRibbonPageGroup = new DevExpress.XtraRichEdit.UI.PagesRibbonPageGroup();
            richEditTablesRibbonPageGroup = new DevExpress.XtraRichEdit.UI.TablesRibbonPageGroup();
            richEditIllustrationsRibbonPageGroup = new DevExpress.XtraRichEdit.UI.IllustrationsRibbonPageGroup();
            richEditLinksRibbonPageGroup = new DevExpress.XtraRichEdit.UI.LinksRibbonPageGroup();
            richEditHeaderAndFooterRibbonPageGroup = new DevExpress.XtraRichEdit.UI.HeaderFooterRibbonPageGroup();
            richEditTextRibbonPageGroup = new DevExpress.XtraRichEdit.UI.TextRibbonPageGroup();
            richEditSymbolsRibbonPageGroup = new DevExpress.XtraRichEdit.UI.SymbolsRibbonPageGroup();
            richEditViewTabPage = new DevExpress.XtraRichEdit.UI.ViewRibbonPage();
            richEditDocumentViewsRibbonPageGroup = new DevExpress.XtraRichEdit.UI.DocumentViewsRibbonPageGroup();
            richEditShowRibbonPageGroup = new DevExpress.XtraRichEdit.UI.ShowRibbonPageGroup();
            richEditZoomRibbonPageGroup = new DevExpress.XtraRichEdit.UI.ZoomRibbonPageGroup();
            richEditBarController1 = new DevExpress.XtraRichEdit.UI.RichEditBarController(components);
            ((System.ComponentModel.ISupportInitialize)(ribbonControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(richEditBarController1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemFontEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemRichEditFontSizeEdit1)).BeginInit();
            this.SuspendLayout();

            _signaturetext.ActiveViewType = DevExpress.XtraRichEdit.RichEditViewType.Simple;
            _signaturetext.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            _signaturetext.LayoutUnit = DevExpress.XtraRichEdit.DocumentLayoutUnit.Pixel;
            _signaturetext.Location = new System.Drawing.Point(0, 156);
            _signaturetext.MenuManager = ribbonControl1;
            _signaturetext.Name = LookupText(37332);
            _signaturetext.Options.HorizontalRuler.Visibility = DevExpress.XtraRichEdit.RichEditRulerVisibility.Hidden;
            _signaturetext.Options.VerticalRuler.Visibility = DevExpress.XtraRichEdit.RichEditRulerVisibility.Hidden;
            _signaturetext.Size = new System.Drawing.Size(965, 520);
            _signaturetext.TabIndex = 7;

            ribbonControl1.ExpandCollapseItem.Id = 0;
            ribbonControl1.Items.AddRange(new DevExpress.XtraBars.BarItem[] { ribbonControl1.SearchEditItem, ribbonControl1.ExpandCollapseItem, barButtonItem1, barButtonItem2, barButtonItem3, barButtonItem4, barButtonGroup1, barEditItem1, barEditItem2, fontSizeIncreaseItem1, fontSizeDecreaseItem1, barButtonGroup3, barButtonItem7, barButtonItem8, barButtonItem9, barButtonItem10, barButtonItem11, barButtonItem12, barButtonItem13, barButtonItem14, barButtonGroup2, barEditItem3, barEditItem4, barEditItem5, barButtonItem16, barButtonItem17, barButtonItem18, barButtonItem19, clearFormattingItem1, barButtonGroup4, barButtonItem21, barButtonItem22, barButtonItem23, barButtonGroup5, decreaseIndentItem1, increaseIndentItem1, rtlToggleBulletedListItem1, rtlToggleNumberingListItem1, rtlToggleMultiLevelListItem1, rtlDecreaseIndentItem1, rtlIncreaseIndentItem1, toggleParagraphLeftToRightItem1, toggleParagraphRightToLeftItem1, barButtonGroup6, toggleParagraphAlignmentLeftItem1, toggleParagraphAlignmentCenterItem1, toggleParagraphAlignmentRightItem1, toggleParagraphAlignmentJustifyItem1, toggleParagraphAlignmentArabicJustifyGroupItem1, barButtonItem38, barButtonItem39, barButtonItem40, barButtonItem41, toggleParagraphAlignmentDistributeItem1, toggleParagraphAlignmentThaiDistributeItem1, toggleShowWhitespaceItem1, barButtonGroup7, barEditItem6, setSingleParagraphSpacingItem1, setSesquialteralParagraphSpacingItem1, setDoubleParagraphSpacingItem1, showLineSpacingFormItem1, barButtonItem47, removeSpacingBeforeParagraphItem1, addSpacingAfterParagraphItem1, removeSpacingAfterParagraphItem1, changeParagraphBackColorItem1, galleryChangeStyleItem1, findItem1, replaceItem1, insertPageBreakItem1, insertTableItem1, insertFloatingPictureItem1, insertBookmarkItem1, insertHyperlinkItem1, editPageHeaderItem1, editPageFooterItem1, insertPageNumberItem1, insertPageCountItem1, insertTextBoxItem1, insertObjectItem1, insertSymbolItem1, switchToSimpleViewItem1, switchToDraftViewItem1, switchToPrintLayoutViewItem1, toggleShowHorizontalRulerItem1, toggleShowVerticalRulerItem1, zoomOutItem1, zoomInItem1 });
            ribbonControl1.Location = new System.Drawing.Point(0, 0);
            ribbonControl1.MaxItemId = 88;
            ribbonControl1.Name = LookupText(48);
            ribbonControl1.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] { richEditHomeTabPage, richEditInsertTabPage, richEditViewTabPage });
            ribbonControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { repositoryItemFontEdit1, repositoryItemRichEditFontSizeEdit1 });
            ribbonControl1.Size = new System.Drawing.Size(965, 150);

            richEditBarController1.BarItems.Add(barButtonItem1);
            richEditBarController1.BarItems.Add(barButtonItem2);
            richEditBarController1.BarItems.Add(barButtonItem3);
            richEditBarController1.BarItems.Add(barButtonItem4);
            richEditBarController1.BarItems.Add(barEditItem1);
            richEditBarController1.BarItems.Add(barEditItem2);
            richEditBarController1.BarItems.Add(fontSizeIncreaseItem1);
            richEditBarController1.BarItems.Add(fontSizeDecreaseItem1);
            richEditBarController1.BarItems.Add(barButtonItem7);
            richEditBarController1.BarItems.Add(barButtonItem8);
            richEditBarController1.BarItems.Add(barButtonItem9);
            richEditBarController1.BarItems.Add(barButtonItem10);
            richEditBarController1.BarItems.Add(barButtonItem11);
            richEditBarController1.BarItems.Add(barButtonItem12);
            richEditBarController1.BarItems.Add(barButtonItem13);
            richEditBarController1.BarItems.Add(barButtonItem14);
            richEditBarController1.BarItems.Add(barEditItem3);
            richEditBarController1.BarItems.Add(barEditItem4);
            richEditBarController1.BarItems.Add(barButtonItem16);
            richEditBarController1.BarItems.Add(barButtonItem17);
            richEditBarController1.BarItems.Add(barButtonItem18);
            richEditBarController1.BarItems.Add(barButtonItem19);
            richEditBarController1.BarItems.Add(barEditItem5);
            richEditBarController1.BarItems.Add(clearFormattingItem1);
            richEditBarController1.BarItems.Add(barButtonItem21);
            richEditBarController1.BarItems.Add(barButtonItem22);
            richEditBarController1.BarItems.Add(barButtonItem23);
            richEditBarController1.BarItems.Add(decreaseIndentItem1);
            richEditBarController1.BarItems.Add(increaseIndentItem1);
            richEditBarController1.BarItems.Add(rtlToggleBulletedListItem1);
            richEditBarController1.BarItems.Add(rtlToggleNumberingListItem1);
            richEditBarController1.BarItems.Add(rtlToggleMultiLevelListItem1);
            richEditBarController1.BarItems.Add(rtlDecreaseIndentItem1);
            richEditBarController1.BarItems.Add(rtlIncreaseIndentItem1);
            richEditBarController1.BarItems.Add(toggleParagraphLeftToRightItem1);
            richEditBarController1.BarItems.Add(toggleParagraphRightToLeftItem1);
            richEditBarController1.BarItems.Add(toggleParagraphAlignmentLeftItem1);
            richEditBarController1.BarItems.Add(toggleParagraphAlignmentCenterItem1);
            richEditBarController1.BarItems.Add(toggleParagraphAlignmentRightItem1);
            richEditBarController1.BarItems.Add(toggleParagraphAlignmentJustifyItem1);
            richEditBarController1.BarItems.Add(barButtonItem38);
            richEditBarController1.BarItems.Add(barButtonItem39);
            richEditBarController1.BarItems.Add(barButtonItem40);
            richEditBarController1.BarItems.Add(barButtonItem41);
            richEditBarController1.BarItems.Add(toggleParagraphAlignmentArabicJustifyGroupItem1);
            richEditBarController1.BarItems.Add(toggleParagraphAlignmentDistributeItem1);
            richEditBarController1.BarItems.Add(toggleParagraphAlignmentThaiDistributeItem1);
            richEditBarController1.BarItems.Add(toggleShowWhitespaceItem1);
            richEditBarController1.BarItems.Add(setSingleParagraphSpacingItem1);
            richEditBarController1.BarItems.Add(setSesquialteralParagraphSpacingItem1);
            richEditBarController1.BarItems.Add(setDoubleParagraphSpacingItem1);
            richEditBarController1.BarItems.Add(showLineSpacingFormItem1);
            richEditBarController1.BarItems.Add(barButtonItem47);
            richEditBarController1.BarItems.Add(removeSpacingBeforeParagraphItem1);
            richEditBarController1.BarItems.Add(addSpacingAfterParagraphItem1);
            richEditBarController1.BarItems.Add(removeSpacingAfterParagraphItem1);
            richEditBarController1.BarItems.Add(barEditItem6);
            richEditBarController1.BarItems.Add(changeParagraphBackColorItem1);
            richEditBarController1.BarItems.Add(galleryChangeStyleItem1);
            richEditBarController1.BarItems.Add(findItem1);
            richEditBarController1.BarItems.Add(replaceItem1);
            richEditBarController1.BarItems.Add(insertPageBreakItem1);
            richEditBarController1.BarItems.Add(insertTableItem1);
            richEditBarController1.BarItems.Add(insertFloatingPictureItem1);
            richEditBarController1.BarItems.Add(insertBookmarkItem1);
            richEditBarController1.BarItems.Add(insertHyperlinkItem1);
            richEditBarController1.BarItems.Add(editPageHeaderItem1);
            richEditBarController1.BarItems.Add(editPageFooterItem1);
            richEditBarController1.BarItems.Add(insertPageNumberItem1);
            richEditBarController1.BarItems.Add(insertPageCountItem1);
            richEditBarController1.BarItems.Add(insertTextBoxItem1);
            richEditBarController1.BarItems.Add(insertObjectItem1);
            richEditBarController1.BarItems.Add(insertSymbolItem1);
            richEditBarController1.BarItems.Add(switchToSimpleViewItem1);
            richEditBarController1.BarItems.Add(switchToDraftViewItem1);
            richEditBarController1.BarItems.Add(switchToPrintLayoutViewItem1);
            richEditBarController1.BarItems.Add(toggleShowHorizontalRulerItem1);
            richEditBarController1.BarItems.Add(toggleShowVerticalRulerItem1);
            richEditBarController1.BarItems.Add(zoomOutItem1);
            richEditBarController1.BarItems.Add(zoomInItem1);
            richEditBarController1.Control = _signaturetext;

            richEditClipboardRibbonPageGroup.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.False;
            richEditClipboardRibbonPageGroup.ItemLinks.Add(barButtonItem1, LookupText(29556));
            richEditClipboardRibbonPageGroup.ItemLinks.Add(barButtonItem2, LookupText(29562));
            richEditClipboardRibbonPageGroup.ItemLinks.Add(barButtonItem3, LookupText(29568));
            richEditClipboardRibbonPageGroup.ItemLinks.Add(barButtonItem4);
            richEditClipboardRibbonPageGroup.Name = LookupText(29574);

            richEditHomeTabPage.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] { richEditClipboardRibbonPageGroup, richEditFontRibbonPageGroup, richEditParagraphRibbonPageGroup, richEditStylesRibbonPageGroup, richEditEditingRibbonPageGroup });
            richEditHomeTabPage.Name = LookupText(29522);
            reduceOperation1.Behavior = DevExpress.XtraBars.Ribbon.ReduceOperationBehavior.UntilAvailable;
            reduceOperation1.GroupName = null;
            reduceOperation1.ItemLinkIndex = 0;
            reduceOperation1.ItemLinksCount = 0;
            reduceOperation1.Operation = DevExpress.XtraBars.Ribbon.ReduceOperationType.Gallery;
            richEditHomeTabPage.ReduceOperations.Add(reduceOperation1);

            barButtonItem1.Id = 8;
            barButtonItem1.Name = LookupText(25462);
            barButtonItem2.Id = 9;
            barButtonItem2.Name = LookupText(25486);
            barButtonItem3.Id = 10;
            barButtonItem3.Name = LookupText(25506);
            barButtonItem4.Id = 11;
            barButtonItem4.Name = LookupText(25528);

            richEditFontRibbonPageGroup.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.True;
            richEditFontRibbonPageGroup.ItemLinks.Add(barButtonGroup1);
            richEditFontRibbonPageGroup.ItemLinks.Add(barButtonGroup3);
            richEditFontRibbonPageGroup.ItemLinks.Add(barButtonGroup2);
            richEditFontRibbonPageGroup.ItemLinks.Add(barEditItem5);
            richEditFontRibbonPageGroup.ItemLinks.Add(clearFormattingItem1, LookupText(29628));
            richEditFontRibbonPageGroup.Name = LookupText(29634);

            barEditItem1.Edit = repositoryItemFontEdit1;
            barEditItem1.Id = 12;
            barEditItem1.Name = LookupText(25704);
            barEditItem2.Edit = repositoryItemRichEditFontSizeEdit1;
            barEditItem2.Id = 13;
            barEditItem2.Name = LookupText(25796);
            fontSizeIncreaseItem1.Id = 14;
            fontSizeIncreaseItem1.Name = LookupText(25962);
            fontSizeDecreaseItem1.Id = 15;
            fontSizeDecreaseItem1.Name = LookupText(26008);
            barButtonItem7.Id = 16;
            barButtonItem7.Name = LookupText(26168);
            barButtonItem8.Id = 17;
            barButtonItem8.Name = LookupText(26210);
            barButtonItem9.Id = 18;
            barButtonItem9.Name = LookupText(26256);
            barButtonItem10.Id = 19;
            barButtonItem10.Name = LookupText(26308);
            barButtonItem11.Id = 20;
            barButtonItem11.Name = LookupText(26372);
            barButtonItem12.Id = 21;
            barButtonItem12.Name = LookupText(26424);
            barButtonItem13.Id = 22;
            barButtonItem13.Name = LookupText(26488);
            barButtonItem14.Id = 23;
            barButtonItem14.Name = LookupText(26544);
            barEditItem3.Id = 24;
            barEditItem3.Name = LookupText(26724);
            barEditItem4.Id = 25;
            barEditItem4.Name = LookupText(26768);
            barButtonItem16.Id = 27;
            barButtonItem16.Name = LookupText(26872);
            barButtonItem17.Id = 28;
            barButtonItem17.Name = LookupText(26920);
            barButtonItem18.Id = 29;
            barButtonItem18.Name = LookupText(26968);
            barButtonItem19.Id = 30;
            barButtonItem19.Name = LookupText(27026);
            barEditItem5.Id = 26;
            barEditItem5.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
                new DevExpress.XtraBars.LinkPersistInfo(barButtonItem16),
                new DevExpress.XtraBars.LinkPersistInfo(barButtonItem17),
                new DevExpress.XtraBars.LinkPersistInfo(barButtonItem18),
                new DevExpress.XtraBars.LinkPersistInfo(barButtonItem19) });
            barEditItem5.Name = LookupText(26830);
            clearFormattingItem1.Id = 31;
            clearFormattingItem1.Name = LookupText(27068);

            barButtonGroup1.Id = 1;
            barButtonGroup1.ItemLinks.Add(barEditItem1, LookupText(25566));
            barButtonGroup1.ItemLinks.Add(barEditItem2);
            barButtonGroup1.ItemLinks.Add(fontSizeIncreaseItem1, LookupText(25574));
            barButtonGroup1.ItemLinks.Add(fontSizeDecreaseItem1, LookupText(25582));
            barButtonGroup1.Name = LookupText(25590);
            barButtonGroup1.Tag = LookupText(25624);

            repositoryItemFontEdit1.AutoHeight = false;
            repositoryItemFontEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            repositoryItemFontEdit1.Name = LookupText(25746);

            repositoryItemRichEditFontSizeEdit1.AutoHeight = false;
            repositoryItemRichEditFontSizeEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            repositoryItemRichEditFontSizeEdit1.Control = _signaturetext;
            repositoryItemRichEditFontSizeEdit1.Name = LookupText(25838);

            barButtonGroup3.Id = 2;
            barButtonGroup3.ItemLinks.Add(barButtonItem7);
            barButtonGroup3.ItemLinks.Add(barButtonItem8);
            barButtonGroup3.ItemLinks.Add(barButtonItem9);
            barButtonGroup3.ItemLinks.Add(barButtonItem10);
            barButtonGroup3.ItemLinks.Add(barButtonItem11);
            barButtonGroup3.ItemLinks.Add(barButtonItem12);
            barButtonGroup3.ItemLinks.Add(barButtonItem13);
            barButtonGroup3.ItemLinks.Add(barButtonItem14);
            barButtonGroup3.Name = LookupText(26054);
            barButtonGroup3.Tag = LookupText(26088);

            barButtonGroup2.Id = 3;
            barButtonGroup2.ItemLinks.Add(barEditItem3, LookupText(26596));
            barButtonGroup2.ItemLinks.Add(barEditItem4, LookupText(26604));
            barButtonGroup2.Name = LookupText(26610);
            barButtonGroup2.Tag = LookupText(26644);

            richEditParagraphRibbonPageGroup.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.True;
            richEditParagraphRibbonPageGroup.ItemLinks.Add(barButtonGroup4);
            richEditParagraphRibbonPageGroup.ItemLinks.Add(barButtonGroup5);
            richEditParagraphRibbonPageGroup.ItemLinks.Add(barButtonGroup6);
            richEditParagraphRibbonPageGroup.ItemLinks.Add(barButtonGroup7);
            richEditParagraphRibbonPageGroup.Name = LookupText(29678);

            barButtonItem21.Id = 32;
            barButtonItem21.Name = LookupText(27244);
            barButtonItem22.Id = 33;
            barButtonItem22.Name = LookupText(27294);
            barButtonItem23.Id = 34;
            barButtonItem23.Name = LookupText(27346);
            decreaseIndentItem1.Id = 35;
            decreaseIndentItem1.Name = LookupText(27530);
            increaseIndentItem1.Id = 36;
            increaseIndentItem1.Name = LookupText(27572);
            rtlToggleBulletedListItem1.Id = 37;
            rtlToggleBulletedListItem1.Name = LookupText(56906);
            rtlToggleNumberingListItem1.Id = 38;
            rtlToggleNumberingListItem1.Name = LookupText(56962);
            rtlToggleMultiLevelListItem1.Id = 39;
            rtlToggleMultiLevelListItem1.Name = LookupText(57020);
            rtlDecreaseIndentItem1.Id = 40;
            rtlDecreaseIndentItem1.Name = LookupText(57080);
            rtlIncreaseIndentItem1.Id = 41;
            rtlIncreaseIndentItem1.Name = LookupText(57128);
            toggleParagraphLeftToRightItem1.Id = 42;
            toggleParagraphLeftToRightItem1.Name = LookupText(57176);
            toggleParagraphRightToLeftItem1.Id = 43;
            toggleParagraphRightToLeftItem1.Name = LookupText(57242);
            toggleParagraphAlignmentLeftItem1.Id = 44;
            toggleParagraphAlignmentLeftItem1.Name = LookupText(27814);
            toggleParagraphAlignmentCenterItem1.Id = 45;
            toggleParagraphAlignmentCenterItem1.Name = LookupText(27884);
            toggleParagraphAlignmentRightItem1.Id = 46;
            toggleParagraphAlignmentRightItem1.Name = LookupText(27958);
            toggleParagraphAlignmentJustifyItem1.Id = 47;
            toggleParagraphAlignmentJustifyItem1.Name = LookupText(28030);
            barButtonItem38.Id = 49;
            barButtonItem38.Name = LookupText(57308);
            barButtonItem39.Id = 50;
            barButtonItem39.Name = LookupText(57396);
            barButtonItem40.Id = 51;
            barButtonItem40.Name = LookupText(57478);
            barButtonItem41.Id = 52;
            barButtonItem41.Name = LookupText(57566);
            toggleParagraphAlignmentArabicJustifyGroupItem1.Id = 48;
            toggleParagraphAlignmentArabicJustifyGroupItem1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
                new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.KeyTip, barButtonItem38, "", false, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.Standard, LookupText(27692), ""),
                new DevExpress.XtraBars.LinkPersistInfo(barButtonItem39),
                new DevExpress.XtraBars.LinkPersistInfo(barButtonItem40),
                new DevExpress.XtraBars.LinkPersistInfo(barButtonItem41) });
            toggleParagraphAlignmentArabicJustifyGroupItem1.Name = LookupText(57650);
            toggleParagraphAlignmentDistributeItem1.Id = 53;
            toggleParagraphAlignmentDistributeItem1.Name = LookupText(57748);
            toggleParagraphAlignmentThaiDistributeItem1.Id = 54;
            toggleParagraphAlignmentThaiDistributeItem1.Name = LookupText(57830);
            toggleShowWhitespaceItem1.Id = 55;
            toggleShowWhitespaceItem1.Name = LookupText(27614);
            setSingleParagraphSpacingItem1.Id = 57;
            setSingleParagraphSpacingItem1.Name = LookupText(28304);
            setSesquialteralParagraphSpacingItem1.Id = 58;
            setSesquialteralParagraphSpacingItem1.Name = LookupText(28368);
            setDoubleParagraphSpacingItem1.Id = 59;
            setDoubleParagraphSpacingItem1.Name = LookupText(28446);
            showLineSpacingFormItem1.Id = 60;
            showLineSpacingFormItem1.Name = LookupText(28510);
            barButtonItem47.Id = 61;
            barButtonItem47.Name = LookupText(28562);
            removeSpacingBeforeParagraphItem1.Id = 62;
            removeSpacingBeforeParagraphItem1.Name = LookupText(28626);
            addSpacingAfterParagraphItem1.Id = 63;
            addSpacingAfterParagraphItem1.Name = LookupText(28696);
            removeSpacingAfterParagraphItem1.Id = 64;
            removeSpacingAfterParagraphItem1.Name = LookupText(28758);
            barEditItem6.Id = 56;
            barEditItem6.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
                new DevExpress.XtraBars.LinkPersistInfo(setSingleParagraphSpacingItem1),
                new DevExpress.XtraBars.LinkPersistInfo(setSesquialteralParagraphSpacingItem1),
                new DevExpress.XtraBars.LinkPersistInfo(setDoubleParagraphSpacingItem1),
                new DevExpress.XtraBars.LinkPersistInfo(showLineSpacingFormItem1),
                new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.KeyTip, barButtonItem47, "", false, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.Standard, LookupText(28232), ""),
                new DevExpress.XtraBars.LinkPersistInfo(removeSpacingBeforeParagraphItem1),
                new DevExpress.XtraBars.LinkPersistInfo(addSpacingAfterParagraphItem1),
                new DevExpress.XtraBars.LinkPersistInfo(removeSpacingAfterParagraphItem1) });
            barEditItem6.Name = LookupText(28238);
            changeParagraphBackColorItem1.Id = 65;
            changeParagraphBackColorItem1.Name = LookupText(28826);

            barButtonGroup4.Id = 4;
            barButtonGroup4.ItemLinks.Add(barButtonItem21, LookupText(27112));
            barButtonGroup4.ItemLinks.Add(barButtonItem22, LookupText(27118));
            barButtonGroup4.ItemLinks.Add(barButtonItem23, LookupText(27124));
            barButtonGroup4.ItemLinks.Add(rtlToggleBulletedListItem1, LookupText(27112));
            barButtonGroup4.ItemLinks.Add(rtlToggleNumberingListItem1, LookupText(27118));
            barButtonGroup4.ItemLinks.Add(rtlToggleMultiLevelListItem1, LookupText(27124));
            barButtonGroup4.Name = LookupText(27130);
            barButtonGroup4.Tag = LookupText(27164);

            barButtonGroup5.Id = 5;
            barButtonGroup5.ItemLinks.Add(decreaseIndentItem1, LookupText(27400));
            barButtonGroup5.ItemLinks.Add(increaseIndentItem1, LookupText(27408));
            barButtonGroup5.ItemLinks.Add(rtlDecreaseIndentItem1, LookupText(27400));
            barButtonGroup5.ItemLinks.Add(rtlIncreaseIndentItem1, LookupText(27408));
            barButtonGroup5.ItemLinks.Add(toggleParagraphLeftToRightItem1);
            barButtonGroup5.ItemLinks.Add(toggleParagraphRightToLeftItem1);
            barButtonGroup5.ItemLinks.Add(toggleShowWhitespaceItem1);
            barButtonGroup5.Name = LookupText(27416);
            barButtonGroup5.Tag = LookupText(27450);

            barButtonGroup6.Id = 6;
            barButtonGroup6.ItemLinks.Add(toggleParagraphAlignmentLeftItem1, LookupText(27668));
            barButtonGroup6.ItemLinks.Add(toggleParagraphAlignmentCenterItem1, LookupText(27676));
            barButtonGroup6.ItemLinks.Add(toggleParagraphAlignmentRightItem1, LookupText(27684));
            barButtonGroup6.ItemLinks.Add(toggleParagraphAlignmentJustifyItem1, LookupText(27692));
            barButtonGroup6.ItemLinks.Add(toggleParagraphAlignmentArabicJustifyGroupItem1);
            barButtonGroup6.ItemLinks.Add(toggleParagraphAlignmentDistributeItem1);
            barButtonGroup6.ItemLinks.Add(toggleParagraphAlignmentThaiDistributeItem1);
            barButtonGroup6.Name = LookupText(27700);
            barButtonGroup6.Tag = LookupText(27734);

            barButtonGroup7.Id = 7;
            barButtonGroup7.ItemLinks.Add(barEditItem6, LookupText(28106));
            barButtonGroup7.ItemLinks.Add(changeParagraphBackColorItem1, LookupText(28112));
            barButtonGroup7.Name = LookupText(28118);
            barButtonGroup7.Tag = LookupText(28152);

            richEditStylesRibbonPageGroup.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.True;
            richEditStylesRibbonPageGroup.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject(LookupText(21004))));
            richEditStylesRibbonPageGroup.ItemLinks.Add(galleryChangeStyleItem1);
            richEditStylesRibbonPageGroup.Name = LookupText(21090);

            galleryChangeStyleItem1.Gallery.ColumnCount = 10;
            galleryChangeStyleItem1.Gallery.Groups.AddRange(new DevExpress.XtraBars.Ribbon.GalleryItemGroup[] { galleryItemGroup1 });
            galleryChangeStyleItem1.Gallery.ImageSize = new System.Drawing.Size(65, 46);
            galleryChangeStyleItem1.Id = 66;
            galleryChangeStyleItem1.Name = LookupText(21138);

            richEditEditingRibbonPageGroup.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.False;
            richEditEditingRibbonPageGroup.ItemLinks.Add(findItem1, LookupText(29732));
            richEditEditingRibbonPageGroup.ItemLinks.Add(replaceItem1, LookupText(29740));
            richEditEditingRibbonPageGroup.Name = LookupText(29746);

            findItem1.Id = 67;
            findItem1.Name = LookupText(28888);
            replaceItem1.Id = 68;
            replaceItem1.Name = LookupText(28910);

            richEditPagesRibbonPageGroup.AllowTextClipping = false;
            richEditPagesRibbonPageGroup.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.False;
            richEditPagesRibbonPageGroup.ItemLinks.Add(insertPageBreakItem1, LookupText(28232));
            richEditPagesRibbonPageGroup.Name = LookupText(54506);

            richEditInsertTabPage.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] { richEditPagesRibbonPageGroup, richEditTablesRibbonPageGroup, richEditIllustrationsRibbonPageGroup, richEditLinksRibbonPageGroup, richEditHeaderAndFooterRibbonPageGroup, richEditTextRibbonPageGroup, richEditSymbolsRibbonPageGroup });
            richEditInsertTabPage.Name = LookupText(54468);

            insertPageBreakItem1.Id = 69;
            insertPageBreakItem1.Name = LookupText(41130);

            richEditTablesRibbonPageGroup.AllowTextClipping = false;
            richEditTablesRibbonPageGroup.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.False;
            richEditTablesRibbonPageGroup.ItemLinks.Add(insertTableItem1, LookupText(54552));
            richEditTablesRibbonPageGroup.Name = LookupText(54558);

            insertTableItem1.Id = 70;
            insertTableItem1.Name = LookupText(41176);

            richEditIllustrationsRibbonPageGroup.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.False;
            richEditIllustrationsRibbonPageGroup.ItemLinks.Add(insertFloatingPictureItem1);
            richEditIllustrationsRibbonPageGroup.Name = LookupText(54606);

            insertFloatingPictureItem1.Id = 71;
            insertFloatingPictureItem1.Name = LookupText(41252);

            richEditLinksRibbonPageGroup.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.False;
            richEditLinksRibbonPageGroup.ItemLinks.Add(insertBookmarkItem1, LookupText(28106));
            richEditLinksRibbonPageGroup.ItemLinks.Add(insertHyperlinkItem1, LookupText(26604));
            richEditLinksRibbonPageGroup.Name = LookupText(54668);

            insertBookmarkItem1.Id = 72;
            insertBookmarkItem1.Name = LookupText(41308);
            insertHyperlinkItem1.Id = 73;
            insertHyperlinkItem1.Name = LookupText(41350);

            richEditHeaderAndFooterRibbonPageGroup.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.False;
            richEditHeaderAndFooterRibbonPageGroup.ItemLinks.Add(editPageHeaderItem1, LookupText(28112));
            richEditHeaderAndFooterRibbonPageGroup.ItemLinks.Add(editPageFooterItem1, LookupText(53434));
            richEditHeaderAndFooterRibbonPageGroup.ItemLinks.Add(insertPageNumberItem1, LookupText(54714));
            richEditHeaderAndFooterRibbonPageGroup.ItemLinks.Add(insertPageCountItem1);
            richEditHeaderAndFooterRibbonPageGroup.Name = LookupText(54722);

            editPageHeaderItem1.Id = 74;
            editPageHeaderItem1.Name = LookupText(41394);
            editPageFooterItem1.Id = 75;
            editPageFooterItem1.Name = LookupText(41436);
            insertPageNumberItem1.Id = 76;
            insertPageNumberItem1.Name = LookupText(41478);
            insertPageCountItem1.Id = 77;
            insertPageCountItem1.Name = LookupText(41524);

            richEditTextRibbonPageGroup.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.False;
            richEditTextRibbonPageGroup.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject(LookupText(54782))));
            richEditTextRibbonPageGroup.ItemLinks.Add(insertTextBoxItem1, LookupText(29562));
            richEditTextRibbonPageGroup.ItemLinks.Add(insertObjectItem1);
            richEditTextRibbonPageGroup.Name = LookupText(54864);

            insertTextBoxItem1.Id = 78;
            insertTextBoxItem1.Name = LookupText(41568);
            insertObjectItem1.Id = 79;
            insertObjectItem1.Name = LookupText(57920);

            richEditSymbolsRibbonPageGroup.AllowTextClipping = false;
            richEditSymbolsRibbonPageGroup.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.False;
            richEditSymbolsRibbonPageGroup.ItemLinks.Add(insertSymbolItem1, LookupText(27112));
            richEditSymbolsRibbonPageGroup.Name = LookupText(54908);

            insertSymbolItem1.Id = 80;
            insertSymbolItem1.Name = LookupText(41608);

            richEditDocumentViewsRibbonPageGroup.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.False;
            richEditDocumentViewsRibbonPageGroup.ItemLinks.Add(switchToSimpleViewItem1, LookupText(53502));
            richEditDocumentViewsRibbonPageGroup.ItemLinks.Add(switchToDraftViewItem1, LookupText(29628));
            richEditDocumentViewsRibbonPageGroup.ItemLinks.Add(switchToPrintLayoutViewItem1, LookupText(53582));
            richEditDocumentViewsRibbonPageGroup.Name = LookupText(55662);

            richEditViewTabPage.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] { richEditDocumentViewsRibbonPageGroup, richEditShowRibbonPageGroup, richEditZoomRibbonPageGroup });
            richEditViewTabPage.Name = LookupText(55628);

            switchToSimpleViewItem1.Id = 81;
            switchToSimpleViewItem1.Name = LookupText(45682);
            switchToDraftViewItem1.Id = 82;
            switchToDraftViewItem1.Name = LookupText(45732);
            switchToPrintLayoutViewItem1.Id = 83;
            switchToPrintLayoutViewItem1.Name = LookupText(45780);

            richEditShowRibbonPageGroup.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.False;
            richEditShowRibbonPageGroup.ItemLinks.Add(toggleShowHorizontalRulerItem1);
            richEditShowRibbonPageGroup.ItemLinks.Add(toggleShowVerticalRulerItem1);
            richEditShowRibbonPageGroup.Name = LookupText(55724);

            toggleShowHorizontalRulerItem1.Id = 84;
            toggleShowHorizontalRulerItem1.Name = LookupText(45840);
            toggleShowVerticalRulerItem1.Id = 85;
            toggleShowVerticalRulerItem1.Name = LookupText(45904);

            richEditZoomRibbonPageGroup.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.False;
            richEditZoomRibbonPageGroup.ItemLinks.Add(zoomOutItem1);
            richEditZoomRibbonPageGroup.ItemLinks.Add(zoomInItem1);
            richEditZoomRibbonPageGroup.Name = LookupText(55768);

            zoomOutItem1.Id = 86;
            zoomOutItem1.Name = LookupText(45964);
            zoomInItem1.Id = 87;
            zoomInItem1.Name = LookupText(45992);

            btnok.Appearance.BackColor = System.Drawing.Color.RoyalBlue;
            btnok.Appearance.Options.UseBackColor = true;
            btnok.Location = new System.Drawing.Point(787, 682);
            btnok.Name = LookupText(57958);
            btnok.Size = new System.Drawing.Size(75, 23);
            btnok.TabIndex = 9;
            btnok.Text = LookupText(34188);
            btnok.Click += new System.EventHandler(btnok_Click);

            btnCancel.Location = new System.Drawing.Point(878, 682);
            btnCancel.Name = LookupText(57988);
            btnCancel.Size = new System.Drawing.Size(75, 23);
            btnCancel.TabIndex = 10;
            btnCancel.Text = LookupText(34356);
            btnCancel.Click += new System.EventHandler(btnCancel_Click);

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(965, 717);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnok);
            this.Controls.Add(this._signaturetext);
            this.Controls.Add(this.ribbonControl1);
            this.Name = LookupText(58018);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = LookupText(40468);
            this.Load += new System.EventHandler(EditSignatureForm_Load);
            ((System.ComponentModel.ISupportInitialize)(ribbonControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(richEditBarController1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemFontEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemRichEditFontSizeEdit1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
