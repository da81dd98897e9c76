/*
 * Carries a review's text and a decimal rating, and neither is validated here.
 */
namespace MelroTra.Catadria.Prompts.DTO.InputModels
{
    public class PromptReviewInputModel
    {
        public string Review { get; set; } = default!;
        public decimal Rating { get; set; } = default!;
    }
}
