/*
 * Rejects any value that is not a string with at least one non-whitespace character, so null
 * values, non-string values and text made only of whitespace all fail.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace MelroTra.Catadria.Prompts.DTO.Atributes
{
    [AttributeUsage(AttributeTargets.Property)]
    public class NonEmptyStringAttribute : ValidationAttribute
    {
        protected override ValidationResult IsValid(object value, ValidationContext validationContext)
        {
            if (value is string str && !string.IsNullOrWhiteSpace(str))
            {
                return ValidationResult.Success; // Valid input
            }

            // Uses the message set on the attribute, as WatermarkImageRequest does, and falls back
            // to a generic one when none is set.
            return new ValidationResult(ErrorMessage ?? "String cannot be empty."); // Default error message
        }
    }
}
