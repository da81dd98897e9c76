/*
 * Holds a prompt's similarity data. The MinHash and unique hash value lists are stored as JSON
 * strings in mapped columns and exposed as unmapped long collections.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json;
using MelroTra.Catadria.Base;

namespace MelroTra.Catadria.Prompts;

public class PromptMetadataModel : BasePromptModel
{
  public string Hash { get; set; }
  public string NFT { get; set; }
  public long MinValue { get; set; }
  public long MaxValue { get; set; }
  /// <summary>
  /// Hidden from System.Text.Json output so the list is written only once, through MinHash.
  /// </summary>
  [System.Text.Json.Serialization.JsonIgnore]
  public string MinHashJson { get; set; }
  [NotMapped]
  public ICollection<long> MinHash
  {
    get
    {
      // Each read deserializes a new list, so adding to the returned collection leaves MinHashJson
      // unchanged; assign a whole collection instead.
      return string.IsNullOrEmpty(MinHashJson) ? new List<long>() : JsonSerializer.Deserialize<List<long>>(MinHashJson);
    }
    set
    {
      // Assigning null stores the JSON text null, which the getter then reads back as null rather
      // than as an empty list.
      MinHashJson = JsonSerializer.Serialize(value);
    }
  }
  [System.Text.Json.Serialization.JsonIgnore]
  public string UniqueHashValuesJson { get; set; }
  [NotMapped]
  public ICollection<long> UniqueHashValues
  {
    get
    {
      return string.IsNullOrEmpty(UniqueHashValuesJson) ? new List<long>() : JsonSerializer.Deserialize<List<long>>(UniqueHashValuesJson);
    }
    set
    {
      UniqueHashValuesJson = JsonSerializer.Serialize(value);
    }
  }
  public string PromptId { get; set; }
  public PromptModel Prompt { get; set; }
}
