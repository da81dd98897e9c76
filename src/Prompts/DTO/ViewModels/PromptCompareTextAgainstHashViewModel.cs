/*
 * Result of comparing a text with a stored MinHash: a similarity flag and score plus both
 * signatures, with the same names under System.Text.Json and Newtonsoft.Json.
 */
using System.Text.Json.Serialization;
using Newtonsoft.Json;

namespace MelroTra.Catadria.Prompts.DTO.ViewModels;

public class PromptCompareTextAgainstHashViewModel
{
  [JsonPropertyName("similar")]
  [JsonProperty("similar")]
  public bool Similar { get; set; }

  [JsonPropertyName("similarity")]
  [JsonProperty("similarity")]
  public float Similarity { get; set; }

  [JsonPropertyName("minhash1")]
  [JsonProperty("minhash1")]
  public ICollection<long> MinHash1 { get; set; }

  [JsonPropertyName("minhash2")]
  [JsonProperty("minhash2")]
  public ICollection<long> MinHash2 { get; set; }
}
