/*
 * Base type that gives derived models a settable string Id.
 */
using System;

namespace MelroTra.Catadria.Base
{
    public class IdModel
    {
        public String Id { set; get; } = default!;
    }
}
