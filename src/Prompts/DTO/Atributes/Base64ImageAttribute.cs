/*
 * Checks that a property holds base64 data that decodes, either bare or wrapped as an image data
 * URL.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace MelroTra.Catadria.Prompts.DTO.Atributes
{
    [AttributeUsage(AttributeTargets.Property)]
    public class Base64ImageAttribute : ValidationAttribute
    {
        protected override ValidationResult IsValid(object value, ValidationContext validationContext)
        {
            var base64String = value as string;
            // Null, empty and whitespace-only values fail here, so the attribute rejects a missing
            // value even without Required.
            if (string.IsNullOrWhiteSpace(base64String))
            {
                return new ValidationResult("Base64 image data is required.");
            }

            // Check if it starts with a data URL prefix and strip it
            if (base64String.StartsWith("data:image/", StringComparison.OrdinalIgnoreCase))
            {
                // The prefix test ignores case, and only the text after the first comma is kept,
                // so data:image/png;base64,AAAA becomes AAAA; a prefix with no comma is decoded
                // whole, and its colon and semicolon make the decode fail.
                var commaIndex = base64String.IndexOf(',');
                if (commaIndex >= 0)
                {
                    base64String = base64String.Substring(commaIndex + 1);
                }
            }

            // Validate the Base64 string
            try
            {
                // Decoding only proves the text is well-formed base64, since the bytes are thrown
                // away and never checked to be an image. Any exception the decode throws becomes
                // the invalid-data result below.
                Convert.FromBase64String(base64String);
                return ValidationResult.Success; // Valid Base64
            }
            catch
            {
                return new ValidationResult("Invalid base64 image data.");
            }
        }
    }
}
