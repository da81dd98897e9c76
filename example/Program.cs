/*
 * The library's example, doing a caller's part: it maps input models to entities, saves them
 * through ApplicationDbContext on the in-memory provider (the stand-in for SQL Server), reads the
 * prompt back and prints its view model as JSON.
 */
using System.Text.Json;
using AutoMapper;
using MelroTra;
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
using Microsoft.EntityFrameworkCore;

// The mapper loads every AutoMapper profile in the assembly that holds PromptMapProfile, so the
// agent, category and prompt maps used below all come from this one configuration.
var mapper = new MapperConfiguration(cfg => cfg.AddMaps(typeof(PromptMapProfile).Assembly)).CreateMapper();
// Both contexts below share these options, and the in-memory store is found by its name, so the
// second context reads what the first one saved.
var options = new DbContextOptionsBuilder<ApplicationDbContext>().UseInMemoryDatabase("example").Options;
// One Unix-seconds value stamps every record created below, so they all carry the same creation
// time.
var now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();

using (var context = new ApplicationDbContext(options))
{
  // The input model has no id, so the key is set by hand after mapping; it has to be set before
  // the prompt is mapped, because the prompt's AgentId copies it.
  var agent = mapper.Map<AgentModel>(new AgentInputModel { Title = "Chat assistant", Company = "Example Labs" });
  agent.Id = "agent-1";

  // The tuple assignment fills the three fields that CategoryInputModel does not carry.
  var category = mapper.Map<CategoryModel>(new CategoryInputModel { Title = "Poetry" });
  (category.Id, category.CreatorId, category.CreateTimestamp) = ("category-1", "user-1", now);

  var prompt = mapper.Map<PromptModel>(new PromptInputModel
  {
    Title = "Haiku writer",
    Description = "Writes a haiku on a topic",
    PromptContent = "Write a haiku about {topic}.",
    Price = 2.50m,
    DivergeThreshold = 30,
    AgentId = agent.Id,
  });
  (prompt.Id, prompt.CreatorId, prompt.CreatorUsername, prompt.CreateTimestamp) = ("prompt-1", "user-1", "ann", now);
  // The link points at the unsaved category only through its Category navigation, so the category
  // is never added by itself.
  prompt.PromptCategories.Add(new PromptCategoryModel { Id = "link-1", CreatorId = "user-1", CreateTimestamp = now, Category = category });
  prompt.PromptReviews.Add(new PromptReviewModel { Id = "review-1", CreatorId = "user-2", CreateTimestamp = now, Review = "Lovely poems", Rating = 5 });

  // AddRange follows the navigations from the agent and the prompt, so the category, the link and
  // the review are inserted in the same SaveChanges.
  context.AddRange(agent, prompt);
  context.SaveChanges();
}

using (var context = new ApplicationDbContext(options))
{
  // A fresh context tracks nothing, so each relation must be included or its navigation stays
  // empty; Single throws unless exactly one prompt has this id.
  var prompt = context.Set<PromptModel>()
    .Include(p => p.Agent)
    .Include(p => p.PromptCategories).ThenInclude(pc => pc.Category)
    .Include(p => p.PromptReviews)
    .Single(p => p.Id == "prompt-1");

  // The agent and the category list are filled in by hand; the categories are reached through the
  // link entities, so each link's Category is mapped on its own.
  var view = mapper.Map<PromptViewModel>(prompt);
  view.Agent = mapper.Map<AgentViewModel>(prompt.Agent);
  view.PromptCategories = prompt.PromptCategories.Select(pc => mapper.Map<CategoryViewModel>(pc.Category)).ToList();

  // The view model is written as indented JSON to the console.
  Console.WriteLine(JsonSerializer.Serialize(view, new JsonSerializerOptions { WriteIndented = true }));
}
