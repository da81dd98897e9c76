/*
 * Names the queues for prompt processing, hash comparison and watermark jobs, with values that
 * follow declaration order from 0.
 */
using System;

namespace MelroTra.Catadria.EventBus.DTO.Enum
{
    public enum PromptQueues
    {
        PROCESS_PROMPT,
        COMPARE_PROMPT_AGAINST_HASH,
        COMPARE_HASH_AGAINST_HASH,
        WATERMARK_IMAGE,
        DECODE_WATERMARK
    }
}
