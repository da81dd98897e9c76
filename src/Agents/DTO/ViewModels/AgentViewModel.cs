/*
 * An agent as returned to clients, with its id, title and company but not its prompts.
 */
namespace MelroTra.Catadria.Agents.DTO.ViewModels
{
    public class AgentViewModel
    {
        public string Id { get; set; } = default!;
        public string Title { get; set; } = default!;
        public string Company { get; set; } = default!;
    }
}
