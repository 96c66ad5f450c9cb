// Stand-in for DevExpress XtraRichEdit's ribbon UI (DevExpress.XtraRichEdit.UI, .Design): bar items that each
// carry a command id, ribbon pages and groups named after their type, and the RichEditBarController that runs
// a clicked item's command through its control's current IRichEditCommandFactoryService. An item whose action
// only formats (the model holds plain text) has no command and is disabled.
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Text.RegularExpressions;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraRichEdit.Commands;
using DevExpress.XtraRichEdit.Services;

namespace DevExpress.XtraRichEdit.UI
{
    internal interface ICommandItem
    {
        RichEditCommandId CommandId { get; }
    }

    internal static class Naming
    {
        // "ToggleFontBoldItem" -> "Toggle Font Bold", "HomeRibbonPage" -> "Home".
        internal static string Caption(object owner) => Regex.Replace(Regex.Replace(owner.GetType().Name, @"(Item\d*|RibbonPageGroup|RibbonPage)$", string.Empty), "(?<=[a-z0-9])(?=[A-Z])", " ");
    }

    public class RichEditButtonItem : BarButtonItem, ICommandItem
    {
        protected RichEditButtonItem(RichEditCommandId id = RichEditCommandId.None)
        {
            CommandId = id;
            // The caption comes from the type name here, while DevExpress takes it from the
            // command's localized menu caption.
            Caption = Naming.Caption(this);
            // Enabled is set once and never updated. Checked is never set. In DevExpress, an
            // item's enabled and checked state follows its command as the selection changes.
            Enabled = id != RichEditCommandId.None;
        }

        public RichEditCommandId CommandId { get; }
    }

    public class RichEditCheckItem : BarCheckItem, ICommandItem
    {
        protected RichEditCheckItem(RichEditCommandId id = RichEditCommandId.None)
        {
            CommandId = id;
            Caption = Naming.Caption(this);
            Enabled = id != RichEditCommandId.None;
        }

        public RichEditCommandId CommandId { get; }
    }

    public class RichEditSubItem : BarSubItem
    {
        protected RichEditSubItem()
        {
            Caption = Naming.Caption(this);
        }
    }

    public class RichEditEditItem : BarEditItem
    {
        protected RichEditEditItem()
        {
            Caption = Naming.Caption(this);
            Enabled = false;
        }
    }

    public class RichEditRibbonPage : RibbonPage
    {
        protected RichEditRibbonPage()
        {
            Text = Naming.Caption(this);
        }
    }

    public class RichEditRibbonPageGroup : RibbonPageGroup
    {
        protected RichEditRibbonPageGroup()
        {
            Text = Naming.Caption(this);
        }
    }

    public class CutItem : RichEditButtonItem
    {
        public CutItem()
            : base(RichEditCommandId.CutSelection)
        {
        }
    }

    public class CopyItem : RichEditButtonItem
    {
        public CopyItem()
            : base(RichEditCommandId.CopySelection)
        {
        }
    }

    public class PasteItem : RichEditButtonItem
    {
        public PasteItem()
            : base(RichEditCommandId.PasteSelection)
        {
        }
    }

    // Pastes unformatted text, which is all the model holds.
    public class PasteSpecialItem : RichEditButtonItem
    {
        /// <summary>
        /// In DevExpress this item opens the Paste Special form rather than pasting directly.
        /// </summary>
        public PasteSpecialItem()
            : base(RichEditCommandId.PasteSelection)
        {
        }
    }

    public class MakeTextUpperCaseItem : RichEditButtonItem
    {
        public MakeTextUpperCaseItem()
            : base(RichEditCommandId.MakeTextUpperCase)
        {
        }
    }

    public class MakeTextLowerCaseItem : RichEditButtonItem
    {
        public MakeTextLowerCaseItem()
            : base(RichEditCommandId.MakeTextLowerCase)
        {
        }
    }

    public class CapitalizeEachWordCaseItem : RichEditButtonItem
    {
        public CapitalizeEachWordCaseItem()
            : base(RichEditCommandId.CapitalizeEachWordTextCase)
        {
        }
    }

    public class ToggleTextCaseItem : RichEditButtonItem
    {
        public ToggleTextCaseItem()
            : base(RichEditCommandId.ToggleTextCase)
        {
        }
    }

    public class InsertPageBreakItem2 : RichEditButtonItem
    {
        public InsertPageBreakItem2()
            : base(RichEditCommandId.InsertPageBreak)
        {
        }
    }

    public class ZoomInItem : RichEditButtonItem
    {
        public ZoomInItem()
            : base(RichEditCommandId.ZoomIn)
        {
        }
    }

    public class ZoomOutItem : RichEditButtonItem
    {
        public ZoomOutItem()
            : base(RichEditCommandId.ZoomOut)
        {
        }
    }

    /// <summary>
    /// In this stub these items have no command and stay disabled. In DevExpress, each runs its own
    /// formatting or insert command.
    /// </summary>
    public class FontSizeIncreaseItem : RichEditButtonItem { }
    public class FontSizeDecreaseItem : RichEditButtonItem { }
    public class ChangeFontColorItem : RichEditButtonItem { }
    public class ChangeFontHighlightColorItem : RichEditButtonItem { }
    public class ChangeParagraphBackColorItem : RichEditButtonItem { }
    public class ClearFormattingItem : RichEditButtonItem { }
    public class DecreaseIndentItem : RichEditButtonItem { }
    public class IncreaseIndentItem : RichEditButtonItem { }
    public class RtlDecreaseIndentItem : RichEditButtonItem { }
    public class RtlIncreaseIndentItem : RichEditButtonItem { }
    public class ShowLineSpacingFormItem : RichEditButtonItem { }
    public class AddSpacingBeforeParagraphItem : RichEditButtonItem { }
    public class RemoveSpacingBeforeParagraphItem : RichEditButtonItem { }
    public class AddSpacingAfterParagraphItem : RichEditButtonItem { }
    public class RemoveSpacingAfterParagraphItem : RichEditButtonItem { }
    public class FindItem : RichEditButtonItem { }
    public class ReplaceItem : RichEditButtonItem { }
    public class InsertTableItem : RichEditButtonItem { }
    public class InsertFloatingPictureItem : RichEditButtonItem { }
    public class InsertBookmarkItem : RichEditButtonItem { }
    public class InsertHyperlinkItem : RichEditButtonItem { }
    public class EditPageHeaderItem : RichEditButtonItem { }
    public class EditPageFooterItem : RichEditButtonItem { }
    public class InsertPageNumberItem : RichEditButtonItem { }
    public class InsertPageCountItem : RichEditButtonItem { }
    public class InsertTextBoxItem : RichEditButtonItem { }
    public class InsertObjectItem : RichEditButtonItem { }
    public class InsertSymbolItem : RichEditButtonItem { }
    public class ToggleFontBoldItem : RichEditCheckItem { }
    public class ToggleFontItalicItem : RichEditCheckItem { }
    public class ToggleFontUnderlineItem : RichEditCheckItem { }
    public class ToggleFontDoubleUnderlineItem : RichEditCheckItem { }
    public class ToggleFontStrikeoutItem : RichEditCheckItem { }
    public class ToggleFontDoubleStrikeoutItem : RichEditCheckItem { }
    public class ToggleFontSuperscriptItem : RichEditCheckItem { }
    public class ToggleFontSubscriptItem : RichEditCheckItem { }
    public class ToggleBulletedListItem : RichEditCheckItem { }
    public class ToggleNumberingListItem : RichEditCheckItem { }
    public class ToggleMultiLevelListItem : RichEditCheckItem { }
    public class RtlToggleBulletedListItem : RichEditCheckItem { }
    public class RtlToggleNumberingListItem : RichEditCheckItem { }
    public class RtlToggleMultiLevelListItem : RichEditCheckItem { }
    public class ToggleParagraphAlignmentLeftItem : RichEditCheckItem { }
    public class ToggleParagraphAlignmentCenterItem : RichEditCheckItem { }
    public class ToggleParagraphAlignmentRightItem : RichEditCheckItem { }
    public class ToggleParagraphAlignmentJustifyItem : RichEditCheckItem { }
    public class ToggleParagraphAlignmentArabicJustifyItem : RichEditCheckItem { }
    public class ToggleParagraphAlignmentJustifyLowItem : RichEditCheckItem { }
    public class ToggleParagraphAlignmentJustifyMediumItem : RichEditCheckItem { }
    public class ToggleParagraphAlignmentJustifyHighItem : RichEditCheckItem { }
    public class ToggleParagraphAlignmentDistributeItem : RichEditCheckItem { }
    public class ToggleParagraphAlignmentThaiDistributeItem : RichEditCheckItem { }
    public class ToggleParagraphLeftToRightItem : RichEditCheckItem { }
    public class ToggleParagraphRightToLeftItem : RichEditCheckItem { }
    public class ToggleShowWhitespaceItem : RichEditCheckItem { }
    public class SetSingleParagraphSpacingItem : RichEditCheckItem { }
    public class SetSesquialteralParagraphSpacingItem : RichEditCheckItem { }
    public class SetDoubleParagraphSpacingItem : RichEditCheckItem { }
    public class SwitchToSimpleViewItem : RichEditCheckItem { }
    public class SwitchToDraftViewItem : RichEditCheckItem { }
    public class SwitchToPrintLayoutViewItem : RichEditCheckItem { }
    public class ToggleShowHorizontalRulerItem : RichEditCheckItem { }
    public class ToggleShowVerticalRulerItem : RichEditCheckItem { }
    public class ChangeTextCaseItem : RichEditSubItem { }
    public class ChangeParagraphLineSpacingItem : RichEditSubItem { }
    public class ToggleParagraphAlignmentArabicJustifyGroupItem : RichEditSubItem { }
    /// <summary>
    /// These are disabled in this stub. In DevExpress they show and set the font name and size of
    /// the selection.
    /// </summary>
    public class ChangeFontNameItem : RichEditEditItem { }
    public class ChangeFontSizeItem : RichEditEditItem { }

    /// <summary>
    /// This gallery is empty and disabled here, unlike DevExpress, which lists the document's
    /// styles.
    /// </summary>
    public class GalleryChangeStyleItem : RibbonGalleryBarItem
    {
        public GalleryChangeStyleItem()
        {
            Caption = Naming.Caption(this);
            Enabled = false;
        }
    }

    public class HomeRibbonPage : RichEditRibbonPage { }
    public class InsertRibbonPage : RichEditRibbonPage { }
    public class ViewRibbonPage : RichEditRibbonPage { }
    public class ClipboardRibbonPageGroup : RichEditRibbonPageGroup { }
    public class FontRibbonPageGroup : RichEditRibbonPageGroup { }
    public class ParagraphRibbonPageGroup : RichEditRibbonPageGroup { }
    public class StylesRibbonPageGroup : RichEditRibbonPageGroup { }
    public class EditingRibbonPageGroup : RichEditRibbonPageGroup { }
    public class PagesRibbonPageGroup : RichEditRibbonPageGroup { }
    public class TablesRibbonPageGroup : RichEditRibbonPageGroup { }
    public class IllustrationsRibbonPageGroup : RichEditRibbonPageGroup { }
    public class LinksRibbonPageGroup : RichEditRibbonPageGroup { }
    public class HeaderFooterRibbonPageGroup : RichEditRibbonPageGroup { }
    public class TextRibbonPageGroup : RichEditRibbonPageGroup { }
    public class SymbolsRibbonPageGroup : RichEditRibbonPageGroup { }
    public class DocumentViewsRibbonPageGroup : RichEditRibbonPageGroup { }
    public class ShowRibbonPageGroup : RichEditRibbonPageGroup { }
    public class ZoomRibbonPageGroup : RichEditRibbonPageGroup { }

    public class RichEditBarController : Component, ISupportInitialize
    {
        public RichEditBarController()
        {
            BarItems = new ItemList(this);
        }

        public RichEditBarController(IContainer container)
            : this()
        {
            container?.Add(this);
        }

        public Collection<BarItem> BarItems { get; }

        public RichEditControl Control { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        // The factory is looked up at each click, so a service replaced after binding is the one used.
        private void OnItemClick(object sender, ItemClickEventArgs e)
        {
            if (Control != null && e.Item is ICommandItem item && item.CommandId != RichEditCommandId.None)
            {
                Control.GetService<IRichEditCommandFactoryService>()?.CreateCommand(item.CommandId)?.Execute();
            }
        }

        private class ItemList : Collection<BarItem>
        {
            private readonly RichEditBarController owner;

            internal ItemList(RichEditBarController owner)
            {
                this.owner = owner;
            }

            protected override void InsertItem(int index, BarItem item)
            {
                base.InsertItem(index, item);
                item.ItemClick += owner.OnItemClick;
            }

            protected override void RemoveItem(int index)
            {
                this[index].ItemClick -= owner.OnItemClick;
                base.RemoveItem(index);
            }
        }
    }
}

namespace DevExpress.XtraRichEdit.Design
{
    // The font sizes offered for the bound control's text.
    public class RepositoryItemRichEditFontSizeEdit : RepositoryItemComboBox
    {
        public RepositoryItemRichEditFontSizeEdit()
        {
            foreach (int size in new[] { 8, 9, 10, 11, 12, 14, 16, 18, 20, 22, 24, 26, 28, 36, 48, 72 })
            {
                Items.Add(size);
            }
        }

        public RichEditControl Control { get; set; }
    }
}
