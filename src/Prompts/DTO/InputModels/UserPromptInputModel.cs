/*
 * Pairs a user id with a prompt id and carries nothing else.
 */
namespace MelroTra.Catadria.Prompts.DTO.InputModels
{
    public class UserPromptInputModel
    {
        public string UserId { get; set; } = default!;
        public string PromptId { get; set; } = default!;
    }
}
