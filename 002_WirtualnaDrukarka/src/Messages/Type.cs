/*
 * Two message kinds: status information or an error.
 */
using System;

namespace WirtualnaDrukarka.Messages
{
    public enum Type
    {
        Status,
        Error
    }
}
