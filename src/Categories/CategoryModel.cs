/*
 * A titled category that takes its creator and creation time from BasePromptModel and holds its
 * join records to prompts.
 */
using System.Collections.Generic;
using MelroTra.Catadria.Base;
using MelroTra.Catadria.Prompts;

namespace MelroTra.Catadria.Categories
{
    public class CategoryModel : BasePromptModel
    {
        public string Title { get; set; } = default!;
        public ICollection<PromptCategoryModel> PromptCategories = new List<PromptCategoryModel>();
    }
}
