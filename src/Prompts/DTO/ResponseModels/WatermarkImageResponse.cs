/*
 * Result of watermarking an image, returned as base64 text, with Message preset to a success text
 * unless set otherwise.
 */
using System.Text.Json.Serialization;
using Newtonsoft.Json;

namespace MelroTra.Catadria.Prompts.DTO.ResponseModels;

public class WatermarkImageResponse
{
  [JsonPropertyName("base64_image")]
  [JsonProperty("base64_image")]
  public string Base64Image { get; set; } = null;

  [JsonPropertyName("message")]
  [JsonProperty("message")]
  public string Message { get; set; } = "Watermark added successfully";
}
