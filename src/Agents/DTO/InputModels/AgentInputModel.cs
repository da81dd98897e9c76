/*
 * The title and company a caller sends for an agent, with no Id.
 */
namespace MelroTra.Catadria.Agents.DTO.InputModels
{
    public class AgentInputModel
    {
        public string Title { get; set; } = default!;
        public string Company { get; set; } = default!;
    }
}
