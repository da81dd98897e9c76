/*
 * Registers AutoMapper maps for agents: input models map one way into the entity, while entity and
 * view model map both ways.
 */
using AutoMapper;
using MelroTra.Catadria.Agents;
using MelroTra.Catadria.Agents.DTO.InputModels;
using MelroTra.Catadria.Agents.DTO.ViewModels;

namespace MelroTra.MappingProfiles;

public class AgentProfile : Profile
{
  public AgentProfile()
  {
    CreateMap<AgentInputModel, AgentModel>();

    CreateMap<AgentModel, AgentViewModel>().ReverseMap();
  }
}
