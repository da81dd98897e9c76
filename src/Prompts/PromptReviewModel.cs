/*
 * Review text and numeric rating left on one prompt, tied to it by PromptId.
 */
using MelroTra.Catadria.Base;

namespace MelroTra.Catadria.Prompts;

public class PromptReviewModel : BasePromptModel
{
  public string Review { get; set; }
  public int Rating { get; set; }
  public string PromptId { get; set; }
  public PromptModel Prompt { get; set; }
}
