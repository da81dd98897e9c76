/*
 * Tests that ApplicationDbContext applies the entity configurations: saving and loading on the
 * in-memory provider that stands in for SQL Server, and the schema SQL Server's script would create.
 */
using MelroTra;
using MelroTra.Catadria.Agents;
using MelroTra.Catadria.Categories;
using MelroTra.Catadria.Prompts;
using Microsoft.EntityFrameworkCore;
using Xunit;

namespace BackEnd.Tests;

public class DbContextTests
{
  /// <summary>
  /// xUnit makes a new instance for each test, so each test gets its own store name and tests never
  /// see each other's data.
  /// </summary>
  private readonly string database = Guid.NewGuid().ToString();

  /// <summary>
  /// Each call gives a new context on the same named store, so a test can save in one context and
  /// read in another, and the result comes from the store rather than from a change tracker.
  /// </summary>
  private ApplicationDbContext NewContext() =>
    new(new DbContextOptionsBuilder<ApplicationDbContext>().UseInMemoryDatabase(database).Options);

  /// <summary>
  /// The agent and the category are reached only through navigations, so adding the prompt inserts
  /// them, the link, the review, the purchase and the metadata together.
  /// </summary>
  private void SavePrompt()
  {
    using var context = NewContext();
    var agent = new AgentModel { Id = "a1", Title = "Writer", Company = "Acme" };
    var category = new CategoryModel { Id = "c1", Title = "Poems", CreatorId = "u1" };
    var prompt = new PromptModel
    {
      Id = "p1", CreatorId = "u1", CreatorUsername = "ann", Title = "Haiku", Description = "Short poems",
      PromptContent = "Write a haiku", Price = 2.5m, Agent = agent,
      PromptMetadata = new PromptMetadataModel { Id = "m1", CreatorId = "u1", NFT = "", PromptId = "p1", MinHash = new List<long> { 4, 2 } },
    };
    prompt.PromptCategories.Add(new PromptCategoryModel { Id = "pc1", CreatorId = "u1", Category = category });
    prompt.PromptReviews.Add(new PromptReviewModel { Id = "r1", CreatorId = "u2", Review = "Lovely", Rating = 5 });
    prompt.UserPrompts.Add(new UserPromptModel { Id = "up1", UserId = "u2", PurchaseTimestamp = 1700000000 });
    context.Add(prompt);
    context.SaveChanges();
  }

  /// <summary>
  /// Includes every relation that the tests check, because a new context loads no navigation on its
  /// own.
  /// </summary>
  private IQueryable<PromptModel> Prompts(ApplicationDbContext context) =>
    context.Set<PromptModel>().Include(p => p.Agent).Include(p => p.PromptCategories).ThenInclude(pc => pc.Category)
      .Include(p => p.PromptReviews).Include(p => p.UserPrompts).Include(p => p.PromptMetadata);

  [Fact]
  public void SavedPromptLoadsWithItsRelations()
  {
    SavePrompt();
    using var context = NewContext();
    var prompt = Prompts(context).Single();
    Assert.Equal(("Writer", "Acme"), (prompt.Agent.Title, prompt.Agent.Company));
    Assert.Equal("Poems", prompt.PromptCategories.Single().Category.Title);
    Assert.Equal(("Lovely", 5), (prompt.PromptReviews.Single().Review, prompt.PromptReviews.Single().Rating));
    Assert.Equal("u2", prompt.UserPrompts.Single().UserId);
    // Only the PromptMetadata navigation was set, yet PromptMetadataId reads "m1", so the foreign
    // key was filled from the relationship when the prompt was saved.
    Assert.Equal("m1", prompt.PromptMetadataId);
    // The list of 4 then 2 comes back in the same order after the store round trip.
    Assert.Equal(new long[] { 4, 2 }, prompt.PromptMetadata.MinHash);
  }

  [Fact]
  public void AgentWithoutCompanyIsRefused()
  {
    using var context = NewContext();
    // The null-forgiving operator gets a null Company past the compiler; SaveChanges must then
    // fail, so the configuration has to keep Company required.
    context.Add(new AgentModel { Id = "a1", Title = "Writer", Company = null! });
    Assert.Throws<DbUpdateException>(() => context.SaveChanges());
  }

  [Fact]
  public void DeletingAPromptDeletesItsReviewsPurchasesAndLinks()
  {
    SavePrompt();
    using (var context = NewContext())
    {
      // The prompt is loaded with its dependents, so the change tracker can delete the tracked
      // reviews, purchases and links along with it.
      context.Remove(Prompts(context).Single());
      context.SaveChanges();
    }
    using var check = NewContext();
    Assert.Empty(check.Set<PromptReviewModel>());
    Assert.Empty(check.Set<UserPromptModel>());
    Assert.Empty(check.Set<PromptCategoryModel>());
    // The category and the agent survive because they are principals of the deleted rows, not
    // dependents.
    Assert.Single(check.Set<CategoryModel>());
    Assert.Single(check.Set<AgentModel>());
  }

  [Fact]
  public void SqlServerSchemaFollowsTheConfigurations()
  {
    using var context = new ApplicationDbContext(
      new DbContextOptionsBuilder<ApplicationDbContext>().UseSqlServer("Server=unused").Options);
    // GenerateCreateScript builds the SQL from the model alone, so the connection string is never
    // opened.
    var script = context.Database.GenerateCreateScript();
    foreach (var table in new[] { "Agents", "Categories", "Prompts", "PromptsMetadata", "PromptReviews", "UserPrompts", "PromptCategories" })
    {
      Assert.Contains($"CREATE TABLE [{table}] (", script);
    }
    Assert.Contains("[MinHash] nvarchar(max) NULL", script);
    Assert.Contains("[UniqueHashValues] nvarchar(max) NULL", script);
    Assert.Contains("[Price] decimal(18,2) NOT NULL", script);
    // The composite key lets a prompt be linked to a given category only once.
    Assert.Contains("CONSTRAINT [PK_PromptCategories] PRIMARY KEY ([PromptId], [CategoryId])", script);
    // NO ACTION here, unlike the CASCADE checked below, means SQL Server refuses to delete an
    // agent or a category while a prompt or a link still refers to it.
    Assert.Contains("[FK_Prompts_Agents_AgentId] FOREIGN KEY ([AgentId]) REFERENCES [Agents] ([Id]) ON DELETE NO ACTION", script);
    Assert.Contains("[FK_PromptCategories_Categories_CategoryId] FOREIGN KEY ([CategoryId]) REFERENCES [Categories] ([Id]) ON DELETE NO ACTION", script);
    foreach (var table in new[] { "PromptReviews", "UserPrompts", "PromptCategories" })
    {
      Assert.Contains($"[FK_{table}_Prompts_PromptId] FOREIGN KEY ([PromptId]) REFERENCES [Prompts] ([Id]) ON DELETE CASCADE", script);
    }
  }
}
