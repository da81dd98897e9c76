/*
 * Carries what a creator submits for a prompt: its text fields, the variable settings as one JSON
 * string, how long it stays secured, a divergence threshold, its price, its categories and its
 * target agent.
 */
using System.Collections.Generic;
using MelroTra.Catadria.Agents.DTO.ViewModels;
using MelroTra.Catadria.Categories.DTO.ViewModels;

namespace MelroTra.Catadria.Prompts.DTO.InputModels
{
    public class PromptInputModel
    {
        public string Title { get; set; }
        public string Description { get; set; }
        public string? MediaUrl { get; set; }
        public string PromptContent { get; set; }
        public string? PromptVariablesJSON { get; set; } //a JSON of objects that contain variable settings. 
        

        public long SecuredForMonths { get; set; }
        public int DivergeThreshold { get; set; }

        public decimal Price { get; set; }

        /// <summary>
        /// Starts as an empty list, so it stays non-null unless a caller sets it to null.
        /// </summary>
        public ICollection<CategoryViewModel>? PromptCategories { get; set; } = new List<CategoryViewModel>();
        public string AgentId { get; set; }
        public AgentViewModel? Agent { get; set; } 
    }
}
