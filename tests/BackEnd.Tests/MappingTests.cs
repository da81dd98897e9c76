/*
 * Tests of the AutoMapper maps between entities and their input and view models, through a mapper
 * built from the library's profiles as a caller builds it.
 */
using AutoMapper;
using MelroTra.Catadria.Agents;
using MelroTra.Catadria.Agents.DTO.InputModels;
using MelroTra.Catadria.Agents.DTO.ViewModels;
using MelroTra.Catadria.Categories;
using MelroTra.Catadria.Categories.DTO.InputModels;
using MelroTra.Catadria.Categories.DTO.ViewModels;
using MelroTra.Catadria.Prompts;
using MelroTra.Catadria.Prompts.DTO.InputModels;
using MelroTra.Catadria.Prompts.DTO.ViewModels;
using MelroTra.Catadria.Prompts.Profiles;
using Xunit;

namespace BackEnd.Tests;

public class MappingTests
{
  /// <summary>
  /// The mapper is built the way the example builds it, from every profile in PromptMapProfile's
  /// assembly.
  /// </summary>
  private readonly IMapper mapper =
    new MapperConfiguration(cfg => cfg.AddMaps(typeof(PromptMapProfile).Assembly)).CreateMapper();

  [Fact]
  public void PromptWithReviewMapsToItsViewModelAndBack()
  {
    var prompt = new PromptModel { Id = "p1", Title = "Haiku" };
    prompt.PromptReviews.Add(new PromptReviewModel { Id = "r1", Review = "Lovely", Rating = 5, PromptId = "p1" });

    // The review collection maps into the view model with its id, text and rating kept.
    var view = mapper.Map<PromptViewModel>(prompt);
    Assert.Equal("Haiku", view.Title);
    Assert.Equal(("r1", "Lovely", 5), (view.PromptReviews.Single().Id, view.PromptReviews.Single().Review, view.PromptReviews.Single().Rating));

    // The reverse map rebuilds the review entities from the view model's list.
    var back = mapper.Map<PromptModel>(view);
    Assert.Equal(("r1", "Lovely", 5), (back.PromptReviews.Single().Id, back.PromptReviews.Single().Review, back.PromptReviews.Single().Rating));
  }

  [Fact]
  public void PromptInputCopiesItsFieldsButNotAgentOrCategories()
  {
    var input = new PromptInputModel
    {
      Title = "Haiku", Description = "Short poems", PromptContent = "Write a haiku", Price = 2.5m, DivergeThreshold = 30,
      AgentId = "a1", Agent = new AgentViewModel { Id = "a1" }, PromptCategories = { new CategoryViewModel { Id = "c1" } },
    };
    // Agent and PromptCategories are supplied in the input but must not be copied; only AgentId
    // links the prompt to its agent, and categories are linked through PromptCategoryModel
    // entities.
    var prompt = mapper.Map<PromptModel>(input);
    Assert.Equal(("Haiku", "Short poems", "Write a haiku", 2.5m, 30, "a1"),
      (prompt.Title, prompt.Description, prompt.PromptContent, prompt.Price, prompt.DivergeThreshold, prompt.AgentId));
    Assert.Null(prompt.Agent);
    Assert.Empty(prompt.PromptCategories);
  }

  [Fact]
  public void AgentAndCategoryMapsCopyTheirFields()
  {
    var agent = mapper.Map<AgentModel>(new AgentInputModel { Title = "Writer", Company = "Acme" });
    Assert.Equal(("Writer", "Acme"), (agent.Title, agent.Company));
    agent.Id = "a1";
    var view = mapper.Map<AgentViewModel>(agent);
    Assert.Equal(("a1", "Writer", "Acme"), (view.Id, view.Title, view.Company));

    var category = mapper.Map<CategoryModel>(new CategoryInputModel { Title = "Poems" });
    Assert.Equal("Poems", category.Title);
    // The input has no Id, so the mapped entity's key stays null until the caller assigns one.
    Assert.Null(category.Id);
  }

  [Fact]
  public void PurchaseMapsLeaveThePromptOut()
  {
    // The entity has a Prompt, but the view's Prompt must come out null, so this map leaves the
    // navigation out.
    var view = mapper.Map<UserPromptViewModel>(new UserPromptModel { UserId = "u1", PurchaseTimestamp = 9, Prompt = new PromptModel() });
    Assert.Equal(("u1", 9L), (view.UserId, view.PurchaseTimestamp));
    Assert.Null(view.Prompt);

    // The purchase input maps the user and prompt ids straight onto the entity's foreign keys.
    var purchase = mapper.Map<UserPromptModel>(new UserPromptInputModel { UserId = "u1", PromptId = "p1" });
    Assert.Equal(("u1", "p1"), (purchase.UserId, purchase.PromptId));
  }
}
