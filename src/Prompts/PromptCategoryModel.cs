/*
 * Join entity tying one prompt to one category by their string ids, with navigations to both.
 */
using MelroTra.Catadria.Base;
using MelroTra.Catadria.Categories;

namespace MelroTra.Catadria.Prompts;

public class PromptCategoryModel : BasePromptModel
{
  public string PromptId { get; set; }
  public PromptModel Prompt { get; set; }
  public string CategoryId { get; set; }
  public CategoryModel Category { get; set; }
}
