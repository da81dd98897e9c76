/*
 * Request to read a watermark from an image sent as base64; validation requires the field and
 * applies the Base64Image attribute.
 */
using System.Text.Json.Serialization;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using MelroTra.Catadria.Prompts.DTO.Atributes;

namespace MelroTra.Catadria.Prompts.DTO.RequestModels;

public class DecodeImageRequest
{
  [JsonPropertyName("base64_image")]
  [JsonProperty("base64_image")]
  [Required]
  [Base64Image]
  public string Base64Image { get; set; } = null;
}
