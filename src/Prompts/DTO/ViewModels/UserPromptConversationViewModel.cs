/*
 * Conversation view shapes: a list of role-and-message pairs, plus the inputs JSON and a model
 * name.
 */
using MelroTra.Catadria.Base;

namespace MelroTra.Catadria.Prompts.DTO.ViewModels;

public class UserPromptConversationMessageViewModel
{
  public string Role { get; set; }
  public string Message { get; set; }
}

public class UserPromptConversationViewModel : IdModel
{
  public string PromptInputsJSON { get; set; }
  public string Model { get; set; }
  /// <summary>
  /// Starts empty, never null.
  /// </summary>
  public List<UserPromptConversationMessageViewModel> Messages { get; set; } = new List<UserPromptConversationMessageViewModel>();
}
