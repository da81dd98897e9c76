/*
 * Price quote split into three separate costs.
 */
namespace MelroTra.Catadria.Prompts.DTO.ResponseModels;

public class QuoteResponse
{
  public decimal TokenCost { get; set; }
  public decimal SimilarityCost { get; set; }
  public decimal DurationCost { get; set; }

  /// <summary>
  /// Recomputed on every read; for example, 1.5 + 0.25 + 2 gives 3.75.
  /// </summary>
  public decimal TotalCost => TokenCost + SimilarityCost + DurationCost;
}
