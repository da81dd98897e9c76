/*
 * Holds only the title that a caller sends to create a category.
 */
namespace MelroTra.Catadria.Categories.DTO.InputModels
{
    public class CategoryInputModel
    {
        public string Title { get; set; } = default!;
    }
}
