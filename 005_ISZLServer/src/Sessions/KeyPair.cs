/*
 * Holds two Guid ids and two string keys, all readonly once the object is constructed.
 */
using System;

namespace Sessions
{
    internal class KeyPair
    {
        private readonly Guid _firstId;
        private readonly Guid _secondId;
        private readonly string _firstKey;
        private readonly string _secondKey;
    }
}
