/*
 * Wraps an unmanaged code block laid out as a 16-bit code at offset 0, a 16-bit data length at
 * offset 2 and data from offset 4, and reads those fields straight through the pointer. The
 * wrapper owns the block it is given, and disposing it frees the block through
 * ModuleCommon.delete.
 */
using System;
using System.Runtime.InteropServices;

namespace Lorvolin.Bus.AdminConsole.AcProtocol
{
    internal class CodeBlock : IDisposable
    {
        private unsafe TagBootpCameraPacketCodeBlock* m_pCodeBlock;
        /// <summary>
        /// Buffer length given by the caller, kept apart from DataLen, which comes from the block
        /// header; the two are never compared.
        /// </summary>
        private ushort m_wCodeBlockLen;

        public unsafe int Code
        {
            get
            {
                // Reads the first two header bytes in machine byte order and widens them to int.
                return *(ushort*)this.m_pCodeBlock;
            }
        }

        public unsafe TagBootpCameraPacketCodeBlock* CodeBlockBuffer
        {
            get
            {
                return this.m_pCodeBlock;
            }
        }

        public ushort CodeBlockBufferLengh
        {
            get
            {
                return this.m_wCodeBlockLen;
            }
        }

        public unsafe byte* Data
        {
            get
            {
                return (byte*)this.m_pCodeBlock + 4;
            }
        }

        public unsafe ushort DataLen
        {
            get
            {
                return *(ushort*)((byte*)this.m_pCodeBlock + 2);
            }
        }

        /// <summary>
        /// Takes ownership of pBlock, so the caller must not free it once this wrapper is disposed.
        /// </summary>
        public unsafe CodeBlock(TagBootpCameraPacketCodeBlock* pBlock, ushort len)
        {
            this.m_pCodeBlock = pBlock;
            this.m_wCodeBlockLen = len;
        }

        public unsafe CodeBlock()
        {
            this.m_pCodeBlock = null;
        }

        private unsafe void ja()
        {
            TagBootpCameraPacketCodeBlock* pCodeBlock = this.m_pCodeBlock;
            {
                if (pCodeBlock != null)
                {
                    // Frees through ModuleCommon.delete and nulls the pointer, so disposing twice never
                    // frees the block twice.
                    ModuleCommon.delete(pCodeBlock);
                }
                this.m_pCodeBlock = null;
            }
        }

        /// <summary>
        /// Only a call with true frees the block; a call with false releases nothing.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool bDisposing)
        {
            if (bDisposing)
            {
                this.ja();
            }
        }

        public void Dispose()
        { 
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
