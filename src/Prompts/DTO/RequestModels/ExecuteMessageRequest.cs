/*
 * A single message to send, with the model to use.
 */
namespace MelroTra.Catadria.Prompts.DTO.RequestModels;

public class ExecuteMessageRequest
{
  public string Message { get; set; }
  public string Model { get; set; }
}
