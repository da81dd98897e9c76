/*
 * Wraps the text returned from running a prompt.
 */
namespace MelroTra.Catadria.Prompts.DTO.ResponseModels;

public class ExecutePromptResponse
{
  public string Response { get; set; }
}
