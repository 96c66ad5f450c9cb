/*
 * Replaces the rich edit control's Save As, Open and Save commands with custom command classes
 * that receive the control and a starting folder, and hands every other command id to the factory
 * service it wraps. The constructor runs a preload step and checks its arguments before storing
 * them in fields. CreateCommand then compares the requested id with the three file ids in turn and
 * falls back to the wrapped service when none matches.
 */
using DevExpress.Utils;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.Commands;
using DevExpress.XtraRichEdit.Services;
using System;

namespace Mailmerge4Act.Plugin
{
    public partial class CustomRichEditCommandFactoryService : IRichEditCommandFactoryService
    {
        /// <summary>
        /// The fallback factory: any id not matched in CreateCommand is delegated to it, so the
        /// editor's other commands keep their default behaviour.
        /// </summary>
        private readonly IRichEditCommandFactoryService _previousService;
        private readonly RichEditControl _control;
        private readonly string _initialFolder;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public CustomRichEditCommandFactoryService(RichEditControl control, IRichEditCommandFactoryService previousService,
            string initialFolder)
        {
            // This runs before the argument checks, so the preload happens even when construction
            // then fails.
            Initialize();
            ehj(this);
            // Both arguments are checked before any field is set, so a null control or previous
            // service fails construction. The initial folder is not checked and may be null.
            ValidateNotNull(control, GetResourceText(55924));
            ValidateNotNull(previousService, GetResourceText(55942));
            _control = control;
            _previousService = previousService;
            _initialFolder = initialFolder;
        }
            
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public RichEditCommand CreateCommand(RichEditCommandId id)
        {
            // Each request builds a new command object bound to the same control and folder.
            if (IsSameCommand(id, RichEditCommandId.FileSaveAs))
                return new CustomSaveAsDocumentAsCommand(_control, _initialFolder);

            if (IsSameCommand(id, RichEditCommandId.FileOpen))
                return new CustomOpenDocumentCommand(_control, _initialFolder);

            if (IsSameCommand(id, RichEditCommandId.FileSave))
                return new CustomSaveDocumentCommand(_control, _initialFolder);

            // CreateInnerCommand returns object, so this cast throws an InvalidCastException if
            // the wrapped service returns anything other than a RichEditCommand.
            return (RichEditCommand) CreateInnerCommand(_previousService, id);
        }

        internal static void Initialize()
        {
            Bootstrap.Initializer.Preload();
        }

        internal static object GetResourceText(System.Int32 resourceId)
        {
            return ResourceLoader.StringResources.fmr(resourceId);
        }

        /// <summary>
        /// The name is cast to string, so the resource text passed here must be a string or the
        /// cast throws before the null check runs.
        /// </summary>
        internal static void ValidateNotNull(object value, object name) => Guard.ArgumentNotNull(value, (string) name);

        /// <summary>
        /// Plain enum equality.
        /// </summary>
        internal static bool IsSameCommand(RichEditCommandId id, RichEditCommandId other) => id == other;

        internal static object CreateInnerCommand(object service, RichEditCommandId id) => ((IRichEditCommandFactoryService) service).CreateCommand(id);
    }
}
