/*
 * Holds the text to process, bound from the JSON field text by either serializer, and it may be
 * null.
 */
using System.Text.Json.Serialization;
using Newtonsoft.Json;

namespace MelroTra.Catadria.Prompts.DTO.InputModels
{
    public class PromptProcessInputModel
    {
        [JsonPropertyName("text")]
        [Newtonsoft.Json.JsonProperty("text")]
        public string? Text { get; set; }
    }
}
