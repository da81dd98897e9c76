/*
 * Sets up AutoMapper maps from category to view model and back, and from input model to category.
 */
using AutoMapper;
using MelroTra.Catadria.Categories.DTO.InputModels;
using MelroTra.Catadria.Categories.DTO.ViewModels;

namespace MelroTra.Catadria.Categories.Profiles
{
    public class CategoryMapProfile : Profile
    {
        public CategoryMapProfile() {
            CreateMap<CategoryModel, CategoryViewModel>()
                .ReverseMap();
            // Only Title matches by name, so Id, CreatorId and CreateTimestamp keep their defaults
            // and the caller must fill them.
            CreateMap<CategoryInputModel, CategoryModel>();
        }
    }
}
