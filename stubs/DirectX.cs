// Stand-in for Managed DirectX (Microsoft.DirectX, not served by any registry): the vector and the exception base
// that the DirectSound code uses.
using System;

[assembly: CLSCompliant(true)]

namespace Microsoft.DirectX
{
    public struct Vector3
    {
        public float X, Y, Z;
        public Vector3(float x, float y, float z) { X = x; Y = y; Z = z; }
    }

    public class DirectXException : Exception { }
}
