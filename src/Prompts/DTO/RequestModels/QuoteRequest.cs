/*
 * Asks for a price quote on a prompt, given a similarity threshold and a number of days secured.
 */
namespace MelroTra.Catadria.Prompts.DTO.RequestModels;

public class QuoteRequest
{
    public string PromptId { get; set; }
    public int SimilarityThreshold { get; set; }
    public long SecuredForDays { get; set; }
}
