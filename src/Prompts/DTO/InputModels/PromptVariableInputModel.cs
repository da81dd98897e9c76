/*
 * Wraps the placeholder settings for prompt variables as one raw JSON string, and the shape shown
 * below is not parsed or checked here.
 */
namespace MelroTra.Catadria.Prompts.DTO.InputModels
{
    public class PromptVariableInputModel
    {
        // a JSON that contain name value pairs of variables such as
        // name:city,
        // type:string,
        // unique_generated_values:[{melbourne:69},{melbourne:89}]
        // min:0,
        // max:100
        public string PlaceholdersJSON { get; set; } = default!; 
    }
}
