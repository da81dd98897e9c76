/*
 * Records one user's purchase of a prompt with its timestamp; the conversations under that
 * purchase start as an empty list.
 */
using MelroTra.Catadria.Base;

namespace MelroTra.Catadria.Prompts;

public class UserPromptModel : IdModel
{
  public string UserId { get; set; }
  public string PromptId { get; set; }
  public PromptModel Prompt { get; set; }
  public long PurchaseTimestamp { get; set; }
  public ICollection<UserPromptConversationModel> Conversations { get; set; } = new List<UserPromptConversationModel>();
}
