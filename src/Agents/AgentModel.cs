/*
 * An AI agent that prompts target, with a title and a company, where Prompts is the inverse side
 * of each prompt's required agent link.
 */
using System.Collections.Generic;
using MelroTra.Catadria.Base;
using MelroTra.Catadria.Prompts;

namespace MelroTra.Catadria.Agents
{
    public class AgentModel : IdModel
    {
        public string Title { get; set; } = default!;
        public string Company { get; set; } = default!;
        public ICollection<PromptModel> Prompts { get; set; } = new List<PromptModel>();
    }
}
