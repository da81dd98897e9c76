/*
 * Registers AutoMapper maps between prompt entities and their input and view models. Every prompt
 * map ignores the Agent and PromptCategories navigations, so code that needs them must set them
 * after mapping.
 */
using AutoMapper;
using MelroTra.Catadria.Prompts;
using MelroTra.Catadria.Categories.DTO.ViewModels;
using MelroTra.Catadria.Prompts.DTO.InputModels;
using MelroTra.Catadria.Prompts.DTO.ViewModels;

namespace MelroTra.Catadria.Prompts.Profiles;

public class PromptMapProfile : Profile
{
  public PromptMapProfile()
  {
    CreateMap<PromptInputModel, PromptModel>()
    .ForMember(dest => dest.Title, opt => opt.MapFrom(src => src.Title))
    .ForMember(dest => dest.Description, opt => opt.MapFrom(src => src.Description))
    .ForMember(dest => dest.MediaUrl, opt => opt.MapFrom(src => src.MediaUrl))
    .ForMember(dest => dest.PromptContent, opt => opt.MapFrom(src => src.PromptContent))
    .ForMember(dest => dest.DivergeThreshold, opt => opt.MapFrom(src => src.DivergeThreshold))
    .ForMember(dest => dest.Price, opt => opt.MapFrom(src => src.Price))
    .ForMember(dest => dest.Agent, opt => opt.Ignore())
    .ForMember(dest => dest.PromptCategories, opt => opt.Ignore()); // Ignore categories

    // PromptCategories holds link rows in the entity but CategoryViewModel items in the view, so
    // it is skipped rather than mapped.
    CreateMap<PromptModel, PromptViewModel>()
    .ForMember(dest => dest.PromptCategories, opt => opt.Ignore())
    .ForMember(dest => dest.Agent, opt => opt.Ignore()); // Ignore categories

    CreateMap<PromptViewModel, PromptModel>()
    .ForMember(dest => dest.Agent, opt => opt.Ignore())
    .ForMember(dest => dest.PromptCategories, opt => opt.Ignore()); // Ignore categories

    CreateMap<PromptReviewModel, PromptReviewViewModel>().ReverseMap();

    // ReverseMap adds the view-to-entity direction, and the ForMember after it ignores Prompt
    // there too, so the nested prompt is dropped both ways. Conversations and
    // UserPromptConversations have different names, so neither direction copies them.
    CreateMap<UserPromptModel, UserPromptViewModel>()
    .ForMember(dest => dest.Prompt, opt => opt.Ignore())
    .ReverseMap()
    .ForMember(dest => dest.Prompt, opt => opt.Ignore());

    // Input model and entity map both ways by matching member names.
    CreateMap<UserPromptInputModel, UserPromptModel>().ReverseMap();
  }
}
