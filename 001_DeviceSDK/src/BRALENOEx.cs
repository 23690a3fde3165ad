/*
 * Declares an empty internal class marked Serializable, which has no fields for serialization to
 * carry.
 */
using System;

namespace DeviceSDK
{
    [Serializable]
    class BRALENOEx
    {
    }
}
