/*
 * Marketplace prompt entity holding content, pricing, status and counters. It links to one agent
 * and optional metadata, and holds collections of category links, reviews and purchase records.
 */
using MelroTra.Catadria.Base;
using MelroTra.Catadria.Agents;
using MelroTra.Catadria.Prompts.DTO.Enum;

namespace MelroTra.Catadria.Prompts;

public class PromptModel : BasePromptModel
{
  public string CreatorUsername { get; set; }
  public string Title { get; set; }
  public string Description { get; set; }
  public string MediaUrl { get; set; }
  public string PromptContent { get; set; }
  /// <summary>
  /// Nullable, so a prompt need not declare any variables.
  /// </summary>
  public string? PromptVariablesJSON { get; set; }
  public PromptStatusEnum PromptStatus { get; set; }
  public long SecuredTillTimestamp { get; set; }
  public int DivergeThreshold { get; set; }
  public decimal Price { get; set; }
  public long LastPurchaseTimestamp { get; set; }
  public int UsageCounter { get; set; }
  public int ReviewCounter { get; set; }
  public bool Archived { get; set; }
  /// <summary>
  /// Nullable, so a prompt can be saved without metadata.
  /// </summary>
  public string? PromptMetadataId { get; set; }
  public PromptMetadataModel PromptMetadata { get; set; }
  public string AgentId { get; set; }
  public AgentModel Agent { get; set; }
  /// <summary>
  /// Collections start empty, so a new prompt can be filled without null checks.
  /// </summary>
  public ICollection<PromptCategoryModel> PromptCategories { get; set; } = new List<PromptCategoryModel>();
  public ICollection<PromptReviewModel> PromptReviews { get; set; } = new List<PromptReviewModel>();
  public ICollection<UserPromptModel> UserPrompts { get; set; } = new List<UserPromptModel>();
}
