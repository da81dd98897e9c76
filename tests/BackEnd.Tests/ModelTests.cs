/*
 * Tests of the jobs that need only the build: image request validation, the worker messages' JSON
 * names, the MinHash lists of prompt metadata and the quote total.
 */
using System.ComponentModel.DataAnnotations;
using MelroTra.Catadria.Prompts;
using MelroTra.Catadria.Prompts.DTO.InputModels;
using MelroTra.Catadria.Prompts.DTO.RequestModels;
using MelroTra.Catadria.Prompts.DTO.ResponseModels;
using MelroTra.Catadria.Prompts.DTO.ViewModels;
using Xunit;
using NewtonsoftJson = Newtonsoft.Json.JsonConvert;
using SystemJson = System.Text.Json.JsonSerializer;

namespace BackEnd.Tests;

public class ModelTests
{
  /// <summary>
  /// validateAllProperties must be true, or only Required attributes would be checked; the messages
  /// are returned so that tests can compare the exact texts.
  /// </summary>
  private static List<string?> Errors(object request)
  {
    var results = new List<ValidationResult>();
    Validator.TryValidateObject(request, new ValidationContext(request), results, validateAllProperties: true);
    return results.Select(r => r.ErrorMessage).ToList();
  }

  [Fact]
  public void ImageRequestsAreValidatedByTheirAttributes()
  {
    // A data URL prefix followed by the base64 of a few bytes.
    var image = "data:image/png;base64," + Convert.ToBase64String(new byte[] { 137, 80, 78, 71 });
    Assert.Empty(Errors(new WatermarkImageRequest { Base64Image = image, WatermarkText = "mine" }));
    // Text that is not base64 yields exactly this one message and nothing else.
    Assert.Equal(new[] { "Invalid base64 image data." },
      Errors(new WatermarkImageRequest { Base64Image = "not base64!", WatermarkText = "mine" }));
    // WatermarkText made only of spaces counts as missing and gives exactly one error.
    Assert.Single(Errors(new WatermarkImageRequest { Base64Image = image, WatermarkText = "   " }));
    // An empty DecodeImageRequest must fail validation, with any number of errors.
    Assert.NotEmpty(Errors(new DecodeImageRequest()));
  }

  [Fact]
  public void WorkerMessagesUseSnakeCaseNamesUnderBothSerializers()
  {
    const string compare = "{\"minhash\":[1,2],\"text\":\"hi\"}";
    const string withThreshold = "{\"minhash\":[1,2],\"text\":\"hi\",\"similarity_threshold\":55}";
    const string processed = "{\"text\":\"hi\",\"minhash\":[3,4],\"min_value\":3,\"max_value\":4,\"unique_hash_values\":[7]}";
    // Both deserializers are run, so the snake_case names have to be declared in a form that
    // System.Text.Json and Newtonsoft.Json both honour.
    var readers = new Func<string, Type, object?>[]
    {
      (json, type) => SystemJson.Deserialize(json, type),
      (json, type) => NewtonsoftJson.DeserializeObject(json, type),
    };
    foreach (var read in readers)
    {
      var input = (PromptCompareTextAgainstHashInputModel)read(compare, typeof(PromptCompareTextAgainstHashInputModel))!;
      Assert.Equal(new long[] { 1, 2 }, input.MinHash);
      Assert.Equal("hi", input.Text);
      // When similarity_threshold is absent, the value is 70; with the field present, 55 is read.
      Assert.Equal(70, input.SimilarityThreshold);
      Assert.Equal(55, ((PromptCompareTextAgainstHashInputModel)read(withThreshold, typeof(PromptCompareTextAgainstHashInputModel))!).SimilarityThreshold);

      var view = (PromptProcessViewModel)read(processed, typeof(PromptProcessViewModel))!;
      Assert.Equal(("hi", 3L, 4L), (view.Text, view.MinValue, view.MaxValue));
      Assert.Equal(new long[] { 3, 4 }, view.MinHash);
      Assert.Equal(new long[] { 7 }, view.UniqueHashValues);
    }

    // Each response sets its own message, and both serializers must write base64_image or
    // decoded_text before message.
    var writers = new Func<object, string>[] { o => SystemJson.Serialize(o), o => NewtonsoftJson.SerializeObject(o) };
    foreach (var write in writers)
    {
      Assert.Equal("{\"base64_image\":\"QQ==\",\"message\":\"Watermark added successfully\"}",
        write(new WatermarkImageResponse { Base64Image = "QQ==" }));
      Assert.Equal("{\"decoded_text\":\"mine\",\"message\":\"Watermark decoded successfully\"}",
        write(new DecodeImageResponse { DecodedText = "mine" }));
    }
  }

  [Fact]
  public void MetadataHoldsItsHashListsAsJsonText()
  {
    // The lists and their JSON text are two views of one value: setting the list {5, -9} gives the
    // text "[5,-9]", and reading the list parses it back.
    var metadata = new PromptMetadataModel { MinHash = new List<long> { 5, -9 }, UniqueHashValues = new List<long> { 11 } };
    Assert.Equal("[5,-9]", metadata.MinHashJson);
    Assert.Equal("[11]", metadata.UniqueHashValuesJson);
    Assert.Equal(new long[] { 5, -9 }, metadata.MinHash);
    Assert.Equal(new long[] { 11 }, metadata.UniqueHashValues);
    // Empty JSON text reads as an empty list, not null and not an error.
    Assert.Empty(new PromptMetadataModel { MinHashJson = "" }.MinHash);
  }

  [Fact]
  public void QuoteTotalIsTheSumOfItsCosts()
  {
    // The three costs add up: 1.5 + 0.25 + 2 = 3.75.
    Assert.Equal(3.75m, new QuoteResponse { TokenCost = 1.5m, SimilarityCost = 0.25m, DurationCost = 2m }.TotalCost);
  }
}
