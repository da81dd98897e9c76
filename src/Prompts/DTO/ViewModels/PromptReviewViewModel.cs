/*
 * Review text and rating as shown to clients, without the link to the prompt.
 */
using MelroTra.Catadria.Base;

namespace MelroTra.Catadria.Prompts.DTO.ViewModels;

public class PromptReviewViewModel : BasePromptModel
{
  public string Review { get; set; }
  public int Rating { get; set; }
}
