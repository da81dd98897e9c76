/*
 * Input for comparing a text against a given MinHash signature, held as a list of longs, with a
 * threshold that decides what counts as similar.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace MelroTra.Catadria.Prompts.DTO.InputModels
{
    public class PromptCompareTextAgainstHashInputModel
    {
        [JsonPropertyName("minhash")]
        [Newtonsoft.Json.JsonProperty("minhash")]
        public ICollection<long> MinHash { get; set; }

        [JsonPropertyName("text")]
        [Newtonsoft.Json.JsonProperty("text")]
        public string Text { get; set; }

        /// <summary>
        /// Defaults to 70 when the JSON omits the field, and nothing here limits its range.
        /// </summary>
        [JsonPropertyName("similarity_threshold")]
        [Newtonsoft.Json.JsonProperty("similarity_threshold")]
        public float SimilarityThreshold { get; set; } = 70;
    }
}
