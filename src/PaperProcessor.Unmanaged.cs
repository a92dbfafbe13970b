using System.Runtime.InteropServices;

using CymeVia.BizDomain.Paper;

namespace ImageProcessWrapper
{
    public sealed partial class PaperProcessor
    {
        /// <summary>
        /// Allocates the zeroed native paper buffers.
        /// </summary>
        private unsafe void Initialize()
        {
            m_Paper = (PaperInfo*)NativeMemory.AllocZeroed((nuint)sizeof(PaperInfo));
            m_PointData = (PointData*)NativeMemory.AllocZeroed((nuint)sizeof(PointData));
        }

        /// <summary>
        /// Frees the native paper buffers.
        /// </summary>
        private unsafe void UnmanagedDispose()
        {
            NativeMemory.Free(m_Paper);
            NativeMemory.Free(m_PointData);
            m_Paper = null;
            m_PointData = null;
        }
    }
}
