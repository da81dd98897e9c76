/*
 * Purchase record as sent to clients; PromptMapProfile ignores Prompt and never fills the
 * conversations list.
 */
namespace MelroTra.Catadria.Prompts.DTO.ViewModels;

public class UserPromptViewModel
{
  public string UserId { get; set; }
  public PromptViewModel Prompt { get; set; }
  public long PurchaseTimestamp { get; set; }
  public List<UserPromptConversationViewModel> UserPromptConversations { get; set; } = new List<UserPromptConversationViewModel>();
}
