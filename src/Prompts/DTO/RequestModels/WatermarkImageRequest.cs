/*
 * Carries a base64 image and the text to stamp on it, using the same snake_case JSON names under
 * both System.Text.Json and Newtonsoft.Json so either serializer binds it, with the Base64Image
 * and NonEmptyString attributes doing the validation.
 */
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;
using MelroTra.Catadria.Prompts.DTO.Atributes;
using Newtonsoft.Json;

namespace MelroTra.Catadria.Prompts.DTO.RequestModels
{
    public class WatermarkImageRequest
    {
        /// <summary>
        /// Base64Image also accepts a data URL such as data:image/png;base64,AAAA and decodes only
        /// the part after the first comma.
        /// </summary>
        [JsonPropertyName("base64_image")]
        [Newtonsoft.Json.JsonProperty("base64_image")]
        [Required]
        [Base64Image]
        public string Base64Image { get; set; } = null!;

        // Watermark text, with a default value or can be customized
        [JsonPropertyName("watermark_text")]
        [Newtonsoft.Json.JsonProperty("watermark_text")]
        [Required]
        [NonEmptyString(ErrorMessage = "Watermark text cannot be empty.")]
        public string WatermarkText { get; set; } = "Default Watermark";
    }
}
