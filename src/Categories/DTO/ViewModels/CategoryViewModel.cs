/*
 * Exposes a category's id, creator, creation time and title, without its links to prompts.
 */
using MelroTra.Catadria.Base;
using MelroTra.Catadria.Prompts;

namespace MelroTra.Catadria.Categories.DTO.ViewModels
{
    public class CategoryViewModel : BasePromptModel
    {
        public string Title { get; set; } = default!;
    }
}
