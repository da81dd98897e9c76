/*
 * Carries the processed form of a prompt text: its MinHash signature, its min and max values and
 * its unique hash values, the same fields PromptMetadataModel persists. The snake_case names apply
 * under both System.Text.Json and Newtonsoft.Json.
 */
using System.Text.Json.Serialization;
using Newtonsoft.Json;
using MelroTra.Catadria.Base;

namespace MelroTra.Catadria.Prompts.DTO.ViewModels;

public class PromptProcessViewModel
{
  [JsonPropertyName("text")]
  [JsonProperty("text")]
  public string Text { get; set; }

  [JsonPropertyName("minhash")]
  [JsonProperty("minhash")]
  public ICollection<long> MinHash { get; set; }

  [JsonPropertyName("min_value")]
  [JsonProperty("min_value")]
  public long MinValue { get; set; }

  [JsonPropertyName("max_value")]
  [JsonProperty("max_value")]
  public long MaxValue { get; set; }

  [JsonPropertyName("unique_hash_values")]
  [JsonProperty("unique_hash_values")]
  public ICollection<long> UniqueHashValues { get; set; }

  /// <summary>
  /// This is the only constructor and it takes every field, since there is no parameterless one.
  /// </summary>
  public PromptProcessViewModel(string text, ICollection<long> minHash, long minValue, long maxValue, ICollection<long> uniqueHashValues)
  {
    Text = text;
    MinHash = minHash;
    MinValue = minValue;
    MaxValue = maxValue;
    UniqueHashValues = uniqueHashValues;
  }
}
