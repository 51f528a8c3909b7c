/*
 * Backs a MudBlazor dialog that returns the entered folder name to whoever opened it, or cancels
 * the dialog.
 */
namespace ProgressiveBotSystem.Web.Shared
{
    using Microsoft.AspNetCore.Components;
    using MudBlazor;

    public partial class FolderCreateDialog : ComponentBase
    {
        [CascadingParameter] private IMudDialogInstance MudDialog { get; set; } = null!;
        public string FolderName { get; set; } = "";

        /// <summary>
        /// The name is passed back exactly as entered, so an empty string can be submitted.
        /// </summary>
        private void Submit() => MudDialog.Close(DialogResult.Ok(FolderName));

        private void Cancel() => MudDialog.Cancel();
    }
}
