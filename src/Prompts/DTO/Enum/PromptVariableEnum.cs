/*
 * Lists the kinds of prompt variable input, which are text, select and checkbox, with lowercase
 * names attached the same way as in PromptStatusEnum.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Text.Json.Serialization;

namespace MelroTra.Catadria.Prompts.DTO.Enum
{
    /// <summary>
    /// Values are explicit and start at 0, so an unset value of this type reads as TEXT.
    /// </summary>
    public enum PromptVariableEnum
    {
        // Description and JsonPropertyName attributes do not support string enumerations.
        // We use a workaround here. 
        // https://github.com/dotnet/runtime/issues/74385#issuecomment-1471494999

        [Description("text"), JsonPropertyName("text"), EnumMember(Value = "text")]
        TEXT = 0,

        [Description("select"), JsonPropertyName("select"), EnumMember(Value = "select")]
        SELECT = 1,

        [Description("checkbox"), JsonPropertyName("checkbox"), EnumMember(Value = "checkbox")]
        CHECKBOX = 2
    }
}
