/*
 * Result of decoding a watermark from an image. Message defaults to a success text, so a failure
 * path has to set its own.
 */
using System.Text.Json.Serialization;
using Newtonsoft.Json;

namespace MelroTra.Catadria.Prompts.DTO.ResponseModels;

public class DecodeImageResponse
{
  [JsonPropertyName("decoded_text")]
  [JsonProperty("decoded_text")]
  public string DecodedText { get; set; } = null;

  [JsonPropertyName("message")]
  [JsonProperty("message")]
  public string Message { get; set; } = "Watermark decoded successfully";
}
