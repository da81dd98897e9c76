/*
 * One conversation under a purchase record, storing a hash of the inputs and a URL to its
 * messages.
 */
using MelroTra.Catadria.Base;

namespace MelroTra.Catadria.Prompts;

public class UserPromptConversationModel : BasePromptModel
{
  public string UserPromptId { get; set; }
  public UserPromptModel UserPrompt { get; set; }
  public string PromptInputsHash { get; set; }
  public string SerializedJSONMessagesURL { get; set; }
}
