/*
 * Lists the states a prompt can be in, each tagged with a lowercase name for the Description,
 * System.Text.Json and EnumMember-based serializers. Their numeric values run from 0 to 3.
 */
namespace MelroTra.Catadria.Prompts.DTO.Enum
{
    using System;
    using System.ComponentModel;
    using System.Runtime.Serialization;
    using System.Text.Json.Serialization;

    /// <summary>
    /// The explicit numbers fix each state's value, so stored values keep their meaning even if
    /// members are reordered.
    /// </summary>
    public enum PromptStatusEnum
    {
        // Description and JsonPropertyName attributes do not support string enumerations.
        // We use a workaround here. 
        // https://github.com/dotnet/runtime/issues/74385#issuecomment-1471494999

        [Description("draft"), JsonPropertyName("draft"), EnumMember(Value = "draft")]
        DRAFT = 0,

        [Description("archived"), JsonPropertyName("archived"), EnumMember(Value = "archived")]
        ARCHIVED = 1,

        [Description("secured"), JsonPropertyName("secured"), EnumMember(Value = "secured")]
        SECURED = 2,

        [Description("published"), JsonPropertyName("published"), EnumMember(Value = "published")]
        PUBLISHED = 3,
    }
}
