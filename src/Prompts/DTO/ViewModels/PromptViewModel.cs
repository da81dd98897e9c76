/*
 * Client-facing prompt shape that mirrors PromptModel. Agent and categories appear as view models,
 * and there is no Archived flag, metadata or purchase records.
 */
using MelroTra.Catadria.Base;
using MelroTra.Catadria.Agents.DTO.ViewModels;
using MelroTra.Catadria.Categories.DTO.ViewModels;
using MelroTra.Catadria.Prompts.DTO.Enum;

namespace MelroTra.Catadria.Prompts.DTO.ViewModels;

public class PromptViewModel : BasePromptModel
{
  public string CreatorUsername { get; set; }
  public string Title { get; set; }
  public string Description { get; set; }
  public string MediaUrl { get; set; }
  public string PromptContent { get; set; }
  public string? PromptVariablesJSON { get; set; }
  public PromptStatusEnum PromptStatus { get; set; }
  public long SecuredTillTimestamp { get; set; }
  public int DivergeThreshold { get; set; }
  public decimal Price { get; set; }
  public long LastPurchaseTimestamp { get; set; }
  public int UsageCounter { get; set; }
  public int ReviewCounter { get; set; }
  public string AgentId { get; set; }
  /// <summary>
  /// PromptMapProfile ignores this member, so it stays null until code sets it.
  /// </summary>
  public AgentViewModel Agent { get; set; }
  /// <summary>
  /// Also ignored by the mapping, so it stays empty after mapping unless code fills it.
  /// </summary>
  public ICollection<CategoryViewModel> PromptCategories { get; set; } = new List<CategoryViewModel>();
  public ICollection<PromptReviewViewModel> PromptReviews { get; set; } = new List<PromptReviewViewModel>();
}
