/*
 * Adds a creation timestamp, held as a long, and a creator id to the string Id from IdModel.
 */
using System;

namespace MelroTra.Catadria.Base
{
    public class BasePromptModel : IdModel
    {
        public long CreateTimestamp { set; get; } = default!;
        public String CreatorId { set; get; } = default!;
    }
}
