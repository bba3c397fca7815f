using System.Runtime.InteropServices;

namespace Belsavel.Core
{
    // One vertex as the native mesh animation library writes it: position, texture coordinate and alpha.
    [StructLayout(LayoutKind.Sequential)]
    public struct S8VertexStruct
    {
        public float x;
        public float y;
        public float z;
        public float u;
        public float v;
        public float a;
    }
}
