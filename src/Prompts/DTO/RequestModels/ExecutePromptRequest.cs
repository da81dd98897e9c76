/*
 * Request to run a prompt on a named model, with string inputs keyed by name; Test defaults to
 * false.
 */
namespace MelroTra.Catadria.Prompts.DTO.RequestModels;

public class ExecutePromptRequest
{
  public string PromptId { get; set; }
  public string Model { get; set; }
  public Dictionary<string, string> PromptInputs { get; set; } = new Dictionary<string, string>();
  public bool Test { get; set; } = false;
}
